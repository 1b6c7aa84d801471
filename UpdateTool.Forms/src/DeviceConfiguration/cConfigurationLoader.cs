/*
 * Reads a connected device's configuration and copies it, as strings, into the shared device-info
 * store. createMemoryMap first builds a version map from an embedded XML resource and reads it
 * from the device under the device's communication lock. It then uses the VersionCheckerConfig
 * from that read to pick a configuration plug-in, falling back to a generic plug-in chosen by
 * device name alone, and keeps the result in the memoryMap field. LoadConfiguration reads that
 * plug-in map under the same lock. For each known section it checks which struct type the section
 * holds and writes that struct's fields into cDataStore.Instance.DevInfo. Every failure, and any
 * exception thrown on the way, becomes a false result.
 */
using System.Linq;
using System.Reflection;

using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Devices.Configuration;
using SOLRITOR.Devices.GDP04.Configuration;
using UpdateTool.Library;

namespace UpdateTool.Forms.DeviceConfiguration
{
  /// <summary>
  /// Call LoadConfiguration; the private helpers only prepare the version map and plug-in map it
  /// needs, and the maps stay in fields between calls.
  /// </summary>
  public class cConfigurationLoader
  {
    /// <summary>
    /// Passed into each version map built here and never replaced after construction.
    /// </summary>
    private iMemoryManagement memoryManagement;
    /// <summary>
    /// Every device read goes through this object: its Connected flag gates loading and its
    /// CommunicationLock wraps both configuration reads.
    /// </summary>
    private iBasicDevice basicDevice;
    /// <summary>
    /// Rebuilt from the embedded resource on every createMemoryMap call, so each load starts from a
    /// fresh version map rather than one read earlier.
    /// </summary>
    private cVersionMemoryMap versionMemoryMap;
    /// <summary>
    /// Assigned only once createMemoryMap reaches the plug-in step; an earlier false return leaves
    /// the previous call's map here.
    /// </summary>
    private cDeviceMemoryMap memoryMap;

    /// <summary>
    /// Only stores the two references; nothing is read from the device until LoadConfiguration
    /// runs.
    /// </summary>
    public cConfigurationLoader(iBasicDevice _basicDevice, iMemoryManagement _memoryManagement)
    {
      basicDevice = _basicDevice;
      memoryManagement = _memoryManagement;
    }

    private void createVersionMemoryMap()
    {
      // The resource is looked up in the assembly that defines cGDP04MemoryMapBasic, and that same
      // assembly is handed to the version map. GetManifestResourceStream returns null when no
      // resource has that exact, case-sensitive name, and the stream is passed on as it is.
      Assembly _assembly = Assembly.GetAssembly(typeof (cGDP04MemoryMapBasic));

      //memory_mapbasic.xml read out the new format
      System.IO.Stream _memorymap = _assembly.GetManifestResourceStream("SOLRITOR.Devices.GDP04.Configuration.memory_mapbasic.xml");
      //read out the memory map into local variable
      versionMemoryMap = new cVersionMemoryMap(_memorymap, _assembly,basicDevice, memoryManagement);
    }

