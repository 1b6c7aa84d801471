/*
 * Offers a call store test window from the device menu, gated on two host interfaces and a
 * test-tools flag. The host passes each required interface through SetRequestedInterface, which
 * stores it by type. Ready becomes true only once both are present and the application frame
 * reports ShowTestTools. The window itself is built from the inherited device.
 */
using SOLRITOR.Communication.Interfaces;
using CybeRa.UIBlocks.Interfaces;
using System;

namespace CybeRa.UIBlocks.Test
{
    public class cTESTUIBlock : cUIWindowDevice
    {
        /// <summary>
        /// Names the two interfaces that SetRequestedInterface looks for, and the same array
        /// instance is returned on every read.
        /// </summary>
        private readonly string[] REQUIRED_INTERFACE_NAMES = new string[]
        {
            "iCallStoreAdvanced",
            "iApplicationFrameInterface"
        };

        private iCallStoreAdvanced callStoreAdvanced;

        private iApplicationFrameInterface appFrame;

        private cMenuItemList m_MenuItemList;

        public cTESTUIBlock()
        {
            // create menu item list
            m_MenuItemList = new cMenuItemList();
            m_MenuItemList.Add(new cMenuItem(null, eMenuType.MAINFORM_DEVICE, eMenuItemPriority.normal, null, "CALL STORE TEST", showForm, this));
        }

        #region cUIBlockDevice overrides
        public override string[] RequiredInterfaceNames
        {
            get 
            {
                return REQUIRED_INTERFACE_NAMES;
            }
        }

        /// <summary>
        /// Not ready until an iApplicationFrameInterface has been supplied, nor for a device
        /// without iCallStoreAdvanced.
        /// </summary>
        public override bool Ready
        {
            get
            {
                // Ready is also false while ShowTestTools is false; the null checks come first, so
                // ShowTestTools is never read on a missing frame.
                return appFrame != null && callStoreAdvanced != null && appFrame.ShowTestTools;
            }
        }

        public override string Name
        {
            get
            {
                return "CALL STORE TEST";
            }
        }
        #endregion

        #region cUIBlockDevice llmplements
        public override void SetRequestedInterface(object _interface)
        {
            if (_interface == null) throw new ArgumentNullException();

            // The two checks run independently, so one object implementing both interfaces fills
            // both fields. Unknown types are ignored, and a later call replaces an earlier value.
            if (_interface is iCallStoreAdvanced) callStoreAdvanced = (iCallStoreAdvanced)_interface;
            if (_interface is iApplicationFrameInterface) appFrame = (iApplicationFrameInterface)_interface;
        }

        public override void Start()
        {
            // nothing to do
        }

        public override void Stop()
        {
            // nothing to do
        }
        #endregion

        #region cCybeRaUserControl overrides
        public override cMenuItemList MenuItemList
        {
            get { return m_MenuItemList; }
        }

        protected override cCybeRaUserControl createUserControl()
        {
            // Only the inherited device is passed; neither stored interface reaches the window.
            return new FCallStoreAdvanced(device);
        }
        #endregion
    }
}
