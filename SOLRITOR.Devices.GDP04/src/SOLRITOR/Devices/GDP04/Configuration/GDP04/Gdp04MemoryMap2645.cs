/*
 * Memory map for configuration version 2645 (0x0A55, the digits in the embedded
 * memory_map0A55.xml), building on the 0955 map and adding the display language. Reading device
 * data fills the language list and records the device's selected id in languageDevice, with an
 * editable copy in languageValue. Change detection and applying compare those two values. Language
 * handling is optional and is used only when the driver implements iLanguageManagement.
 */
using System.IO;
using System.Reflection;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Communication;
using SOLRITOR.Communication.OBEX;

namespace SOLRITOR.Devices.GDP04.Configuration.GDP04
{
  public class Gdp04MemoryMap2645 : cGDP04MemoryMap0955
  {
    public Gdp04MemoryMap2645()
    : base()
    {
    }

    /// <summary>
    /// The parameterless base constructor runs first, and the map is loaded before driver is
    /// assigned.
    /// </summary>
    public Gdp04MemoryMap2645(iBasicDevice _driver)
    {
      Assembly ownAsembly = Assembly.GetAssembly(typeof(Gdp04MemoryMap2645));
      Stream memMap = ownAsembly.GetManifestResourceStream("SOLRITOR.Devices.GDP04.Configuration.GDP04.memory_map0A55.xml");
      base.Load(memMap, ownAsembly);
      driver = _driver;
    }
    cVLangArray languages;
    ushort languageDevice, languageValue;
    bool languageChangesSupported;
#region GDP-04 (0A55)

    public cVLangArray Languages
    {
      get { return languages; }
    }

    /// <summary>
    /// View language settings. "ID of the selected language. When selecting 0, the displayed language depends on the phone's language setting (including the selection of a language not contained in a logo block on the battery). "
    /// </summary>
    public ushort SelectedLanguage
    {
      get { return languageValue; }
      set { languageValue = value; }
    }
    public bool LanguageChangesSupported
    {
      get { return languageChangesSupported; }
    }
#endregion
    protected override ushort[] getSupportedVersions()
    {
      return new ushort[] { 2645 };
    }
    protected override bool customMemoryChanged()
    {
      return languageValue != languageDevice || base.customMemoryChanged();
    }
    /// <summary>
    /// Runs after the base data and returns false if the base fails or the language list comes back
    /// null. An "Automatic" entry with id 0 is put first. languageDevice becomes the id of the
    /// first entry marked Selected, or 0 if none is, so a device reporting no selection starts on
    /// Automatic.
    /// </summary>
    protected override bool getCustomMemoryObexData()
    {
      if (!base.getCustomMemoryObexData()) return false;
      languageChangesSupported = driver is iLanguageManagement;
      if (!languageChangesSupported) return true;
      languages = ((iLanguageManagement)driver).GetLanguages();
      if (languages == null) return false;
      languages.Insert(0,new cVLang(0,"","Automatic"));
      languageDevice = 0;
      foreach(cVLang language in languages) if (language.Selected) {languageDevice = language.Id;break;}
      languageValue = languageDevice;
      return true;
    }
    /// <summary>
    /// The base changes are applied first, and their failure stops here. When the language differs,
    /// success requires the driver to implement iLanguageManagement and SelectLanguage to return
    /// true. Only then is languageDevice updated, so a failed write keeps the change pending.
    /// </summary>
    protected override bool applyCustomMemoryObexChanges()
    {
      if (!base.applyCustomMemoryObexChanges()) return false;
      bool result = false;
      if (languageDevice != languageValue)
      {
        if (driver is iLanguageManagement && ((iLanguageManagement)driver).SelectLanguage(languageValue))
        {
          result = true;
          languageDevice = languageValue;
        }
      }
      else result = true;
      return result;
    }
  }

}
