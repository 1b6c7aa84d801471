using System;

namespace SolriTor.File
{
  ///   
  /// Разделители в файле
  /// 
  public enum CSVDelimiterType
  { 
    /// <summary>
    /// The member order fixes the numeric values, with Unspecified as 0. Reordering changes any
    /// stored or cast numbers.
    /// </summary>
    Unspecified,                              // не определен
    /// <summary>
    /// Special means the separator text is taken from CSVConfiguration.SpecialDelimiter.
    /// </summary>
    Special,                                  // специальные разделители
    Semicolon,                                // ;
    Comma,                                    // ,
    Tab,                                      // \ t
    Space,                                    // ' '
    /// <summary>
    /// The names the address book uses for the same separators.
    /// </summary>
    CSVToBeDetermined = Unspecified,
    CSVSpecial = Special,
    UserSpecialChar = Special,
    CSVSemicolon = Semicolon,
    CSVComma = Comma,
    CSVTab = Tab,
    Tabulator = Tab
  } //public enum CSVDelimiterType

  ///   
  /// Используемые типы определения разделителей полей
  /// 
  public enum CSVEncloseType
  {
    Unspecified,                              // не определен
    Nothing,                                  // без определения
    Doublequote,                              // ""
    /// <summary>
    /// Special means the enclosing text is taken from CSVConfiguration.SpecialEncloser.
    /// </summary>
    Special,                                  // специальный
    Square,                                   // []
    CSVSingleQuote,                           // ''
    /// <summary>
    /// The names the address book uses for the same enclosers.
    /// </summary>
    CSVToBeDetermined = Unspecified,
    None = Nothing,
    CSVNoEncloser = Nothing,
    DoubleQuoted = Doublequote,
    CSVDoubleQuote = Doublequote,
    Apostrophes = Doublequote
  } //public enum CSVEncloseType
  
  ///   
  /// Класс описывает файл CSV 
  /// 
  public class CSVConfiguration
  {
    private CSVDelimiterType _Delimiter;
    private CSVEncloseType _Encloser;
    private String _FileName;
    private bool _FirstLineHeader;
    private String _SpecialDelimiter;
    private String _SpecialEncloser;
    
    ///  
    /// Тип символа, используемый в качестве разделителя полей
    /// 
    public CSVDelimiterType Delimiter
    {
      get { return _Delimiter; }
      set { _Delimiter = value; }
    }
    
    ///   
    /// Тип символа, используемый для закрытия строк
    /// 
    public CSVEncloseType Encloser
    {
      get { return _Encloser; }
      set { _Encloser = value; }
    }
    
    ///   
    /// Имя/путь файла
    /// 
    public String FileName
    {
      get { return _FileName; }
      set { _FileName = value; }
    }
    
    ///   
    /// Содержит ли первая строка шапку/заголовок?
    /// 
    public bool FirstLineHeader
    {
      get { return _FirstLineHeader; }
      set { _FirstLineHeader = value; }
    }
    
    ///   
    /// Собственный разделитель полей
    /// 
    public String SpecialDelimiter
    {
      // A string rather than a char, so it may be empty or longer than one character, depending on
      // what was typed.
      get { return _SpecialDelimiter; }
      set { _SpecialDelimiter = value; }
    }
    
    ///   
    /// Собственный символ закрывающий строки
    /// 
    public String SpecialEncloser
    {
      get { return _SpecialEncloser; }
      set { _SpecialEncloser = value; }
    }
    
    ///   
    /// Конструктор
    /// 
    public CSVConfiguration()
    {
      // Defaults are a semicolon separator, double-quote enclosing and a header in the first line.
      // The strings start empty, never null.
      _Delimiter = CSVDelimiterType.Semicolon;
      _Encloser = CSVEncloseType.Doublequote;
      _FirstLineHeader = true;
      _FileName = String.Empty;
      _SpecialDelimiter = String.Empty;
      _SpecialEncloser = String.Empty;
    }
  } //public class CSVConfiguration
} //namespace SolriTor.File
