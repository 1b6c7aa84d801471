using System;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CybeRa.UIBlocks.DeviceManager;
using CybeRa.UIBlocks.Interfaces;
using CybeRa.UIBlocks.Interfaces.Video;
using CybeRa.UIBlocks.UIBlockManager;
using CybeRa.UIBlocks.Events;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Communication.OBEX;
using Xunit;

namespace CybeRa.Tests
{
    public class EventsTracerVideoTests
    {
        // CybeRa.UIBlocks.Events: an event's media descriptor (.mds) gives the media to download, with the
        // consistency counter in each local file name, and tells whether the device closed it.
        [Fact]
        public void MediaList_ReadsMediaDescriptor()
        {
            string dir = Path.Combine(Path.GetTempPath(), "mds_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // The counter 3 in this name is also passed to cMediaList. It shows up again in each
            // local file name: "/Media/b.avi" becomes dir + "/Media/b_3.avi", with the counter
            // before the extension.
            string mds = Path.Combine(dir, "0000001a_3.mds");
            File.WriteAllText(mds, "[STATE]\r\nCLOSED=1\r\n[PICTURE]\r\nSRC=/Media/a.jpg\r\n[VIDEO]\r\nSRC=/Media/b.avi\r\n");
            try
            {
                cMediaList list = new cMediaList(3, dir, mds, null);

                Assert.True(list.Closed);
                Assert.Equal(2, list.Count);
                Assert.Equal(eMediaType.PICTURE, list[0].Type);
                Assert.Equal(eMediaType.VIDEO, list[1].Type);
                Assert.Equal(dir + "/Media/b_3.avi", list[1].LocalFilePath);
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        // CybeRa.UIBlocks.Events: a device with more than the 10000 events read into memory: the newest group (consistency counter) is
        // among them, so the highest event id of the current group is known and its events are not fetched again.
        [Fact]
        public void EventRepository_ManyEvents_HighestIdOfTheCurrentGroup()
        {
            string file = Path.Combine(Path.GetTempPath(), "events_" + Guid.NewGuid().ToString("N") + ".sqlite");
            string connectionString = string.Format("Data Source={0};Version=3;", file);
            try
            {
                // A repository is created and disposed first so that the Events table exists
                // before the raw inserts below write to it.
                new cEventRepository(connectionString, 1, 0).Dispose();
                using (SQLiteConnection connection = new SQLiteConnection(connectionString))
                {
                    connection.Open();
                    using (SQLiteTransaction transaction = connection.BeginTransaction())
                    {
                        SQLiteCommand insert = new SQLiteCommand("INSERT INTO Events (DeviceId, ConsistencyCounter, ResetCounter, EventCounter, EventClass, EventReference, " +
                            "MediaCounter, MediaReference, EventCode, SourceCode, TimeStamp) VALUES (1, @group, 0, @counter, 0, 0, 0, 0, 1, 1, @time)", connection, transaction);
                        insert.Parameters.Add(new SQLiteParameter("@group"));
                        insert.Parameters.Add(new SQLiteParameter("@counter"));
                        insert.Parameters.Add(new SQLiteParameter("@time", new DateTime(2020, 1, 1)));
                        // 10005 rows go in one transaction. Rows i = 0..9999 are group 0 with
                        // counters 1..10000. Rows i = 10000..10004 are group 1 with counters 1..5,
                        // so the newest group's highest id is 5, not 10000.
                        for (int i = 0; i < 10005; i++)
                        {
                            insert.Parameters["@group"].Value = i < 10000 ? 0 : 1;
                            insert.Parameters["@counter"].Value = i < 10000 ? i + 1 : i - 9999;
                            insert.ExecuteNonQuery();
                        }
                        transaction.Commit();
                    }
                }
                using (cEventRepository events = new cEventRepository(connectionString, 1, 0))
                {
                    Assert.Equal(5u, events.GetHighestEventId());
                    Assert.Equal(1u, events.ConsistencyCouter);
                }
            }
            finally
            {
                // Pooled SQLite connections can keep the file open, so they are released before
                // File.Delete.
                SQLiteConnection.ClearAllPools();
                File.Delete(file);
            }
        }

        // CybeRa.UIBlocks.Events: an event's picture asked for of an EYE-02 stand-in gone offline is not ready (there is no picture to show);
        // one missing on its card does not exist.
        [Fact]
        public void Media_OfDeviceOfflineNotReady()
        {
            using (cProgram program = new cProgram("/TRAY"))
            {
                cDevice device = (cDevice)program.PlugIn("EYE-02").Device;
                device.Connect();
                // E0009.JPG is a card path with no picture behind it, so loading it must report
                // NOT_EXIST rather than fail.
                cMedia missing = new cMedia(1, eMediaType.PICTURE, program.Folder.Dir, "/EVENTS/E0009.JPG", (iSDCardNew)device.CommunicationLibrary, 1);
                missing.LoadMediaFile();
                Assert.Equal(eMediaFileState.NOT_EXIST, missing.MediaFileState);
                cMedia cached = new cMedia(2, eMediaType.PICTURE, program.Folder.Dir, "/EVENTS/E0001.JPG", (iSDCardNew)device.CommunicationLibrary, 2);
                cached.LoadMediaFile();
                // The counter 2 given to the constructor goes into the local name between the base
                // name and the extension.
                Assert.Equal("E0001_2.JPG", cached.MediaFileName);
                // This media is made while the device is connected, but it is only loaded after
                // Disconnect. The test therefore checks loading against an offline device, not
                // construction.
                cMedia media = new cMedia(1, eMediaType.PICTURE, program.Folder.Dir, "/EVENTS/E0001.JPG", (iSDCardNew)device.CommunicationLibrary, 0);
                device.Disconnect();
                media.LoadMediaFile();
                Assert.NotEqual(eMediaFileState.READY, media.MediaFileState);
            }
        }

        // CybeRa.UIBlocks.Video: the live video of an EYE-02 stand-in shows its grey frames on the screen at the page's default 100 %.
        [Fact]
        public void LiveVideo_ShowsTheDevicesFramesOnTheScreenAt100Percent()
        {
            using (cProgram program = new cProgram("/TRAY"))
            {
                cUIBlockManagerDevice manager = program.PlugIn("EYE-02");
                program.Open(manager, "JT_V_Video");
                PictureBox picture = (PictureBox)program.MainForm.Controls.Find("PB_JPEG", true).Single();
                // Pump keeps the message loop running until the first frame has been assigned, so
                // the check below sees the laid-out control.
                cProgram.Pump(() => picture.Image != null, "a frame");
                Assert.Equal(new Size(640, 480), picture.Size);
                using (Bitmap screen = new Bitmap(1, 1))
                using (Graphics g = Graphics.FromImage(screen))
                    cProgram.Pump(() =>
                    {
                        // One screen pixel at (40, 100) of the picture box is copied. R and B must
                        // each be within 12 of DimGray; G is not compared.
                        g.CopyFromScreen(picture.PointToScreen(new Point(40, 100)), Point.Empty, screen.Size);
                        Color c = screen.GetPixel(0, 0);
                        return Math.Abs(c.R - Color.DimGray.R) < 12 && Math.Abs(c.B - Color.DimGray.B) < 12;
                    }, "the frame on the screen");

                // the stream stops: the first invalid frame more than a second after the last good one crosses the picture out,
                // the next one leaves it so
                Control viewer = picture;
                // The loop walks up the parents until it finds the viewer by its type name. It
                // does not check for null, so a missing viewer ends in an exception.
                while (viewer.GetType().Name != "cJpegStreamNew")
                    viewer = viewer.Parent;
                iVideoInterface video = (iVideoInterface)viewer.GetType().GetField("videoInterface", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(viewer);
                dShowImage feed = (dShowImage)viewer.GetType().GetField("showImageEventHandler", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(viewer);
                // Unhooking the viewer's handler stops real frames from replacing the image, so
                // only the frames the test feeds in below reach it.
                video.ShowImage -= feed;
                Application.DoEvents();
                // 1100 ms puts the next invalid frame more than one second after the last good
                // one.
                Thread.Sleep(1100);
                Image frame = picture.Image;
                feed(video, new cShowImageEventArgs(eShowImageResult.Invalid_frame, new Bitmap(32, 32), 0));
                feed(video, new cShowImageEventArgs(eShowImageResult.Invalid_frame, new Bitmap(32, 32), 0));
                // The Image object is still the same one, so the cross was drawn onto the existing
                // frame and the second invalid frame did not replace it.
                Assert.Same(frame, picture.Image);
                // The point (320, 240) is the centre of the 640 × 480 frame, where a red cross
                // line is expected: R above 200 and G below 60.
                Color cross = ((Bitmap)frame).GetPixel(320, 240);
                Assert.True(cross.R > 200 && cross.G < 60, "the picture crossed out: " + cross);
            }
        }
    }
}
