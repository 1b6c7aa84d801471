/*
 * Each test starts the program, or only its configuration block, and checks what a later start or
 * the saved files show. Saving happens as the program or block stops, so the checks that read
 * files or read settings back come after the using block or after Stop. Two helpers find a
 * settings spin edit by its cParameter tag and type into it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CybeRa.UIBlocks.Configuration;
using CybeRa.UIBlocks.Interfaces;
using CybeRa.UIBlocks.Interfaces.Configuration;
using CybeRa.UIBlocks.Interfaces.Log;
using CybeRa.UIBlocks.Interfaces.UpdateTool;
using CybeRa.UIBlocks.TextManager;
using CybeRa.UIBlocks.UIBlockManager;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Xunit;

namespace CybeRa.Tests
{
    public class StartTests
    {
        // CybeRa/CybeRa.UIBlocks: CybeRa started as Program.Main starts it starts the mandatory blocks, the log and the configuration.
        [Fact]
        public void Start_FindsJoinsAndStartsTheMandatoryBlocks()
        {
            string data = cProgram.DataFolder;
            Directory.CreateDirectory(data);
            // The old log is seeded before the start so the test can see what the start does with
            // it.
            File.WriteAllText(Path.Combine(data, "CybeRa.log"), "previous run\r\n");
            using (cProgram program = new cProgram("/TRAY"))
            {
                Assert.Contains("Settings", program.MenuItems.Select(i => i.Text));
            }
            // After the program ends, the old text is in CybeRa.log.old, and CybeRa.log holds only
            // the new run, closed by its stop line.
            Assert.Contains("previous run", File.ReadAllText(Path.Combine(data, "CybeRa.log.old")));
            Assert.Contains("CybeRa log stop", File.ReadAllText(Path.Combine(data, "CybeRa.log")));
            Assert.DoesNotContain("previous run", File.ReadAllText(Path.Combine(data, "CybeRa.log")));
            // The saved configuration holds SHOWHIDEOFFLINE even though this test changed no
            // setting.
            Assert.Contains("SHOWHIDEOFFLINE", File.ReadAllText(Path.Combine(data, "CybeRa.config")));
        }

        // CybeRa.UIBlocks.Configuration/CybeRa.UIBlocks.Log: the log sizes the settings window holds when closed are saved in CybeRa.config and shown again by the
        // next start.
        [Fact]
        public void Settings_TheLogSizesAreSavedAndTheNextStartReadsThemBack()
        {
            using (cProgram program = new cProgram("/TRAY"))
            {
                program.MainForm.showMenuItem(program.MenuItems.Single(i => i.Text == "Settings"));
                Form settings = Application.OpenForms["FConfig"];
                // Both editors are found by the ParamId in their cParameter tag, not by control
                // name.
                SpinEdit fileSize = spinEditOf(settings, "MAXFILESIZE"), dataSize = spinEditOf(settings, "MAXDATA");

                // Each value is typed while its editor has focus, and moving focus to the other
                // editor, last back to fileSize, makes the previous one give up focus before the
                // window closes.
                settings.ActiveControl = fileSize;
                type(fileSize, "13");
                settings.ActiveControl = dataSize;
                type(dataSize, "21");
                settings.ActiveControl = fileSize;
                settings.Close();
            }
            // A second program, started after the first has ended, must show the values the first
            // saved.
            using (cProgram program = new cProgram("/TRAY"))
            {
                program.MainForm.showMenuItem(program.MenuItems.Single(i => i.Text == "Settings"));
                Form settings = Application.OpenForms["FConfig"];
                Assert.Equal("13", spinEditOf(settings, "MAXFILESIZE").Text);
                Assert.Equal("21", spinEditOf(settings, "MAXDATA").Text);
                settings.Close();
            }
        }

        // CybeRa.UIBlocks.Configuration: a text setting left without a value is saved with the others, which the next start reads back.
        [Fact]
        public void Settings_ATextSettingWithoutAValueIsSavedWithTheOthers()
        {
            // The folder path ends with a directory separator before it is given to the block as
            // its data directory.
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "StartTests_" + Guid.NewGuid().ToString("N"))).FullName + Path.DirectorySeparatorChar;
            try
            {
                cConfigurationUIBlock configuration = new cConfigurationUIBlock();
                configuration.ApplicationDataDirectory = folder;
                configuration.Start();
                configuration.RegisterInvisibleParameter("TEST", "KEPT", 1, eParameterType.String, "kept");
                // A string parameter registered with a null value is mixed in with a normal one.
                configuration.RegisterInvisibleParameter("TEST", "UNSET", 1, eParameterType.String, null);
                // The test relies on Stop saving the parameters, as nothing else writes them.
                configuration.Stop();

                configuration = new cConfigurationUIBlock();
                configuration.ApplicationDataDirectory = folder;
                configuration.Start();
                // Only KEPT is checked: the unset parameter must not stop the others from being
                // saved and read back.
                Assert.Equal("kept", configuration.GetParameter("TEST", "KEPT"));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        // CybeRa: the tray menu's items: Open shows the main window; About shows the program's version and its blocks' (the
        // update tool's with the update tool library's); Exit ends the program.
        [Fact]
        public void TrayMenu_OpenAboutAndExit()
        {
            using (cProgram program = new cProgram("/TRAY"))
            {
                // The tray menu is read by reflection from the non-public instance field
                // CMS_NotifyIcon of cCybeRaMainFrame.
                ContextMenuStrip menu = (ContextMenuStrip)typeof(cCybeRaMainFrame).GetField("CMS_NotifyIcon", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(program.Frame);
                Func<string, ToolStripItem> item = name => menu.Items.Cast<ToolStripItem>().Single(i => i.Name == name);

                Assert.False(program.MainForm.Visible);
                item("TSMI_Open").PerformClick();
                Assert.True(program.MainForm.Visible);

                string version = null;
                DataTable components = null;
                // The timer is disposed as soon as PerformClick returns, so the About window is
                // only read if the click stays in a modal loop until the window is closed.
                using (Timer user = new Timer { Interval = 100 })
                {
                    user.Tick += delegate
                    {
                        Form about = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == "FAbout" && f.Visible);
                        if (about == null)
                            return;
                        version = about.Controls.Find("L_FullVersion", true).Single().Text;
                        components = (DataTable)((DevExpress.XtraGrid.GridControl)about.Controls.Find("GC_Components", true).Single()).DataSource;
                        about.Close();
                    };
                    user.Start();
                    item("TSMI_About").PerformClick();
                }
                Version exe = typeof(cCybeRaMainFrame).Assembly.GetName().Version, updateTool = typeof(UpdateTool.Forms.cUpdateToolEntryPoint).Assembly.GetName().Version;
                // Only the first three parts of the executable's assembly version are expected in
                // the label.
                Assert.Equal(exe.Major + "." + exe.Minor + "." + exe.Build, version);
                // Some component row's Version must end with ';' and the three-part version of the
                // assembly holding cUpdateToolEntryPoint.
                Assert.Contains(components.Rows.Cast<DataRow>(), r => ((string)r["Version"]).EndsWith(";" + updateTool.Major + "." + updateTool.Minor + "." + updateTool.Build));

                item("TSMI_Exit").PerformClick();
                // IsApplicationClosing is already true when the click returns, while the window is
                // only disposed later, so that part is waited for.
                Assert.True(program.Frame.IsApplicationClosing);
                cProgram.Pump(() => program.MainForm.IsDisposed, "the program's end");
            }
        }

        /// <summary>
        /// Searches depth-first through all child controls and returns the first SpinEdit whose Tag
        /// is a cParameter with the given ParamId, or null when none matches.
        /// </summary>
        private static SpinEdit spinEditOf(Control _parent, string _paramId)
        {
            foreach (Control c in _parent.Controls)
            {
                cParameter parameter = c.Tag as cParameter;
                if (c is SpinEdit && parameter != null && parameter.ParamId == _paramId) return (SpinEdit)c;
                SpinEdit inner = spinEditOf(c, _paramId);
                if (inner != null) return inner;
            }
            return null;
        }

        /// <summary>Puts the text into the spin edit's text box, as typing does.</summary>
        private static void type(SpinEdit _spinEdit, string _text)
        {
            // Single requires the spin edit to hold exactly one TextBox child and throws
            // otherwise.
            _spinEdit.Controls.OfType<TextBox>().Single().Text = _text;
        }
    }
}