    /// <summary>
    /// Returns true only when a device memory map plug-in was loaded; it returns false when the
    /// device is offline, the version read fails, or both plug-in managers return null. Exceptions
    /// from the lookups and casts below are not caught here and reach the catch in
    /// LoadConfiguration.
    /// </summary>
    private bool createMemoryMap(string _deviceName)
    {
      // create version and update behaviour information
      createVersionMemoryMap();

      // The version map is built before this check, so it is rebuilt even for an offline device.
      if (!basicDevice.Connected)
      {
        //device is not online return false
        return false;
      }

      // The read result is copied out so that the lock is released before it is checked.
      bool _tempResult;

      // read the online device configuration into configuration class
      lock (basicDevice.CommunicationLock)
      {
        // Taking CommunicationLock keeps this read from interleaving with other code that locks
        // the same object around device traffic.
        _tempResult = versionMemoryMap.GetDeviceConfigurationWait();
      }

      if (!_tempResult)
      {
        return false;
      }

      // read the version information from the configuration, because this is the basic information for further actions
      SOLRITOR.Devices.GDP04.Configuration.sMemoryMapVersion _memoryMapVersion = (SOLRITOR.Devices.GDP04.Configuration.sMemoryMapVersion)versionMemoryMap["MemoryMapVersion"].Structure;

      // create plugin manager to load the right plug in
      cConfigurationPlugInManager _plugInManager = new cConfigurationPlugInManager(_deviceName, _memoryMapVersion.VersionCheckerConfig);

      // create the arguments to get the plug in
      object[] _arguments = new object[] { basicDevice };

      // try to load the plug in
      memoryMap = (cDeviceMemoryMap)_plugInManager.GetPlugin(_arguments);
      // The first manager is keyed by device name plus the VersionCheckerConfig read from the
      // MemoryMapVersion section, and its null result has already been stored in memoryMap. The
      // explicit cast throws if a manager returns an object that is not a cDeviceMemoryMap.
      if (memoryMap == null)
      {
        // plug in could not be loaded so use a general plug in
        cGenericConfigurationPlugInManager _genericPlugInManager = new cGenericConfigurationPlugInManager(_deviceName);
        // The generic manager gets the same one-element argument array holding basicDevice, but is
        // chosen by device name only.
        memoryMap = (cDeviceMemoryMap)_genericPlugInManager.GetPlugin(_arguments);

        // Here memoryMap stays null, so a later call cannot reuse a map from before this failure.
        if (memoryMap == null)
        {
          // also the generic plug in could not be loaded, so we cannot update this device
          return false;
        }
      }
      // At this point memoryMap is only the plug-in layout; its values have not yet been read from
      // the device.
      return true;
    }

