using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CybeRa.UIBlocks.Configuration;
using CybeRa.UIBlocks.DeviceManager;
using CybeRa.UIBlocks.Interfaces.Configuration;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using CybeRa.UIBlocks.Interfaces;
using CybeRa.UIBlocks.UIBlockManager;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;
using Timer = System.Windows.Forms.Timer;

// The stand-in devices, the registry path, the data folder and the WinForms tests share process-wide state: run the classes one by one.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: TestCollectionOrderer("CybeRa.Tests.cTestOrder", "CybeRa.Tests")]
[assembly: TestCaseOrderer("CybeRa.Tests.cTestOrder", "CybeRa.Tests")]

namespace CybeRa.Tests
{
    /// <summary>
    /// The order the classes and their tests run in: xunit's own, or shuffled by the number in CYBERA_TEST_ORDER
    /// (tests must not lean on one another's leftovers).
    /// </summary>
    public class cTestOrder : ITestCollectionOrderer, ITestCaseOrderer
    {
        readonly string seed = Environment.GetEnvironmentVariable("CYBERA_TEST_ORDER");
        readonly DefaultTestCollectionOrderer collections;
        readonly DefaultTestCaseOrderer cases;

        public cTestOrder(Xunit.Abstractions.IMessageSink _sink)
        {
            collections = new DefaultTestCollectionOrderer();
            cases = new DefaultTestCaseOrderer(_sink);
        }

        public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> _collections)
        {
            return seed == null ? collections.OrderTestCollections(_collections) : shuffle(_collections, c => c.DisplayName);
        }

        public IEnumerable<T> OrderTestCases<T>(IEnumerable<T> _cases) where T : ITestCase
        {
            return seed == null ? cases.OrderTestCases(_cases) : shuffle(_cases, c => c.UniqueID);
        }

