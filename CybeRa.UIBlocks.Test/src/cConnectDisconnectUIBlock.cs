/*
 * Shows a connect/disconnect stress test window under two menu entries with the same caption, one
 * in the configuration menu and one in the device menu. It asks the host for no interfaces, so
 * SetRequestedInterface only rejects null and stores nothing. The window is built from the
 * inherited device, and Start and Stop do nothing.
 */
using SOLRITOR.Communication.Interfaces;
using System;
using CybeRa.UIBlocks.Interfaces;
using System.Windows.Forms;
namespace CybeRa.UIBlocks.Test
{
    public class cConnectDisconnectUIBlock : cUIWindowDevice
    {
        /// <summary>
        /// An empty array means the host is asked for no interfaces, and the same instance is
        /// returned on every read.
        /// </summary>
        private readonly string[] REQUIRED_INTERFACE_NAMES = new string[]
        {
        };

        private cMenuItemList m_MenuItemList;

        public cConnectDisconnectUIBlock()
        {
            // create menu item list
            m_MenuItemList = new cMenuItemList();
            m_MenuItemList.Add(new cMenuItem(null, eMenuType.MAINFORM_CONFIGURATION, eMenuItemPriority.normal, null, "CONNECT STRESS TEST", showForm, this));
            m_MenuItemList.Add(new cMenuItem(null, eMenuType.MAINFORM_DEVICE, eMenuItemPriority.normal, null, "CONNECT STRESS TEST", showForm, this));
        }

        #region cUIBlockDevice overrides
        public override string[] RequiredInterfaceNames
        {
            get 
            {
                return REQUIRED_INTERFACE_NAMES;
            }
        }

        public override bool Ready
        {
            get
            {
                // Always false.
                return false;
            }
        }

        public override string Name
        {
            get
            {
                return "CONNECT STRESS TEST";
            }
        }
        #endregion

        #region cUIBlockDevice llmplements
        public override void SetRequestedInterface(object _interface)
        {
            if (_interface == null) throw new ArgumentNullException();
        }

        public override void Start()
        {
        }

        public override void Stop()
        {
        }
        #endregion

        #region cCybeRaUserControl overrides
        public override cMenuItemList MenuItemList
        {
            get { return m_MenuItemList; }
        }

        protected override cCybeRaUserControl createUserControl()
        {
            // The window is given the inherited device rather than any supplied interface.
            return new FConnectDisconnectStressTest(device);
        }
        #endregion
    }
}
