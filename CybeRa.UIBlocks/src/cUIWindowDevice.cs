/*
 * Base for device blocks whose window is a control shown in a DevExpress tab. Subclasses supply
 * the control factory and the menu items. Every showForm overload goes through
 * showWindowThreadSafe with the shared userControl field. closeWindowSafe removes the tab holding
 * a control, or else hides and closes the control. The parameterless showForm needs
 * SetApplicationFrameInterface called first, because it uses the frame's main tab control.
 */
using DevExpress.XtraTab;
using System.Windows.Forms;
using CybeRa.UIBlocks.Interfaces;

namespace CybeRa.UIBlocks
{
    public abstract class cUIWindowDevice : cUIBlockDevice, iWindowInterface
    {
		/// <summary>
		/// Passed by ref to showWindowThreadSafe from every showForm overload, so they all show and
		/// replace the same instance.
		/// </summary>
		protected cCybeRaUserControl userControl;

		private iApplicationFrameInterface applicationFrameInterface;

		protected abstract cCybeRaUserControl createUserControl();

        public abstract cMenuItemList MenuItemList
        {
            get;
        }

        /// <summary>
        /// Only drops the reference to the control, then disposes every menu item.
        /// </summary>
        public override void Dispose()
        {
			userControl = null;

            foreach (cMenuItem menu_item in this.MenuItemList)
            {
                menu_item.Dispose();
            }
        }

		protected void closeWindowSafe(cCybeRaUserControl _control, XtraTabControl _owner)
		{
			// Null, disposing or disposed controls are ignored, so repeated close calls do
			// nothing.
			if (_control == null || _control.IsDisposed || _control.Disposing)
				return;

			if (_control.InvokeRequired)
			{
				dCloseWindowSafe d = closeWindowSafe;
				
				// BeginInvoke queues the call and returns at once, so the close happens later on
				// the UI thread.
				_control.BeginInvoke(d, _control, _owner);
			}
			else
			{
				foreach (XtraTabPage tab_page in _owner.TabPages)
				{
					foreach (Control control in tab_page.Controls)
					{
						if (control == _control)
						{
							// Returning right after the removal stops the loops from continuing
							// over the changed page collection.
							_owner.TabPages.Remove(tab_page);
							return;
						}
					}
				}

				// Reached only when no tab holds the control.
				_control.Hide();
				_control.Close();
			}
		}

		/// <summary>
		/// Shows the control as a tab, creating it on first use; an existing live control is only
		/// selected, or put in a new tab again once closed.
		/// </summary>
		protected void showWindowThreadSafe(dCreateUserControl createUserControlHandler, ref cCybeRaUserControl _control2Show, XtraTabControl _owner, dUserControlCreated _windowCreated)
		{
			if (_owner.InvokeRequired)
			{
				dShowWindow d = showWindowThreadSafe;
				
				// When marshalled, the ref value travels in the argument array, so the call waits and
				// a control created on the UI thread is copied back to the caller's field.
				object[] args = new object[] { createUserControlHandler, _control2Show, _owner, _windowCreated };
				_owner.Invoke(d, args);
				_control2Show = (cCybeRaUserControl)args[1];
			}
			else
			{
				if (_control2Show != null && !_control2Show.Disposing && !_control2Show.IsDisposed)
				{
					if ( _windowCreated != null )
						_windowCreated(_control2Show);

					foreach (XtraTabPage existing_page in _owner.TabPages)
					{
						foreach (Control existing_control in existing_page.Controls)
						{
							if (existing_control == _control2Show)
							{
								_owner.SelectedTabPage = existing_page;

								return;
							}
						}
					}
					// A closed control (its tab removed) is created again and shown in a new tab.
				}
				else
				{
					_control2Show = createUserControlHandler();

					if ( _windowCreated != null )
						_windowCreated(_control2Show);
				}

				// Reached for a new control and for a live control with no tab. Create runs in
				// both cases, so a re-tabbed control is created again.
				_control2Show.Create();

				// Add the window as a new tab
				_owner.BeginUpdate();
				try
				{
					// With no existing pages, the selection is set to null and then to the new
					// page. Otherwise it goes straight to the new page.
					bool first_page = _owner.TabPages.Count == 0;

					XtraTabPage newPage = _owner.TabPages.Add();
					newPage.Controls.Add(_control2Show);
					_control2Show.Dock = DockStyle.Fill;

					if (first_page)
					{
						_owner.SelectedTabPage = null;
					}

					_owner.SelectedTabPage = newPage;
				}
				finally
				{
					// EndUpdate runs in finally, so a failure while adding the page does not leave
					// the tab control in update mode.
					_owner.EndUpdate();
				}
			}
		}

		protected virtual void showForm(object _sender, cMenuItemClickEventArgs _e)
		{
			// For a menu click, the target tab control and the created callback both come from the
			// event arguments.
			showWindowThreadSafe(createUserControl, ref userControl, _e.ParentTabControl, _e.FormCreated);
		}

		protected virtual void showForm(XtraTabControl _parentTabControl)
		{
			showWindowThreadSafe(createUserControl, ref userControl, _parentTabControl, null);
		}

		protected virtual void showForm()
		{
			// If the frame interface has not been set, reading MainTabControl throws
			// NullReferenceException.
			showWindowThreadSafe(createUserControl, ref userControl, applicationFrameInterface.MainTabControl, null);
		}

		/// <summary>
		/// Returns the same shared control for any menu item name.
		/// </summary>
		public virtual cCybeRaUserControl UIBlockUserControl(string _menuItemName)
		{
			return userControl;
		}

		#region iBlockInterface Members

		public void SetApplicationFrameInterface(iApplicationFrameInterface _applicationFrameInterface)
		{
			applicationFrameInterface = _applicationFrameInterface;
		}

		public override void Stop()
		{
            // A null or disposed control is skipped, but base.Stop runs either way.
            if (this.userControl != null && !this.userControl.IsDisposed && !this.userControl.Disposing)
			{
				userControl.Hide();
				userControl.Close();
			}
			base.Stop();
		}
        #endregion

        private delegate void dCloseWindowSafe(cCybeRaUserControl _control, XtraTabControl _owner);

        /// <summary>
        /// Has the same signature as showWindowThreadSafe, including the ref parameter, so that
        /// method can be marshalled through Invoke.
        /// </summary>
        private delegate void dShowWindow(dCreateUserControl createWindowHandler, ref cCybeRaUserControl _window2show, XtraTabControl _owner, dUserControlCreated _userControlCreated);

        protected delegate cCybeRaUserControl dCreateWindow();
    }
}
