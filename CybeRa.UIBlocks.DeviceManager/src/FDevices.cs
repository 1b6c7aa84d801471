using System.Drawing;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace CybeRa.UIBlocks.DeviceManager
{
	/// <summary>
	/// Empty form with only the designer setup; it holds no device logic.
	/// </summary>
	public class FDevices : DevExpress.XtraEditors.XtraForm
	{
		private System.ComponentModel.IContainer components;

		public FDevices()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components stays null unless the designer adds a component, so the check avoids
			// disposing nothing.
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Text = "FDevices";
		}
		#endregion
	}
}
