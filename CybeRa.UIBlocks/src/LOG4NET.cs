using System.Reflection;
using log4net;


namespace CybeRa.UIBlocks
{
    /// <summary>
    /// Single shared logger, named after this class because GetCurrentMethod reports the declaring
    /// type.
    /// </summary>
    public class LOG4NET
    {
        /// <summary>
        /// This instance of the log4net logger is to be used wherever possible in the app.
        /// This makes maintenance easier when merging etc., as well as allowing a quick
        /// console trace to the log of a given issue.
        /// </summary>
        public readonly static ILog LOGGER = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
    }
}
