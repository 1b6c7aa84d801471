using System;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using CybeRa.Components;
using CybeRa.UIBlocks.TextManager;

using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Devices.EYE02.Configuration;

namespace CybeRa.UIBlocks.Configuration.EYE02.Forms
{
	public partial class FChangeProfile : XtraForm
	{
		#region designer

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private DevExpress.XtraEditors.SimpleButton SB_Change;
		private DevExpress.XtraEditors.SimpleButton SB_Cancel;
		private DevExpress.XtraEditors.ComboBoxEdit CB_Profile;
		private System.Windows.Forms.Label L_Profile;
		private System.Windows.Forms.Label L_ProfileDescription;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support
		/// </summary>
		private void InitializeComponent()
		{
			this.SB_Change = new DevExpress.XtraEditors.SimpleButton();
			this.SB_Cancel = new DevExpress.XtraEditors.SimpleButton();
			this.CB_Profile = new DevExpress.XtraEditors.ComboBoxEdit();
			this.L_Profile = new System.Windows.Forms.Label();
			this.L_ProfileDescription = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.CB_Profile.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// SB_Change
			// 
			this.SB_Change.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.SB_Change.Location = new System.Drawing.Point(8, 143);
			this.SB_Change.Name = "SB_Change";
			this.SB_Change.Size = new System.Drawing.Size(107, 23);
			this.SB_Change.TabIndex = 4;
			this.SB_Change.Text = "SB_Change";
			this.SB_Change.Click += new System.EventHandler(this.SB_Change_Click);
			// 
			// SB_Cancel
			// 
			this.SB_Cancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.SB_Cancel.Location = new System.Drawing.Point(190, 143);
			this.SB_Cancel.Name = "SB_Cancel";
			this.SB_Cancel.Size = new System.Drawing.Size(107, 23);
			this.SB_Cancel.TabIndex = 5;
			this.SB_Cancel.Text = "SB_Cancel";
			this.SB_Cancel.Click += new System.EventHandler(this.SB_Cancel_Click);
			// 
			// CB_Profile
			// 
			this.CB_Profile.Location = new System.Drawing.Point(141, 12);
			this.CB_Profile.Name = "CB_Profile";
			this.CB_Profile.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.CB_Profile.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.CB_Profile.Size = new System.Drawing.Size(152, 20);
			this.CB_Profile.TabIndex = 26;
			// 
			// L_Profile
			// 
			this.L_Profile.AutoSize = true;
			this.L_Profile.Location = new System.Drawing.Point(13, 15);
			this.L_Profile.Name = "L_Profile";
			this.L_Profile.Size = new System.Drawing.Size(48, 13);
			this.L_Profile.TabIndex = 27;
			this.L_Profile.Text = "L_Profile";
			// 
			// L_ProfileDescription
			// 
			this.L_ProfileDescription.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
				| System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.L_ProfileDescription.Location = new System.Drawing.Point(13, 46);
			this.L_ProfileDescription.Name = "L_ProfileDescription";
			this.L_ProfileDescription.Size = new System.Drawing.Size(284, 88);
			this.L_ProfileDescription.TabIndex = 28;
			this.L_ProfileDescription.Text = "L_ProfileDescription";
			// 
			// FChangeProfile
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(309, 174);
			this.Controls.Add(this.L_ProfileDescription);
			this.Controls.Add(this.L_Profile);
			this.Controls.Add(this.CB_Profile);
			this.Controls.Add(this.SB_Cancel);
			this.Controls.Add(this.SB_Change);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FChangeProfile";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "FChangeProfile";
			((System.ComponentModel.ISupportInitialize)(this.CB_Profile.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion designer

		#region variables

		/// <summary>
		/// Texts
		/// </summary>
		private iTextManager textManager;

		/// <summary>
		/// Device configuration interface
		/// </summary>
		private iConfigurationDEV configuration;

		/// <summary>
		/// Authorization interface
		/// </summary>
		private iAuthorizationInterface authorization;

		/// <summary>
		/// Configuration password change flag
		/// </summary>
		private bool configurationPasswordChange;

		/// <summary>
		/// Password exists flag
		/// </summary>
		private bool existPassword;

		#endregion variables

		#region inicialization

		/// <summary>
		/// Inicializes all
		/// </summary>
		public FChangeProfile(iTextManager _textManager, eProfile _currentProfile)
		{
			InitializeComponent();
			textManager = _textManager;
			loadTexts(_currentProfile);
		}

		/// <summary>
		///  Loads texts
		/// </summary>
		private void loadTexts(eProfile _currentProfile)
		{
			// form
			this.Text = "CybeRa";

			// combo
			CB_Profile.Properties.Items.Clear();
			CB_Profile.Properties.Items.Add(new cComboBoxItem(eProfile.HOME, textManager.GetText("JT_CFE_PROFILE_HOME")));
			CB_Profile.Properties.Items.Add(new cComboBoxItem(eProfile.OUTDOOR, textManager.GetText("JT_CFE_PROFILE_OUTDOOR")));
			CB_Profile.Properties.Items.Add(new cComboBoxItem(eProfile.GARAGE, textManager.GetText("JT_CFE_PROFILE_GARAGE")));
			CB_Profile.Properties.Items.Add(new cComboBoxItem(eProfile.BABYSITER, textManager.GetText("JT_CFE_PROFILE_BABY")));
			CB_Profile.Properties.Items.Add(new cComboBoxItem(eProfile.SHOP, textManager.GetText("JT_CFE_PROFILE_SHOP")));

			foreach (cComboBoxItem i in CB_Profile.Properties.Items)
				if ((eProfile)i.Value == _currentProfile)
				{
					CB_Profile.SelectedItem = i;
					break;
				}

			// labels
			L_Profile.Text = textManager.GetText("JT_CFE_PROFILE_COMBO");
			L_ProfileDescription.Text = textManager.GetText("JT_CFE_PROFILE_CHANGE_CONFIRM");

			// buttons
			SB_Change.Text = textManager.GetText("JT_CFE_PASSWORD_CHANGE");
			SB_Cancel.Text = textManager.GetText("JT_CFE_PASSWORD_CANCEL");
		}

		#endregion inicialization

		#region result

		/// <summary>
		/// Selected profile
		/// </summary>
		public eProfile Profile
		{
			get
			{
				eProfile result = eProfile.HOME;
				if (CB_Profile.SelectedItem != null && CB_Profile.SelectedItem is cComboBoxItem)
					result = (eProfile)(CB_Profile.SelectedItem as cComboBoxItem).Value;

				return result;
			}
		}

		#endregion result

		#region events

		/// <summary>
		/// Language changed
		/// </summary>
		private void textManager_OnChanged(object sender, EventArgs e)
		{
			eProfile ep = eProfile.HOME;
			if (CB_Profile.SelectedItem != null && CB_Profile.SelectedItem is cComboBoxItem)
				ep = (eProfile)(CB_Profile.SelectedItem as cComboBoxItem).Value;

			loadTexts(ep);
		}

		#endregion events
		#region button click events handling
		/// <summary>
		/// Accept changed SB_Change
		/// </summary>
		private void SB_Change_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Yes;
			Close();
		}

		/// <summary>
		/// Cancel change SB_Cancel
		/// </summary>
		private void SB_Cancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}
		#endregion
	}
}
