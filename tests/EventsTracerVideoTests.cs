using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CybeRa.UIBlocks.DeviceManager;
using CybeRa.UIBlocks.Interfaces;
using CybeRa.UIBlocks.UIBlockManager;
using CybeRa.UIBlocks.Events;
using CybeRa.UIBlocks.Tracer.Forms;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Communication.OBEX;
using Xunit;

namespace CybeRa.Tests
{
    public class EventsTracerVideoTests
    {
        // 025: the driver's events are stored in SQLite and read back; a changed event no longer counts as existing.
        [Fact]
        public void EventRepository_StoresDriverEventsAndReadsThemBack()
        {
            string db = Path.Combine(Path.GetTempPath(), "events_" + Guid.NewGuid().ToString("N") + ".sqlite");
            string connectionString = string.Format("Data Source={0};Version=3;", db);
            cEventList events = new cEventList();
            events.ParseAndAddEvents(Encoding.UTF8.GetBytes(
                "1.0\t7\t0\t13-05-21 10:20:30\t12\t101\t1\t0\t0\r\n1.0\t8\t2\t13-05-21 10:21:00\t40\t3\t0\t5\t1\r\n"));
            try
            {
                cEventRepository repository = new cEventRepository(connectionString, 1, 0);
                repository.SaveDeviceEvents(events);
                repository.FlushChanges();
                repository.CloseDatabase();

                cEventRepository reread = new cEventRepository(connectionString, 1, 0);
                DataTable table = reread.EventsTable;
                Assert.Equal(2, table.Rows.Count);
                Assert.Equal(8u, reread.GetHighestEventId());
                DataRow row = table.Select("EventCounter = 8")[0];
                Assert.Equal(40L, row["EventCode"]);
                Assert.Equal(5L, row["MediaCounter"]);
                Assert.Equal(new DateTime(2013, 5, 21, 10, 21, 0), row["TimeStamp"]);
                Assert.True(reread.ExistEvent(events[0]));

                cEventList changed = new cEventList();
                changed.ParseAndAddEvents(Encoding.UTF8.GetBytes("1.0\t7\t0\t13-05-21 10:20:30\t99\t101\t1\t0\t0"));
                Assert.False(reread.ExistEvent(changed[0]));
                reread.CloseDatabase();
            }
            finally
            {
                File.Delete(db);
            }
        }

        // 025: an event's media descriptor (.mds) gives the media to download, with the
        // consistency counter in each local file name, and tells whether the device closed it.
        [Fact]
        public void MediaList_ReadsMediaDescriptor()
        {
            string dir = Path.Combine(Path.GetTempPath(), "mds_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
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

        // 034: with a trace-definition file loaded, a trace record from the device becomes a
        // list line naming its task, source, level and event, with the data in hex.
        [Fact]
        public void Tracer_TurnsTraceRecordIntoLine()
        {
            string header =
                "#define DBG_TSK_MAIN 2 // main task\n" +
                "#define DBG_GRP_MODEM 3\n" +
                "#define DBG_LEV_WRN_HI 2\n" +
                "#define DBG_EV_MODEM_RESET DBG_GRP_MODEM + DBG_LEV_WRN_HI, 5\n";
            Assert.True(new cTextSoub().Load(new StreamReader(new MemoryStream(Encoding.UTF8.GetBytes(header)))));
            // start marker, time stamp 1500 ms, task 2, source 3 and level 2, event 5, 2 data bytes
            byte[] data = { 0xAA, 0xDC, 0x05, 0, 0, 0x02, (3 << 3) | 2, 5, 2, 0xEF, 0x01 };

            cTraceRecord record = cTraceRecord.ParseData(data, data.Length)[0];
            string line = new cZaznamUpr(record, false).Radek();

            Assert.Contains("00 00:00:01:500", line);
            Assert.Contains("DBG_TSK_MAIN", line);
            Assert.Contains("DBG_GRP_MODEM", line);
            Assert.Contains("DBG_LEV_WRN_HI", line);
            Assert.Contains("DBG_EV_MODEM_RESET", line);
            Assert.Contains("EF-01", line);
        }

        // 036: the live video of an EYE-02 stand-in shows its grey frames on the screen at the page's default 100 %.
        [Fact]
        public void LiveVideo_ShowsTheDevicesFramesOnTheScreenAt100Percent()
        {
            using (cProgram program = new cProgram("/TRAY"))
            {
                cUIBlockManagerDevice manager = program.PlugIn("EYE-02");
                ((cDevice)manager.Device).Connect();
                program.MainForm.Show();
                program.MainForm.showMenuItem(program.Item(manager, "JT_V_Video"));
                PictureBox picture = (PictureBox)program.MainForm.Controls.Find("PB_JPEG", true).Single();
                cProgram.Pump(() => picture.Image != null, "a frame");
                Assert.Equal(new Size(640, 480), picture.Size);
                using (Bitmap screen = new Bitmap(1, 1))
                using (Graphics g = Graphics.FromImage(screen))
                    cProgram.Pump(() =>
                    {
                        g.CopyFromScreen(picture.PointToScreen(new Point(40, 100)), Point.Empty, screen.Size);
                        Color c = screen.GetPixel(0, 0);
                        return Math.Abs(c.R - Color.DimGray.R) < 12 && Math.Abs(c.B - Color.DimGray.B) < 12;
                    }, "the frame on the screen");
            }
        }
    }
}
