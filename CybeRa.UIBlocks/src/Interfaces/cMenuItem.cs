/*
 * A menu entry that a block hands to the frame, carrying its menu type, priority, icon, text key,
 * click handler and child items. Text is looked up through an iTextManager when one was given,
 * otherwise the key itself is shown. Clicks go through an internal wrapper delegate that forwards
 * to the current user handler, so the handler can be swapped or cleared after the wrapper has been
 * handed out. CompareTo sorts items by Priority, and setting Visible raises VisibilityChanged only
 * on a real change.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using CybeRa.UIBlocks.TextManager;


namespace CybeRa.UIBlocks.Interfaces
{
    public class cMenuItem : IDisposable, IComparable
    {
        public delegate void dVisibilityChanged(cMenuItem _mi);
        public event dVisibilityChanged VisibilityChanged;


        static int inc;

        private string name = "";

        private eMenuType type;
        private eMenuItemPriority priority;
        private Icon icon;
        private dMenuItemClick menuItemClickHandler;
        private dMenuItemClick menuItemClickInternalHandler; // funkce spoustena po kliku, vola menuItemClickHandler (pokud neni null)
        private iTextManager textManager;
        private cUIWindowDevice uiWindowDevice;

        private string textShortCut; // zkratka v *.xml s textem, pokud neni nastaven textManager pouzije se jen textShortCut

        private bool visible = true;

        private bool suspendLayoutOnClicked = true;

        /// <summary>
        /// Starts as an empty list; the Items setter can replace it, including with null.
        /// </summary>
        private cMenuItemList items = new cMenuItemList();

        /// <summary>
        /// Without a text manager, Text returns the placeholder "---empty---" until TextShortCut is
        /// assigned.
        /// </summary>
        public cMenuItem()
        {
            priority = eMenuItemPriority.LOWEST;
            this.icon = null;
            this.type = eMenuType.QUICKLAUNCHMENU;
            menuItemClickInternalHandler = new dMenuItemClick(menuItemClickInternal);
            textShortCut = "---empty---";
        }

        /// <summary>
        /// The text manager stays null here, so _text is later returned verbatim by Text.
        /// </summary>
        public cMenuItem(eMenuType _type, eMenuItemPriority _priority, Icon _icon, string _text, dMenuItemClick _menuItemClickHandler)
        {
            initialize(null, _type, _priority, _icon, _text, _menuItemClickHandler, null);
        }

        public cMenuItem(iTextManager _textManager, eMenuType _type, eMenuItemPriority _priority, Icon _icon, string _textShortCut, dMenuItemClick _menuItemClickHandler)
        {
            initialize(_textManager, _type, _priority, _icon, _textShortCut, _menuItemClickHandler, null);
        }

        public cMenuItem(iTextManager _textManager, eMenuType _type, eMenuItemPriority _priority, Icon _icon, string _textShortCut, dMenuItemClick _menuItemClickHandler, cUIWindowDevice _uiWindowDevice)
        {
            initialize(_textManager, _type, _priority, _icon, _textShortCut, _menuItemClickHandler, _uiWindowDevice);
        }

        /// <summary>
        /// Shared by all parameterised constructors; it must create the wrapper delegate, or
        /// MenuItemClickHandler would return null.
        /// </summary>
        private void initialize(iTextManager _textManager, eMenuType _type, eMenuItemPriority _priority, Icon _icon, string _textShortCut, dMenuItemClick _menuItemClickHandler, cUIWindowDevice _uiWindowDevice)
        {
            this.textManager = _textManager;
            this.uiWindowDevice = _uiWindowDevice;
            this.type = _type;
            this.priority = _priority;
            this.icon = _icon;
            this.textShortCut = _textShortCut;
            this.menuItemClickHandler = _menuItemClickHandler;
            menuItemClickInternalHandler = new dMenuItemClick(menuItemClickInternal);
        }

        /// <summary>
        /// A null user handler makes a click a no-op instead of a NullReferenceException, which is
        /// also what happens after Dispose.
        /// </summary>
        private void menuItemClickInternal(object _sender, cMenuItemClickEventArgs _e)
        {
            if (menuItemClickHandler != null)
            {
                menuItemClickHandler(_sender, _e);
            }
        }




        public string Name
        {
            set { name = value; }
            get { return name; }
        }

        public bool Visible
        {
            set
            {
                // The field is updated before the event fires, so handlers read the new value;
                // assigning the same value again raises nothing.
                bool v = (visible != value);
                visible = value;
                if (v)   // Je to provedena zmena ?
                {
                    if (VisibilityChanged != null)
                    {
                        VisibilityChanged(this);
                    }
                }
            }
            get
            {
                return visible;
            }
        }


        public string TextShortCut
        {
            set { textShortCut = value; }
            get { return textShortCut; }
        }


        public bool SuspendLayoutOnClicked
        {
            set { suspendLayoutOnClicked = value; }
            get { return suspendLayoutOnClicked; }
        }


        /// <summary>
        /// Only the seven-argument constructor sets this; every other constructor leaves it null.
        /// </summary>
        public cUIWindowDevice UIWindowDevice
        {
            get { return uiWindowDevice; }
        }


        // ikona do BarButtonItem

        public Icon Icon
        {
            get
            {
                return icon;
            }
            set
            {
                icon = value;
            }
        }

        public eMenuType Type
        {
            get
            {
                return type;
            }
            set
            {
                type = value;
            }
        }

        /// <summary>
        /// Example: with no text manager and key "Open", Text is "Open"; with a manager it is
        /// whatever GetText("Open") returns.
        /// </summary>
        public string Text
        {
            get
            {
                if (textManager == null)
                {
                    return textShortCut;
                }
                else
                {
                    return textManager.GetText(textShortCut);
                }
            }
        }

        public eMenuItemPriority Priority
        {
            get
            {
                return priority;
            }
            set
            {
                priority = value;
            }
        }

        public cMenuItemList Items
        {
            get
            {
                return items;
            }
            set
            {
                items = value;
            }
        }

        /// <summary>
        /// The getter returns the stable wrapper, not the delegate last assigned, so reading after
        /// a set never returns the value that was set.
        /// </summary>
        public dMenuItemClick MenuItemClickHandler
        {
            get
            {
                return menuItemClickInternalHandler;
            }
            set
            {
                menuItemClickHandler = value;
            }
        }



        #region IComparable Members

        /// <summary>
        /// Ascending order by Priority: this LOW (1) against other HIGH (3) gives -1, so LOWEST
        /// items sort first; equal priorities give 0. A null or foreign argument throws
        /// ArgumentException.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (!(obj is cMenuItem))
            {
                throw new ArgumentException("obj is not the same type as this instance");
            }
            cMenuItem mi = obj as cMenuItem;


            if (mi.Priority > this.Priority)
            {
                return -1;
            }
            else if (mi.Priority < this.Priority)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }


        #endregion


        #region IDisposable Members

        /// <summary>
        /// Only the user click handler is dropped; the wrapper, icon, child items and
        /// VisibilityChanged subscribers are left as they are.
        /// </summary>
        public void Dispose()
        {
            menuItemClickHandler = null;
        }

        #endregion
    }
}
