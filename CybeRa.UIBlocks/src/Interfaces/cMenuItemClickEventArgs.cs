/*
 * Describes one menu click to its handler: the parent form and tab control, whether to open as an
 * MDI window, and the clicked cMenuItem, all fixed by the constructor. FormCreated is the only
 * settable member, a dUserControlCreated callback that starts null.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraTab;
using CybeRa.UIBlocks.Interfaces;

namespace CybeRa.UIBlocks.Interfaces
{
    public class cMenuItemClickEventArgs : EventArgs
    {
        Form parentForm;
        XtraTabControl parentTabControl;
        bool openAsMdiWindow;
        cMenuItem menuItem;

        private dUserControlCreated formCreated;

        public cMenuItemClickEventArgs(Form _parentForm, XtraTabControl _parentTabControl, bool _openAsMdiWindow, cMenuItem _menuItem)
        {
            parentTabControl = _parentTabControl;
            openAsMdiWindow = _openAsMdiWindow;
            menuItem = _menuItem;
            parentForm = _parentForm;
        }

        /// <summary>
        /// Left null unless a caller assigns it, so anyone invoking it has to check for null first.
        /// </summary>
        public dUserControlCreated FormCreated
        {
            get { return formCreated; }
            set { formCreated = value; }
        }

        public XtraTabControl ParentTabControl
        {
            get { return parentTabControl; }
        }

        public Form ParentForm
        {
            get { return parentForm; }
        }

        public bool OpenAsMdiWindow
        {
            get { return openAsMdiWindow; }
        }

        public cMenuItem MenuItem
        {
            get { return menuItem; }
        }
    }
}
