using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CybeRa.Components.TrackBar;
using CybeRa.UIBlocks;
using CybeRa.UIBlocks.Configuration.EYE02.Forms;
using CybeRa.UIBlocks.DeviceManager;
using CybeRa.UIBlocks.Interfaces;
using CybeRa.UIBlocks.Interfaces.Log;
using CybeRa.UIBlocks.TextManager;
using CybeRa.UIBlocks.UIBlockManager;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Xunit;

namespace CybeRa.Tests
{
    // 021 (GDP-04) and 019 (BTP-06) configuration pages on a stand-in device read and write its memory map.
    public class ConfigurationBlocksTests : IDisposable
    {
        readonly cTestFolder folder = new cTestFolder();
        readonly Form frame = new Form();
        readonly XtraTabControl tabs = new XtraTabControl();
        string lastText;

        static T find<T>(Control _page, string _name) where T : Control
        {
            return (T)_page.Controls.Find(_name, true).Single();
        }

        public ConfigurationBlocksTests()
        {
            frame.Controls.Add(tabs);
            frame.Show();
        }

        public void Dispose()
        {
            // as the program ends: devices go offline while the pages still stand
            if (folder.Manager != null)
                folder.Manager.DisconnectAllDevices();
            frame.Dispose();
            folder.Dispose();
        }

        // plugs in the stand-in, opens the block's configuration page and waits until it has read the device
        Control openConfiguration(string _model, string _block)
        {
            cDevice device = folder.Connect(_model);

            cUIBlockReflection block = new cUIBlockReflection(cUIBlockManagerBase.GET_AVAILABLE_DEVICE_BLOCKS(AppDomain.CurrentDomain.BaseDirectory).Single(t => t.Type.FullName == _block));
            block.CreateInstance();
            iApplicationFrameInterface frameInterface = cBlocksDouble<iApplicationFrameInterface>.Empty();
            ((iDeviceBlockInterface)block.Instance).SetDevice(device);
            ((iWindowInterface)block.Instance).SetApplicationFrameInterface(frameInterface);
            block.Instance.SetRequestedInterface(cBlocksDouble<iTextManager>.Make(c => c.MethodName == "GetText" ? lastText = (string)c.GetArg(0) : null));
            if (block.Instance.RequiredInterfaceNames.Contains("iApplicationFrameInterface"))
                block.Instance.SetRequestedInterface(frameInterface);
            block.Instance.SetRequestedInterface(device.CommunicationLibrary);
            Assert.True(block.Instance.Ready);
            block.Instance.Start();

            cMenuItem item = ((iWindowInterface)block.Instance).MenuItemList.Cast<cMenuItem>().Single(m => m.TextShortCut == "CF0703");
            item.MenuItemClickHandler(item, new cMenuItemClickEventArgs(null, tabs, false, item));
            cCybeRaUserControl page = (cCybeRaUserControl)tabs.SelectedTabPage.Controls[0];
            // as the main window shows a selected page
            page.Show();
            cProgram.Pump(() => find<Control>(page, "TC_Configuration").Enabled, "the configuration");
            return page;
        }

        // clicks a button of the page's ribbon and waits until the page is enabled again
        static void click(Control _page, string _button)
        {
            BarItem button = find<RibbonControl>(_page, "ribbonToolbar").Items.Cast<BarItem>().Single(i => i.Name == _button);
            Assert.True(button.Enabled, _button + " is disabled");
            button.PerformClick();
            cProgram.Pump(() => find<Control>(_page, "TC_Configuration").Enabled, _button);
        }

        // the rule row Id of the page's line-selection rule list
        static UC_RuleItem rule(Control _page, int _id)
        {
            return find<UC_RuleList>(_page, "uC_RuleList1").Controls.Find("SC_Main", true).Single().Controls.OfType<UC_RuleItem>().Single(r => r.Id == _id);
        }

        // a new rule in the row the rule list's add button shows on the call settings tab
        static void addRule(Control _page, string _pattern)
        {
            find<XtraTabControl>(_page, "TC_Configuration").SelectedTabPage = find<XtraTabPage>(_page, "TP_CallSettings");
            Assert.False(rule(_page, 1).Visible);
            find<SimpleButton>(_page, "SB_AddAutoArm").PerformClick();
            UC_RuleItem added = rule(_page, 1);
            Assert.True(added.Visible);
            find<ComboBoxEdit>(added, "CBE_Line").SelectedIndex = 1;
            find<TextEdit>(added, "TE_Mask").Text = _pattern;
        }

