/*
 * Passes an exception to handlers along with a Handled flag that starts false and that they may
 * set; the exception is fixed at construction.
 */
using System;

namespace CybeRa.Components.Dialogs.UnhandledExceptionDlg
{
	public class cUnhandledExceptionEventArgs : EventArgs
	{
		//create object of exception and handled condition
		private bool handled;
		private Exception exception;

		//constructor
		public cUnhandledExceptionEventArgs( Exception _exception)
		{
			exception = _exception;
		}

		//properties
		public bool Handled 
		{
			get
			{   
				return handled;
			}
			set
			{
				handled = value;
			}
		}
		public Exception Exception
		{
			get 	
			{
				return exception;
			}
		}
	}
}
