using System;

namespace SolriTor.File
{
  /// <summary>
  /// Содержит описание типа для делегата события обработки строки загружаемого файла
  /// </summary>
  /// <param name="Fields">Список полей</param>
  /// <param name="line">Номер строки в файле</param>
  /// <returns>False - закончить загрузку!</returns>
  public delegate bool ProcessDataLine(String[] Fields, int line);

  /// <summary>
  /// Для формирования списка строк предварительного просмотра
  /// </summary>
  /// <param name="CSVConfig">Конфигурация CSV файла</param>
  /// <param name="Header">Выходной параметр - массив блоков ячеек для формирования опознавательной шапки таблицы</param>
  /// <param name="Data">Выходной параметр - строки предварительного просмотра данных файла</param>
  /// <returns>Удачен ли вызов функции</returns>
  public delegate bool GetPreviewData(CSVConfiguration CSVConfig, out String[] Header, out CSVLine[] Data);

  /// <summary>
  /// Эта функция только для оформления библиотек, ее реализация не нужна:-)
  /// </summary>
  public interface FileImport
  {
    bool ImportData(String aFileName);
    bool ImportDataWiz(String aFileName);
  }
}
