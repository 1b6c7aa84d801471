using System;
using System.IO;
using System.Reflection;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Communication.OBEX;
using SOLRITOR.Devices.Configuration;
using UpdateTool.PackageObjectLibrary;

namespace SOLRITOR.Devices.BTP06.Configuration
{
    /// <summary>
    /// Base of the BTP-06 memory maps. Besides the structures of the loaded map file it reads the
    /// device info and the identificators, which the configuration window shows on its information
    /// page. It loads no map file itself, so on its own it is the generic configuration manager for
    /// a BTP-06 whose map version no plug-in knows.
    /// </summary>
    public class cBTP06MemoryMapBasic : cDeviceMemoryMap
    {
        protected iBasicDevice driver;
        private cIdentificators identificators;
        private cDeviceInfo deviceInfo;

        public cBTP06MemoryMapBasic()
        {
        }

        public cBTP06MemoryMapBasic(iBasicDevice _driver)
        {
            driver = _driver;
        }

        /// <summary>
        /// Null until read.
        /// </summary>
        public cIdentificators Identificators
        {
            get { return identificators; }
        }

        public cDeviceInfo DeviceInfo
        {
            get { return deviceInfo; }
        }

        protected override byte[] getMemory(ushort _offSet, ushort _address, ushort _structureLength)
        {
            return ((iMemoryManagement)driver).GetMemory(_offSet, _address, _structureLength);
        }

        protected override bool setMemory(ushort _offSet, ushort _address, byte[] _data)
        {
            return ((iMemoryManagement)driver).SetMemory(_offSet, _address, _data);
        }

        protected override bool customMemoryChanged()
        {
            return false;
        }

        protected override bool applyCustomMemoryObexChanges()
        {
            return true;
        }

        protected override bool applyCustomMemoryATChanges()
        {
            return true;
        }

        protected override bool getCustomMemoryObexData()
        {
            deviceInfo = driver.GetDeviceInfo();
            if (driver is iIdentification)
                identificators = cIdentificators.ParseIdentificators(((iIdentification)driver).GetIdentificators());
            return true;
        }

        protected override bool getCustomMemoryATData()
        {
            return true;
        }

        protected override string[] getSupportedDevices()
        {
            return new string[] { "BTP-06" };
        }

        /// <summary>
        /// No exact version: the version-specific maps are picked first, this one only as the generic
        /// fallback.
        /// </summary>
        protected override ushort[] getSupportedVersions()
        {
            return new ushort[0];
        }

        public override bool IsBasicConfigurationManager()
        {
            return true;
        }
    }

    /// <summary>
    /// Memory map for version 0x1855 (memory_map1855.xml). Next to the structures it handles the
    /// real-time clock, the display language and the Bluetooth device name, which are read and
    /// written over OBEX apart from the memory.
    /// </summary>
    public class cBTP06MemoryMap1855 : cBTP06MemoryMapBasic
    {
        private DateTime realTimeClockDevice, realTimeClockValue;
        private cVLangArray languages;
        private ushort languageDevice, languageValue;
        private bool languageChangesSupported;
        private bool deviceNameSupported;
        private string deviceNameDevice, deviceNameValue;

        public cBTP06MemoryMap1855()
            : base()
        {
        }

        public cBTP06MemoryMap1855(iBasicDevice _driver)
            : base(_driver)
        {
            Assembly ownAssembly = Assembly.GetAssembly(typeof(cBTP06MemoryMap1855));
            Stream memMap = ownAssembly.GetManifestResourceStream("SOLRITOR.Devices.BTP06.Configuration.memory_map1855.xml");
            Load(memMap, ownAssembly);
        }

        /// <summary>
        /// DateTime.MinValue until read.
        /// </summary>
        public DateTime RealTimeClock
        {
            get { return realTimeClockValue; }
            set { realTimeClockValue = value; }
        }

        /// <summary>
        /// Null when the driver has no language management.
        /// </summary>
        public cVLangArray Languages
        {
            get { return languages; }
        }

        /// <summary>
        /// Id of the selected display language; 0 when the device marks none as selected.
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

        public bool DeviceNameSupported
        {
            get { return deviceNameSupported; }
        }

        public string DeviceName
        {
            get { return deviceNameValue; }
            set { deviceNameValue = value; }
        }

        protected override bool customMemoryChanged()
        {
            return realTimeClockValue != realTimeClockDevice || languageValue != languageDevice || deviceNameValue != deviceNameDevice;
        }

        /// <summary>
        /// Device and edited copies start equal, so a fresh read reports no change.
        /// </summary>
        protected override bool getCustomMemoryObexData()
        {
            if (!base.getCustomMemoryObexData()) return false;
            realTimeClockDevice = realTimeClockValue = ((iRealTimeClock)driver).GetRealTimeClock();
            languageChangesSupported = driver is iLanguageManagement;
            if (languageChangesSupported)
            {
                languages = ((iLanguageManagement)driver).GetLanguages();
                if (languages == null) return false;
                languageDevice = 0;
                foreach (cVLang language in languages) if (language.Selected) { languageDevice = language.Id; break; }
                languageValue = languageDevice;
            }
            deviceNameSupported = driver.DeviceNameSupported;
            if (deviceNameSupported) deviceNameDevice = deviceNameValue = driver.DeviceName;
            return true;
        }

        /// <summary>
        /// Writes only what differs from the device copy; the device copy follows each successful
        /// write, so a failed one stays pending.
        /// </summary>
        protected override bool applyCustomMemoryObexChanges()
        {
            if (!base.applyCustomMemoryObexChanges()) return false;
            if (realTimeClockDevice != realTimeClockValue)
            {
                if (!((iRealTimeClock)driver).SetRealTimeClock(realTimeClockValue)) return false;
                realTimeClockDevice = realTimeClockValue;
            }
            if (languageDevice != languageValue)
            {
                if (!languageChangesSupported || !((iLanguageManagement)driver).SelectLanguage(languageValue)) return false;
                languageDevice = languageValue;
            }
            if (deviceNameSupported && deviceNameDevice != deviceNameValue)
            {
                driver.DeviceName = deviceNameValue;
                deviceNameDevice = deviceNameValue;
            }
            return true;
        }

        protected override ushort[] getSupportedVersions()
        {
            return new ushort[] { 0x1855 };
        }

        public override bool IsBasicConfigurationManager()
        {
            return false;
        }
    }
}
