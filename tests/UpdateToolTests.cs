using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CybeRa.UIBlocks.DeviceManager;
using CybeRa.UIBlocks.Interfaces.Log;
using SOLRITOR.IO;
using SOLRITOR.IO.SerialPort;
using UpdateTool.Library;
using UpdateTool.PackageObjectLibrary;
using Web = UpdateTool.Library.UpdateCentre;
using Xunit;

namespace CybeRa.Tests
{
    public class UpdateToolTests
    {
        // 041: a package file written by the serializer (DES-encoded, padded to whole blocks) reads back.
        [Fact]
        public void PackageFile_WrittenBySerializer_ReadsBack()
        {
            string path = Path.Combine(Path.GetTempPath(), "UpdateToolTests_" + Guid.NewGuid().ToString("N") + ".dat");
            cPackageFile package = new cPackageFile();
            package.Type = ePackageType.FIRMWARE;
            package.Text = "GDP-04 firmware";
            package.Identificators.Add(new cIdentNew(eIdentId.Firmware_Main, "1.72", "", "main", eIdentStatus.write));
            try
            {
                using (Stream s = new FileStream(path, FileMode.Create))
                    cPackageSerializer.Serialize(typeof(cPackageFile), package, s, true);
                Assert.NotEqual("<", File.ReadAllText(path).Substring(0, 1));

                cPackageFile read = (cPackageFile)cPackageSerializer.Deserialize(path, typeof(cPackageFile));
                Assert.Equal(ePackageType.FIRMWARE, read.Type);
                Assert.Equal("GDP-04 firmware", read.Text);
                Assert.Equal("1.72", read.Identificators[eIdentId.Firmware_Main].Value);
            }
            finally
            {
                File.Delete(path);
            }
        }

        // 040: packages from the update centre become local packages; enums go by name, not number.
        [Fact]
        public void WebServiceConversion_PackagesAndIdentsByName()
        {
            Web.cPackageNew web = new Web.cPackageNew { Id = 7, FileName = "fw.dat", Version = "v_3_0_0_3", Type = Web.ePackageType.FIRMWARE, Size = 1024, UpdateCounter = 3 };
            cPackageNew[] local = cWebServiceConversion.PackageNewArray_Web2Base(new Web.cPackageNew[] { web });
            Assert.Equal(ePackageType.FIRMWARE, local[0].Type);
            Assert.Equal(7, local[0].Id);
            Assert.Equal(1024, local[0].Size);
            Assert.Null(cWebServiceConversion.PackageNewArray_Web2Base(null));

            cIdentNew ident = new cIdentNew(eIdentId.Firmware_Build, "42\0\0", ".*", "build", eIdentStatus.keepTheSame);
            cIdentNew[] back = cWebServiceConversion.IdentNewArray_Web2Base(cWebServiceConversion.IdentNewArray_Base2Web(new cIdentNew[] { ident }));
            Assert.Equal(eIdentStatus.keepTheSame, back[0].Status);
            Assert.Equal((int)eIdentId.Firmware_Build, back[0].Id);
            Assert.Equal("42", back[0].Value);   // sent as shown: up to the first NUL

            // a local status the web service does not know cannot be sent
            ident.Status = eIdentStatus.Enabled;
            Assert.Throws<ArgumentException>(() => cWebServiceConversion.IdentNew_Base2Web(ident));
        }

