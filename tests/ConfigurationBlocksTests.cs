using System;
using System.Linq;
using System.Windows.Forms;
using CybeRa.Components.TrackBar;
using CybeRa.UIBlocks.Configuration.EYE02.Forms;
using CybeRa.UIBlocks.Interfaces;
using CybeRa.UIBlocks.DeviceManager;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using CybeRa.UIBlocks.UIBlockManager;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Xunit;

namespace CybeRa.Tests
{
    // CybeRa.UIBlocks.Configuration.GDP04 (GDP-04) and CybeRa.UIBlocks.Configuration.BTP06 (BTP-06) configuration pages, opened from the stand-in device's item in the main window,
    // read and write its memory map.
    public class ConfigurationBlocksTests : IClassFixture<cSharedProgram>, IDisposable
    {
        readonly cProgram program;

        public ConfigurationBlocksTests(cSharedProgram _shared) { program = _shared.Program; }

        public void Dispose()
        {
            program.Unplug();
        }

        static T find<T>(Control _page, string _name) where T : Control
        {
            return (T)_page.Controls.Find(_name, true).Single();
        }

        // plugs in the stand-in, opens its configuration item (CF0703) in the main window, headed with the item's text,
        // and waits until the page has read the device
        Control openConfiguration(string _model, string _type)
        {
            cUIBlockManagerDevice device = program.PlugIn(_model, _type);
            Control page = program.Open(device, "CF0703");
            Assert.Equal(program.Item(device, "CF0703").Text, page.Text);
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

        // GDP-04 (map version 3413): two edited switches, the SMS validity and the SMS centre (AT+CSCA, UCS2 in hex from
        // JM41807 on) are applied to the device; changed back on the page, Refresh shows them again from the device.
        [Fact]
        public void GDP04Configuration_AppliedValuesAreReadBackFromTheDevice()
        {
            Control page = openConfiguration("GDP-04", "GDP-04");
            CheckBox autoPowerOn = find<CheckBox>(page, "CB_AutopowerON");
            MACTrackBar contrast = find<MACTrackBar>(page, "TB_ContrastMAC");
            TextBox smsCentre = find<TextBox>(page, "TB_SMSCentreNr");
            ComboBoxEdit validity = find<ComboBoxEdit>(page, "CB_ValidityDX");
            Assert.False(autoPowerOn.Checked);
            Assert.Equal(0, contrast.Value);
            Assert.Equal("+100200300", smsCentre.Text);
            Assert.Equal(validity.Properties.Items[0], validity.Text);

            autoPowerOn.Checked = true;
            contrast.Value = 42;
            smsCentre.Text = "+420603000111";
            validity.SelectedIndex = 2;
            click(page, "BT_Apply");
            autoPowerOn.Checked = false;
            contrast.Value = 5;
            smsCentre.Text = "1";
            validity.SelectedIndex = 4;
            click(page, "BT_Refresh1");

            Assert.True(autoPowerOn.Checked);
            Assert.Equal(42, contrast.Value);
            Assert.Equal("+420603000111", smsCentre.Text);
            Assert.Equal(2, validity.SelectedIndex);
        }

        // BTP-06L (map version 0x1955, land-line map 0x2EAA), the device's name read from it: a clock set three days back
        // is in the device after Apply, and the clock button sets it to the PC's time; Apply with a rule pattern holding a
        // letter shows the format error and writes nothing (the device read back has no rule, the switch unchanged); an
        // edited switch, the Country (kept in the BTP-06L's switches) and a new line-selection rule (mobile line for 603...)
        // are applied, and read back by Refresh once changed on the page.
        [Fact]
        public void BTP06Configuration_AppliedClockSwitchAndRuleAreReadBackFromTheDevice()
        {
            Control page = openConfiguration("BTP-06L", "BTP-06");
            Assert.Equal("BTP-06L BTP06L-0001", find<Control>(page, "TB_DeviceName").Text);
            DateTimePicker clock = find<DateTimePicker>(page, "DT_RealTimeClock");
            clock.Value = DateTime.Now.AddDays(-3);
            click(page, "BT_Apply");
            click(page, "BT_Refresh");
            Assert.InRange(clock.Value, DateTime.Now.AddDays(-3).AddMinutes(-2), DateTime.Now.AddDays(-3));
            find<SimpleButton>(page, "BT_CurrentTimeDE").PerformClick();
            cProgram.Pump(() => find<Control>(page, "TC_Configuration").Enabled, "the clock");
            click(page, "BT_Refresh");
            Assert.InRange(clock.Value, DateTime.Now.AddMinutes(-2), DateTime.Now);

            CheckEdit autoPowerOn = find<CheckEdit>(page, "CB_AutopowerON");
            Assert.False(autoPowerOn.Checked);
            autoPowerOn.Checked = true;
            addRule(page, "60a3");
            string written = program.Folder.Output, message = null;
            // the user closes the message box
            using (Timer user = new Timer { Interval = 200 })
            {
                user.Tick += delegate
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToList())
                    {
                        message = cUser.MessageText(f);
                        f.DialogResult = DialogResult.OK;
                    }
                };
                user.Start();
                find<RibbonControl>(page, "ribbonToolbar").Items.Cast<BarItem>().Single(i => i.Name == "BT_Apply").PerformClick();
            }
            Assert.Equal("A value has a wrong format. Correct the marked value.", message);
            Assert.Equal("TP_CallSettings", find<XtraTabControl>(page, "TC_Configuration").SelectedTabPage.Name);
            click(page, "BT_Refresh");
            Assert.DoesNotContain("memory written", program.Folder.Output.Substring(written.Length));
            Assert.False(autoPowerOn.Checked);
            Assert.False(rule(page, 1).Visible);

            ComboBoxEdit country = find<ComboBoxEdit>(page, "CBE_CountrySetting");
            Assert.Equal(0, country.SelectedIndex);
            autoPowerOn.Checked = true;
            country.SelectedIndex = country.Properties.Items.Cast<object>().Select(c => c.ToString()).ToList().IndexOf("Belgium");
            addRule(page, "603");
            click(page, "BT_Apply");
            autoPowerOn.Checked = false;
            country.SelectedIndex = 0;
            find<TextEdit>(rule(page, 1), "TE_Mask").Text = "777";
            click(page, "BT_Refresh");

            Assert.True(autoPowerOn.Checked);
            Assert.Equal("Belgium", country.SelectedItem.ToString());
            Assert.Equal("603", find<TextEdit>(rule(page, 1), "TE_Mask").Text);
            Assert.Equal(1, find<ComboBoxEdit>(rule(page, 1), "CBE_Line").SelectedIndex);
        }
    }
}
