using System.Windows.Forms;

namespace CybeRa.Components.Notify
{
	/// <summary>
	/// Dialog to present abstract notification event in a small balloon with text,
	/// action links, icon and timeout.
	/// </summary>
	public partial class FNotifyBase : Form
	{
		/// <summary>
		/// Designer-built base form. FNotify derives from it and adds the notification controls.
		/// </summary>
		public FNotifyBase()
		{
			InitializeComponent();
		}
	}
}
