using System;
using System.IO;
using System.Text;
using SOLRITOR.Communication;
using SOLRITOR.Utils.Ini;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Devices.EYE02.Configuration;

namespace SOLRITOR.Devices.EYE02
{
    /// <summary>
    /// Demo counterpart of the JR425.1.6 driver: it never talks to a device. Its configuration is the INI file
    /// config.ini in the device's data store, which the configuration queue of the base reads and writes.
    /// </summary>
    public class cEYE02DemoDriver_JR425_1_6 : cEYE02DriverDemoBase, iConfigurationCOM, iAuthorizationInterface
    {
        private const string CONFIG_FILE = "config.ini";
        private int configurationChangeCounter = 0;

        public override SOLRITOR.Communication.OBEX.cDeviceInfo GetDeviceInfo()
        {
            String STRING_TO_CONVERT = "MANU:SOLRITOR\r\nMOD:EYE-02\r\nFW-VERSION:JR601.1.8.8\r\nHW-VERSION:JR12002\r\nSN:EYE-02 DEMO\r\nX-JABLO-VERSION:DEMO_JR425.1.6";
            return new SOLRITOR.Communication.OBEX.cDeviceInfo(new StreamReader(new MemoryStream(Encoding.ASCII.GetBytes(STRING_TO_CONVERT))));
        }

        public override bool IsDeviceSupported(string _devModel, string _devProtocol)
        {
            return _devModel.ToUpper() == "EYE-02" && _devProtocol.ToUpper() == "DEMO_JR425.1.6";
        }

        #region iConfigurationCOM

        private string configFile { get { return Path.Combine(DataStoreDirectory, CONFIG_FILE); } }

        public int DeviceConfigurationChangeCounter { get { return configurationChangeCounter; } }

        /// <summary>
        /// The factory configuration (the embedded Demo/config.ini) until something has been saved.
        /// </summary>
        public byte[] GetDeviceConfiguration()
        {
            if (File.Exists(configFile))
                return File.ReadAllBytes(configFile);
            using (Stream factory = typeof(cEYE02DemoDriver_JR425_1_6).Assembly.GetManifestResourceStream("SOLRITOR.Devices.EYE02.Demo.config.ini"))
            using (MemoryStream data = new MemoryStream())
            {
                factory.CopyTo(data);
                return data.ToArray();
            }
        }

        /// <summary>
        /// Merges the given parameters into the stored configuration, adding those it does not hold yet.
        /// </summary>
        public bool SetDeviceConfiguration(byte[] _data)
        {
            cIniData stored = new cIniData(GetDeviceConfiguration());
            cIniData changes = new cIniData(_data);
            foreach (string group in changes.GetGroups())
                foreach (string parameter in changes[group].GetParmeters())
                    stored[group][parameter].Value = changes[group][parameter].Value;
            File.WriteAllBytes(configFile, Encoding.UTF8.GetBytes(stored.ToString()));
            configurationChangeCounter++;
            return true;
        }

        public bool SetDeviceConfiguration(byte[] _data, int _position, int _length)
        {
            throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.NOT_SUPPORTED, "not supported");
        }

        /// <summary>
        /// Drops the stored configuration.
        /// </summary>
        public bool FactoryReset()
        {
            File.Delete(configFile);
            configurationChangeCounter++;
            return true;
        }

        public bool FactoryReset_FinalTest()
        {
            throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.NOT_SUPPORTED, "not supported");
        }

        public event EventHandler ConfigurationChanged;
        #endregion

        #region iAuthorizationInterface

        public int FirmwareUpdateAuthorizationLevelRequired { get { return 2; } }

        /// <summary>
        /// As the device: the configuration password of the stored configuration gives access level 2.
        /// </summary>
        public bool Authorize(string _password, out int _authorizationLevel)
        {
            bool known = _password.ToUpper() == new cConfig_v2(GetDeviceConfiguration()).System.PRM_CONFIGURATION_PASSWORD.ToUpper();
            _authorizationLevel = known ? 2 : -1;
            return known;
        }
        #endregion
    }
}
