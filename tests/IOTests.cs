using System;
using System.IO;
using System.Linq;
using System.Text;
using LangSupport;
using SOLRITOR.Devices;
using SOLRITOR.IO;
using SOLRITOR.Utils;
using SOLRITOR.Utils.Ini;
using UpdateTool.PackageObjectLibrary;
using Xunit;

namespace CybeRa.Tests
{
    public class IOTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "CybeRaIOTests_" + Guid.NewGuid().ToString("N"));

        public IOTests() { Directory.CreateDirectory(dir); }
        public void Dispose() { Directory.Delete(dir, true); }

        // SOLRITOR.Utils: an INI text is read, one value changed, and written back whole and as changes only.
        [Fact]
        public void Ini_ReadChangeAndWriteBack()
        {
            cIniData ini = new cIniData(Encoding.UTF8.GetBytes("[Net]\r\nHost= 127.0.0.1 \r\nPort=80\r\n"));
            Assert.Equal("127.0.0.1", ini["net"]["host"].Value);
            Assert.False(ini.Changed);

            ini["NET"]["PORT"].Value = "8080";
            Assert.True(ini.Changed);
            Assert.Equal("[NET]\r\nPORT=8080\r\n\r\n", ini.ToStringChangesOnly());

            cIniData reread = new cIniData(Encoding.UTF8.GetBytes(ini.ToString()));
            Assert.Equal("8080", reread["NET"]["PORT"].Value);
            Assert.Equal("127.0.0.1", reread["NET"]["HOST"].Value);
        }

        // SOLRITOR.Utils: a section that stands twice in an INI text is read as one section holding the values of both.
        [Fact]
        public void Ini_SectionStandingTwiceIsReadAsOne()
        {
            cIniData ini = new cIniData(Encoding.UTF8.GetBytes("[Net]\r\nHost=127.0.0.1\r\n[Log]\r\nLevel=2\r\n[Net]\r\nPort=80\r\n"));
            Assert.Equal("127.0.0.1", ini["NET"]["HOST"].Value);
            Assert.Equal("80", ini["NET"]["PORT"].Value);
            Assert.Equal("2", ini["LOG"]["LEVEL"].Value);
        }

        // LangSupport: texts come from the translation file of the asked language; unknown ids show the id.
        [Fact]
        public void TextEngine_ReadsTranslationFileOfLanguage()
        {
            string prefix = Path.Combine(dir, "texts");
            File.WriteAllText(prefix + ".cs-CZ.transl", "Version=1.0,Language=cs-CZ\r\nJT_Hello=Ahoj\\nsvete\r\nJT_Exit=Konec\r\n");

            TextEngine engine = new TextEngine();
            Assert.True(engine.LoadFile(prefix, "cs-CZ"));
            Assert.Equal("cs-CZ", engine.Language);
            Assert.Equal("Ahoj\nsvete", engine.GetText("JT_Hello"));
            Assert.Equal("JT_Missing", engine.GetText("JT_Missing"));
        }

        // UpdateTool.PackageObjectLibrary: identificators read from the device are checked against a package's filters.
        [Fact]
        public void Identificators_FromDeviceCheckedAgainstPackageFilter()
        {
            cIdentificators device = cIdentificators.ParseIdentificators(new byte[] {
                0x01, 6, (byte)'G', (byte)'D', (byte)'P', (byte)'-', (byte)'0', (byte)'4',
                0x20, 3, (byte)'1', (byte)'.', (byte)'2',
                0xFF });
            Assert.Equal("GDP-04", device[eIdentId.Device].Value);
            Assert.Equal("1.2", device[eIdentId.Firmware_Main].Value);

            cIdentificators package = new cIdentificators();
            package.Add(new cIdentNew(eIdentId.Device, "", "^GDP-04$", "", eIdentStatus.keepTheSame));
            Assert.True(package.CheckIdentificators(device));

            package[eIdentId.Device] = new cIdentNew(eIdentId.Device, "", "^EYE-02$", "", eIdentStatus.keepTheSame);
            Assert.False(package.CheckIdentificators(device, out string message));
            Assert.Contains("GDP-04", message);
        }

        // UpdateTool.PackageObjectLibrary: joining device and package identificators follows each package ident's status.
        [Fact]
        public void Identificators_JoinFollowsPackageStatus()
        {
            cIdentificators device = new cIdentificators();
            device.Add(new cIdentNew(eIdentId.Firmware_Main, "1.0", "", "", eIdentStatus.keepTheSame));
            device.Add(new cIdentNew(eIdentId.CustomerId, "7", "", "", eIdentStatus.keepTheSame));
            device.Add(new cIdentNew(eIdentId.AudioMenuMemory, "AM,1.0,100,1", "", "", eIdentStatus.keepTheSame));
            cIdentificators package = new cIdentificators();
            package.Add(new cIdentNew(eIdentId.Firmware_Main, "2.0", "", "", eIdentStatus.writeAndUpdateMemory));
            package.Add(new cIdentNew(eIdentId.CustomerId, "", "", "", eIdentStatus.delete));

            cIdentificators joined = cIdentificators.JoinIdentificators(device, package, ePackageType.FIRMWARE);

            Assert.Equal("2.0", joined[eIdentId.Firmware_Main].Value);
            Assert.Null(joined[eIdentId.CustomerId]);
            Assert.Null(joined[eIdentId.AudioMenuMemory]);   // virtual memory ident not in the new firmware
        }

        // A device on the USBIO driver is found by the program's device manager among the driver's devices (SOLRITOR.IO over USBIOWrapper
        // cUSBIOPort: SetupAPI, driver requests) and connected by its driver through its pipes.
        [Fact]
        public void USBIO_DeviceFoundAndConnectedThroughItsPipes()
        {
            using (cProgram program = new cProgram("/TRAY"))
            {
                program.Folder.PlugIn("GDP-04 JM41811 GDP04-0001 USBIO");
                Func<CybeRa.UIBlocks.DeviceManager.cDevice> usbio = () => program.Devices.Select(m => (CybeRa.UIBlocks.DeviceManager.cDevice)m.Device)
                    .FirstOrDefault(d => d.PortInfo != null && d.PortInfo.PortType == ePortType.USBIO_PORT);
                cProgram.Pump(() => usbio() != null, "the USBIO device");
                CybeRa.UIBlocks.DeviceManager.cDevice device = usbio();
                Assert.Equal("GDP-04", device.Type);
                device.Connect();
                Assert.True(device.Connected);
                Assert.Equal("GDP04-0001", device.SerialNumber);
            }
        }
    }
}
