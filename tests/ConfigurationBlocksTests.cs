using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Text;
using System.Windows.Forms;
using CybeRa.UIBlocks;
using CybeRa.UIBlocks.Configuration.GDP04;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using CybeRa.UIBlocks.TextManager;
using CybeRa.UIBlocks.UIBlockManager;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Devices.BTP06.Configuration;
using SOLRITOR.Devices.GDP04.Configuration;
using SOLRITOR.Devices.GDP04.Configuration.GDP04;
using Xunit;

namespace CybeRa.Tests
{
    public class ConfigurationBlocksTests
    {
        // Test double of an interface, castable to any other but iLanguageManagement and
        // iIdentification: the named members return the given values, GetText its text id,
        // GetMemory/SetMemory read and write Memory, the others (and event subscriptions) the
        // default of their type.
        private class cDouble : RealProxy, IRemotingTypeInfo
        {
            private readonly Dictionary<string, object> values;
            public readonly byte[] Memory = new byte[0x10000];

            public cDouble(Type _type, Dictionary<string, object> _values) : base(_type) { values = _values; }

            public string TypeName { get; set; }
            public bool CanCastTo(Type _type, object _o) { return _type != typeof(iLanguageManagement) && _type != typeof(iIdentification); }

            public override IMessage Invoke(IMessage _msg)
            {
                IMethodCallMessage call = (IMethodCallMessage)_msg;
                Type returnType = ((MethodInfo)call.MethodBase).ReturnType;
                object ret;
                if (call.MethodName == "GetText")
                    ret = call.GetArg(0);
                else if (call.MethodName == "GetMemory")
                {
                    byte[] data = new byte[(ushort)call.GetArg(2)];
                    Array.Copy(Memory, (ushort)call.GetArg(1), data, 0, data.Length);
                    ret = data;
                }
                else if (call.MethodName == "SetMemory")
                {
                    byte[] data = (byte[])call.GetArg(2);
                    Array.Copy(data, 0, Memory, (ushort)call.GetArg(1), data.Length);
                    ret = true;
                }
                else if (!values.TryGetValue(call.MethodName, out ret))
                    ret = (returnType.IsValueType && returnType != typeof(void)) ? Activator.CreateInstance(returnType) : null;
                return new ReturnMessage(ret, null, 0, call.LogicalCallContext, call);
            }
        }

        private static T double_<T>(params object[] _nameValues)
        {
            Dictionary<string, object> values = new Dictionary<string, object>();
            for (int i = 0; i < _nameValues.Length; i += 2)
                values[(string)_nameValues[i]] = _nameValues[i + 1];
            return (T)new cDouble(typeof(T), values).GetTransparentProxy();
        }

        private static object field(object _o, string _name)
        {
            return _o.GetType().GetField(_name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(_o);
        }

        // 014 loader + 019/021: the device-block loader finds the BTP-06 and GDP-04 configuration
        // blocks in bin/ (a file with a type that does not load would be skipped whole).
        [Fact]
        public void DeviceBlockLoader_FindsTheConfigurationBlocks()
        {
            List<string> names = new List<string>();
            foreach (cUIBlockType t in cUIBlockManagerBase.GET_AVAILABLE_DEVICE_BLOCKS(Path.GetDirectoryName(typeof(cDouble).Assembly.Location)))
                names.Add(t.Type.FullName);

            Assert.Contains("CybeRa.UIBlocks.Configuration.BTP06.cBTP06ConfigUIBlock", names);
            Assert.Contains("CybeRa.UIBlocks.Configuration.GDP04.cConfigurationUIBlock", names);
            Assert.Contains("CybeRa.UIBlocks.Configuration.GDP04.cModemConfigurationUIBlock", names);
        }

        // 021: the GDP-04 configuration form fills its controls from the switches the memory map
        // read through the driver's iMemoryManagement; a box the user ticks is saved into the
        // structure, written to the device and read back by a new map.
        [Fact]
        public void GDP04Form_SavesAnEditedSwitchThatIsReadBackFromTheDevice()
        {
            const string SWITCHES = "<MEMORYMAP><STRUCTURE name=\"Switches\" type=\"Configuration.sSwitches1155_GDP04IW\" offset=\"0\" address=\"16\" /></MEMORYMAP>";
            cDouble driver = new cDouble(typeof(iBasicDevice), new Dictionary<string, object> { { "SetRealTimeClock", true } });
            Gdp04MemoryMap2645 map = new Gdp04MemoryMap2645((iBasicDevice)driver.GetTransparentProxy());
            map.Load(new MemoryStream(Encoding.UTF8.GetBytes(SWITCHES)), typeof(Gdp04MemoryMap2645).Assembly);
            Assert.True(map.GetDeviceConfigurationWait());

            IFs blocks = new IFs();
            blocks.device = double_<iDevice>("get_LineState", eLineState.ONLINE, "get_Type", "GDP-04");
            blocks.memoryManager = double_<iMemoryManagement>();
            FPhoneConfiguration form = new FPhoneConfiguration(double_<iTextManager>(), blocks);
            typeof(FPhoneConfiguration).GetField("memoryMap", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, map);
            typeof(FPhoneConfiguration).GetMethod("fillForm", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, null);
            typeof(FPhoneConfiguration).GetField("loaded", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, true);
            CheckBox autoPowerOn = (CheckBox)field(form, "CB_AutopowerON");
            Assert.False(autoPowerOn.Checked);

            autoPowerOn.Checked = true;
            Assert.True(map.Changed);
            Assert.True(map.SetDeviceConfigurationWait());

            Gdp04MemoryMap2645 readBack = new Gdp04MemoryMap2645((iBasicDevice)driver.GetTransparentProxy());
            readBack.Load(new MemoryStream(Encoding.UTF8.GetBytes(SWITCHES)), typeof(Gdp04MemoryMap2645).Assembly);
            Assert.True(((sSwitches1155_GDP04IW)readBack["Switches"].Structure).AutoACOn);
        }

        // 019/005: the BTP-06L land-line configuration keeps the line selection rules the window
        // saves into it (a copy read before keeps the old ones), and a rule pattern takes only
        // digits and + * # ?.
        [Fact]
        public void LandLineConfig_KeepsSavedRulesAndChecksTheirPatterns()
        {
            sLandLineConfig2EAA config = new sLandLineConfig2EAA();
            config.SaveLineSelectionRules(new cLineSelectionRules());
            sLandLineConfig2EAA before = config;

            cLineSelectionRules rules = config.LineSelectionRules;
            rules[0].Line = eRulesForContacts.LAND_LINE;
            rules[0].Pattern = "+420 2";
            rules[0].Type = cLineSelectionRule.eRuleType.TYPE_AUTOARM;
            Assert.True(rules[0].ValidatePattern());
            config.SaveLineSelectionRules(rules);

            cLineSelectionRule saved = config.LineSelectionRules[0];
            Assert.Equal(eRulesForContacts.LAND_LINE, saved.Line);
            Assert.Equal("+4202", saved.Pattern);
            Assert.Equal("", before.LineSelectionRules[0].Pattern);

            saved.Pattern = "12a";
            Assert.False(saved.ValidatePattern());
        }
    }
}
