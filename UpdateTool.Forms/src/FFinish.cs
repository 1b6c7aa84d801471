/*
 * Builds the closing dialog of an update run. The constructor shows a success or failure headline
 * and any stored error message. On failure it adds a description of the bootloader error code held
 * by the serial port singleton. Finish ends the dialog with Cancel, and next device ends it with
 * Retry.
 */
#region Usings
using System;
using System.Windows.Forms;

using SOLRITOR;
using SOLRITOR.IO;
using SOLRITOR.Utils;

using UpdateTool.Library;
using UpdateTool.PackageObjectLibrary;
#endregion

namespace UpdateTool.Forms
{
    public partial class FFinish : FUpdateParent
    {
		#region Constructors

		public FFinish( bool _loaded, bool _showNextDevice)
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();
            
			L_Result.Text = _loaded ? cResourceReader.Instance.GetText("UT1001") : cResourceReader.Instance.GetText("UT1002");
			L_ErrorDescription.Text = "";
			L_ErrorDescription1.Text = cDataStore.Instance.ErrorMessage == null ? "" : cDataStore.Instance.ErrorMessage;

			BT_NextDevice.Text = cResourceReader.Instance.GetText("UT1003");
			BT_NextDevice.Visible = _showNextDevice;

			if( !_loaded )
			{
				// BCHECK is the only code with its own resource text. Every other code starts from
				// an empty description.
				switch( cSerialPort.Instance.BootloaderErrorCode )
				{
					case eBootloaderErrorCode.BCHECK:
						L_ErrorDescription.Text = cResourceReader.Instance.GetText("UT0510") + "\n\r";
						break;
					default:
						L_ErrorDescription.Text = "";
						break;
				}
				
				// A nonzero code appends UT1004 filled with the enum name and its lowercase hex
				// value, so code 26 shows as 0x1a.
				if( cSerialPort.Instance.BootloaderErrorCode != 0 )
				{
					L_ErrorDescription.Text += String.Format( cResourceReader.Instance.GetText("UT1004"),
						  cSerialPort.Instance.BootloaderErrorCode.ToString(), 
						  "0x" + Convert.ToString((int)cSerialPort.Instance.BootloaderErrorCode, 16) );
				}
			}

			BT_Finish.Text = cResourceReader.Instance.GetText("UT1005");
		}
		#endregion

		#region Event methods
		void BT_Finish_Click(object sender, EventArgs e)
		{
			DialogResult= DialogResult.Cancel;
			Close();
		}

		/// <summary>
		/// Setting DialogResult on a modal form closes it, so no Close call is needed.
		/// </summary>
		void BT_NextDevice_Click(object sender, EventArgs e)
		{
			DialogResult= DialogResult.Retry;
		}
		#endregion
	}
}
