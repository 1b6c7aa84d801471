using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CybeRa.Components;
using CybeRa.UIBlocks.Configuration.EYE02;
using CybeRa.UIBlocks.Configuration.EYE02.Forms;
using CybeRa.UIBlocks.DeviceManager;
using CybeRa.UIBlocks.UIBlockManager;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using SOLRITOR.Devices.EYE02.Configuration;
using Xunit;

namespace CybeRa.Tests
{
    // CybeRa.UIBlocks.Configuration.EYE02's EYE-02 settings page of a stand-in plugged in and connected with its password, opened from its item in the
    // main window, its jobs in turn; what the device got is read from the stand-in's output.
    public class EYE02SettingsTests : IClassFixture<cSharedProgram>, IDisposable
    {
        readonly cProgram program;
        cUIBlockManagerDevice manager;
        cDevice device;
        // where this test's part of the stand-ins' output begins (the program's folder keeps the whole class's)
        int since;
        // a dialog left open for 50 s (one the test does not answer, such as an error message, or one its job no longer
        // closes) is closed, so that the test fails on what it waits for rather than waiting for a user
        readonly System.Windows.Forms.Timer giveUp = new System.Windows.Forms.Timer { Interval = 1000 };

        public EYE02SettingsTests(cSharedProgram _shared)
        {
            program = _shared.Program;
            System.Collections.Generic.Dictionary<Form, DateTime> shown = new System.Collections.Generic.Dictionary<Form, DateTime>();
            giveUp.Tick += delegate
            {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                    if (!shown.ContainsKey(dialog))
                        shown[dialog] = DateTime.Now;
                    else if ((DateTime.Now - shown[dialog]).TotalSeconds > 50)
                        dialog.Close();
            };
            giveUp.Start();
        }

        public void Dispose()
        {
            // a disconnect waits for the device's configuration thread, which may wait for the page to show what it read
            try
            {
                quiet();
            }
            finally
            {
                giveUp.Dispose();
                program.Unplug();
            }
        }

        /// <summary>An EYE-02 stand-in plugged in, as the main window lists it.</summary>
        cUIBlockManagerDevice plugIn()
        {
            since = program.Folder.Output.Length;
            manager = program.PlugIn("EYE-02");
            device = (cDevice)manager.Device;
            return manager;
        }

        /// <summary>The settings page of an EYE-02 stand-in, once it shows the device's configuration.</summary>
        UCDeviceSettings open()
        {
            UCDeviceSettings settings = (UCDeviceSettings)find(program.Open(plugIn(), "JT_CFE_EYE02Configuration"), "UCDeviceSettings");
            DevExpress.XtraGrid.GridControl events = (DevExpress.XtraGrid.GridControl)find(settings, "GC_Events");
            cProgram.Pump(() => events.DataSource is cReportLevelList, "the configuration");
            return settings;
        }

        static Control find(Control _parent, string _name)
        {
            return _parent.Controls.Find(_name, true).Single();
        }

        /// <summary>A control the window keeps unnamed (the field of its class or of a base class).</summary>
        static T field<T>(object _owner, string _name)
        {
            Type type = _owner.GetType();
            while (type.GetField(_name, BindingFlags.NonPublic | BindingFlags.Instance) == null)
                type = type.BaseType;
            return (T)type.GetField(_name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_owner);
        }

        /// <summary>The page idle (its toolbar and tabs enabled again once the device has answered).</summary>
        static void idle(UCDeviceSettings _settings)
        {
            Control tabs = find(_settings, "TC_EYE02"), ribbon = find(_settings, "ribbonToolbar");
            cProgram.Pump(() => tabs.Enabled && ribbon.Enabled, "the page idle");
        }

        /// <summary>The page's control, its tab brought up, as the user finds it.</summary>
        static Control show(UCDeviceSettings _settings, string _name)
        {
            idle(_settings);
            Control control = find(_settings, _name);
            for (Control c = control; c != null; c = c.Parent)
                if (c is XtraTabPage)
                    ((XtraTabControl)c.Parent).SelectedTabPage = (XtraTabPage)c;
            return control;
        }

