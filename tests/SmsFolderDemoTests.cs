using System.Linq;
using System.Windows.Forms;
using CybeRa.UIBlocks.DeviceManager;
using CybeRa.UIBlocks.Interfaces;
using CybeRa.UIBlocks.SmsManager;
using CybeRa.UIBlocks.SmsRepository;
using CybeRa.UIBlocks.UIBlockManager;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Xunit;

namespace CybeRa.Tests
{
    // 030: the SMS manager, opened from the device state page of a GDP-04 stand-in, on the program's SMS folders.
    public class SmsFolderDemoTests
    {
        // Job 112: a user folder deleted with "Delete folder" leaves the folder tree and the database.
        [Fact]
        public void SmsManager_DeletedUserFolderLeavesTheTree()
        {
            using (cProgram program = new cProgram("/TRAY"))
            {
                cUIBlockManagerDevice manager = program.PlugIn("GDP-04");
                ((cDevice)manager.Device).Connect();
                iSmsRepository repository = (iSmsRepository)manager.GetUIBlocks().Single(b => b.Name == "SMS Repository");
                iFolder folder = repository.CreateFolder(repository.FolderDrafts, "Trip " + System.Guid.NewGuid().ToString("N"));

                program.MainForm.Show();
                program.MainForm.showMenuItem(program.Item(manager, "JT_DS_DeviceState"));
                ((Button)program.MainForm.MainTabControl.SelectedTabPage.Controls.Find("simpleButton1", true).Single()).PerformClick();
                FSmsManager sms = (FSmsManager)program.MainForm.MainTabControl.SelectedTabPage.Controls.Find("FSmsManager", true).Single();
                TreeList tree = (TreeList)sms.Controls.Find("treeFolderBrowser", true).Single();
                TreeListNode drafts = tree.Nodes.Cast<TreeListNode>().Single(n => n.Tag == repository.FolderDrafts);
                tree.FocusedNode = drafts.Nodes.Cast<TreeListNode>().Single(n => n.Tag == folder);

                ((RibbonControl)sms.Controls.Find("ribbonToolbar", true).Single()).Items["btnRmDir"].PerformClick();

                Assert.DoesNotContain(drafts.Nodes.Cast<TreeListNode>(), n => n.Tag == folder);
                Assert.DoesNotContain(new SQLiteDatabaseProvider("Data Source=" + System.IO.Path.Combine(cProgram.DataFolder, "CybeRa.sqlite"))
                    .GetFoldersByParent(repository.FolderDrafts.ID), id => id == folder.ID);
            }
        }
    }
}
