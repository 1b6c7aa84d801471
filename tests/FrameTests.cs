using CybeRa.UIBlocks.DeviceManager;
using CybeRa.UIBlocks.Interfaces;
using CybeRa.UIBlocks.UIBlockManager;
using DevExpress.XtraTab;
using Xunit;

namespace CybeRa.Tests
{
    // CybeRa main window + CybeRa.UIBlocks window blocks: a menu item brings its block's page to the front.
    public class FrameTests
    {
        // A GDP-04's second item's page comes to the front, headed with its item's text; opening the first item again
        // brings its page back, with no new page; once its control is closed, again in a new page.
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
            }
        }
    }
}
