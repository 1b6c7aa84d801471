/*
 * Defines PSTN country constants and a device memory map whose layout comes from an embedded XML
 * resource. The constants class holds length limits and a fixed table of countries, each pairing a
 * display name with a numeric code and a prefix string. The memory map class loads its layout in
 * its driver constructor. Its getMemory and setMemory overrides pass every read and write to that
 * driver through iMemoryManagement. Its custom AT and Obex hooks do no work and report success,
 * and it declares one supported device name and one version.
 */
using System.Reflection;
using System.IO;
using System.Xml.Serialization;
using SOLRITOR.Communication;
using SOLRITOR.IO;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Devices.Configuration;

namespace SOLRITOR.Devices.BTP06.Configuration
{
    #region Constant
    public class cDeviceConstants
    {
        public const byte MAX_NUMBER_LEN = 32;
        /// <summary>
        /// Derived from MAX_NUMBER_LEN: 32 - 1 gives 31, so changing MAX_NUMBER_LEN changes this
        /// limit too.
        /// </summary>
        public const byte MAX_DEVICE_NAME_LEN = MAX_NUMBER_LEN - 1;
        public const byte MAC_LENGTH = 12;

        /// <summary>
        /// Entries are ordered alphabetically by Name, with TBR21 sitting between Taiwan and
        /// Thailand. Code and Prefix repeat across rows: many rows share one Code, Canada and USA
        /// both use "1", and Kazakhstan and Russia both use "7". Only Name tells rows apart, so a
        /// lookup by Prefix or Code can match several rows. Readonly fixes the array reference, not
        /// its elements, so callers can still overwrite entries.
        /// </summary>
        public static readonly sPSTNCountry[] PSTN_COUNTRIES = { 
            new sPSTNCountry       ("Argentina",     0x0C00,  "54"),
            new sPSTNCountry       ("Australia",     0x3504,  "61"),
            new sPSTNCountry       ("Austria",       0x2C28,  "43"),
            new sPSTNCountry       ("Bahrain",       0x2C28,  "973"),
            new sPSTNCountry       ("Belgium",       0x2C28,  "32"),
            new sPSTNCountry       ("Brazil",        0x1C00,  "55"),
            new sPSTNCountry       ("Bulgaria",      0x3C28,  "359"),
            new sPSTNCountry       ("Canada",        0x0C00,  "1"),
            new sPSTNCountry       ("Chile",         0x0C00,  "56"),
            new sPSTNCountry       ("China",         0xAC00,  "86"),
            new sPSTNCountry       ("Colombia",      0x0C00,  "57"),
            new sPSTNCountry       ("Croatia",       0x2C28,  "385"),
            new sPSTNCountry       ("Cyprus",        0x2C28,  "357"),
            new sPSTNCountry       ("Czech Republic",0x2C28,  "420"),
            new sPSTNCountry       ("Denmark",       0x2C28,  "45"),
            new sPSTNCountry       ("Ecuador",       0x0C00,  "593"),
            new sPSTNCountry       ("Egypt",         0x2C28,  "20"),
            new sPSTNCountry       ("El Salvador",   0x0C00,  "503"),
            new sPSTNCountry       ("Finland",       0x2C28,  "358"),
            new sPSTNCountry       ("France",        0x2C28,  "33"),
            new sPSTNCountry       ("Germany",       0x2C28,  "49"),
            new sPSTNCountry       ("Greece",        0x2C28,  "30"),
            new sPSTNCountry       ("Guam",          0x0C00,  "1671"),
            new sPSTNCountry       ("Hong Kong",     0x0C00,  "852"),
            new sPSTNCountry       ("Hungary",       0x2C28,  "36"),
            new sPSTNCountry       ("Iceland",       0x2C28,  "354"),
            new sPSTNCountry       ("India",         0x0C00,  "91"),
            new sPSTNCountry       ("Indonesia",     0x0C00,  "62"),
            new sPSTNCountry       ("Ireland",       0x2C28,  "353"),
            new sPSTNCountry       ("Israel",        0x2C28,  "972"),
            new sPSTNCountry       ("Italy",         0x2C28,  "39"),
            new sPSTNCountry       ("Japan",         0x0900,  "81"),
            new sPSTNCountry       ("Jordan",        0x0500,  "962"),
            new sPSTNCountry       ("Kazakhstan",    0x0C00,  "7"),
            new sPSTNCountry       ("Kuwait",        0x0C00,  "965"),
            new sPSTNCountry       ("Latvia",        0x2C28,  "371"),
            new sPSTNCountry       ("Lebanon",       0x2C28,  "961"),
            new sPSTNCountry       ("Luxembourg",    0x2C28,  "352"),
            new sPSTNCountry       ("Macao",         0x0C00,  "853"),
            new sPSTNCountry       ("Malaysia",      0x0500,  "60"),
            new sPSTNCountry       ("Malta",         0x2C28,  "356"),
            new sPSTNCountry       ("Mexico",        0x0C00,  "52"),
            new sPSTNCountry       ("Morocco",       0x2C28,  "212"),
            new sPSTNCountry       ("Netherlands",   0x2C28,  "31"),
            new sPSTNCountry       ("New Zealand",   0x4C00,  "64"),
            new sPSTNCountry       ("Nigeria",       0x2C28,  "234"),
            new sPSTNCountry       ("Norway",        0x2C28,  "47"),
            new sPSTNCountry       ("Oman",          0x0500,  "968"),
            new sPSTNCountry       ("Pakistan",      0x0500,  "92"),
            new sPSTNCountry       ("Peru",          0x0C00,  "51"),
            new sPSTNCountry       ("Philippines",   0x0500,  "63"),
            new sPSTNCountry       ("Poland",        0x2C28,  "48"),
            new sPSTNCountry       ("Portugal",      0x2C28,  "351"),
            new sPSTNCountry       ("Romania",       0x2C28,  "40"),
            new sPSTNCountry       ("Russia",        0x0C00,  "7"),
            new sPSTNCountry       ("Saudi Arabia",  0x0C00,  "966"),
            new sPSTNCountry       ("Singapore",     0x0C00,  "65"),
            new sPSTNCountry       ("Slovakia",      0x2C28,  "421"),
            new sPSTNCountry       ("Slovenia",      0x2C28,  "386"),
            new sPSTNCountry       ("South Africa",  0x3C02,  "27"),
            new sPSTNCountry       ("South Korea",   0x0C02,  "82"),
            new sPSTNCountry       ("Spain",         0x2C28,  "34"),
            new sPSTNCountry       ("Sweden",        0x2C28,  "46"),
            new sPSTNCountry       ("Switzerland",   0x2C28,  "41"),
            new sPSTNCountry       ("Taiwan",        0x0C00,  "886"),
            new sPSTNCountry       ("TBR21",         0x2C20,  ""),
            new sPSTNCountry       ("Thailand",      0x0500,  "66"),
            new sPSTNCountry       ("UAE",           0x0C00,  "971"),
            new sPSTNCountry       ("United Kingdom",0x5C28,  "44"),
            new sPSTNCountry       ("USA",           0x0C00,  "1"),                                                        
            new sPSTNCountry       ("Yemen",         0x0C00,  "967")
        };

