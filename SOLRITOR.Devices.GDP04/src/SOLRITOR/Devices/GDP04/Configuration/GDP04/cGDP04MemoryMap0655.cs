/*
 * Memory map for configuration version 1621, loaded from memory_map0655.xml, adding the SMS centre
 * number on top of the 0555 map. The number is read through iSMSConfiguration into smscDevice and
 * into the editable smscValue. Comparisons use trimmed text, so " +123 " and "+123" count as the
 * same number.
 */
using System;
using System.IO;
using System.Reflection;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Communication;

namespace SOLRITOR.Devices.GDP04.Configuration.GDP04
{
  public class cGDP04MemoryMap0655:cGDP04MemoryMap0555{
    public cGDP04MemoryMap0655()
      : base()
    {
    }
    public cGDP04MemoryMap0655(iBasicDevice _driver)
    {
      Assembly ownAsembly = Assembly.GetAssembly(typeof(cGDP04MemoryMap0455));
      Stream memMap = ownAsembly.GetManifestResourceStream("SOLRITOR.Devices.GDP04.Configuration.GDP04.memory_map0655.xml");
      base.Load(memMap, ownAsembly);
      driver = _driver;
    }
    string smscDevice, smscValue;

#region GDP-04 (655)
    public string SMSCentreNumber
    {
      get { return smscValue; }
      set { smscValue = value; }
    }
#endregion
    protected override ushort[] getSupportedVersions()
    {
      return new ushort[] { 1621 };
    }
    /// <summary>
    /// Writes the trimmed number only after the base changes succeed. A false result or a
    /// ComLibraryException returns false and leaves smscDevice unchanged, so the change stays
    /// pending.
    /// </summary>
    protected override bool applyCustomMemoryObexChanges()
    {
      if (!base.applyCustomMemoryObexChanges()) return false;
      if (smscValue.Trim() != smscDevice.Trim())
      {
        try
        {
          if (((iSMSConfiguration)driver).SetSMSCNumber(smscValue.Trim()))
          {
            smscDevice = smscValue.Trim();
            return true;
          }
          else return false;
        }
        catch (ComLibraryException) { return false; }
      }
      else return true;
    }
    protected override bool customMemoryChanged()
    {
      return smscValue.Trim() != smscDevice.Trim() || base.customMemoryChanged();
    }
    /// <summary>
    /// A ComLibraryException while reading is ignored. If no number was obtained, both fields
    /// become empty strings and the read still reports success.
    /// </summary>
    protected override bool getCustomMemoryObexData()
    {
      if (!base.getCustomMemoryObexData()) return false;
      try
      {
        smscDevice = smscValue = ((iSMSConfiguration)driver).GetSMSCNumber();
      }
      catch (ComLibraryException) { }
      if (smscDevice == null) smscDevice = smscValue = "";
      return true;
    }

  }

}
