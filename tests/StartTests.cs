using System;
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
        // 002/014: the start path over bin/ finds the four mandatory application blocks, joins and
        // starts them; the log block moves the previous CybeRa.log to CybeRa.log.old and writes the
        // new one.
        [Fact]
        public void Start_FindsJoinsAndStartsTheMandatoryBlocks()
        {
            cFrame frame = new cFrame();
            cUIBlockManagerApplication uiManager = new cUIBlockManagerApplication(Path.GetDirectoryName(typeof(StartTests).Assembly.Location), frame);
            uiManager.AddStaticInterfaceObject(frame);
            uiManager.LoadBlocks();
            uiManager.JoinBlocks();

            iLogInterface log = (iLogInterface)uiManager.FindInterfaceBlock("iLogInterface");
            iTextManager textManager = (iTextManager)uiManager.FindInterfaceBlock("iTextManager");
            Assert.NotNull(log);
            Assert.NotNull(textManager);
            Assert.NotNull(uiManager.FindInterfaceBlock("iDeviceManagerInterface"));
            Assert.NotNull(uiManager.FindInterfaceBlock("iConfigurationAPP"));
            File.WriteAllText(log.ActiveLogPath, "previous run\r\n");

            uiManager.AddInterfaceToBlock("iConfigurationAPP", textManager);
            uiManager.StartInterfaceBlock("iConfigurationAPP");
            uiManager.StartInterfaceBlock("iTextManager");
            uiManager.StartBlocks();
            try
            {
                foreach (string name in new string[] { "iLogInterface", "iDeviceManagerInterface", "iTextManager", "iConfigurationAPP" })
                    Assert.True(((iBlockInterface)uiManager.FindInterfaceBlock(name)).Ready, name);

                log.Write("start test line", eLogLevel.Error);
                Assert.Contains("start test line", readShared(log.ActiveLogPath));
                Assert.DoesNotContain("previous run", readShared(log.ActiveLogPath));
                Assert.Contains("previous run", File.ReadAllText(log.BackupLogPath));
            }
            finally
            {
                uiManager.StopBlocks();
            }
        }

        // 018: a parameter set and saved on Stop is read back from CybeRa.config by the next start,
        // not replaced by the default given when it is registered again.
        [Fact]
        public void Configuration_SavesParameterAndReadsItBackFromTheFile()
        {
            string dir = Path.Combine(Path.GetTempPath(), "StartTests_" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(dir);
            try
            {
                cConfigurationUIBlock configuration = new cConfigurationUIBlock();
                configuration.ApplicationDataDirectory = dir;
                configuration.Start();
                configuration.RegisterInvisibleParameter("TEST", "VALUE", 1, eParameterType.String, "default");
                configuration.SetParameter("TEST", "VALUE", "saved");
                configuration.Stop();

                cConfigurationUIBlock again = new cConfigurationUIBlock();
                again.ApplicationDataDirectory = dir;
                again.Start();
                again.RegisterInvisibleParameter("TEST", "VALUE", 1, eParameterType.String, "default");
                Assert.Equal("saved", again.GetParameter("TEST", "VALUE"));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        // 018/026: the settings window keeps a spin edit within its range: 0 typed for the log
        // file's largest size (10 to 100 MB) leaves the log block's parameter as it was, and
        // leaving the box brings it to 10; 99 typed for the most data at one time (1 to 64 kB)
        // gives 64.
        [Fact]
        public void Settings_KeepTheLogSizesWithinTheirRanges()
        {
            string dir = Path.Combine(Path.GetTempPath(), "StartTests_" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(dir);
            cFrame frame = new cFrame();
            cUIBlockManagerApplication uiManager = new cUIBlockManagerApplication(Path.GetDirectoryName(typeof(StartTests).Assembly.Location), frame);
            uiManager.AddStaticInterfaceObject(frame);
            uiManager.LoadBlocks();
            uiManager.JoinBlocks();
            cConfigurationUIBlock configuration = (cConfigurationUIBlock)uiManager.FindInterfaceBlock("iConfigurationAPP");
            configuration.ApplicationDataDirectory = dir;
            uiManager.AddInterfaceToBlock("iConfigurationAPP", uiManager.FindInterfaceBlock("iTextManager"));
            uiManager.StartInterfaceBlock("iConfigurationAPP");
            uiManager.StartInterfaceBlock("iTextManager");
            uiManager.StartBlocks();
            Form settings = null;
            try
            {
                cMenuItem item = configuration.MenuItemList[0];
                item.MenuItemClickHandler(item, new cMenuItemClickEventArgs(null, null, false, item));
                settings = Application.OpenForms["FConfig"];
                SpinEdit fileSize = spinEditOf(settings, "MAXFILESIZE"), dataSize = spinEditOf(settings, "MAXDATA");
                int before = (int)configuration.GetParameter("LOG", "MAXFILESIZE");
                Assert.NotEqual(10, before);

                settings.ActiveControl = fileSize;
                type(fileSize, "0");
                Assert.Equal(before, (int)configuration.GetParameter("LOG", "MAXFILESIZE"));
                settings.ActiveControl = dataSize;
                Assert.Equal(10, (int)configuration.GetParameter("LOG", "MAXFILESIZE"));
                Assert.Equal("10", fileSize.Text);
                type(dataSize, "99");
                settings.ActiveControl = fileSize;
                Assert.Equal(64, (int)configuration.GetParameter("LOG", "MAXDATA"));
            }
            finally
            {
                if (settings != null) settings.Close();
                uiManager.StopBlocks();
                Directory.Delete(dir, true);
            }
        }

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
            _spinEdit.Controls.OfType<TextBox>().Single().Text = _text;
        }

        private static string readShared(string _path)
        {
            using (StreamReader reader = new StreamReader(new FileStream(_path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                return reader.ReadToEnd();
        }

        /// <summary>
        /// Application frame for the blocks: a main form with a handle for the calls the device
        /// manager marshals; no windows are shown. Tools switches the terminal and test tools on.
        /// </summary>
        internal class cFrame : iApplicationFrameInterface
        {
            public bool Tools;
            private Form mainForm = new Form();
            private XtraTabControl tabControl = new XtraTabControl();

            public cFrame() { IntPtr handle = mainForm.Handle; mainForm.Controls.Add(tabControl); }

            public object RunScript(dScriptHandler _scriptHandler, object[] _args) { return _scriptHandler(_args); }
            public Form CreateForm(dCreateFormHandler _createHandler) { return _createHandler(); }
            public Form CreateForm(dCreateFormArgsHandler _createHandler, object[] _args) { return _createHandler(_args); }
            public void ShowForm(Form _form2show) { }
            public DialogResult ShowDialog(Form _form2show) { return DialogResult.Cancel; }
            public void CloseForm(Form _form2close) { if (_form2close != null) _form2close.Close(); }
            public Form MainForm { get { return mainForm; } }
            public XtraTabControl MainTabControl { get { return tabControl; } }
            public void CheckForApplicationUpdates(bool _startUpdateAutomatically) { }
            public UserLookAndFeel UserLookAndFeel { get { return UserLookAndFeel.Default; } }
            public bool ShowTerminal { get { return Tools; } }
            public bool ShowTracer { get { return false; } }
            public bool ShowRemoteAccess { get { return false; } }
            public bool ShowRemoteAccessConfig { get { return false; } }
            public bool EnableARCEdit { get { return false; } }
            public eSoftwareDownloadAccessRight UpdateAccessRights { get { return eSoftwareDownloadAccessRight.USER; } }
            public bool UpdateToolLogEnabled { get { return false; } }
            public bool UpdateToolUseSDCard { get { return false; } }
            public bool ShowTestTools { get { return Tools; } }
            public event EventHandler ParamsChanged { add { } remove { } }
            public void ShowAboutBox() { }
            public void CreateDemoDevices() { }
            public void CloseApplication() { }
            public bool IsApplicationClosing { get { return false; } }
            public void SendTroubleShooterEmail(string _message) { }
            public void ShowMenuItem(cMenuItem _menuItem) { }
            public void DisableTrayIconExitMenuItem() { }
            public void EnableTrayIconExitMenuItem() { }
        }
    }
}