    /// <summary>
    /// Returns false if the device is offline, the version read fails, no plugin loads, or the
    /// configuration read fails. In each of those cases nothing is written to the store.
    /// </summary>
    public bool LoadConfiguration(string _deviceName)
    {
      // createMemoryMap also runs inside this try, so any exception from either method ends in the
      // catch and returns false.
      try
      {
        // The bool result is checked here, and memoryMap must also be non-null, so a map left over
        // from an earlier call is never used after a failed createMemoryMap.
        // if memory could not be crated stop the loader. we should not read out the configuration
        if (!createMemoryMap(_deviceName) || memoryMap == null)
        {
          // Offline device, failed version read or no loadable plug-in.
          return false;
        }

        // read the current configuration into the memory map structure
        bool _configRead;
        // This is the second device read, now through the plug-in map, taken under the same lock
        // as the version read.
        lock (basicDevice.CommunicationLock)
        {
          _configRead = memoryMap.GetDeviceConfigurationWait();
        }
        // If this read fails, the method stops before writing anything to DevInfo.
        if (!_configRead)
        {
          return false;
        }

        // now read the data into our memory structure

        // setup (switches, lang)
        cDevInfo _localData = cDataStore.Instance.DevInfo;

        // language settings
        SOLRITOR.Devices.GDP04.Configuration.sSwitchLang _switchLang;
        // The section is skipped both when the map has no SwitchLang entry and when the entry
        // holds some other struct type. Either way the 11 keys below are left untouched.
        if (memoryMap["SwitchLang"] != null && memoryMap["SwitchLang"].Structure is SOLRITOR.Devices.GDP04.Configuration.sSwitchLang)
        {
          _switchLang = (SOLRITOR.Devices.GDP04.Configuration.sSwitchLang)memoryMap["SwitchLang"].Structure;

          // set the value into local data string format
          _localData[eDevParamId.SwitchLang_AskIfMoreSMS] = _switchLang.AskIfMoreSMS.ToString();
          _localData[eDevParamId.SwitchLang_AutoACOn] = _switchLang.AutoACOn.ToString();
          _localData[eDevParamId.SwitchLang_AutoFreeSMSStorage] = _switchLang.AutoFreeSMSStorage.ToString();
          _localData[eDevParamId.SwitchLang_BeepProfile] = _switchLang.BeepProfile.ToString();
          _localData[eDevParamId.SwitchLang_DateSep] = _switchLang.DateSep.ToString();
          _localData[eDevParamId.SwitchLang_DateTimeFormat] = _switchLang.DateTimeFormat.ToString();
          _localData[eDevParamId.SwitchLang_KeyboardTiming] = _switchLang.KeyboardTiming.ToString();
          // Only this section writes PinRemembering; the unified Switches branches further down
          // never set it.
          _localData[eDevParamId.SwitchLang_PinRemembering] = _switchLang.PinRemembering.ToString();
          _localData[eDevParamId.SwitchLang_StatusReport] = _switchLang.StatusReport.ToString();
          _localData[eDevParamId.SwitchLang_TimeSep] = _switchLang.TimeSep.ToString();
          _localData[eDevParamId.SwitchLang_ValidityPeriod] = _switchLang.ValidityPeriod.ToString();
        }

        //configuration switches (switches parameters)
        SOLRITOR.Devices.GDP04.Configuration.sSwitchPerm _switchConf;
        // The SwitchPerm section can hold either of two struct types. Each branch casts to its own
        // type and copies the same six backlight, contrast and network-name keys.
        SOLRITOR.Devices.GDP04.Configuration.sSwitchPerm0555 _switchConf0555;
        // A Structure matching neither type writes nothing, so these keys keep whatever DevInfo
        // held before the call.
        if (memoryMap["SwitchPerm"] != null)
        {
          if (memoryMap["SwitchPerm"].Structure is SOLRITOR.Devices.GDP04.Configuration.sSwitchPerm)
          {
            _switchConf = (SOLRITOR.Devices.GDP04.Configuration.sSwitchPerm)memoryMap["SwitchPerm"].Structure;

            // set the value into local data string format
            _localData[eDevParamId.SwitchPerm_DimmedBackLightAC] = _switchConf.DimmedBackLightAC.ToString();
            _localData[eDevParamId.SwitchPerm_DimmedBackLightBAT] = _switchConf.DimmedBackLightBAT.ToString();
            _localData[eDevParamId.SwitchPerm_FullBackLightAC] = _switchConf.FullBackLightAC.ToString();
            _localData[eDevParamId.SwitchPerm_FullBackLightBAT] = _switchConf.FullBackLightBAT.ToString();
            _localData[eDevParamId.SwitchPerm_LCD_Contrast] = _switchConf.LCD_Contrast.ToString();
            _localData[eDevParamId.SwitchPerm_ShowNetName] = _switchConf.ShowNetName.ToString();
          }
          else if (memoryMap["SwitchPerm"].Structure is SOLRITOR.Devices.GDP04.Configuration.sSwitchPerm0555)
          {
            // This is the same copy as the branch above, but through the sSwitchPerm0555 type,
            // which is a separate struct and needs its own cast.
            _switchConf0555 = (SOLRITOR.Devices.GDP04.Configuration.sSwitchPerm0555)memoryMap["SwitchPerm"].Structure;

            // set the value into local data string format
            _localData[eDevParamId.SwitchPerm_DimmedBackLightAC] = _switchConf0555.DimmedBackLightAC.ToString();
            _localData[eDevParamId.SwitchPerm_DimmedBackLightBAT] = _switchConf0555.DimmedBackLightBAT.ToString();
            _localData[eDevParamId.SwitchPerm_FullBackLightAC] = _switchConf0555.FullBackLightAC.ToString();
            _localData[eDevParamId.SwitchPerm_FullBackLightBAT] = _switchConf0555.FullBackLightBAT.ToString();
            _localData[eDevParamId.SwitchPerm_LCD_Contrast] = _switchConf0555.LCD_Contrast.ToString();
            _localData[eDevParamId.SwitchPerm_ShowNetName] = _switchConf0555.ShowNetName.ToString();
          }
        }

        //configuration gains (audio parameters)
        SOLRITOR.Devices.GDP04.Configuration.sGains _gainConf;
        // The Gains section can hold one of three struct types. Each branch copies the same 14
        // keys: microphone, speaker and tone gains for the extern, handy and loud paths, plus
        // ring, SMS and silent-mode settings.
        SOLRITOR.Devices.GDP04.Configuration.sGains0B55 _gainConf0B55;
        SOLRITOR.Devices.GDP04.Configuration.sGains0E55_GDP04i _gainConf0E55;
        if (memoryMap["Gains"] != null)
        {
          if (memoryMap["Gains"].Structure is SOLRITOR.Devices.GDP04.Configuration.sGains)
          {
            _gainConf = (SOLRITOR.Devices.GDP04.Configuration.sGains)memoryMap["Gains"].Structure;

            // set the value into local data string format
            _localData[eDevParamId.Gains_GainExternMic] = _gainConf.GainExternMic.ToString();
            _localData[eDevParamId.Gains_GainExternSpk] = _gainConf.GainExternSpk.ToString();
            _localData[eDevParamId.Gains_GainExternTone] = _gainConf.GainExternTone.ToString();
            _localData[eDevParamId.Gains_GainHandyMic] = _gainConf.GainHandyMic.ToString();
            _localData[eDevParamId.Gains_GainHandySpk] = _gainConf.GainHandySpk.ToString();
            _localData[eDevParamId.Gains_GainHandyTone] = _gainConf.GainHandyTone.ToString();
            _localData[eDevParamId.Gains_GainLoudMic] = _gainConf.GainLoudMic.ToString();
            _localData[eDevParamId.Gains_GainLoudSpk] = _gainConf.GainLoudSpk.ToString();
            _localData[eDevParamId.Gains_GainLoudTone] = _gainConf.GainLoudTone.ToString();
            _localData[eDevParamId.Gains_Ring_Gain] = _gainConf.Ring_Gain.ToString();
            _localData[eDevParamId.Gains_Ring_Melody] = _gainConf.Ring_Melody.ToString();
            _localData[eDevParamId.Gains_SilentMode] = _gainConf.SilentMode.ToString();
            _localData[eDevParamId.Gains_SMS_Gain] = _gainConf.SMS_Gain.ToString();
            _localData[eDevParamId.Gains_SMS_Melody] = _gainConf.SMS_Melody.ToString();
          }
          else if (memoryMap["Gains"].Structure is SOLRITOR.Devices.GDP04.Configuration.sGains0B55)
          {
            _gainConf0B55 = (SOLRITOR.Devices.GDP04.Configuration.sGains0B55)memoryMap["Gains"].Structure;

            // set the value into local data string format
            _localData[eDevParamId.Gains_GainExternMic] = _gainConf0B55.GainExternMic.ToString();
            _localData[eDevParamId.Gains_GainExternSpk] = _gainConf0B55.GainExternSpk.ToString();
            _localData[eDevParamId.Gains_GainExternTone] = _gainConf0B55.GainExternTone.ToString();
            _localData[eDevParamId.Gains_GainHandyMic] = _gainConf0B55.GainHandyMic.ToString();
            _localData[eDevParamId.Gains_GainHandySpk] = _gainConf0B55.GainHandySpk.ToString();
            _localData[eDevParamId.Gains_GainHandyTone] = _gainConf0B55.GainHandyTone.ToString();
            _localData[eDevParamId.Gains_GainLoudMic] = _gainConf0B55.GainLoudMic.ToString();
            _localData[eDevParamId.Gains_GainLoudSpk] = _gainConf0B55.GainLoudSpk.ToString();
            _localData[eDevParamId.Gains_GainLoudTone] = _gainConf0B55.GainLoudTone.ToString();
            _localData[eDevParamId.Gains_Ring_Gain] = _gainConf0B55.Ring_Gain.ToString();
            _localData[eDevParamId.Gains_Ring_Melody] = _gainConf0B55.Ring_Melody.ToString();
            _localData[eDevParamId.Gains_SilentMode] = _gainConf0B55.SilentMode.ToString();
            _localData[eDevParamId.Gains_SMS_Gain] = _gainConf0B55.SMS_Gain.ToString();
            _localData[eDevParamId.Gains_SMS_Melody] = _gainConf0B55.SMS_Melody.ToString();
          }
          else if (memoryMap["Gains"].Structure is SOLRITOR.Devices.GDP04.Configuration.sGains0E55_GDP04i)
          {
            // The GDP04i gain layout is tested last. A Structure that matches none of the three
            // types leaves all 14 gain keys unchanged.
            _gainConf0E55 = (SOLRITOR.Devices.GDP04.Configuration.sGains0E55_GDP04i)memoryMap["Gains"].Structure;

            // set the value into local data string format
            _localData[eDevParamId.Gains_GainExternMic] = _gainConf0E55.GainExternMic.ToString();
            _localData[eDevParamId.Gains_GainExternSpk] = _gainConf0E55.GainExternSpk.ToString();
            _localData[eDevParamId.Gains_GainExternTone] = _gainConf0E55.GainExternTone.ToString();
            _localData[eDevParamId.Gains_GainHandyMic] = _gainConf0E55.GainHandyMic.ToString();
            _localData[eDevParamId.Gains_GainHandySpk] = _gainConf0E55.GainHandySpk.ToString();
            _localData[eDevParamId.Gains_GainHandyTone] = _gainConf0E55.GainHandyTone.ToString();
            _localData[eDevParamId.Gains_GainLoudMic] = _gainConf0E55.GainLoudMic.ToString();
            _localData[eDevParamId.Gains_GainLoudSpk] = _gainConf0E55.GainLoudSpk.ToString();
            _localData[eDevParamId.Gains_GainLoudTone] = _gainConf0E55.GainLoudTone.ToString();
            _localData[eDevParamId.Gains_Ring_Gain] = _gainConf0E55.Ring_Gain.ToString();
            _localData[eDevParamId.Gains_Ring_Melody] = _gainConf0E55.Ring_Melody.ToString();
            _localData[eDevParamId.Gains_SilentMode] = _gainConf0E55.SilentMode.ToString();
            _localData[eDevParamId.Gains_SMS_Gain] = _gainConf0E55.SMS_Gain.ToString();
            _localData[eDevParamId.Gains_SMS_Melody] = _gainConf0E55.SMS_Melody.ToString();
          }
        }

        // switches (unified format setup and switches)
        SOLRITOR.Devices.GDP04.Configuration.sSwitches0655 _unifiedSwitch;
        // The unified Switches section runs after SwitchLang and SwitchPerm and writes 16 of their
        // keys, so when a map has both, the values from here win. For example, a map holding
        // SwitchLang and an sSwitches0A55 entry ends with the 0A55 value for DateSep.
        // PinRemembering still comes from SwitchLang, and it is not written at all if only
        // Switches is present.
        SOLRITOR.Devices.GDP04.Configuration.sSwitches0A55 _unifiedSwitch0A55;
        SOLRITOR.Devices.GDP04.Configuration.sSwitches0B55 _unifiedSwitch0B55;
        // When the entry is missing or holds none of the three types, SwitchLang and SwitchPerm
        // values written earlier in this call stay as they are.
        if (memoryMap["Switches"] != null)
        {
          if (memoryMap["Switches"].Structure is SOLRITOR.Devices.GDP04.Configuration.sSwitches0655)
          {
            _unifiedSwitch = (SOLRITOR.Devices.GDP04.Configuration.sSwitches0655)memoryMap["Switches"].Structure;

            // set the value into local data string format
            _localData[eDevParamId.SwitchLang_AskIfMoreSMS] = _unifiedSwitch.AskIfMoreSMS.ToString();
            _localData[eDevParamId.SwitchLang_AutoACOn] = _unifiedSwitch.AutoACOn.ToString();
            _localData[eDevParamId.SwitchLang_AutoFreeSMSStorage] = _unifiedSwitch.AutoFreeSMSStorage.ToString();
            _localData[eDevParamId.SwitchLang_BeepProfile] = _unifiedSwitch.BeepProfile.ToString();
            _localData[eDevParamId.SwitchLang_DateSep] = _unifiedSwitch.DateSep.ToString();
            _localData[eDevParamId.SwitchLang_DateTimeFormat] = _unifiedSwitch.DateTimeFormat.ToString();
            _localData[eDevParamId.SwitchLang_KeyboardTiming] = _unifiedSwitch.KeyboardTiming.ToString();
            _localData[eDevParamId.SwitchLang_StatusReport] = _unifiedSwitch.StatusReport.ToString();
            _localData[eDevParamId.SwitchLang_TimeSep] = _unifiedSwitch.TimeSep.ToString();
            _localData[eDevParamId.SwitchLang_ValidityPeriod] = _unifiedSwitch.ValidityPeriod.ToString();
            _localData[eDevParamId.SwitchPerm_DimmedBackLightAC] = _unifiedSwitch.DimmedBackLightAC.ToString();
            _localData[eDevParamId.SwitchPerm_DimmedBackLightBAT] = _unifiedSwitch.DimmedBackLightBAT.ToString();
            _localData[eDevParamId.SwitchPerm_FullBackLightAC] = _unifiedSwitch.FullBackLightAC.ToString();
            _localData[eDevParamId.SwitchPerm_FullBackLightBAT] = _unifiedSwitch.FullBackLightBAT.ToString();
            _localData[eDevParamId.SwitchPerm_LCD_Contrast] = _unifiedSwitch.LCD_Contrast.ToString();
            _localData[eDevParamId.SwitchPerm_ShowNetName] = _unifiedSwitch.ShowNetName.ToString();
          }
          else if (memoryMap["Switches"].Structure is SOLRITOR.Devices.GDP04.Configuration.sSwitches0A55)
          {
            _unifiedSwitch0A55 = (SOLRITOR.Devices.GDP04.Configuration.sSwitches0A55)memoryMap["Switches"].Structure;

            // set the value into local data string format
            _localData[eDevParamId.SwitchLang_AskIfMoreSMS] = _unifiedSwitch0A55.AskIfMoreSMS.ToString();
            _localData[eDevParamId.SwitchLang_AutoACOn] = _unifiedSwitch0A55.AutoACOn.ToString();
            _localData[eDevParamId.SwitchLang_AutoFreeSMSStorage] = _unifiedSwitch0A55.AutoFreeSMSStorage.ToString();
            _localData[eDevParamId.SwitchLang_BeepProfile] = _unifiedSwitch0A55.BeepProfile.ToString();
            _localData[eDevParamId.SwitchLang_DateSep] = _unifiedSwitch0A55.DateSep.ToString();
            _localData[eDevParamId.SwitchLang_DateTimeFormat] = _unifiedSwitch0A55.DateTimeFormat.ToString();
            _localData[eDevParamId.SwitchLang_KeyboardTiming] = _unifiedSwitch0A55.KeyboardTiming.ToString();
            _localData[eDevParamId.SwitchLang_StatusReport] = _unifiedSwitch0A55.StatusReport.ToString();
            _localData[eDevParamId.SwitchLang_TimeSep] = _unifiedSwitch0A55.TimeSep.ToString();
            _localData[eDevParamId.SwitchLang_ValidityPeriod] = _unifiedSwitch0A55.ValidityPeriod.ToString();
            _localData[eDevParamId.SwitchPerm_DimmedBackLightAC] = _unifiedSwitch0A55.DimmedBackLightAC.ToString();
            _localData[eDevParamId.SwitchPerm_DimmedBackLightBAT] = _unifiedSwitch0A55.DimmedBackLightBAT.ToString();
            _localData[eDevParamId.SwitchPerm_FullBackLightAC] = _unifiedSwitch0A55.FullBackLightAC.ToString();
            _localData[eDevParamId.SwitchPerm_FullBackLightBAT] = _unifiedSwitch0A55.FullBackLightBAT.ToString();
            _localData[eDevParamId.SwitchPerm_LCD_Contrast] = _unifiedSwitch0A55.LCD_Contrast.ToString();
            _localData[eDevParamId.SwitchPerm_ShowNetName] = _unifiedSwitch0A55.ShowNetName.ToString();
          }
          else if (memoryMap["Switches"].Structure is SOLRITOR.Devices.GDP04.Configuration.sSwitches0B55)
          {
            _unifiedSwitch0B55 = (SOLRITOR.Devices.GDP04.Configuration.sSwitches0B55)memoryMap["Switches"].Structure;

            // set the value into local data string format
            _localData[eDevParamId.SwitchLang_AskIfMoreSMS] = _unifiedSwitch0B55.AskIfMoreSMS.ToString();
            _localData[eDevParamId.SwitchLang_AutoACOn] = _unifiedSwitch0B55.AutoACOn.ToString();
            _localData[eDevParamId.SwitchLang_AutoFreeSMSStorage] = _unifiedSwitch0B55.AutoFreeSMSStorage.ToString();
            _localData[eDevParamId.SwitchLang_BeepProfile] = _unifiedSwitch0B55.BeepProfile.ToString();
            _localData[eDevParamId.SwitchLang_DateSep] = _unifiedSwitch0B55.DateSep.ToString();
            _localData[eDevParamId.SwitchLang_DateTimeFormat] = _unifiedSwitch0B55.DateTimeFormat.ToString();
            _localData[eDevParamId.SwitchLang_KeyboardTiming] = _unifiedSwitch0B55.KeyboardTiming.ToString();
            _localData[eDevParamId.SwitchLang_StatusReport] = _unifiedSwitch0B55.StatusReport.ToString();
            _localData[eDevParamId.SwitchLang_TimeSep] = _unifiedSwitch0B55.TimeSep.ToString();
            _localData[eDevParamId.SwitchLang_ValidityPeriod] = _unifiedSwitch0B55.ValidityPeriod.ToString();
            _localData[eDevParamId.SwitchPerm_DimmedBackLightAC] = _unifiedSwitch0B55.DimmedBackLightAC.ToString();
            _localData[eDevParamId.SwitchPerm_DimmedBackLightBAT] = _unifiedSwitch0B55.DimmedBackLightBAT.ToString();
            _localData[eDevParamId.SwitchPerm_FullBackLightAC] = _unifiedSwitch0B55.FullBackLightAC.ToString();
            _localData[eDevParamId.SwitchPerm_FullBackLightBAT] = _unifiedSwitch0B55.FullBackLightBAT.ToString();
            _localData[eDevParamId.SwitchPerm_LCD_Contrast] = _unifiedSwitch0B55.LCD_Contrast.ToString();
            _localData[eDevParamId.SwitchPerm_ShowNetName] = _unifiedSwitch0B55.ShowNetName.ToString();
          }
        }

        // True is returned once the device read succeeded, even if no section matched a known
        // struct type and nothing was written.
        return true;
      }
      catch
      {
        // Any exception lands here, including a missing MemoryMapVersion entry or a failed cast.
        // Values already written to DevInfo before the exception stay there, and the caller only
        // sees false.
        return false;
      }
    }
  }
}
