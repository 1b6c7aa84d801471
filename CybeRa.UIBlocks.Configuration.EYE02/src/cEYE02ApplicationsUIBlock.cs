/*
 * Adds an "EYE-02 Applications" window to a host UI as a device block. The host passes in the
 * interfaces named in REQUIRED_INTERFACE_NAMES through SetRequestedInterface. Getting the text
 * manager registers an "APPS" menu item, and clicking that item runs showAppsForm, which creates
 * the applications control on demand with that text manager. The text manager must therefore be
 * set before the menu is used. Ready depends on the connected device's type, and Stop closes the
 * control if one exists.
 */
using System;
using System.Windows.Forms;

using CybeRa.UIBlocks;
using CybeRa.UIBlocks.Interfaces;
using CybeRa.UIBlocks.TextManager;
using CybeRa.UIBlocks.Configuration.EYE02.Forms;

namespace CybeRa.UIBlocks.Configuration.EYE02
{
    public class cEYE02ApplicationsUIBlock : cUIWindowDevice
    {
        private cCybeRaUserControl appsUserControl;

        private iApplicationFrameInterface appFrame;

        private iTextManager textManager;

        /// <summary>
        /// The host reads these names through RequiredInterfaceNames; SetRequestedInterface then
        /// matches objects by type, not by these strings.
        /// </summary>
        private readonly string[] REQUIRED_INTERFACE_NAMES = new string[] {"iApplicationFrameInterface",
                                                                           "iTextManager"};
        public cEYE02ApplicationsUIBlock()
            : base()
        {

        }

        public override string[] RequiredInterfaceNames
        {
            get { return REQUIRED_INTERFACE_NAMES; }
        }
        public override bool Ready
        {
            get
            {
                // Until a device is set, the block reports not ready.
                if (device == null)
                {
                    return false;
                }
                // The match is an exact, case-sensitive string comparison, so "eye-02" gives
                // false.
                return (device.Type == "EYE-02" || device.Type == "EYESEE");
            }
        }
        public override string Name
        {
            get { return "EYE-02 Applications"; }
        }
        public override bool Stopping
        {
            set { stopping = value; }
        }
        /// <summary>
        /// A null argument throws. The two type checks are independent, so an object that
        /// implements both interfaces fills both fields.
        /// </summary>
        public override void SetRequestedInterface(object _interface)
        {
            if (_interface == null)
            {
                throw new ArgumentNullException();
            }
            if (_interface is iApplicationFrameInterface)
            {
                this.appFrame = (iApplicationFrameInterface)_interface;
            }
            if (_interface is iTextManager)
            {
                this.textManager = (iTextManager)_interface;
                // Each call that passes a text manager appends one more menu item; its click
                // handler is showAppsForm.
                menuItemList.Add(new cMenuItem(textManager, eMenuType.MAINFORM_DEVICE, eMenuItemPriority.P2, Properties.Resources.Globe,
                                               "JT_MENU_APPS", showAppsForm, this));
                // The item just added is the last in the list, so only that item is named "APPS".
                menuItemList[menuItemList.Count - 1].Name = "APPS";
            }

        }
        public override void Start()
        {
        }
        public override void Stop()
        {
            if (appsUserControl != null)
            {
                // The control exists only after the menu item has been clicked at least once.
                appsUserControl.Close();
            }
        }

        #region MenuItem Methods
        private cMenuItemList menuItemList = new cMenuItemList();
        public override cMenuItemList MenuItemList
        {
            get { return menuItemList; }
        }
        public override bool IsDeactivationEnabled(cMenuItem _mi)
        {
            return true;
        }
        #endregion
        protected override cCybeRaUserControl createUserControl()
        {
            // The generic control hook creates nothing; the window is built only through
            // createAppsForm from the menu click.
            return null;
        }
        private cCybeRaUserControl createAppsForm()
        {
            // Storing the control in the field lets Stop close it later.
            appsUserControl = new Forms.UC_Applications(this.textManager);
            return appsUserControl;

        }
        #region window handling
        private void showAppsForm(object _sender, cMenuItemClickEventArgs _e)
        {
            // createAppsForm is passed as the factory, together with the tab control and callback
            // taken from the click event arguments.
            showWindowThreadSafe(createAppsForm, ref appsUserControl, _e.ParentTabControl, _e.FormCreated);
        }
        #endregion window handling

    }
}