        static void click(UCDeviceSettings _settings, string _button)
        {
            Control button = show(_settings, _button);
            cProgram.Pump(() => button.Enabled, _button);
            ((Button)button).PerformClick();
        }

        /// <summary>An item of the page's toolbar (Apply, Export, Import).</summary>
        static BarItem toolbar(UCDeviceSettings _settings, string _name)
        {
            return ((RibbonControl)find(_settings, "ribbonToolbar")).Items.Cast<BarItem>().Single(i => i.Name == _name);
        }

        /// <summary>No window manager runs here: the window is made active (as by the user's click on it) and inactive (as
        /// by its close, which gives the activation back to the main window) as the window system would.</summary>
        static void windowSystem(Form _form, string _event)
        {
            typeof(Form).GetMethod(_event, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(_form, new object[] { EventArgs.Empty });
        }

        /// <summary>What the device printed in this test since it was plugged in, or since the last mark.</summary>
        string output
        {
            get { return program.Folder.Output.Substring(since); }
        }

        void mark()
        {
            since = program.Folder.Output.Length;
        }

        /// <summary>A configuration the device was given holds "NAME=VALUE" (its lines printed joined by spaces).</summary>
        bool got(string _line)
        {
            return output.Split('\n').Any(l => l.StartsWith("  configuration set: ") && (l + " ").Contains(" " + _line + " "));
        }

        /// <summary>The text of a file the program keeps in the device's folder ("" while it has none or writes it).</summary>
        string kept(string _file)
        {
            try
            {
                return File.ReadAllText(Path.Combine(device.DataStoreDirectory, _file));
            }
            catch (IOException)
            {
                return "";
            }
        }

        /// <summary>The device's line quiet for a while: what the program asked of it is answered and shown (the
        /// camera's stream frames, which the video block fetches on its own thread, aside).</summary>
        void quiet()
        {
            string last = program.Folder.Output;
            Stopwatch still = Stopwatch.StartNew();
            cProgram.Pump(delegate
            {
                if (program.Folder.Output != last && !program.Folder.Output.Substring(last.Length).Split('\n').All(l => l.Contains("vstream.jpg") || l == ""))
                {
                    last = program.Folder.Output;
                    still.Restart();
                }
                return still.ElapsedMilliseconds > 500;
            }, "the device's line quiet");
        }

        // The remote-access and the configuration password changed (the old one given), the
        // profile changed and a factory reset are written to the device; Update firmware opens the update tool for the
        // device, which asks the update server for its packages. The configuration is kept in the device's folder as
        // loaded and saved, and backed up before the reset and before the update.
        [Fact]
        public void PasswordsProfileFactoryResetAndUpdate_WrittenToTheDeviceAndBackedUp()
        {
            UCDeviceSettings settings = open();
            File.Delete(Path.Combine(device.DataStoreDirectory, "config.bak"));
            // the stand-in's counters
            cProgram.Pump(() => kept("config.ini").Contains("CNTSMS=12"), "the loaded configuration in the device's folder");

            foreach (string[] change in new[] { new[] { "BT_ChangeRemotePassword", "", "4321", "REMPASS" }, new[] { "BT_ChangeConfigPassword", "0000", "5678", "CNFPASS" } })
            {
                cUser.Answer("FPassword", delegate (Form _form)
                {
                    field<TextEdit>(_form, "TE_Old").Text = change[1];
                    field<TextEdit>(_form, "TE_New").Text = field<TextEdit>(_form, "TE_Confirm").Text = change[2];
                    field<SimpleButton>(_form, "BT_OK").PerformClick();
                });
                click(settings, change[0]);
                cProgram.Pump(() => got(change[3] + "=" + change[2]), "the new password in the device");
            }

            cUser.Answer("FChangeProfile", delegate (Form _form)
            {
                ComboBoxEdit profiles = (ComboBoxEdit)find(_form, "CB_Profile");
                profiles.SelectedItem = profiles.Properties.Items.Cast<cComboBoxItem>().Single(i => (eProfile)i.Value == eProfile.GARAGE);
                ((Button)find(_form, "SB_Change")).PerformClick();
            });
            click(settings, "SB_ChangeProfile");
            cProgram.Pump(() => got("SETPROF=3"), "the profile in the device");
            cProgram.Pump(() => kept("config.ini").Contains("SETPROF=3"), "the saved profile in the device's folder");

            cUser.Answer("MessageBoxForm", f => f.DialogResult = DialogResult.Yes);
            click(settings, "SB_FactoryReset");
            cProgram.Pump(() => output.Contains("AT AT^JFACT"), "the factory reset");
            // the device tells of its factory configuration, which is loaded and kept; the one before was backed up
            cProgram.Pump(() => kept("config.ini").Contains("SETPROF=0"), "the factory configuration kept");
            foreach (string changed in new[] { "REMPASS=4321", "CNFPASS=5678", "SETPROF=3" })
                Assert.Contains(changed, kept("config.bak"));
            // the update tool disconnects the device, which waits for the reload to be shown
            quiet();

            File.Delete(Path.Combine(device.DataStoreDirectory, "config.bak"));
            // the user starts the check on the tool's welcome page and reads its result
            string[] run = cUser.withServer(program, delegate { }, () => click(settings, "SB_UpdateFirmware"));
            Assert.Equal("The device is up to date.", run[0]);
            Assert.Contains("GetFullPackageTree device EYE-02", run[1]);
            Assert.Contains("SETPROF=0", kept("config.bak"));
        }

        // The configuration exported to an INI file holds the device's; the file, edited, imported with all
        // its pages writes its values to the device. Clear the counters writes them zero, the device's counts kept as the
        // ones before the clearing; the PGX and PGY outputs switched on from the page are switched at the device, each
        // button waiting for the state read back.
        [Fact]
        public void IniExportImportCountersAndOutputs_WrittenToTheDevice()
        {
            UCDeviceSettings settings = open();
            string file = Path.Combine(program.Folder.Dir, "camera.ini");
            idle(settings);
            cUser.ChooseFile(file);
            toolbar(settings, "BT_Export").PerformClick();
            string exported = File.ReadAllText(file);
            Assert.Contains("CNTSMS=12", exported);
            Assert.Contains("CAMNAME=EYE-02\r\n", exported);
            File.WriteAllText(file, exported.Replace("CAMNAME=EYE-02\r\n", "CAMNAME=Garage\r\n"));
            cUser.ChooseFile(file);
            cUser.Answer("FImport", f => ((IButtonControl)f.AcceptButton).PerformClick());
            toolbar(settings, "BT_Import").PerformClick();
            cProgram.Pump(() => got("CAMNAME=Garage"), "the imported name in the device");

            click(settings, "SB_ClearCounters");
            cProgram.Pump(() => got("CNTSMS=0"), "the counters cleared in the device");
            // the stand-in's counts: calls 125 s, 12 SMS, 3 MMS, 5 MB of data
            foreach (string counter in new[] { "CNTCALL=0", "CNTMMS=0", "CNTDATA=0", "PRECALL=125", "PRESMS=12", "PREMMS=3", "PREDATA=5242880" })
                Assert.True(got(counter), counter + "\n" + output);
            cProgram.Pump(() => find(settings, "LC_CNTCurSMS").Text == "0", "the cleared counters on the page");

            Control pgx = show(settings, "SB_PGXOnOff"), pgy = find(settings, "SB_PGYOnOff");
            Assert.Equal("Off", pgx.Text);
            click(settings, "SB_PGXOnOff");
            Assert.False(pgx.Enabled, "PGX's button while its switch is on its way");
            click(settings, "SB_PGYOnOff");
            Assert.False(pgy.Enabled, "PGY's button while its switch is on its way");
            Assert.False(pgx.Enabled, "PGX's button while its switch is on its way, after PGY's click");
            cProgram.Pump(() => output.Contains("PGX output on") && output.Contains("PGY output on"), "the outputs switched at the device");
            cProgram.Pump(() => pgx.Text == "On" && pgy.Text == "On" && pgx.Enabled && pgy.Enabled, "the outputs' state read back");
        }

        // The advanced image settings show the camera's preview in the size they ask of the video
        // block (QVGA; its own page asks the size the camera records in, VGA here); a changed exposure is written to the
        // device at once, and Cancel writes the values from before back. The motion detector's tab shows the preview
        // under its mask; the mask cleared, marked all and inverted is written to the device with Apply, a bit a cell (20
        // by 15), row by row.
        [Fact]
        public void AdvancedImageSettingsAndMotionMask_WithThePreview()
        {
            UCDeviceSettings settings = open();
            program.MainForm.showMenuItem(program.Item(manager, "JT_V_Video"));
            cProgram.Pump(() => output.Contains("stream picture size 0"), "the video page's stream in VGA");
            program.MainForm.showMenuItem(program.Item(manager, "JT_CFE_EYE02Configuration"));
            mark();
            Form advanced = null;
            string asked = null;
            cUser.Answer("FAdvancedImageSettings", delegate (Form _form)
            {
                Control preview = find(advanced = _form, "PB_Image");
                windowSystem(_form, "OnActivated");
                cProgram.Pump(() => preview.BackgroundImage != null && preview.BackgroundImage.Size == new Size(320, 240), "the camera's preview in QVGA");
                asked = output;
                ((CybeRa.Components.TrackBar.MACTrackBar)find(_form, "TB_Explosure")).Value = 6;
                cProgram.Pump(() => got("EXP=6"), "the exposure in the device");
                mark();
                ((Button)find(_form, "SB_Cancel")).PerformClick();
            });
            click(settings, "SB_AdvancedImageSettings");
            windowSystem(advanced, "OnDeactivate");
            cProgram.Pump(() => got("EXP=0"), "the exposure from before in the device");
            // SOLRITOR.Devices.EYE02 ePictureSize 1
            Assert.Contains("stream picture size 1", asked);

            cImageMask mask = (cImageMask)find(settings, "IM_MoveMask");
            Image before = mask.Image;
            show(settings, "IM_MoveMask");
            cProgram.Pump(() => mask.Image != before, "the camera's preview under the mask");
            Assert.Equal(new Size(320, 240), mask.Image.Size);
            ComboBoxEdit motion = (ComboBoxEdit)find(settings, "CB_MOTION_Active");
            motion.SelectedItem = motion.Properties.Items.Cast<cComboBoxItem>().Single(i => (eDetectorActivity)i.Value == eDetectorActivity.ON);
            string all = string.Join(", ", Enumerable.Repeat("255", 37)) + ", 15", none = string.Join(", ", Enumerable.Repeat("0", 38));
            foreach (string[] step in new[] { new[] { "SB_DeselectAll", all }, new[] { "SB_SelectAll", none }, new[] { "SB_InvertSelection", all } })
            {
                mark();
                click(settings, step[0]);
                toolbar(settings, "BT_Apply").PerformClick();
                cProgram.Pump(() => got("ZONE=" + step[1]), "the mask in the device after " + step[0]);
            }
            idle(settings);
        }

        // With /T handed over to the running program (as a second start gives it): the EYE-02's terminal locks
        // the camera's GSM module for the PC and unlocks it, its button offering the other each time (the unlock once left it
        // offering the unlock).
        [Fact]
        public void Terminal_LocksAndUnlocksTheGSMModule()
        {
            program.Frame.ParseCommandLineArguments(new[] { "/TRAY", "/T" });
            try
            {
                cUIBlockManagerDevice manager = plugIn();
                device.Connect();
                program.MainForm.showMenuItem(program.Item(manager, "Terminal"));
                Form terminal = Application.OpenForms["FTerminal"];
                Button button = (Button)find(terminal, "BT_LockUnlockGSMModule");
                Assert.Equal("Lock GSM module", button.Text);
                button.PerformClick();
                Assert.Contains("GSM module locked", output);
                Assert.Equal("Unlock GSM module", button.Text);
                button.PerformClick();
                Assert.Contains("GSM module unlocked", output);
                Assert.Equal("Lock GSM module", button.Text);
                terminal.Close();
            }
            finally
            {
                program.Frame.ParseCommandLineArguments(new[] { "/TRAY" });
            }
        }
    }
}
