using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CybeRa.UIBlocks.DeviceManager;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using CybeRa.UIBlocks.UIBlockManager;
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
        // UpdateToolLibrary: packages from the update centre become local packages; enums go by name, not number.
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
        }

        // UpdateTool.PackageObjectLibrary: the major version check of an audio menu on the device against a package's, both with three-part versions.
        [Fact]
        public void Identificators_MajorVersionOfThreePartVersions()
        {
            cIdentificators device = new cIdentificators(new cIdentNew[] { new cIdentNew(eIdentId.AudioMenuMemory, "3,1.2.3,100,1", "", "", eIdentStatus.keepTheSame) });
            cIdentificators newer = new cIdentificators(new cIdentNew[] { new cIdentNew(eIdentId.AudioMenuMemory, "3,2.0.1,100,2", "", "", eIdentStatus.keepTheSame) });
            cIdentificators same = new cIdentificators(new cIdentNew[] { new cIdentNew(eIdentId.AudioMenuMemory, "3,1.4.0,100,2", "", "", eIdentStatus.keepTheSame) });

            Assert.False(device.CheckMarjorVersion(newer, ePackageType.VOICEMENU));
            Assert.True(device.CheckMarjorVersion(same, ePackageType.VOICEMENU));
        }

        internal static void savePackage(string _path, string _firmware, string _updateCounter, params cIdentNew[] _idents)
        {
            savePackage(_path, ePackageType.FIRMWARE, "GDP-04 firmware " + _firmware, new cIdentNew[] {
                new cIdentNew(eIdentId.Firmware_Main, _firmware, "", "firmware", eIdentStatus.Enabled),
                new cIdentNew(eIdentId.UpdateCounter, _updateCounter, "", "update counter", eIdentStatus.Enabled) }.Concat(_idents).ToArray());
        }

        // a package for the GDP-04 of three blocks in a memory of 24 bytes
        static void savePackage(string _path, ePackageType _type, string _text, params cIdentNew[] _idents)
        {
            cPackageFile package = new cPackageFile();
            package.Type = _type;
            package.Text = _text;
            package.Identificators = new cIdentificators(new cIdentNew[] { new cIdentNew(eIdentId.Device, "GDP-04", "^GDP-04$", "device") }.Concat(_idents).ToArray());
            cMemory memory = new cMemory { Size = 24 };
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

        // the notice of a device in its bootloader (not one an earlier test's program shows, such as a device's disconnect)
        internal static Form bootloaderNotice()
        {
            return Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == "FNotify" && f.Visible && find(f, "LL_Header").Text == "A device waiting for an update is connected");
        }

        // the stand-in of the model as the main window lists it (not a demo device), connected
        static cUIBlockManagerDevice connected(cProgram _program, string _type)
        {
            Func<cUIBlockManagerDevice> find = () => _program.Devices.FirstOrDefault(m => m.Device.Type == _type && !((cDevice)m.Device).IsDemoDevice && m.Device.LineState == eLineState.ONLINE);
            cProgram.Pump(() => find() != null, "the device " + _type);
            ((cDevice)find().Device).Connect();
            return find();
        }

        // the firmware the device reports once the program has found it again after its update
        static void reports(cProgram _program, string _firmware)
        {
            cProgram.Pump(() => _program.Devices.Any(m => m.Device.LineState == eLineState.ONLINE && ((cDevice)m.Device).Software == _firmware), "the device with firmware " + _firmware);
        }

        // CybeRa.UIBlocks.UpdateTool/UpdateTool.Forms: a connected device's "Update firmware" item runs the update tool, which flashes the update server's
        // best package (of two); run again with a package file newer than the server's in the tool's data folder, that
        // one is flashed (the first run, closed, left nothing behind for the second).
        [Fact]
        public void FirmwareUpdate_FromTheDevicesItem_ServersPackageThenANewerLocalOne()
        {
            using (cProgram program = new cProgram("/TRAY"))
            {
                program.Folder.PlugIn("GDP-04");
                string[] run = cUser.withServer(program, delegate (string _server)
                {
                    savePackage(Path.Combine(_server, "GDP04_JM41812.pkg"), "JM41812.1", "2");
                    savePackage(Path.Combine(_server, "GDP04_JM41813.pkg"), "JM41813.1", "3");
                }, () => program.MainForm.showMenuItem(program.Item(connected(program, "GDP-04"), "UT0010")));
                Assert.True(run[0] == "The device was updated.", run[0] + " " + run[1] + "\n" + program.Folder.Output);
                Assert.Contains("FLASH block 3", program.Folder.Output);
                reports(program, "JM41813.1");

                string data = cFirmware.DATA_PATH(Application.LocalUserAppDataPath + @"\..\");
                Directory.CreateDirectory(data);
                savePackage(data + "GDP04_JM41820_local.dat", "JM41820.1", "4");
                try
                {
                    run = cUser.withServer(program, delegate (string _server)
                    {
                        savePackage(Path.Combine(_server, "GDP04_JM41813.pkg"), "JM41813.1", "3");
                    }, () => program.MainForm.showMenuItem(program.Item(connected(program, "GDP-04"), "UT0010")));
                }
                finally
                {
                    File.Delete(data + "GDP04_JM41820_local.dat");
                }
                Assert.True(run[0] == "The device was updated.", run[0] + " " + run[1] + "\n" + program.Folder.Output);
                reports(program, "JM41820.1");
            }
        }

        // UpdateTool.Forms: the device's language in its external language area (DE) is written there anew from the server's before
        // the firmware; as it fills the area (24 bytes of 26, the firmware tells), no end marker is written after it (at 0x10018).
        [Fact]
        public void FirmwareUpdate_LanguageFillingItsArea_NoEndMarkerPastIt()
        {
            using (cProgram program = new cProgram("/TRAY"))
            {
                program.Folder.PlugIn("GDP-04 EXTERNALLANGUAGE=DE");
                string[] run = cUser.withServer(program, delegate (string _server)
                {
                    savePackage(Path.Combine(_server, "GDP04_JM41817.pkg"), "JM41817.1", "2", new cIdentNew(eIdentId.PRODUCT_ID, "GDP-04", "", "product"),
                        new cIdentNew(eIdentId.ExternalLanguageMemory, "EXT,65536,26", "", "language area"));
                    savePackage(Path.Combine(_server, "GDP04_DE.pkg"), ePackageType.LANGUAGE, "Deutsch", new cIdentNew(eIdentId.LANGUAGE_NEW, "DE", "", "language"));
                }, () => program.MainForm.showMenuItem(program.Item(connected(program, "GDP-04"), "UT0010")));
                Assert.True(run[0] == "The device was updated.", run[0] + " " + run[1] + "\n" + program.Folder.Output);
                Assert.True(program.Folder.Output.Contains("FIN after 6 block(s)") && !program.Folder.Output.Contains("option 02-04-18-00-01-00-FF"), program.Folder.Output);
                reports(program, "JM41817.1");
            }
        }

        // UpdateTool.Forms: with Advanced update the user opens the firmware's choice and browses for a package file of his own
        // (first a file that is no package: refused); chosen there, it is the firmware flashed, not the server's best one.
        [Fact]
        public void FirmwareUpdate_Advanced_TheBrowsedPackageIsFlashed()
        {
            using (cProgram program = new cProgram("/TRAY"))
            {
                program.Folder.PlugIn("GDP-04");
                // in the temporary folder itself: Mono's file dialog opens later ones (of this run and the next) in the folder
                // it was left in; one a test has deleted leaves them in a Desktop folder that is not there, refusing every file
                string name = "CybeRaTests_" + Guid.NewGuid().ToString("N"), mine = Path.Combine(Path.GetTempPath(), name + "_JM41830.dat"), notPackage = Path.Combine(Path.GetTempPath(), name + "_notes.dat");
                savePackage(mine, "JM41830.1", "2");
                File.WriteAllText(notPackage, "not a package");
                List<string> messages = new List<string>();
                bool clicked = false, chosen = false;
                string[] run;
                try
                {
                    using (cUser.ClosingMessages(messages))
                        run = cUser.withServer(program, delegate (string _server)
                        {
                            savePackage(Path.Combine(_server, "GDP04_JM41815.pkg"), "JM41815.1", "3");
                        }, () => program.MainForm.showMenuItem(program.Item(connected(program, "GDP-04"), "UT0010")), delegate (Form _tool)
                        {
                            if (!clicked)
                            {
                                clicked = true;
                                cUser.Answer("FEasySoftwareConfiguration", delegate (Form _choice)
                                {
                                    Button browse = (Button)find(_choice, "BT_BrowsePackages");
                                    cUser.ChooseFile(notPackage);
                                    browse.PerformClick();
                                    cUser.ChooseFile(mine);
                                    browse.PerformClick();
                                    DevExpress.XtraEditors.ComboBoxEdit packages = (DevExpress.XtraEditors.ComboBoxEdit)find(_choice, "CB_Packages");
                                    packages.SelectedItem = packages.Properties.Items.OfType<cPackageFile>().FirstOrDefault(p => p.Text == "GDP-04 firmware JM41830.1");
                                    ((Button)find(_choice, "BT_OK")).PerformClick();
                                    chosen = true;
                                });
                                // the firmware's new value, a link, clicked on the screen
                                Control firmware = find(_tool, "SC_Updates").Controls.Cast<Control>().Single(r => find(r, "L_Name").Text == "Firmware");
                                cScreen.Click(find(firmware, "LL_NewValue"));
                            }
                            return chosen;
                        });
                }
                finally
                {
                    // with the copy Browse... took into the tool's data folder
                    foreach (string file in new[] { mine, notPackage, cFirmware.DATA_PATH(Application.LocalUserAppDataPath + @"\..\") + Path.GetFileName(mine) })
                        File.Delete(file);
                }
                Assert.Contains("The file could not be opened.", messages);
                Assert.True(run[0] == "The device was updated.", run[0] + " " + run[1] + "\n" + program.Folder.Output);
                reports(program, "JM41830.1");
            }
        }

        // UpdateTool.Forms: with Advanced update the user closes the tool on the list of what is written: its run ends there (the port
        // closed, the run over), so the tool opened again updates the device and logs its one download once at the server.
        [Fact]
        public void FirmwareUpdate_ClosedOnTheChoice_TheNextRunUpdates()
        {
            using (cProgram program = new cProgram("/TRAY"))
            {
                program.Folder.PlugIn("GDP-04");
                Action<string> packages = _server => savePackage(Path.Combine(_server, "GDP04_JM41816.pkg"), "JM41816.1", "2");
                bool closed = false;
                cUser.withServer(program, packages, () => program.MainForm.showMenuItem(program.Item(connected(program, "GDP-04"), "UT0010")), delegate (Form _tool)
                {
                    if (!closed)
                    {
                        closed = true;
                        _tool.Close();
                    }
                    return false;
                });
                string[] run = cUser.withServer(program, packages, () => program.MainForm.showMenuItem(program.Item(connected(program, "GDP-04"), "UT0010")));
                Assert.True(run[0] == "The device was updated.", run[0] + " " + run[1] + "\n" + program.Folder.Output);
                Assert.Equal(1, run[1].Split('\n').Count(l => l.Contains("SOAP LogPackageDownload")));
                reports(program, "JM41816.1");
            }
        }

        // CybeRa.UIBlocks.DeviceManager/CybeRa.UIBlocks.UpdateTool/UpdateTool.Forms: a device started in its bootloader is reported by the device manager with a notice; closed, the
        // notice runs the update tool for its port, which flashes the server's package: the device comes back with it.
        [Fact]
        public void Bootloader_NoticeRunsTheUpdateToolThatFlashesIt()
        {
            using (cProgram program = new cProgram("/TRAY"))
            {
                string[] run = cUser.withServer(program, delegate (string _server)
                {
                    savePackage(Path.Combine(_server, "GDP04_JM41814.pkg"), "JM41814.1", "3");
                }, delegate ()
                {
                    program.Folder.PlugIn("GDP-04 BOOTLOADER");
                    // the user closes the notice (the update tool runs from the notice's close as a dialog, in this loop)
                    cProgram.Pump(delegate ()
                    {
                        Form notice = bootloaderNotice();
                        if (notice == null)
                            return false;
                        ((Control)find(notice, "SB_Close")).Select();
                        ((DevExpress.XtraEditors.SimpleButton)find(notice, "SB_Close")).PerformClick();
                        return true;
                    }, "the bootloader notice");
                    cProgram.Pump(() => Application.OpenForms.Cast<Form>().All(f => f.GetType().Name != "FEasyMain"), "the update tool's end");
                });
                Assert.True(run[0] == "The device was updated.", run[0] + " " + run[1] + "\n" + program.Folder.Output);
                reports(program, "JM41814.1");
            }
        }

        // CybeRa/CybeRa.UIBlocks.UpdateTool/SOLRITOR.Utils: the tray menu's "Check for updates" asks the update server, which offers the newest of its two
        // CybeRa installers; Update downloads it into the program's installations folder, starts it and ends the program.
        [Fact]
        public void PCSoftwareUpdate_TrayCheckDownloadsAndStartsTheNewestInstaller()
        {
            using (cProgram program = new cProgram("/TRAY"))
            {
                // an installer that ends at once: the device stand-in, started without a model
                string installer = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DeviceStandIn.exe"), offer = null;
                string downloaded = Path.Combine(Application.LocalUserAppDataPath + "\\..\\Instalations", "CybeRa_99_1_2.exe");
                cUser.withServer(program, delegate (string _server)
                {
                    File.Copy(installer, Path.Combine(_server, "CybeRa_98_0_0.exe"));
                    File.Copy(installer, Path.Combine(_server, "CybeRa_99_1_2.exe"));
                }, delegate ()
                {
                    using (System.Windows.Forms.Timer user = new System.Windows.Forms.Timer { Interval = 100 })
                    {
                        user.Tick += delegate
                        {
                            Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Name == "FUpdateAvailable" && x.Visible);
                            if (f != null && offer == null)
                            {
                                offer = find(f, "L_UpdateInfo").Text;
                                ((DevExpress.XtraEditors.SimpleButton)find(f, "SB_Update")).PerformClick();
                            }
                        };
                        user.Start();
                        ContextMenuStrip menu = (ContextMenuStrip)typeof(cCybeRaMainFrame).GetField("CMS_NotifyIcon", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(program.Frame);
                        menu.Items.Cast<ToolStripItem>().Single(i => i.Name == "JT_NTFI_CheckForUpdates").PerformClick();
                        cProgram.Pump(() => program.Frame.IsApplicationClosing, "the program's end for the installer");
                    }
                });
                Assert.Contains("99.1.2", offer);
                Assert.Equal(File.ReadAllBytes(installer), File.ReadAllBytes(downloaded));
            }
        }
    }
}
