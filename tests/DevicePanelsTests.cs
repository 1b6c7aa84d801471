using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CybeRa.UIBlocks.DeviceManager;
using CybeRa.UIBlocks.UIBlockManager;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using SOLRITOR.Communication.Interfaces;
using Xunit;

namespace CybeRa.Tests
{
    // The device-state page's panels, the events page's media and the error indicators of stand-ins plugged into one
    // program, their pages opened from their items in the main window.
    public class DevicePanelsTests : IClassFixture<cSharedProgram>, IDisposable
    {
        readonly cProgram program;
        readonly string dir = Path.Combine(Path.GetTempPath(), "DevicePanelsTests_" + Guid.NewGuid().ToString("N"));

        public DevicePanelsTests(cSharedProgram _shared)
        {
            program = _shared.Program;
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            program.Unplug();
            Directory.Delete(dir, true);
        }

        static T find<T>(Control _parent, string _name) where T : Control
        {
            return (T)_parent.Controls.Find(_name, true).Single();
        }

        /// <summary>
        /// The picture the program put on the clipboard, as Mono's X11 clipboard holds it for other programs (it gives none
        /// back to the program that put it there).
        /// </summary>
        static Image clipboardImage()
        {
            object clipboard = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUIX11").GetField("Clipboard", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            Image image = (Image)clipboard.GetType().GetField("image_source", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(clipboard);
            return image == null ? null : new Bitmap(image);
        }

