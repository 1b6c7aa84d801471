/*
 * Shows a dialog listing one UC_ErrorIndicator for each bit set in both ErrorCodes and
 * ErrorCodes2Show, with a red critical label when CriticalFlag is set. The constructor fills the
 * texts and the list and then subscribes to ErrIndicatorsChanged. Each change reloads the bits and
 * rebuilds the list on the UI thread, closing the form when no shown bit remains.
 */
using System;
using System.Windows.Forms;
using CybeRa.UIBlocks.TextManager;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Utils;
using CybeRa.UIBlocks;

namespace CybeRa.UIBlocks.DeviceManager.Forms
{
	public partial class FErrorIndicators : DevExpress.XtraEditors.XtraForm
	{
		#region Private members
		iTextManager textManager;
		iErrorIndicatorInterface errorIndicators;
		#endregion
		#region class creation and destruction
		public FErrorIndicators(iTextManager _textManager, iErrorIndicatorInterface _errorIndicators)
		{
			InitializeComponent();
			errorIndicators = _errorIndicators;
			textManager = _textManager;
			loadTexts();
			loadErrorIndicators();
			errorIndicators.ErrIndicatorsChanged += new EventHandler(errorIndicators_ErrIndicatorsChanged);
			// The removal works with a fresh delegate because delegates compare equal by target
			// and method.
			this.FormClosed += delegate { errorIndicators.ErrIndicatorsChanged -= new EventHandler(errorIndicators_ErrIndicatorsChanged); };
		}
		#endregion
		#region Private methods
		private void refreshErrorIndicators()
		{
			// Off the UI thread, it queues itself with BeginInvoke so that controls are touched
			// only on the thread that created them.
			if (InvokeRequired)
			{
				dBasicCallback dlg = new dBasicCallback(refreshErrorIndicators);
				this.BeginInvoke(dlg);
				return;
			}
			// Example: ErrorCodes 0b0110 with ErrorCodes2Show 0b0001 gives 0, so the form closes.
			if ((errorIndicators.ErrorCodes & errorIndicators.ErrorCodes2Show) == 0)
			{
				//there are no error indicators to show
				this.Close();
			}
			loadErrorIndicators();
		}
		#endregion
		#region Private event handlers
		/// <summary>
		/// The bits are reloaded first so that refreshErrorIndicators reads current masks.
		/// </summary>
		void errorIndicators_ErrIndicatorsChanged(object sender, EventArgs e)
		{
			//indicator bits changed
			errorIndicators.LoadErrorIndicators();
			refreshErrorIndicators();
		}
		#endregion
		#region Texts and languages
		void loadTexts()
		{
			this.Text = "CybeRa";
			L_ErrorIndicatorsHeader.Text = textManager.GetText("JT_ERR_INDICATOR_HEADER");
			L_CriticalError.Text = textManager.GetText("JT_ERR_INDICATOR_CRITICAL");
			SB_Close.Text = textManager.GetText("JT_ERR_INDICATOR_CLOSEBTN");
		}
		#endregion
		#region Event Handlers
		private void SB_Close_Click(object sender, EventArgs e)
		{
			this.Close();
		}
		#endregion

		#region Error indicator initialization
		private void loadErrorIndicators()
		{
			// The try/finally resumes layout even if building an indicator throws.
			SC_ErrorIndicators.SuspendLayout();
			try
			{
				SC_ErrorIndicators.Controls.Clear();
				L_CriticalError.Visible = errorIndicators.CriticalFlag;

				// Example: ErrorCodes 0x5 and ErrorCodes2Show 0x4 add only the indicator for i =
				// 2.
				for (int i = 0; i < 32; i++)
				{
					int mask = 1 << i;
					if ((mask & errorIndicators.ErrorCodes & errorIndicators.ErrorCodes2Show) == mask)
					{
						UC_ErrorIndicator ei = new UC_ErrorIndicator(i, errorIndicators.DeviceType, textManager);
						ei.Dock = DockStyle.Top;
						SC_ErrorIndicators.Controls.Add(ei);
					}
				}
			}
			finally
			{
				SC_ErrorIndicators.ResumeLayout();
			}
		}
		#endregion
	}
}
