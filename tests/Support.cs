using System;
using System.Collections.Generic;
using System.Diagnostics;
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
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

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
        /// it has loaded: both are dropped, so that the program's own registry reads (010's cSerialPortInfo.Exist, asked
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
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DeviceStandIn.exe") + "\" " + _model);
            start.UseShellExecute = false;
            start.RedirectStandardInput = start.RedirectStandardOutput = true;
            Process standIn = Process.Start(start);
            standIns.Add(standIn);
            Assert.StartsWith("READY ", standIn.StandardOutput.ReadLine());
            new Thread(delegate() { string line; while ((line = standIn.StandardOutput.ReadLine()) != null) lock (output) output.Add(line); }) { IsBackground = true }.Start();
        }

        public string Output { get { lock (output) return string.Join("\n", output.ToArray()); } }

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
            // 022 stops only a running scan: one asleep in its 500 ms wait still looks at the ports once, and is to find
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
        /// A scan of the device list runs. It makes and shows the frame's windows through the window thread while it holds
        /// the frame's lock, which the frame's Close and a notice's close wait for on that thread: the user acts between
        /// scans (a scan's windows come in a few milliseconds, before a user could act).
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
            // nothing serves them: a scan waiting on one would keep the process from ending)
            if (!Frame.IsApplicationClosing)
            {
                Unplug();
                Pump(() => !Scanning, "the device list's last scan");
            }
            Frame.Close();
            user.Dispose();
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", dataBefore);
            Folder.Dispose();
        }
    }
}
