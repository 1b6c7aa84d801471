using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using CybeRa.Components.Dialogs.UnhandledExceptionDlg;
using CybeRa.Components.Notify;
using CybeRa.Forms;
using CybeRa.UIBlocks.DeviceManager;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using CybeRa.UIBlocks.UIBlockManager;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Xunit;

namespace CybeRa.Tests
{
    /// <summary>The program of a class started with Program.Main's crash dialog, to which the program's window procedure
    /// hands the faults it does not handle; off (Enabled) but for the test that wants it (a fault no test looks for
    /// would wait in its dialog).</summary>
    public class cSharedProgramWithCrashDialog : cSharedProgram
    {
        public cSharedProgramWithCrashDialog()
        {
            cProgram.ExceptionDialog = new cCybeRaUnhandledExceptionDialog();
            cProgram.ExceptionDialog.RegisterUnhadledExceptionWindow();
            cProgram.ExceptionDialog.Enabled = false;
        }

        public override void Dispose()
        {
            base.Dispose();
            // its handlers stay for the process: off once done
            cProgram.ExceptionDialog.Enabled = false;
            cProgram.ExceptionDialog = null;
        }
    }

    // CybeRa and CybeRa.UIBlocks.DeviceManager: what the program tells of the devices it finds and connects, each test with a stand-in of its own.
    public class ConnectionJobsTests : IClassFixture<cSharedProgramWithCrashDialog>, IDisposable
    {
        readonly cProgram program;

        public ConnectionJobsTests(cSharedProgramWithCrashDialog _shared)
        {
            program = _shared.Program;
        }

        public void Dispose()
        {
            program.Unplug();
        }

        // the notice of the header and text shown now (not one an earlier test's device left showing for its time)
        static FNotify notice(string _header, string _text)
        {
            return Application.OpenForms.OfType<FNotify>().FirstOrDefault(f => f.Visible && f.Controls.Find("LL_Header", true).Single().Text == _header
                && f.Controls.Find("LL_Text", true).Single().Text == _text);
        }

        /// <summary>
        /// The header of the communication-error dialog that the act brings up, answered by the user with the choice;
        /// the stand-in given does not answer (SIGSTOP) until the dialog shows.
        /// </summary>
        static string communicationError(string _choice, Action _act, Process _standIn = null)
        {
            string header = null;
            using (Timer user = new Timer { Interval = 100 })
            {
                user.Tick += delegate
                {
                    FCommunicationError dialog = Application.OpenForms.OfType<FCommunicationError>().FirstOrDefault(f => f.Visible);
                    if (dialog == null || header != null)
                        return;
                    if (_standIn != null)
                        Process.Start("kill", "-CONT " + _standIn.Id).WaitForExit();
                    ((RadioButton)dialog.Controls.Find(_choice, true).Single()).Checked = true;
                    header = dialog.Controls.Find("L_Header", true).Single().Text;
                    ((Button)dialog.Controls.Find("BT_OK", true).Single()).PerformClick();
                };
                user.Start();
                if (_standIn != null)
                    Process.Start("kill", "-STOP " + _standIn.Id).WaitForExit();
                try
                {
                    _act();
                    cProgram.Pump(() => header != null && !Application.OpenForms.OfType<FCommunicationError>().Any(f => f.Visible), "the communication-error dialog answered with " + _choice);
                }
                finally
                {
                    if (_standIn != null)
                        Process.Start("kill", "-CONT " + _standIn.Id).WaitForExit();
                }
            }
            return header;
        }

        // A device plugged in and unplugged is told by a notice naming it (its model and serial number); the
        // first, closed, shows the main window. A device that does not answer as it is connected brings up the
        // communication-error dialog, whose choice is done to the device: after Continue and Reconnect it connects again
        // once it answers. (Disconnect leaves it as no choice would, connecting no more; CommunicationErrorInAClick tells
        // it from the others.)
        [Fact]
        public void ConnectionFeedback_NoticesAndTheConnectionErrorDialog()
        {
            program.MainForm.Hide();
            // a serial number of its own: a notice of another test's device is not taken for its
            const string model = "GDP-04 JM41811 GDP04-0012";
            program.PlugIn(model, "GDP-04");
            FNotify online = null;
            cProgram.Pump(() => (online = notice("Device GDP-04 connected", "GDP-04\n\rGDP04-0012")) != null, "the notice of the device");
            ((SimpleButton)online.Controls.Find("SB_Close", true).Single()).PerformClick();
            cProgram.Pump(() => program.MainForm.Visible, "the main window");
            program.Unplug();
            cProgram.Pump(() => notice("Device GDP-04 disconnected", "GDP-04\r\nGDP04-0012") != null, "the notice of the device unplugged");

            // Continue for it, Reconnect for a second device plugged in beside it (on a port of its own)
            cDevice first = (cDevice)program.PlugIn(model, "GDP-04").Device;
            Assert.Equal("A problem occurred in the communication with the device GDP-04.", communicationError("RB_Continue", first.Connect, program.Folder.LastStandIn));
            cDevice second = (cDevice)program.PlugIn("GDP-04 JM41811 GDP04-0014", "GDP-04").Device;
            Assert.Equal("A problem occurred in the communication with the device GDP-04.", communicationError("RB_Reconnect", second.Connect, program.Folder.LastStandIn));
            // the device list read again after the choice (the devices with the error looked at again)
            cProgram.Pump(() => !program.Scanning, "the device list");
            foreach (cDevice device in new[] { first, second })
            {
                Assert.False(device.Connected);
                device.Connect();
                Assert.True(device.Connected, device.SerialNumber);
            }
        }

        // CybeRa's crash dialog hands a fault in the communication with a device still plugged in, met in the user's click
        // (the configuration page's PGX output switched while the device is disconnected), to the same dialog: Continue
        // leaves the device as it is, after Reconnect it is connected again, Disconnect leaves it with the error,
        // connecting no more.
        [Fact]
        public void CommunicationErrorInAClick_TheDialogsChoiceDoneToTheDevice()
        {
            // a serial number of its own: the device it names is left with the error
            cUIBlockManagerDevice manager = program.PlugIn("GDP-04 XC41855 GDP04-0013", "GDP-04");
            cDevice device = (cDevice)manager.Device;
            Control page = program.Open(manager, "CF0703");
            Control tabs = page.Controls.Find("TC_Configuration", true).Single();
            cProgram.Pump(() => tabs.Enabled && ((ComboBoxEdit)page.Controls.Find("PgXCBox", true).Single()).SelectedIndex == 0, "the radio configuration");
            ((XtraTabControl)tabs).SelectedTabPage = (XtraTabPage)page.Controls.Find("TP_ExternalDevices", true).Single();
            CheckButton x = (CheckButton)page.Controls.Find("PgXChBut", true).Single();
            device.Disconnect();
            cProgram.ExceptionDialog.Enabled = true;
            try
            {
                foreach (string choice in new[] { "RB_Continue", "RB_Reconnect", "RB_Disconnect" })
                {
                    Assert.Equal("A problem occurred in the communication with the device GDP-04.", communicationError(choice, () => cScreen.Click(x)));
                    Assert.Equal(choice == "RB_Disconnect" ? eLineState.CONNECTIONERROR : eLineState.ONLINE, device.LineState);
                    if (choice == "RB_Continue")
                        continue;
                    device.Connect();
                    Assert.Equal(choice == "RB_Reconnect", device.Connected);
                    device.Disconnect();
                }
            }
            finally
            {
                cProgram.ExceptionDialog.Enabled = false;
            }
        }
    }
}
