using System;
using System.IO;
using SOLRITOR.Communication;
using Xunit;

namespace CybeRa.Tests
{
    public class DriverTests
    {
        // SOLRITOR.Communication + SOLRITOR.Utils: the driver plug-in manager scans bin/SOLRITOR.Devices.*.dll, passing over a file that is no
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
    }
}
