/*
 * Constant identifiers for configuration storage: group ids, parameter keys, shortcut strings and
 * integer positions, plus the application name. General and log parameters each come as a key, a
 * shortcut and a position. Tracer, device manager, notify, modem config and configuration
 * connector entries have keys only.
 */
namespace CybeRa.UIBlocks.Constants
{
    public class cMainConstants
    {
		/// <summary>
		/// The constructor does nothing. Every member is a const, so it is read through the type
		/// name and its value is compiled into each caller. Changing a value therefore needs
		/// callers in other assemblies to be rebuilt.
		/// </summary>
		public cMainConstants()
		{ }
		
		public const string CONST_APPLICATION_NAME = "CybeRa";
		
		/// <summary>
		/// The general and log groups pair their id with a shortcut. The tracer and device manager
		/// groups have an id only.
		/// </summary>
		public const string CONST_GROUP_GENERAL_ID = "GENERAL";
		public const string CONST_GROUP_GENERAL_SHORTCUT = "JT_CFG_GROUP_GENERAL";
		
		public const string CONST_GROUP_LOG_ID = "LOG";
		public const string CONST_GROUP_LOG_SHORTCUT = "JT_CFG_GROUP_LOG";
        public const string CONST_GROUP_TRACER_ID = "TRACER";
        public const string CONST_GROUP_DEVICE_MANAGER = "DEVICE_MANAGER";

		public const string CONST_GENERAL_PARAM_LANGUAGEFILE = "LANGUAGEFILE";
		public const string CONST_GENERAL_PARAM_LANGUAGEFILE_SHORTCUT = "JT_CFG_LANGUAGE";
		/// <summary>
		/// Positions are numbered from 1 within each group: general 1 to 3, log 1 to 5. A new
		/// parameter in a group would take that group's next number.
		/// </summary>
		public const int CONST_GENERAL_PARAM_LANGUAGEFILE_POSITION = 1;

		public const string CONST_GENERAL_PARAM_LANGUAGE_SHOWSHORTCUTS = "LANGUAGESHORTCUTS";
		public const string CONST_GENERAL_PARAM_LANGUAGE_SHOWSHORTCUTS_SHORTCUT = "JT_CFG_LANGUAGESHOWSHORTCUTS";
		public const int CONST_GENERAL_PARAM_LANGUAGE_SHOWSHORTCUTS_POSITION = 2;

		public const string CONST_GENERAL_PARAM_SHOWHIDEOFFLINE = "SHOWHIDEOFFLINE";
		public const string CONST_GENERAL_PARAM_SHOWHIDEOFFLINE_SHORTCUT = "JT_CFG_SHOWHIDEOFFLINE";
		public const int CONST_GENERAL_PARAM_SHOWHIDEOFFLINE_POSITION = 3;


		public const string CONST_LOG_PARAM_ENABLED = "ENABLED";
		/// <summary>
		/// Every log shortcut begins with the log group shortcut plus an underscore. The MAXDATA
		/// shortcut ends differently from its key.
		/// </summary>
		public const string CONST_LOG_PARAM_ENABLED_SHORTCUT = "JT_CFG_GROUP_LOG_ENABLED";
		public const int CONST_LOG_PARAM_ENABLED_POSITION = 1;

		public const string CONST_LOG_PARAM_LEVEL = "LEVEL";
		public const string CONST_LOG_PARAM_LEVEL_SHORTCUT = "JT_CFG_GROUP_LOG_LEVEL";
		public const int CONST_LOG_PARAM_LEVEL_POSITION = 2;

		public const string CONST_LOG_PARAM_MAXFILESIZE = "MAXFILESIZE";
		public const string CONST_LOG_PARAM_MAXFILESIZE_SHORTCUT = "JT_CFG_GROUP_LOG_MAXFILESIZE";
		public const int CONST_LOG_PARAM_MAXFILESIZE_POSITION = 3;

		public const string CONST_LOG_PARAM_MAXDATA = "MAXDATA";
		public const string CONST_LOG_PARAM_MAXDATA_SHORTCUT = "JT_CFG_GROUP_LOG_MAXDATAATONETIME";
		public const int CONST_LOG_PARAM_MAXDATA_POSITION = 4;

		public const string CONST_LOG_PARAM_SHOWLOG = "SHOWLOGFILE";
		public const string CONST_LOG_PARAM_SHOWLOG_SHORTCUT = "JT_CFG_GROUP_LOG_SHOWLOGFILE";
		public const int CONST_LOG_PARAM_SHOWLOG_POSITION = 5;

        /// <summary>
        /// Tracer and device manager parameters have a key but no shortcut or position constant.
        /// </summary>
        public const string CONST_TRACER_PARAM_FILE = "FILE";

        public const string CONST_DEVICE_MANAGER_PARAM_PASSWORD = "PASSWORD";
        public const string CONST_DEVICE_MANAGER_PARAM_REMEMBER_PASSWORD = "REMEMBER_PASSWORD";

        /// <summary>
        /// These groups use the _GROUP_NAME suffix instead of _ID. Like tracer and device manager,
        /// they have no shortcut or position constants.
        /// </summary>
        public const string CONST_NOTIFY_GROUP_NAME = "NOTIFY";
        public const string CONST_NOTIFY_PARAM_DEVICE_ONLINE = "DEVICE_CONNECTED";
        public const string CONST_NOTIFY_PARAM_DEVICE_OFFLINE = "DEVICE_DISCONNECTED";

        public const string CONST_NOTIFY_PARAM_CYBERA_UPDATE_AVAILABLE = "CYBERA_UPDATE_AVAILABLE";
        public const string CONST_NOTIFY_PARAM_CYBERA_UPDATE_VERSION = "CYBERA_UPDATE_VERSION";

        public const string CONST_MDMCONFIG_GROUP_NAME = "MODEM_CONFIG";
        public const string CONST_MDMCONFIG_PARAM_SHOW = "MODEM_CONFIG_SHOW";

		public const string CONST_CONFIGCONNECTOR_GROUP_NAME = "CONFIGURATION_CONNECTOR";
		public const string CONST_CONFIGCONNECTOR_HASH = "CONFIGURATION_CONNECTOR_HASH";
		public const string CONST_CONFIGCONNECTOR_ADDRESS = "CONFIGURATION_CONNECTOR_ADDRESS";
		
    }
}
