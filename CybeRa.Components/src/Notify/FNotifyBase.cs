using System;
using System.Drawing;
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
		/// Raised when the user ticks or clears the "do not show next time" box.
		/// </summary>
		public delegate void dDoNotShowNotifyFormNextTimeChecked(object _sender, bool _checked);

		public event dDoNotShowNotifyFormNextTimeChecked DoNotShowNotifyFormCheckBoxChanged;

		private double opacityMouseOver = 1.0;
		private double opacityMouseBesides = 0.7;

		/// <summary>
		/// Designer-built base form. FNotify derives from it and adds the notification controls.
		/// </summary>
		public FNotifyBase()
		{
			InitializeComponent();
		}

		public bool DoNotShowNextTimeCheckBoxVisible
		{
			get { return CB_DoNotShowNextTime.Visible; }
			set { CB_DoNotShowNextTime.Visible = value; }
		}

		public string DoNotShowNextTimeCheckBoxText
		{
			get { return CB_DoNotShowNextTime.Text; }
			set { CB_DoNotShowNextTime.Text = value; }
		}

		/// <summary>
		/// Opacity while the mouse is over the form.
		/// </summary>
		public double OpacityMouseOver
		{
			get { return opacityMouseOver; }
			set { opacityMouseOver = value; }
		}

		/// <summary>
		/// Opacity while the mouse is elsewhere.
		/// </summary>
		public double OpacityMouseBesides
		{
			get { return opacityMouseBesides; }
			set { opacityMouseBesides = value; }
		}

		private void CB_DoNotShowNextTime_CheckedChanged(object sender, EventArgs e)
		{
			if (DoNotShowNotifyFormCheckBoxChanged != null)
				DoNotShowNotifyFormCheckBoxChanged(this, CB_DoNotShowNextTime.Checked);
		}

		// The form's MouseLeave also fires when the mouse moves onto a child control, so the
		// opacity follows the cursor position over the whole form, children included.
		private void updateOpacity(object sender, EventArgs e)
		{
			this.Opacity = this.ClientRectangle.Contains(this.PointToClient(Cursor.Position)) ? opacityMouseOver : opacityMouseBesides;
		}

		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			e.Control.MouseEnter += new EventHandler(updateOpacity);
			e.Control.MouseLeave += new EventHandler(updateOpacity);
		}

		// A notification balloon appears in the lower right corner of the screen.
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			Rectangle workingArea = Screen.PrimaryScreen.WorkingArea;
			this.Location = new Point(workingArea.Right - this.Width, workingArea.Bottom - this.Height);
		}

		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter(e);
			updateOpacity(this, e);
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			updateOpacity(this, e);
		}
	}
}
