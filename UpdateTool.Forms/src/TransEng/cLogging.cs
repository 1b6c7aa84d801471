using SOLRITOR.Communication;
using SOLRITOR.Communication.OBEX;
using UpdateTool.Forms;

namespace TransEng
{
    /// <summary>
    /// Log of the update tool: the cSyviRexLog handed to cBasicDriver.StartObex/StopObex, and
    /// LOG_WRITELINE for single lines. Both go to the update tool's log (cLogWriter).
    /// </summary>
    public class cLogging : cSyviRexLog
    {
        private static readonly cLogging instance = new cLogging();

        private cLogging() : base(false, false)
        {
            MonitorWriteLine += delegate(object _sender, cMonitorWriteLineEventArgs _e) { LOG_WRITELINE(_e.Text); };
        }

        public static cLogging Instance
        {
            get { return instance; }
        }

        public static void LOG_WRITELINE(string _text)
        {
            cLogWriter.Instance.WriteLog(_text);
        }
    }
}
