/*
 * Plugs a "Terminal" window into an application frame. The host must pass an
 * iApplicationFrameInterface through SetRequestedInterface before the block is Ready. That call
 * also builds the single menu entry. The entry's visibility follows the frame's ShowTerminal
 * setting, both at creation and on each ParamsChanged. Clicking the entry creates the FTerminal
 * form through the frame's CreateForm, or reuses the existing one, and Stop closes it through the
 * frame.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using SOLRITOR.Communication;
using CybeRa.UIBlocks.Interfaces;
using CybeRa.UIBlocks.Terminal.Forms;
using CybeRa.UIBlocks.Terminal.Properties;

namespace CybeRa.UIBlocks.Terminal
{
    public class cTerminalUIBlock : cUIWindowDevice
    {
        private FTerminal tForm;
        private cMenuItemList menuItemList;
        private iApplicationFrameInterface appFrameInterface;
        /// <summary>
        /// The single name here matches the type check in SetRequestedInterface.
        /// </summary>
        private readonly string[] REQUIRED_INTERFACE_NAMES = { "iApplicationFrameInterface" };

        public cTerminalUIBlock() : base() { }

        public override string[] RequiredInterfaceNames { get { return REQUIRED_INTERFACE_NAMES; } }
        public override bool Ready { get { return appFrameInterface != null; } }
        public override string Name { get { return "Terminal"; } }

        public override void SetRequestedInterface(object _interface)
        {
            if (_interface == null) throw new ArgumentNullException();

            // Non-null objects of other types are ignored without error.
            if (_interface is iApplicationFrameInterface)
            {
                appFrameInterface = _interface as iApplicationFrameInterface;
                appFrameInterface.ParamsChanged += appFrameInterface_ParamsChanged;

                menuItemList = new cMenuItemList();
                // The menu list is created only here, so MenuItemList returns null until the frame
                // interface arrives.
                menuItemList.Add(new cMenuItem(null, eMenuType.MAINFORM_DEVICE, default(eMenuItemPriority), Icon.FromHandle(Resources.utilities_terminal.GetHicon()), "Terminal", showForm, this));                
                menuItemList[0].Visible = appFrameInterface.ShowTerminal;
            }
        }

        private void appFrameInterface_ParamsChanged(object sender, EventArgs e)
        {
            // Reads ShowTerminal again on every parameter change and applies it to each entry.
            foreach (cMenuItem item in menuItemList)
            {
                item.Visible = appFrameInterface.ShowTerminal;
            }
        }

        public override void Start() { }

        public override void Stop()
        {
            appFrameInterface.CloseForm(tForm);
        }

        public override cMenuItemList MenuItemList { get { return menuItemList; } }

        protected override void showForm(object _sender, cMenuItemClickEventArgs _e)
        {
            // A new form is built when none exists yet or the previous one was disposed by
            // closing. Otherwise the same window is shown again.
            if (tForm == null || tForm.IsDisposed)
            {
                // The frame calls createForm back, and the result is cast to FTerminal.
                tForm = (FTerminal)appFrameInterface.CreateForm(createForm);
            }
            tForm.Show(_e.ParentForm);
        }

        private Form createForm()
        {
            // Stores the new form in tForm inside the callback too, and binds it to the device
            // held by the base class.
            return tForm = new FTerminal(device);
        }

        protected override cCybeRaUserControl createUserControl()
        {
            // This block provides a form only and no user control.
            return null;
        }
    }
}