        IEnumerable<T> shuffle<T>(IEnumerable<T> _items, Func<T, string> _key)
        {
            Random random = new Random(int.Parse(seed));
            return _items.OrderBy(_key, StringComparer.Ordinal).Select(i => Tuple.Create(random.Next(), i)).ToList().OrderBy(t => t.Item1).Select(t => t.Item2).ToList();
        }
    }

    /// <summary>
    /// A folder of the test's own, with Mono's registry in it (MONO_REGISTRY_PATH, set for the test process until
    /// disposed), where a stand-in device lists its port and the SetupAPI stand-in reads it. Stand-in devices
    /// (stubs/device) need bin/libptymodem.so preloaded (LD_PRELOAD): ptys have no modem lines for Mono's SerialPort.
    /// </summary>
    public class cTestFolder : IDisposable
    {
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "CybeRaTests_" + Guid.NewGuid().ToString("N"));
        readonly string registryBefore = Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH");
        readonly List<Process> standIns = new List<Process>();
        readonly List<string> output = new List<string>();

        public cTestFolder()
        {
            Directory.CreateDirectory(Dir);
            useRegistry(Path.Combine(Dir, "registry"));
        }

        /// <summary>
        /// MONO_REGISTRY_PATH set for the test process. Mono reads it once (its KeyHandler.machine_store) and keeps the keys
        /// it has loaded: both are dropped, so that the program's own registry reads (SOLRITOR.IO's cSerialPortInfo.Exist, asked
        /// for the port of a device's connection error) look into this folder's registry, not the process's first one.
        /// </summary>
        static void useRegistry(string _path)
        {
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", _path);
            Type keys = typeof(Microsoft.Win32.RegistryKey).Assembly.GetType("Microsoft.Win32.KeyHandler");
            lock (keys)
            {
                keys.GetField("machine_store", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
                foreach (string loaded in new[] { "key_to_handler", "dir_to_handler" })
                    ((System.Collections.Hashtable)keys.GetField(loaded, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Clear();
            }
        }

        public string Database { get { return Path.Combine(Dir, "CybeRa.sqlite"); } }

        /// <summary>Starts a stand-in device of the model; what it prints of the jobs is kept in Output.</summary>
        public void PlugIn(string _model)
        {
            Assert.True(File.ReadAllText("/proc/self/maps").Contains("libptymodem.so"), "run the tests with LD_PRELOAD=<bin>/libptymodem.so");
            string ready;
            standIns.Add(standIn("DeviceStandIn.exe", _model, output, out ready));
        }

        public string Output { get { lock (output) return string.Join("\n", output.ToArray()); } }

        /// <summary>A stand-in program of bin/ (a device's, the update server's) started with the arguments, once it tells READY (the
        /// line given); what it prints then is kept in _output. It ends once its input is closed.</summary>
        public static Process standIn(string _exe, string _arguments, List<string> _output, out string _ready)
        {
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, _exe) + "\" " + _arguments);
            start.UseShellExecute = false;
            start.RedirectStandardInput = start.RedirectStandardOutput = true;
            Process p = Process.Start(start);
            _ready = p.StandardOutput.ReadLine();
            Assert.StartsWith("READY ", _ready);
            new Thread(delegate () { string line; while ((line = p.StandardOutput.ReadLine()) != null) lock (_output) _output.Add(line); }) { IsBackground = true }.Start();
            return p;
        }

        /// <summary>The process of the stand-in plugged in last.</summary>
        public Process LastStandIn { get { return standIns.Last(); } }

        /// <summary>Ends the stand-ins as an unplug: the port closes, then it is unlisted.</summary>
        public void Unplug()
        {
            foreach (Process standIn in standIns)
                if (!standIn.HasExited)
                {
                    standIn.StandardInput.Close();
                    standIn.WaitForExit(10000);
                }
        }

        public void Dispose()
        {
            Unplug();
            useRegistry(registryBefore);
            Directory.Delete(Dir, true);
            // CybeRa.UIBlocks.DeviceManager stops only a running scan: one asleep in its 500 ms wait still looks at the ports once, and is to find
            // none, not the next test's stand-in
            Thread.Sleep(1000);
        }
    }

    /// <summary>One program for the tests of a class, started on the tests' thread (the one that pumps its windows).</summary>
    public class cSharedProgram : IDisposable
    {
        readonly string[] arguments;
        cProgram program;
        int thread;

        public cSharedProgram() : this("/TRAY") { }

        /// <summary>The program started with these arguments.</summary>
        protected cSharedProgram(params string[] _arguments)
        {
            arguments = _arguments;
        }

        internal cProgram Program
        {
            get
            {
                if (program == null)
                {
                    program = new cProgram(arguments);
                    thread = Thread.CurrentThread.ManagedThreadId;
                }
                Assert.True(thread == Thread.CurrentThread.ManagedThreadId, "the program's windows belong to another thread");
                return program;
            }
        }

        public virtual void Dispose()
        {
            if (program != null)
                program.Dispose();
        }
    }

    /// <summary>
    /// CybeRa as Program.Main starts it (its frame, cCybeRaMainFrame, with the program's arguments) over a data folder
    /// of the tests: XDG_DATA_HOME (Mono's local application data) while it runs, its automatic check for updates off.
    /// The folder stays for the process, as the SMS blocks keep their SmsConfiguration's database once per process.
    /// The user closes the "No device is connected" window and a new modem's GPRS settings, and gives the device
    /// password (Password) when asked; devices are taken from the main window.
    /// </summary>
    class cProgram : IDisposable
    {
        static readonly string data = Path.Combine(Path.GetTempPath(), "CybeRaTests_data_" + Guid.NewGuid().ToString("N"));
        readonly string dataBefore = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
        public readonly cTestFolder Folder = new cTestFolder();
        public readonly cCybeRaMainFrame Frame;
        public string Password = "0000";
        readonly System.Windows.Forms.Timer user = new System.Windows.Forms.Timer { Interval = 100 };
        /// <summary>The crash dialog a program is started with, as Program.Main gives it (unset: none).</summary>
        public static CybeRa.Components.Dialogs.UnhandledExceptionDlg.cCybeRaUnhandledExceptionDialog ExceptionDialog;
        /// <summary>The single-instance channel's enforcer a program is started with, as Program.Main gives it (unset: none).</summary>
        public static CybeRa.Components.cCybeRaSingleInstanceEnforcer Enforcer;

        static cProgram() { AppDomain.CurrentDomain.ProcessExit += delegate { if (Directory.Exists(data)) Directory.Delete(data, true); }; }

        public cProgram(params string[] _arguments)
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", data);
            user.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    if (form.Name == "FNoDeviceConnected" || form.Name == "FGPRSSetting")
                        form.Close();
                    else if (form.Name == "FAuthForm" && form.Visible)
                    {
                        form.Controls.Find("TB_Password", true).Single().Text = Password;
                        ((Button)form.Controls.Find("BT_Authorize", true).Single()).PerformClick();
                    }
            };
            user.Start();
            // no automatic check for updates: it asks the update server, another machine
            cConfigurationUIBlock configuration = new cConfigurationUIBlock();
            configuration.ApplicationDataDirectory = Directory.CreateDirectory(DataFolder).FullName + Path.DirectorySeparatorChar;
            configuration.Start();
            configuration.RegisterInvisibleParameter("NOTIFY", "CYBERA_UPDATE_AVAILABLE", 1, eParameterType.Bool, false);
            configuration.SetParameter("NOTIFY", "CYBERA_UPDATE_AVAILABLE", false);
            configuration.Stop();
            Frame = new cCybeRaMainFrame(ExceptionDialog, Enforcer, _arguments);
            // the user acts once the start has read the device list
            FieldInfo start = typeof(cCybeRaMainFrame).GetField("deviceListChanged_starup", BindingFlags.NonPublic | BindingFlags.Instance);
            Pump(() => !(bool)start.GetValue(Frame) && !Scanning, "the program's first device list");
        }

        /// <summary>
        /// A scan of the device list runs. It makes and shows the frame's windows through the window thread: the user acts
        /// between scans (a scan's windows come in a few milliseconds, before a user could act).
        /// </summary>
        public bool Scanning
        {
            get
            {
                const BindingFlags hidden = BindingFlags.NonPublic | BindingFlags.Instance;
                object manager = typeof(cCybeRaMainFrame).GetField("deviceManager", hidden).GetValue(Frame);
                object list = typeof(cDeviceManagerUIBlock).GetField("deviceListManager", hidden).GetValue(manager);
                Thread scan = (Thread)typeof(cDeviceListManager).GetField("checkDeviceListThread", hidden).GetValue(list);
                return scan != null && scan.IsAlive;
            }
        }

        /// <summary>The program's data folder (CybeRa.log, CybeRa.config, CybeRa.sqlite), as its blocks get it.</summary>
        public static string DataFolder { get { return Path.Combine(data, Application.CompanyName, Application.ProductName); } }

        /// <summary>The lines of what the program's stand-ins printed that hold the text.</summary>
        public int printed(string _text)
        {
            return Folder.Output.Split('\n').Count(l => l.Contains(_text));
        }

        public FMainNew MainForm { get { return (FMainNew)Frame.MainForm; } }

        /// <summary>The items the main window lists.</summary>
        public List<cMenuItem> MenuItems
        {
            get { return ((TreeList)Frame.MainForm.Controls.Find("TL_Menu", true).Single()).Nodes.Cast<TreeListNode>().Select(n => n.Tag).OfType<cMenuItem>().ToList(); }
        }

        /// <summary>The devices the main window lists, with their device block managers.</summary>
        public List<cUIBlockManagerDevice> Devices
        {
            get { return ((TreeList)Frame.MainForm.Controls.Find("TL_Menu", true).Single()).Nodes.Cast<TreeListNode>().Select(n => n.Tag).OfType<cDeviceTreeTag>().Select(t => t.UIManager).ToList(); }
        }

        /// <summary>The demo of the type as the main window lists it (not a stand-in of that type an earlier test left
        /// offline), with its device block manager.</summary>
        public cUIBlockManagerDevice Demo(string _type)
        {
            Func<cUIBlockManagerDevice> find = () => Devices.FirstOrDefault(m => m.Device.Type == _type && ((cDevice)m.Device).IsDemoDevice);
            Pump(() => find() != null, "the demo " + _type);
            return find();
        }

        /// <summary>Plugs in a stand-in of the model and gives it as the main window lists it online (of its type: the
        /// model's unless given), with its device block manager, once the scan that found it is over (it still raises the
        /// device's line-state events, through the window thread).</summary>
        public cUIBlockManagerDevice PlugIn(string _model, string _type = null)
        {
            Folder.PlugIn(_model);
            Func<cUIBlockManagerDevice> find = () => Devices
                .FirstOrDefault(m => m.Device.Type == (_type ?? _model) && !((cDevice)m.Device).IsDemoDevice && m.Device.LineState == eLineState.ONLINE);
            Pump(() => find() != null && !Scanning, "the stand-in " + _model);
            return find();
        }

        /// <summary>The test's stand-ins disconnected and unplugged, once the main window lists them offline (before the
        /// next test plugs its own).</summary>
        public void Unplug()
        {
            Func<cDevice[]> devices = () => Devices.Select(m => (cDevice)m.Device).Where(d => !d.IsDemoDevice).ToArray();
            foreach (cDevice device in devices().Where(d => d.Connected))
                device.Disconnect();
            Folder.Unplug();
            Pump(() => !devices().Any(d => d.LineState == eLineState.ONLINE), "the stand-ins offline");
        }

        /// <summary>The device connected (the program answers its password) and the page of its item shown in the main
        /// window, as a click on the item shows it.</summary>
        public Control Open(cUIBlockManagerDevice _device, string _textShortCut)
        {
            ((cDevice)_device.Device).Connect();
            Assert.True(_device.Device.Connected);
            MainForm.Show();
            MainForm.showMenuItem(Item(_device, _textShortCut));
            return MainForm.MainTabControl.SelectedTabPage;
        }

        /// <summary>The item of a device's node in the main window's tree, once the tree lists it (its blocks started).</summary>
        public cMenuItem Item(cUIBlockManagerDevice _device, string _textShortCut)
        {
            Pump(() => Listed(_device, _textShortCut) != null, _textShortCut);
            return Listed(_device, _textShortCut);
        }

        /// <summary>The item of a device's node in the main window's tree, if the tree lists it now.</summary>
        public cMenuItem Listed(cUIBlockManagerDevice _device, string _textShortCut)
        {
            TreeList tree = (TreeList)Frame.MainForm.Controls.Find("TL_Menu", true).Single();
            Stack<TreeListNode> nodes = new Stack<TreeListNode>(tree.Nodes.Cast<TreeListNode>().Where(n => n.Tag is cDeviceTreeTag && ((cDeviceTreeTag)n.Tag).UIManager == _device));
            while (nodes.Count > 0)
            {
                TreeListNode node = nodes.Pop();
                if (node.Tag is cMenuItem && ((cMenuItem)node.Tag).TextShortCut == _textShortCut)
                    return (cMenuItem)node.Tag;
                foreach (TreeListNode child in node.Nodes)
                    nodes.Push(child);
            }
            return null;
        }

        public static void Pump(Func<bool> _done, string _what)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!_done())
            {
                Assert.True(watch.Elapsed.TotalSeconds < 60, "timed out waiting for " + _what);
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public void Dispose()
        {
            // the stand-ins offline while the program's windows still take the device list's calls (after the close
            // nothing serves them: a scan waiting on one would keep the process from ending); a read the test left
            // running fails as they go, and the user closes the page's message of it
            if (!Frame.IsApplicationClosing)
            {
                cUser.Unplug(this);
                Pump(() => !Scanning, "the device list's last scan");
            }
            Frame.Close();
            user.Dispose();
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", dataBefore);
            Folder.Dispose();
        }
    }

    /// <summary>What the user does in the program's windows (in the tests of the jobs' pages).</summary>
    static class cUser
    {
        // the answers not given yet (a test that failed leaves its own: they are not to answer the next test's forms)
        static readonly List<Timer> answers = new List<Timer>();

        /// <summary>The user closes the windows the test left and unplugs its stand-ins (a test that failed may leave a
        /// read running, whose failure a page tells when the device goes: the user closes it).</summary>
        public static void Unplug(cProgram _program)
        {
            CloseWindows();
            using (ClosingMessages(new List<string>()))
                _program.Unplug();
        }

        /// <summary>The user answers the next shown form of the type's name with the action (or no longer, once the timer
        /// given is disposed).</summary>
        public static Timer Answer(string _form, Action<Form> _action)
        {
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == _form && f.Visible);
                if (form == null) return;
                answers.Remove(timer);
                timer.Dispose();
                _action(form);
            };
            answers.Add(timer);
            timer.Start();
            return timer;
        }

        /// <summary>The user gives the file's name in the next file dialog and saves or opens it (see Answer).</summary>
        public static Timer ChooseFile(string _file)
        {
            return Answer("DialogForm", dialog =>
            {
                ComboBox name = controls(dialog).OfType<ComboBox>().Single(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
                name.Text = _file;
                controls(dialog).OfType<Button>().Single(b => b.Text.Replace("&", "") == "Save" || b.Text.Replace("&", "") == "Open").PerformClick();
            });
        }

        /// <summary>The user closing each message box the program shows, with its text kept (until disposed).</summary>
        public static Timer ClosingMessages(List<string> _texts)
        {
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToList())
                {
                    _texts.Add(MessageText(box));
                    box.Close();
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>The text of a message box the program shows.</summary>
        public static string MessageText(Form _box)
        {
            return (string)_box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_box);
        }

        /// <summary>The SMS editor the program shows.</summary>
        public static Form SmsEditor()
        {
            Func<Form> editor = () => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == "FSmsEditor" && f.Visible);
            cProgram.Pump(() => editor() != null, "the SMS editor");
            return editor();
        }

        /// <summary>The SMS editors and the call manager the test opened, closed; the answers it did not give dropped.</summary>
        public static void CloseWindows()
        {
            foreach (Timer answer in answers.ToList())
                answer.Dispose();
            answers.Clear();
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Name == "FSmsEditor" || f.Name == "FCallManager").ToList())
                form.Close();
        }

        /// <summary>The user clicks the grid's row, on its indicator or in it, then right-clicks it there (the row's
        /// menu).</summary>
        public static void RightClick(GridView _grid, int _row, bool _indicator)
        {
            Point point = at(_grid, _row, _indicator);
            mouse(_grid.GridControl, "OnMouseDown", MouseButtons.Left, point);
            mouse(_grid.GridControl, "OnMouseUp", MouseButtons.Left, point);
            mouse(_grid.GridControl, "OnMouseDown", MouseButtons.Right, point);
            mouse(_grid.GridControl, "OnMouseUp", MouseButtons.Right, point);
        }

        /// <summary>A point of the grid's row, on its indicator or in it.</summary>
        static Point at(GridView _grid, int _row, bool _indicator)
        {
            return Enumerable.Range(0, _grid.GridControl.Height).Select(y => new Point(_indicator ? 3 : _grid.GridControl.Width / 2, y)).First(p =>
            {
                GridHitInfo hit = _grid.CalcHitInfo(p);
                return hit.RowHandle == _row && (_indicator ? hit.HitTest == GridHitTest.RowIndicator : hit.HitTest == GridHitTest.Row || hit.HitTest == GridHitTest.RowCell);
            });
        }

        /// <summary>The user clicks the grid's row and opens its menu, then the item of the name (none: the menu stays
        /// open).</summary>
        public static ToolStripMenuItem Menu(GridView _grid, int _row, ContextMenuStrip _menu, string _item)
        {
            Point point = at(_grid, _row, false);
            mouse(_grid.GridControl, "OnMouseDown", MouseButtons.Left, point);
            mouse(_grid.GridControl, "OnMouseUp", MouseButtons.Left, point);
            _menu.Show(_grid.GridControl, point);
            if (_item == null)
                return null;
            ToolStripMenuItem item = (ToolStripMenuItem)_menu.Items[_item];
            Assert.True(item.Enabled, _item + " enabled");
            item.PerformClick();
            _menu.Close();
            return item;
        }

        /// <summary>The control gets the mouse event at the point, as from the window system.</summary>
        static void mouse(Control _control, string _event, MouseButtons _button, Point _point)
        {
            typeof(Control).GetMethod(_event, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(_control, new object[] { new MouseEventArgs(_button, 1, _point.X, _point.Y, 0) });
        }

        /// <summary>The controls under the control, all levels down.</summary>
        public static IEnumerable<Control> controls(Control _parent)
        {
            foreach (Control c in _parent.Controls)
            {
                yield return c;
                foreach (Control d in controls(c))
                    yield return d;
            }
        }

        /// <summary>
        /// Runs _show with the update-server stand-in serving the packages _savePackages saves into its folder; gives the
        /// result page's texts (see runToResult).
        /// </summary>
        public static string[] withServer(cProgram _program, Action<string> _savePackages, ThreadStart _show, Func<Form, bool> _choose = null)
        {
            string packages = Path.Combine(_program.Folder.Dir, "server" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(packages);
            _savePackages(packages);
            Uri url = new Uri(System.Configuration.ConfigurationManager.AppSettings["UpdateCentreServiceUrl"]);
            string ready, detail;
            List<string> calls = new List<string>();
            Process server = cTestFolder.standIn("UpdateServerStandIn.exe", "\"" + packages + "\" " + url.Port + " " + url.Host, calls, out ready);
            try
            {
                string result = runToResult(_show, out detail, _choose);
                lock (calls)
                    return new string[] { result, detail + "\n" + string.Join("\n", calls) };
            }
            finally
            {
                server.StandardInput.Close();
                server.WaitForExit(10000);
            }
        }

        // Runs the update tool as _show opens it, a dialog on the program's UI thread (as CybeRa.UIBlocks.UpdateTool does): the user presses Next
        // on its welcome page (with Advanced update checked when _choose is given: on the list of what is written the user
        // makes his choices, _choose asked at each tick until it tells they are made, then presses Next once the tool has
        // taken them), then reads its result page. After two minutes the user gives up: cancels the list of what is written
        // or closes the tool unread.
        static string runToResult(ThreadStart _show, out string _detail, Func<Form, bool> _choose = null)
        {
            string result = null, detail = null;
            bool started = false, chosen = false;
            Stopwatch watch = Stopwatch.StartNew();
            using (Timer user = new Timer { Interval = 100 })
            {
                user.Tick += delegate
                {
                    Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.GetType().Name == "FEasyMain");
                    if (f == null || !f.Visible)
                        return;
                    Func<string, Control> find = n => f.Controls.Find(n, true).FirstOrDefault();
                    string page = ((DevExpress.XtraTab.XtraTabControl)find("TC_Main")).SelectedTabPage.Name;
                    if (page == "TP_Welcome" && !started)
                    {
                        started = true;
                        ((DevExpress.XtraEditors.CheckEdit)find("CE_ExpressUpdate")).Checked = _choose != null;
                        ((Button)find("SB_Next")).PerformClick();
                    }
                    else if (page == "TP_Configuration" && !chosen && _choose(f) && find("SB_Next").Enabled)
                    {
                        chosen = true;
                        ((Button)find("SB_Next")).PerformClick();
                    }
                    else if (page == "TP_Result")
                    {
                        result = find("LC_ResultMain").Text;
                        detail = find("LC_ResultSubMain").Text;
                        f.Close();
                    }
                    else if (watch.Elapsed.TotalSeconds > 120)
                    {
                        if (page == "TP_Configuration")
                            ((Button)find("SB_Cancel")).PerformClick();
                        else
                            f.Close();
                    }
                };
                user.Start();
                _show();
            }
            _detail = detail;
            return result;
        }
    }
}
