using System;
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
        // 004 + 001/005/013: the driver plug-in manager scans bin/SOLRITOR.Devices.*.dll and creates
        // the driver that declares the device's model and protocol; an unknown protocol gets none.
        [Theory]
        [InlineData("GDP-04", "JM41805", "cGDP04DriverJM41805")]
        [InlineData("GDP-04I", "XC41854", "cGDP04iDriver_XC41854")]
        [InlineData("BTP-06", "XE407.1.2", "cBTP06Driver_XE407_1_2")]
        [InlineData("EYE-02", "JR425.1.6", "cEYE02Driver_JR425_1_6")]
        [InlineData("EYE-02", "JR425.9.9", null)]
        public void DriverPlugInManager_CreatesTheDriverOfModelAndProtocol(string _model, string _protocol, string _driver)
        {
            object driver = new cDeviceDriverPlugInManager(_model, _protocol).GetPlugin(new object[0]);
            Assert.Equal(_driver, driver == null ? null : driver.GetType().Name);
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
