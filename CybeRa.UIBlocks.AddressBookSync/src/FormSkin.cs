/*
 * Holds a form's two skin settings, an on/off flag and a skin name, both settable after
 * construction. Values come from fixed defaults, from explicit arguments, or from the
 * selected-skin parameter in the configuration's SKINS group.
 */
using CybeRa.UIBlocks.Interfaces.Configuration;


namespace CybeRa.UIBlocks.AddressBookSync
{
    public class FormSkin
    {
        #region Constants

        /// <summary>
        /// Group and parameter keys under which skin settings are looked up in the application
        /// configuration.
        /// </summary>
        public const string CONST_SKINS_GROUP_NAME = "SKINS";
        public const string CONST_SKINS_PARAM_ENABLED = "ENABLED";
        public const string CONST_SKINS_PARAM_SELECTED_SKIN = "SELECTED_SKIN";

        #endregion

        #region Private attributes

        private bool _enableSkin;
        private string _skinName;
       
        #endregion

        #region Constructor

        public FormSkin()
        {
            // Without any configuration, skinning is on and the skin named Blue is used.
            this._enableSkin = true;
            this._skinName = "Blue";
        }

        public FormSkin(iConfigurationAPP aConfigInterface)
        {
            // Only the skin name is read from configuration; the enabled flag is set to true here
            // whatever the configuration holds.
            this._enableSkin = true;
            // ToString is called directly on the returned value, so the SELECTED_SKIN parameter
            // must exist and be non-null when this constructor runs.
            this._skinName = aConfigInterface.GetParameter(CONST_SKINS_GROUP_NAME, CONST_SKINS_PARAM_SELECTED_SKIN).ToString();
        }

        public FormSkin(bool anEnableSkin, string aSkinName)
        {
            this._enableSkin = anEnableSkin;
            this._skinName = aSkinName;
        }


        #endregion

        #region Public Access methods

        public bool EnableSkin
        {
            get { return _enableSkin; }
            set { _enableSkin = value; }
        }
      
        public string SkinName
        {
            get { return _skinName; }
            set { _skinName = value; }
        }
        #endregion
    }
}
