using System.Linq;
using CybeRa.UIBlocks.Configuration.EYE02.Forms;
using CybeRa.UIBlocks.DeviceManager;
using CybeRa.UIBlocks.Interfaces;
using CybeRa.UIBlocks.UIBlockManager;
using DevExpress.XtraTab;
using Xunit;

namespace CybeRa.Tests
{
    // 020: the EYE-02 demo's driver answers at once; its settings page still makes its tabs on the UI thread,
    // so they paint and switch on click.
    public class DemoConfigurationTests
    {
        [Fact]
        public void EYE02DemoSettings_TabsAreMadeOnTheUIThread()
        {
            using (cProgram program = new cProgram("/TRAY"))
            {
                ((iApplicationFrameInterface)program.Frame).CreateDemoDevices();
                cUIBlockManagerDevice manager = program.Demo("EYE-02");
                ((cDevice)manager.Device).Connect();
                program.MainForm.Show();
                program.MainForm.showMenuItem(program.Item(manager, "JT_CFE_EYE02Configuration"));
                UCDeviceSettings settings = (UCDeviceSettings)program.MainForm.MainTabControl.SelectedTabPage.Controls.Find("UCDeviceSettings", true).Single();
                XtraTabControl tabs = (XtraTabControl)settings.Controls.Find("TC_EYE02", true).Single();
                cProgram.Pump(() => tabs.Visible, "the configuration");
                Assert.False(tabs.InvokeRequired);
            }
        }
    }
}