        // GDP-04 (map version 3413): two edited switches are applied to the device's memory; changed back on the page,
        // Refresh shows them again from the device.
        [Fact]
        public void GDP04Configuration_AppliedValuesAreReadBackFromTheDevice()
        {
            Control page = openConfiguration("GDP-04", "CybeRa.UIBlocks.Configuration.GDP04.cConfigurationUIBlock");
            CheckBox autoPowerOn = find<CheckBox>(page, "CB_AutopowerON");
            MACTrackBar contrast = find<MACTrackBar>(page, "TB_ContrastMAC");
            Assert.False(autoPowerOn.Checked);
            Assert.Equal(0, contrast.Value);

            autoPowerOn.Checked = true;
            contrast.Value = 42;
            click(page, "BT_Apply");
            autoPowerOn.Checked = false;
            contrast.Value = 5;
            click(page, "BT_Refresh1");

            Assert.True(autoPowerOn.Checked);
            Assert.Equal(42, contrast.Value);
        }

        // BTP-06L (map version 0x1955, land-line map 0x2EAA): an edited switch and a new line-selection rule (mobile line
        // for 603...) are applied; changed back on the page, Refresh shows them again from the device.
        [Fact]
        public void BTP06Configuration_AppliedSwitchAndLineRuleAreReadBackFromTheDevice()
        {
            Control page = openConfiguration("BTP-06L", "CybeRa.UIBlocks.Configuration.BTP06.cBTP06ConfigUIBlock");
            CheckEdit autoPowerOn = find<CheckEdit>(page, "CB_AutopowerON");
            Assert.False(autoPowerOn.Checked);

            autoPowerOn.Checked = true;
            addRule(page, "603");
            click(page, "BT_Apply");
            autoPowerOn.Checked = false;
            find<TextEdit>(rule(page, 1), "TE_Mask").Text = "777";
            click(page, "BT_Refresh");

            Assert.True(autoPowerOn.Checked);
            Assert.Equal("603", find<TextEdit>(rule(page, 1), "TE_Mask").Text);
            Assert.Equal(1, find<ComboBoxEdit>(rule(page, 1), "CBE_Line").SelectedIndex);
        }

        // BTP-06: a clock set three days back is in the device after Apply; the clock button sets it to the PC's time.
        [Fact]
        public void BTP06Configuration_ClockButtonSetsTheDeviceClock()
        {
            Control page = openConfiguration("BTP-06", "CybeRa.UIBlocks.Configuration.BTP06.cBTP06ConfigUIBlock");
            DateTimePicker clock = find<DateTimePicker>(page, "DT_RealTimeClock");
            clock.Value = DateTime.Now.AddDays(-3);
            click(page, "BT_Apply");
            click(page, "BT_Refresh");
            Assert.InRange(clock.Value, DateTime.Now.AddDays(-3).AddMinutes(-2), DateTime.Now.AddDays(-3));

            find<SimpleButton>(page, "BT_CurrentTimeDE").PerformClick();
            cProgram.Pump(() => find<Control>(page, "TC_Configuration").Enabled, "the clock");
            click(page, "BT_Refresh");
            Assert.InRange(clock.Value, DateTime.Now.AddMinutes(-2), DateTime.Now);
        }

        // BTP-06L: Apply with a rule pattern holding a letter shows the format error and writes nothing.
        [Fact]
        public void BTP06Configuration_InvalidRulePatternIsRefusedWithTheFormatMessage()
        {
            Control page = openConfiguration("BTP-06L", "CybeRa.UIBlocks.Configuration.BTP06.cBTP06ConfigUIBlock");
            addRule(page, "60a3");
            // the user closes the message box, whose text is the last one the page asked for
            System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 200 };
            answer.Tick += delegate { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) f.DialogResult = DialogResult.OK; };
            answer.Start();
            BarItem apply = find<RibbonControl>(page, "ribbonToolbar").Items.Cast<BarItem>().Single(i => i.Name == "BT_Apply");
            apply.PerformClick();
            answer.Stop();

            Assert.Equal("JT_CFE_FORMAT_ERROR", lastText);
            Assert.Equal("TP_CallSettings", find<XtraTabControl>(page, "TC_Configuration").SelectedTabPage.Name);
            Assert.True(apply.Enabled);
        }
    }
}
