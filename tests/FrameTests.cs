using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CybeRa.Components.Dialogs.UnhandledExceptionDlg;
using CybeRa.Forms;
using CybeRa.UIBlocks.DeviceManager;
using CybeRa.UIBlocks.Interfaces;
using CybeRa.UIBlocks.UIBlockManager;
using DevExpress.XtraTab;
using SOLRITOR.Communication;
using Xunit;

namespace CybeRa.Tests
{
    // CybeRa main window + CybeRa.UIBlocks window blocks: a menu item brings its block's page to the front.
    public class FrameTests
    {
        // A GDP-04's second item's page comes to the front, headed with its item's text; opening the first item again
        // brings its page back, with no new page; once its control is closed, again in a new page. Asked for from another thread, a
        // window is made once. Two communication faults of the online device met one after the other on a thread of its own
        // bring up one communication-error dialog.
        [Fact]
        public void MenuItems_BringTheirPagesToTheFront()
        {
            using (cProgram program = new cProgram("/TRAY"))
            {
                cUIBlockManagerDevice device = program.PlugIn("GDP-04");
                ((cDevice)device.Device).Connect();
                program.MainForm.Show();
                XtraTabControl tabs = program.MainForm.MainTabControl;
                cMenuItem state = program.Item(device, "JT_DS_DeviceState"), configuration = program.Item(device, "CF0703");
                program.MainForm.showMenuItem(state);
                XtraTabPage statePage = tabs.SelectedTabPage;
                program.MainForm.showMenuItem(configuration);
                Assert.NotSame(statePage, tabs.SelectedTabPage);
                Assert.Equal(configuration.Text, tabs.SelectedTabPage.Text);
                int pages = tabs.TabPages.Count;

                program.MainForm.showMenuItem(state);
                Assert.Same(statePage, tabs.SelectedTabPage);
                Assert.Equal(state.Text, statePage.Text);
                Assert.Equal(pages, tabs.TabPages.Count);

                // closed (its page removed, the control kept, as a block's Stop closes it), it is shown again
                CybeRa.UIBlocks.cCybeRaUserControl control = (CybeRa.UIBlocks.cCybeRaUserControl)statePage.Controls[0];
                control.Close();
                program.MainForm.showMenuItem(state);
                Assert.Same(control, tabs.SelectedTabPage.Controls[0]);

                // a window asked for twice from a block's thread is made once, in one page, and kept by its block
                CybeRa.UIBlocks.cUIWindowDevice sms = (CybeRa.UIBlocks.cUIWindowDevice)device.GetUIBlocks().Single(b => b.Name == "SMS Manager");
                Thread block = new Thread(() => { ((iSmsManagerInterface)sms).ShowForm(); ((iSmsManagerInterface)sms).ShowForm(); });
                block.Start();
                cProgram.Pump(() => !block.IsAlive, "the block's thread");
                Application.DoEvents();
                Assert.Equal(new[] { sms.UIBlockUserControl(null) }, tabs.TabPages.Cast<XtraTabPage>().SelectMany(p => p.Controls.OfType<CybeRa.UIBlocks.SmsManager.FSmsManager>()));

                // two faults of the online device handed over on a thread of its own; the user closes each error dialog shown (Continue)
                ComLibraryException fault = new ComLibraryException(ComLibraryException.eComLibraryErrorCode.DEVICE_COMMUNICATION, "no answer",
                    ((cBasicDriver)((cDevice)device.Device).CommunicationLibrary).CachedDeviceInfo);
                MethodInfo handler = typeof(cCybeRaMainFrame).GetMethod("unhandledExceptionDialog_OnUnhandledException", BindingFlags.NonPublic | BindingFlags.Instance);
                List<Form> dialogs = new List<Form>();
                using (System.Windows.Forms.Timer user = new System.Windows.Forms.Timer { Interval = 100 })
                {
                    user.Tick += delegate
                    {
                        // the one on top closed (one shown over another takes the other's close)
                        List<Form> shown = Application.OpenForms.OfType<FCommunicationError>().Where(f => f.Visible).ToList<Form>();
                        dialogs.AddRange(shown.Except(dialogs));
                        if (shown.Count > 0)
                            shown.Last().Close();
                    };
                    user.Start();
                    Thread driver = new Thread(() => { for (int i = 0; i < 2; i++) handler.Invoke(program.Frame, new object[] { null, new cUnhandledExceptionEventArgs(fault) }); });
                    driver.Start();
                    System.Diagnostics.Stopwatch settle = System.Diagnostics.Stopwatch.StartNew();
                    cProgram.Pump(() => !driver.IsAlive && settle.Elapsed.TotalSeconds > 3, "the communication-error dialogs");
                }
                Assert.Single(dialogs);
            }
        }

        // A block's thread makes a window through the frame (as a new message's notice is made) while the user opens the
        // main window from the tray: both are done.
        [Fact]
        public void TrayOpen_WhileABlocksThreadMakesAWindow()
        {
            using (cProgram program = new cProgram("/TRAY"))
            {
                Form made = null;
                Thread block = new Thread(() => made = program.Frame.CreateForm(() => new Form()));
                block.Start();
                // the block waits for the window thread, which takes the user's click first
                while ((block.ThreadState & ThreadState.WaitSleepJoin) == 0)
                    Thread.Sleep(10);
                ContextMenuStrip menu = (ContextMenuStrip)typeof(cCybeRaMainFrame).GetField("CMS_NotifyIcon", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(program.Frame);
                bool opened = false;
                Thread user = Thread.CurrentThread;
                // a click that waits for ever is let go after 20 s (the block's window is then made as the loop runs on)
                using (new System.Threading.Timer(_ => { if (!opened) user.Interrupt(); }, null, 20000, Timeout.Infinite))
                {
                    try { menu.Items.Cast<ToolStripItem>().Single(i => i.Name == "TSMI_Open").PerformClick(); opened = true; }
                    catch (ThreadInterruptedException) { }
                }
                cProgram.Pump(() => made != null, "the block's window");
                made.Dispose();
                Assert.True(opened, "the tray's Open waited for the block's thread");
                Assert.True(program.MainForm.Visible);
            }
        }
    }
}
