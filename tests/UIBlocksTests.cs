using System.Collections.Generic;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using CybeRa.UIBlocks.Interfaces.Configuration;
using CybeRa.UIBlocks.TextManager;
using Xunit;

namespace CybeRa.Tests
{
    public class UIBlocksTests
    {
        // Test double of the configuration block (018): keeps set parameters in memory, returns
        // null for the others and ignores every other call.
        private class cConfigurationDouble : RealProxy
        {
            private readonly Dictionary<string, object> parameters = new Dictionary<string, object>();

            public cConfigurationDouble() : base(typeof(iConfigurationAPP)) { }

            public override IMessage Invoke(IMessage _msg)
            {
                IMethodCallMessage call = (IMethodCallMessage)_msg;
                object ret = null;
                if (call.MethodName == "SetParameter" && call.ArgCount == 3)
                    parameters[call.GetArg(0) + "/" + call.GetArg(1)] = call.GetArg(2);
                else if (call.MethodName == "GetParameter" && call.ArgCount == 2)
                    parameters.TryGetValue(call.GetArg(0) + "/" + call.GetArg(1), out ret);
                return new ReturnMessage(ret, null, 0, call.LogicalCallContext, call);
            }
        }

        // 014 text manager as the main frame starts it (no translation file beside the program):
        // the embedded texts give the text of a known key, and an unknown key comes back as is.
        [Fact]
        public void TextManager_GivesTextOfKnownKeyAndKeyOfUnknownOne()
        {
            cTextEngineUIBlock textManager = new cTextEngineUIBlock();
            textManager.SetRequestedInterface(new cConfigurationDouble().GetTransparentProxy());
            textManager.Start();

            Assert.Equal("Close", textManager.GetText("JT_NTF_CLOSE_BUTTON"));
            Assert.Equal("JT_NO_SUCH_TEXT", textManager.GetText("JT_NO_SUCH_TEXT"));
        }
    }
}