        static byte[] pixels(Image _image)
        {
            using (Bitmap bitmap = new Bitmap(_image))
            {
                BitmapData data = bitmap.LockBits(new Rectangle(Point.Empty, bitmap.Size), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                byte[] result = new byte[data.Stride * data.Height];
                Marshal.Copy(data.Scan0, result, 0, result.Length);
                bitmap.UnlockBits(data);
                return result;
            }
        }

        // An EYE-02's device-state page shows its memory card as the device reports it (inserted, 1 GiB, 768 MiB
        // free) and, with Show details, its identificators and versions; the Troubleshooter button starts the troubleshooter
        // with a report of the connected device. (The panel's Update firmware button is hidden by its designer and never
        // shown: the update starts from the device's item and the EYE-02 settings page.)
        [Fact]
        public void EYE02DeviceState_MemoryCardAndDeviceInfoWithItsTroubleshooter()
        {
            Control page = program.Open(program.PlugIn("EYE-02"), "JT_DS_DeviceState");
            Control drive = page.Controls.Find("UC_DataDrive", true).Single();
            Control inserted = find<Control>(drive, "LC_InsertedV"), capacity = find<Control>(drive, "LC_CapacityV"), free = find<Control>(drive, "LC_FreeV");
            cProgram.Pump(() => inserted.Text == "Yes", "the memory card's state");
            Assert.Equal("1024 MB", capacity.Text);
            Assert.Equal("768 MB", free.Text);

            Control info = page.Controls.Find("UC_DeviceInfo", true).Single();
            find<CheckButton>(page, "CB_ShowDetails").Checked = true;
            GridView rows = (GridView)find<DevExpress.XtraGrid.GridControl>(info, "GC_Identificators").MainView;
            Assert.True(rows.GridControl.Visible);
            Func<string[]> shown = () => Enumerable.Range(0, rows.RowCount).Select(r => rows.GetRowCellValue(r, "Name") + "=" + rows.GetRowCellValue(r, "Value")).ToArray();
            cProgram.Pump(() => shown().Length == 5, "the identificators");
            Assert.Equal(new[] { "Hardware=EYE0201", "Software=JR425.1.8.0 stand-in", "Bootloader=BL 1.0 stand-in", "Serial number=EYE02-0001", "Protocol=JR425.1.8" }, shown());

            ((Button)find<Control>(info, "SB_TroubleShooter")).PerformClick();
            // the troubleshooter (stand-in) mails its report: no mail server here, it waits with its message; ended by its id
            string report = null;
            int troubleshooter = 0;
            cProgram.Pump(delegate ()
            {
                foreach (string process in Directory.GetDirectories("/proc").Where(d => Path.GetFileName(d).All(char.IsDigit)))
                {
                    string[] arguments;
                    try { arguments = File.ReadAllText(Path.Combine(process, "cmdline")).Split('\0'); }
                    catch (IOException) { continue; }
                    if (arguments.Any(a => a.EndsWith("CybeRa.TroubleShooter.exe")) && arguments.Any(a => a.Contains(Path.GetDirectoryName(cProgram.DataFolder))))
                    {
                        troubleshooter = int.Parse(Path.GetFileName(process));
                        report = arguments.Last(a => a.Length > 0);
                    }
                }
                return troubleshooter != 0;
            }, "the troubleshooter");
            try { Process.GetProcessById(troubleshooter).Kill(); }
            catch (ArgumentException) { }
            Assert.Contains("Device serial number:\tEYE02-0001", File.ReadAllText(report.Replace('\\', '/')));
        }

        // A BTP-06's device-state page shows its active paired phone (of two) with what it supports; the
        // device's display opens as a picture of its screen (its line across at row 8, drawn twice the size inside a
        // frame), copied to the clipboard and saved as an image as shown.
        [Fact]
        public void BTP06DeviceState_ActivePairedPhoneAndTheDisplayCopiedAndSaved()
        {
            Control page = program.Open(program.PlugIn("BTP-06"), "JT_DS_DeviceState");
            Control info = page.Controls.Find("UC_BTPInfo", true).Single();
            cProgram.Pump(() => find<Control>(info, "NameLbl").Text == "Phone One", "the active paired phone");
            Assert.Equal("00:11:22:33:44:55", find<Control>(info, "LC_MACV").Text);
            Assert.True(find<CheckEdit>(info, "CE_ActiveDevice").Checked);
            Assert.True(find<CheckEdit>(info, "CE_CallsSupported").Checked);
            Assert.True(find<CheckEdit>(info, "CE_CallHistSupported").Checked);
            Assert.True(find<CheckEdit>(info, "CE_ContactSyncSupported").Checked);
            Assert.True(find<CheckEdit>(info, "CE_SMSSupported").Checked);

            string saved = Path.Combine(dir, "display.png");
            Bitmap shown = null;
            Image copied = null;
            bool busy = false;
            using (Timer user = new Timer { Interval = 100 })
            using (cUser.ChooseFile(saved))
            {
                user.Tick += delegate
                {
                    Form display = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == "PhoneDisplayForm" && f.Visible);
                    PictureBox picture = display == null ? null : find<PictureBox>(display, "pictureBox1");
                    if (busy || picture == null || picture.BackgroundImage == null)
                        return;
                    busy = true;
                    shown = new Bitmap(picture.BackgroundImage);
                    ((Button)find<Control>(display, "copyBut")).PerformClick();
                    copied = clipboardImage();
                    ((Button)find<Control>(display, "saveBut")).PerformClick();
                    ((Button)find<Control>(display, "OkBut")).PerformClick();
                };
                user.Start();
                ((Button)find<Control>(info, "screenBut")).PerformClick();
            }
            Assert.Equal(new Size(294, 158), shown.Size);
            Assert.Equal(Color.Black.ToArgb(), shown.GetPixel(40, 16).ToArgb());
            Assert.Equal(Color.Black.ToArgb(), shown.GetPixel(271, 17).ToArgb());
            Assert.Equal(Color.White.ToArgb(), shown.GetPixel(40, 18).ToArgb());
            Assert.Equal(Color.White.ToArgb(), shown.GetPixel(40, 14).ToArgb());
            Assert.Equal(Color.Black.ToArgb(), shown.GetPixel(7, 40).ToArgb());
            Assert.Equal(pixels(shown), pixels(copied));
            using (Image file = Image.FromFile(saved))
                Assert.Equal(pixels(shown), pixels(file));
        }