        /// <summary>
        /// A value type, so an entry read out of PSTN_COUNTRIES is a copy, and changing a field on
        /// that copy leaves the table unchanged.
        /// </summary>
        public struct sPSTNCountry
        {
            public string Name;
            public uint Code;
            public string Prefix;

            public sPSTNCountry(string name, uint code, string prefix)
            {
                Name = name;
                Code = code;
                Prefix = prefix;
            }

            /// <summary>
            /// Anything that formats an entry as text shows only the country name, without Code or
            /// Prefix.
            /// </summary>
            public override string ToString()
            {
                return Name;
            }
        }
    }
    #endregion

    public class cBTP06MemoryMap_lines_2EAA : cDeviceMemoryMap
    {        
        /// <summary>
        /// Stays null when the parameterless constructor is used. getMemory and setMemory need it
        /// set to an object that implements iMemoryManagement.
        /// </summary>
        protected cBasicDriver driver = null;

        /// <summary>
        /// Leaves driver null and loads no layout from the resource.
        /// </summary>
        public cBTP06MemoryMap_lines_2EAA()
        { 
        }

        /// <summary>
        /// The layout is read from the embedded XML before the driver is stored, so Load runs while
        /// driver is still null.
        /// </summary>
        public cBTP06MemoryMap_lines_2EAA(cBasicDriver _driver)
        {
            Assembly thisExe = Assembly.GetAssembly(typeof(cBTP06MemoryMap_lines_2EAA));
            // The string must match the manifest resource name exactly, because
            // GetManifestResourceStream returns null when no resource has that name.
            Stream file = thisExe.GetManifestResourceStream("SOLRITOR.Devices.BTP06.Configuration.BTP06L.memory_map_lines_2EAA.xml");
            this.Load(file, thisExe);
            driver = _driver;
        }

        /// <summary>
        /// If driver does not implement iMemoryManagement, the as cast yields null and the call
        /// throws a NullReferenceException instead of returning bytes.
        /// </summary>
        protected override byte[] getMemory(ushort _offSet, ushort _address, ushort _structureLength)
        {
            return ((object)driver as iMemoryManagement).GetMemory(_offSet, _address, _structureLength);
        }
        /// <summary>
        /// Passes the write to the driver and returns its success flag unchanged, under the same
        /// iMemoryManagement requirement as getMemory.
        /// </summary>
        protected override bool setMemory(ushort _offSet, ushort _address, byte[] _data)
        {
            return ((object)driver as iMemoryManagement).SetMemory(_offSet, _address, _data);
        }
        /// <summary>
        /// This map has nothing device-specific to apply, so both apply hooks only report success.
        /// </summary>
        protected override bool applyCustomMemoryATChanges()
        {
            return true;
        }
        protected override bool applyCustomMemoryObexChanges()
        {
            return true;
        }

        /// <summary>
        /// Always false, so this map never reports any custom memory as changed.
        /// </summary>
        protected override bool customMemoryChanged()
        {
            return false;
        }

        /// <summary>
        /// Both custom read hooks fetch nothing and report success.
        /// </summary>
        protected override bool getCustomMemoryObexData()
        {
            return true;
        }

        protected override bool getCustomMemoryATData()
        {
            return true;
        }

        

        /// <summary>
        /// The single device name this map claims to support.
        /// </summary>
        protected override string[] getSupportedDevices()
        {
            return new string[] { "BTP-06_LINES" };
        }

        /// <summary>
        /// The single supported version, 0x2EAA, matching the suffix in the class name and the
        /// resource name.
        /// </summary>
        protected override ushort[] getSupportedVersions()
        {
            return new ushort[] { 0x2EAA };
        }

        /// <summary>
        /// Returns false, marking this map as not the basic configuration manager.
        /// </summary>
        public override bool IsBasicConfigurationManager() { return false; }
    }
}
