/*
 * Wraps a single button callback that receives the parent form. The handler is fixed at
 * construction and exposed read-only.
 */
using System.Windows.Forms;

namespace CybeRa.UIBlocks.Interfaces.Configuration
{
	public class cButtonDesc
	{
		public delegate void dButtonPressed(Form _parentForm);
		private dButtonPressed buttonPressedHandler;

		public cButtonDesc(dButtonPressed _buttonPressedHandler)
		{
			buttonPressedHandler = _buttonPressedHandler;
		}

		public dButtonPressed ButtonPressedHandler
		{
			get { return buttonPressedHandler; }
		}
	}
}