        // The events page shows the newest event's media from the device's SD card: its photo, the
        // card's picture, and its clip; Play runs the clip to its last frame, Save file saves it: the card's clip, as the
        // card's mass-storage volume (the driver's Disks) holds it.
        [Fact]
        public void EventsPage_TheEventsPhotoAndClipFromTheCardPlayedAndSaved()
        {
            cUIBlockManagerDevice manager = program.PlugIn("EYE-02");
            Control page = program.Open(manager, "JT_EV_Events");
            XtraTabControl media = find<XtraTabControl>(page, "MV_MediaView");
            Func<string, XtraTabPage> tab = text => media.TabPages.Cast<XtraTabPage>().FirstOrDefault(p => p.Text == text);
            cProgram.Pump(() => media.Visible && tab("Image 1") != null && tab("Video 1") != null, "the event's media");
            Assert.Equal("Motion detected", find<Control>(page, "LC_EventV").Text);

            string[] disks = ((iMassStorageInfo)manager.Device.CommunicationLibrary).Disks;
            Assert.Single(disks);
            string card = Path.Combine(disks[0], "EVENTS");
            PictureBox photo = cUser.controls(tab("Image 1")).OfType<PictureBox>().Single();
            using (Image file = Image.FromFile(Path.Combine(card, "E0002.JPG")))
                Assert.Equal(pixels(file), pixels(photo.Image));

            media.SelectedTabPage = tab("Video 1");
            Control player = cUser.controls(tab("Video 1")).OfType<CybeRa.UIBlocks.Events.UC_MJPEGPlayer>().Single();
            CybeRa.Components.TrackBar.MACTrackBar position = find<CybeRa.Components.TrackBar.MACTrackBar>(player, "TB_Position");
            Control play = find<Control>(player, "SB_Play");
            Control stop = find<Control>(player, "SB_Stop");
            cProgram.Pump(() => play.Enabled && stop.Enabled, "the clip");
            cProgram.Pump(() => find<Control>(player, "L_FramesV").Text == "3", "the clip's 3 frames");
            ((Button)stop).PerformClick();
            cProgram.Pump(() => position.Value == 0, "the clip stopped at its first frame");
            ((Button)play).PerformClick();
            cProgram.Pump(() => position.Value == position.Maximum && play.Enabled, "the clip played to its last frame");

            string saved = Path.Combine(dir, "clip.avi");
            using (cUser.ChooseFile(saved))
                ((Button)find<Control>(player, "SB_SaveFile")).PerformClick();
            Assert.Equal(File.ReadAllBytes(Path.Combine(card, "E0002.AVI")), File.ReadAllBytes(saved));
        }

        // An EYE-02 reporting a low battery, a full memory card and a missing SIM PIN shows, as it connects, the
        // first two (the SIM PIN is not one to show; a text of its own for the battery, the number for the other), not as
        // critical; closed, the device is connected. One reporting a critical error is refused after the same window (its
        // serial number is its own: a refused device stays listed with its error, for the user to try again).
        [Fact]
        public void ErrorIndicators_ShownOnConnectAndACriticalOneRefusesTheConnection()
        {
            foreach (uint errors in new uint[] { 2048 | 4 | 64, 0x80000000 | 2048 })
            {
                cUIBlockManagerDevice manager = program.PlugIn("EYE-02 JR425.1.8 EYE02-0087 ERRINDICATORS=" + errors, "EYE-02");
                string[] indicators = null;
                bool? critical = null;
                using (Timer user = new Timer { Interval = 100 })
                {
                    user.Tick += delegate
                    {
                        Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Name == "FErrorIndicators" && x.Visible);
                        if (f == null)
                            return;
                        indicators = cUser.controls(f).OfType<CybeRa.UIBlocks.DeviceManager.Forms.UC_ErrorIndicator>().OrderBy(c => c.Top).Select(c => find<Control>(c, "L_ErrorText").Text).ToArray();
                        critical = find<Control>(f, "L_CriticalError").Visible;
                        ((Button)find<Control>(f, "SB_Close")).PerformClick();
                    };
                    user.Start();
                    ((cDevice)manager.Device).Connect();
                }
                Assert.Equal(errors < 0x80000000 ? new[] { "The battery is low.", "Error 2" } : new[] { "The battery is low." }, indicators);
                Assert.Equal(errors >= 0x80000000, critical);
                Assert.Equal(errors < 0x80000000, manager.Device.Connected);
                program.Unplug();
            }
        }
    }
}