        static Process standIn(string _exe, string _arguments, out string _ready)
        {
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, _exe) + "\" " + _arguments);
            start.UseShellExecute = false;
            start.RedirectStandardInput = start.RedirectStandardOutput = true;
            Process p = Process.Start(start);
            _ready = p.StandardOutput.ReadLine();
            Assert.StartsWith("READY ", _ready);
            return p;
        }

        static void savePackage(string _path, string _firmware, string _updateCounter)
        {
            cPackageFile package = new cPackageFile();
            package.Type = ePackageType.FIRMWARE;
            package.Text = "GDP-04 firmware " + _firmware;
            package.Identificators = new cIdentificators(new cIdentNew[] {
                new cIdentNew(eIdentId.Device, "GDP-04", "^GDP-04$", "device"),
                new cIdentNew(eIdentId.Firmware_Main, _firmware, "", "firmware", eIdentStatus.Enabled),
                new cIdentNew(eIdentId.UpdateCounter, _updateCounter, "", "update counter", eIdentStatus.Enabled) });
            cMemory memory = new cMemory();
            for (int i = 0; i < 3; i++)
            {
                cDataBlock block = new cDataBlock();
                block._Data = new byte[] { (byte)i, 1, 2, 3, 4, 5, 6, 7 };
                block.EData = block.GetEncryptedData(eEncryption.NONE, null);
                memory.DataBlocks.Add(block);
            }
            package.MemoryArray.Add(memory);
            package.FileNameAndPath = _path;
            string error;
            Assert.True(package.Save(false, out error), error);
        }

        static Control find(Control _parent, string _name)
        {
            return _parent.Controls.Find(_name, true).FirstOrDefault();
        }

        // Runs the update tool as _show opens it, a dialog on the program's UI thread (as 035 does): the user presses Next
        // on its welcome page, then reads its result page (closed unread after two minutes).
        static string runToResult(ThreadStart _show, out string _detail)
        {
            string result = null, detail = null;
            bool started = false;
            Stopwatch watch = Stopwatch.StartNew();
            using (System.Windows.Forms.Timer user = new System.Windows.Forms.Timer { Interval = 100 })
            {
                user.Tick += delegate
                {
                    Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.GetType().Name == "FEasyMain");
                    if (f == null || !f.Visible)
                        return;
                    string page = ((DevExpress.XtraTab.XtraTabControl)find(f, "TC_Main")).SelectedTabPage.Name;
                    if (page == "TP_Welcome" && !started)
                    {
                        started = true;
                        ((Button)find(f, "SB_Next")).PerformClick();
                    }
                    else if (page == "TP_Result")
                    {
                        result = find(f, "LC_ResultMain").Text;
                        detail = find(f, "LC_ResultSubMain").Text;
                        f.Close();
                    }
                    else if (watch.Elapsed.TotalSeconds > 120)
                        f.Close();
                };
                user.Start();
                _show();
            }
            _detail = detail;
            return result;
        }

        static string firmware()
        {
            // the device, found again and asked by the communication library
            iSolriTorPortInfo port = cCybeRaSerialPortInfo.EnumCybeRaPorts(eDeviceProtocol.JABLOSUITE_PROTOCOL).Single();
            SOLRITOR.Communication.cBasicDriver driver = new SOLRITOR.Communication.cBasicDriver();
            Assert.True(driver.Initialize(port, false, false));
            string version = driver.GetDeviceInfo().FirmwareVersion;
            driver.Close();
            return version;
        }

        /// <summary>
        /// Runs the update tool (FEasyMain) for a GDP-04 stand-in against the update-server stand-in serving the
        /// packages saved by _savePackages into its folder, for the port _portOf finds (any port if none); gives the
        /// result page's texts, the firmware the device reports after an update, and what the stand-ins printed.
        /// </summary>
        static string[] runUpdateTool(string _standIn, Action<string> _savePackages, Func<cTestFolder, string> _portOf = null)
        {
            using (cTestFolder folder = new cTestFolder())
            {
                string dir = folder.Dir;
                string packages = Path.Combine(dir, "server");
                Directory.CreateDirectory(packages);
                _savePackages(packages);
                Uri url = new Uri(System.Configuration.ConfigurationManager.AppSettings["UpdateCentreServiceUrl"]);
                string ready, result = null, detail = null, firmware = null;
                folder.PlugIn(_standIn);
                Process server = standIn("UpdateServerStandIn.exe", "\"" + packages + "\" " + url.Port + " " + url.Host, out ready);
                try
                {
                    string port = _portOf == null ? null : _portOf(folder);
                    result = runToResult(delegate ()
                    {
                        UpdateTool.Forms.cUpdateToolEntryPoint.ShowUpdateTool(null, null, port, null, eSoftwareDownloadAccessRight.USER, false, dir, false, false, port == null ? "GDP-04" : "");
                    }, out detail);
                    if (result == "The device was updated.")
                        firmware = UpdateToolTests.firmware();
                }
                finally
                {
                    server.StandardInput.Close();
                    server.WaitForExit(10000);
                    folder.Unplug();
                }
                return new string[] { result, detail, firmware, folder.Output };
            }
        }

        // 042: a package from the update-server stand-in is flashed into the GDP-04 stand-in, which reports its version.
        [Fact]
        public void FirmwareUpdate_PackageFromServer_FlashedAndDeviceReportsNewVersion()
        {
            string[] run = runUpdateTool("GDP-04", delegate (string _server)
            {
                savePackage(Path.Combine(_server, "GDP04_JM41812.pkg"), "JM41812.1", "2");
                savePackage(Path.Combine(_server, "GDP04_JM41813.pkg"), "JM41813.1", "3");
            });
            Assert.True(run[0] == "The device was updated.", run[0] + " " + run[1] + "\n" + run[3]);
            Assert.Contains("FLASH block 3", run[3]);
            Assert.Equal("JM41813.1", run[2]);
        }

        // 042: a package file added to the update tool's data folder, newer than the server's, is the one flashed;
        // run after the test above it also tells that a closed tool leaves no handler behind for the next run.
        [Fact]
        public void FirmwareUpdate_LocalPackageNewerThanServers_Flashed()
        {
            string data = cFirmware.DATA_PATH(Application.LocalUserAppDataPath + @"\..\"), local = data + "GDP04_JM41820_local.dat";
            Directory.CreateDirectory(data);
            savePackage(local, "JM41820.1", "4");
            try
            {
                string[] run = runUpdateTool("GDP-04", delegate (string _server)
                {
                    savePackage(Path.Combine(_server, "GDP04_JM41813.pkg"), "JM41813.1", "3");
                });
                Assert.True(run[0] == "The device was updated.", run[0] + " " + run[1] + "\n" + run[3]);
                Assert.Equal("JM41820.1", run[2]);
            }
            finally
            {
                File.Delete(local);
            }
        }

        // 022/035/042: a device started in its bootloader is reported by the device manager; the update tool, run for
        // the reported port as the update block runs it, flashes the server's package and the device comes back with its version.
        [Fact]
        public void Bootloader_ReportedByDeviceManager_UpdateToolFlashesIt()
        {
            string[] run = runUpdateTool("GDP-04 BOOTLOADER", delegate (string _server)
            {
                savePackage(Path.Combine(_server, "GDP04_JM41813.pkg"), "JM41813.1", "3");
            }, delegate (cTestFolder _folder)
            {
                iSolriTorPortInfo bootloader = null;
                _folder.Manager = new cDeviceListManager("Data Source=" + _folder.Database, _folder.Database, cBlocksDouble<iLogInterface>.Empty());
                _folder.Manager.BootloaderConnected += delegate (iSolriTorPortInfo _b) { bootloader = _b; };
                _folder.Manager.ForceRefresh();
                for (int i = 0; i < 100 && bootloader == null; i++)
                    Thread.Sleep(100);
                Assert.NotNull(bootloader);
                return bootloader.DevicePath;
            });
            Assert.True(run[0] == "The device was updated.", run[0] + " " + run[1] + "\n" + run[3]);
            Assert.Equal("JM41813.1", run[2]);
        }
    }
}
