using System;
using System.IO;
using System.Reflection;
using SOLRITOR.Communication;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Devices.Configuration;
using SOLRITOR.Devices.GDP04.Configuration;
using Xunit;

namespace CybeRa.Tests
{
    public class DriverTests
    {
        // 004 + 007: the driver plug-in manager scans bin/SOLRITOR.Devices.*.dll, passing over a file that is no
        // assembly, for the driver that declares the device's model and protocol; an unknown protocol gets none.
        [Fact]
        public void DriverPlugInManager_SkipsABrokenFileAndFindsNoDriverForAnUnknownProtocol()
        {
            string broken = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SOLRITOR.Devices.Broken.dll");
            File.WriteAllText(broken, "not an assembly");
            try
            {
                Assert.Equal("cGDP04DriverJM41805", new cDeviceDriverPlugInManager("GDP-04", "JM41805").GetPlugin(new object[0]).GetType().Name);
                Assert.Null(new cDeviceDriverPlugInManager("EYE-02", "JR425.9.9").GetPlugin(new object[0]));
            }
            finally
            {
                File.Delete(broken);
            }
        }

        /// <summary>
        /// Device memory holding one little-endian word at offset 0, address 0.
        /// </summary>
        class cMemory : iMemoryManagement
        {
            public ushort Word;
            public byte[] GetMemory(ushort _offSet, ushort _address, ushort _length)
            {
                Assert.Equal(0, _offSet + _address);
                return BitConverter.GetBytes(Word);
            }
            public bool SetMemory(ushort _offSet, ushort _address, byte[] _data) { return false; }
            public bool MemoryChangedEventSupported { get { return false; } }
            public event EventHandler MemoryChanged;
        }

        // 001 + 011: the GDP-04 version map reads the map version from device memory, and the
        // configuration plug-in manager picks the memory map of that version.
        [Fact]
        public void VersionMemoryMap_ReadsVersionThatPicksTheMemoryMap()
        {
            Assembly gdp04 = typeof(cVersionMemoryMap).Assembly;
            cVersionMemoryMap versionMap = new cVersionMemoryMap(
                gdp04.GetManifestResourceStream("SOLRITOR.Devices.GDP04.Configuration.memory_mapbasic.xml"), gdp04, null, new cMemory { Word = 0x0A55 });
            Assert.True(versionMap.GetDeviceConfigurationWait());
            ushort version = ((sMemoryMapVersion)versionMap["MemoryMapVersion"].Structure).VersionCheckerConfig;
            Assert.Equal(2645, version);

            object map = new cConfigurationPlugInManager("GDP-04", version).GetPlugin(new object[] { new GDP04Driver.cGDP04DriverJM41808() });
            Assert.Equal("Gdp04MemoryMap2645", map.GetType().Name);
            Assert.Null(new cConfigurationPlugInManager("GDP-04", 1).GetPlugin(new object[] { new GDP04Driver.cGDP04DriverJM41808() }));
        }
    }
}
