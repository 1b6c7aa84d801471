/*
 * A modal dialog shows two versions of an address book entry side by side and reports the user's
 * pick through DialogResult. Choosing the left panel gives Yes and choosing the right gives No,
 * and Enter and Escape map to these same two buttons. Set SrcName and DestName before the form is
 * shown. The Load handler copies them into read-only captions and then swaps the designer label
 * texts for strings from cAddressBookSyncUIBlock.TextEng.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace CybeRa.UIBlocks.AddressBookSync
{
    /// <summary>
    /// A form used to display an address book item when there's a conflict and the user
    /// has to choose which one to use.
    /// </summary>
    public class ConflictDataForm : DevExpress.XtraEditors.XtraForm
    {
		/// <summary>
		/// Read only once, in the Load handler, so later changes to SrcName or DestName don't reach
		/// the captions.
		/// </summary>
		private string _srcName;
		private string _destName;
		private System.ComponentModel.IContainer components;

		public string SrcName
		{
			get
			{
				return _srcName;
			}
			set
			{
				_srcName = value;
			}
		}
		public string DestName
		{
			get
			{
				return _destName;
			}
			set
			{
				_destName = value;
			}
		}

		public ConflictDataForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Runs when the form is first shown. Because InitFormTexts runs here, its texts replace
		/// the designer defaults such as "Use this".
		/// </summary>
		private void ConflictDataForm_Load(object sender, EventArgs e)
		{
			srcNameTxt.Text = _srcName;
			destNameTxt.Text = _destName;
			InitFormTexts();
		}

		private void InitFormTexts()
		{
			// Each key fills a matching pair of labels, the left one first and the right one
			// second. For example, JT_ABS0402 sets both labelControl9 and labelControl11, so
			// editing one key changes both columns.
			this.Text = cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS0401");
			labelControl9.Text = labelControl11.Text = cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS0402");
			labelControl1.Text = labelControl18.Text = cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS0403");
			labelControl2.Text = labelControl17.Text = cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS0404");
			labelControl3.Text = labelControl16.Text = cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS0405");
			labelControl6.Text = labelControl14.Text = cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS0406");
			labelControl7.Text = labelControl13.Text = cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS0407");
			labelControl8.Text = labelControl12.Text = cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS0408");
			labelControl4.Text = labelControl15.Text = cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS0409");
			// Both buttons get the same caption, so only their DialogResult values, Yes and No,
			// tell the sides apart.
			UseABut.Text = UseBBut.Text = cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS0410");
		}

		#region Windows Form Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The components container is released only on an explicit Dispose call.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
			this.DeviceAEdit = new DevExpress.XtraEditors.TextEdit();
			this.PMobileAEdit = new DevExpress.XtraEditors.TextEdit();
			this.PBusinessAEdit = new DevExpress.XtraEditors.TextEdit();
			this.PHomeAEdit = new DevExpress.XtraEditors.TextEdit();
			this.NoteAEdit = new DevExpress.XtraEditors.TextEdit();
			this.CompanyAEdit = new DevExpress.XtraEditors.TextEdit();
			this.LastNameAEdit = new DevExpress.XtraEditors.TextEdit();
			this.FullNameAEdit = new DevExpress.XtraEditors.TextEdit();
			this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.FirstNameAEdit = new DevExpress.XtraEditors.TextEdit();
			this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
			this.DeviceLbl = new DevExpress.XtraEditors.LabelControl();
			this.srcNameTxt = new DevExpress.XtraEditors.TextEdit();
			this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
			this.UseABut = new DevExpress.XtraEditors.SimpleButton();
			this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
			this.OutlookLbl = new DevExpress.XtraEditors.LabelControl();
			this.destNameTxt = new DevExpress.XtraEditors.TextEdit();
			this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
			this.UseBBut = new DevExpress.XtraEditors.SimpleButton();
			this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
			this.DeviceBEdit = new DevExpress.XtraEditors.TextEdit();
			this.FirstNameBEdit = new DevExpress.XtraEditors.TextEdit();
			this.PMobileBEdit = new DevExpress.XtraEditors.TextEdit();
			this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
			this.PBusinessBEdit = new DevExpress.XtraEditors.TextEdit();
			this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
			this.PHomeBEdit = new DevExpress.XtraEditors.TextEdit();
			this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
			this.NoteBEdit = new DevExpress.XtraEditors.TextEdit();
			this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
			this.CompanyBEdit = new DevExpress.XtraEditors.TextEdit();
			this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
			this.LastNameBEdit = new DevExpress.XtraEditors.TextEdit();
			this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
			this.FullNameBEdit = new DevExpress.XtraEditors.TextEdit();
			this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.DeviceAEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PMobileAEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PBusinessAEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PHomeAEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.NoteAEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CompanyAEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.LastNameAEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.FullNameAEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.FirstNameAEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.srcNameTxt.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
			this.panelControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.destNameTxt.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.DeviceBEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.FirstNameBEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PMobileBEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PBusinessBEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PHomeBEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.NoteBEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CompanyBEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.LastNameBEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.FullNameBEdit.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// labelControl10
			// 
			this.labelControl10.Location = new System.Drawing.Point(14, 268);
			this.labelControl10.Name = "labelControl10";
			this.labelControl10.Size = new System.Drawing.Size(46, 13);
			this.labelControl10.TabIndex = 41;
			this.labelControl10.Text = "Device ID";
			this.labelControl10.Visible = false;
			// 
			// DeviceAEdit
			// 
			this.DeviceAEdit.Location = new System.Drawing.Point(95, 265);
			this.DeviceAEdit.Name = "DeviceAEdit";
			this.DeviceAEdit.Size = new System.Drawing.Size(144, 20);
			this.DeviceAEdit.TabIndex = 40;
			this.DeviceAEdit.TabStop = false;
			this.DeviceAEdit.Visible = false;
			// 
			// PMobileAEdit
			// 
			this.PMobileAEdit.Location = new System.Drawing.Point(94, 196);
			this.PMobileAEdit.Name = "PMobileAEdit";
			this.PMobileAEdit.Size = new System.Drawing.Size(100, 20);
			this.PMobileAEdit.TabIndex = 30;
			// 
			// PBusinessAEdit
			// 
			this.PBusinessAEdit.Location = new System.Drawing.Point(94, 170);
			this.PBusinessAEdit.Name = "PBusinessAEdit";
			this.PBusinessAEdit.Size = new System.Drawing.Size(100, 20);
			this.PBusinessAEdit.TabIndex = 28;
			// 
			// PHomeAEdit
			// 
			this.PHomeAEdit.Location = new System.Drawing.Point(95, 144);
			this.PHomeAEdit.Name = "PHomeAEdit";
			this.PHomeAEdit.Size = new System.Drawing.Size(100, 20);
			this.PHomeAEdit.TabIndex = 27;
			// 
			// NoteAEdit
			// 
			this.NoteAEdit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.NoteAEdit.Location = new System.Drawing.Point(95, 222);
			this.NoteAEdit.Name = "NoteAEdit";
			this.NoteAEdit.Size = new System.Drawing.Size(224, 20);
			this.NoteAEdit.TabIndex = 33;
			// 
			// CompanyAEdit
			// 
			this.CompanyAEdit.Location = new System.Drawing.Point(95, 118);
			this.CompanyAEdit.Name = "CompanyAEdit";
			this.CompanyAEdit.Size = new System.Drawing.Size(144, 20);
			this.CompanyAEdit.TabIndex = 26;
			// 
			// LastNameAEdit
			// 
			this.LastNameAEdit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.LastNameAEdit.Location = new System.Drawing.Point(94, 92);
			this.LastNameAEdit.Name = "LastNameAEdit";
			this.LastNameAEdit.Size = new System.Drawing.Size(100, 20);
			this.LastNameAEdit.TabIndex = 25;
			// 
			// FullNameAEdit
			// 
			this.FullNameAEdit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.FullNameAEdit.Location = new System.Drawing.Point(95, 40);
			this.FullNameAEdit.Name = "FullNameAEdit";
			this.FullNameAEdit.Properties.ReadOnly = true;
			this.FullNameAEdit.Size = new System.Drawing.Size(224, 20);
			this.FullNameAEdit.TabIndex = 39;
			this.FullNameAEdit.TabStop = false;
			// 
			// labelControl9
			// 
			this.labelControl9.Location = new System.Drawing.Point(14, 43);
			this.labelControl9.Name = "labelControl9";
			this.labelControl9.Size = new System.Drawing.Size(45, 13);
			this.labelControl9.TabIndex = 38;
			this.labelControl9.Text = "Full name";
			// 
			// labelControl8
			// 
			this.labelControl8.Location = new System.Drawing.Point(14, 199);
			this.labelControl8.Name = "labelControl8";
			this.labelControl8.Size = new System.Drawing.Size(63, 13);
			this.labelControl8.TabIndex = 37;
			this.labelControl8.Text = "Mobile phone";
			// 
			// labelControl7
			// 
			this.labelControl7.Location = new System.Drawing.Point(14, 173);
			this.labelControl7.Name = "labelControl7";
			this.labelControl7.Size = new System.Drawing.Size(74, 13);
			this.labelControl7.TabIndex = 36;
			this.labelControl7.Text = "Business phone";
			// 
			// labelControl6
			// 
			this.labelControl6.Location = new System.Drawing.Point(14, 147);
			this.labelControl6.Name = "labelControl6";
			this.labelControl6.Size = new System.Drawing.Size(60, 13);
			this.labelControl6.TabIndex = 35;
			this.labelControl6.Text = "Home phone";
			// 
			// labelControl4
			// 
			this.labelControl4.Location = new System.Drawing.Point(14, 225);
			this.labelControl4.Name = "labelControl4";
			this.labelControl4.Size = new System.Drawing.Size(23, 13);
			this.labelControl4.TabIndex = 34;
			this.labelControl4.Text = "Note";
			// 
			// labelControl3
			// 
			this.labelControl3.Location = new System.Drawing.Point(14, 121);
			this.labelControl3.Name = "labelControl3";
			this.labelControl3.Size = new System.Drawing.Size(45, 13);
			this.labelControl3.TabIndex = 32;
			this.labelControl3.Text = "Company";
			// 
			// labelControl2
			// 
			this.labelControl2.Location = new System.Drawing.Point(14, 95);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Size = new System.Drawing.Size(49, 13);
			this.labelControl2.TabIndex = 31;
			this.labelControl2.Text = "Last name";
			// 
			// labelControl1
			// 
			this.labelControl1.Location = new System.Drawing.Point(14, 69);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(50, 13);
			this.labelControl1.TabIndex = 29;
			this.labelControl1.Text = "First name";
			// 
			// FirstNameAEdit
			// 
			this.FirstNameAEdit.Location = new System.Drawing.Point(95, 66);
			this.FirstNameAEdit.Name = "FirstNameAEdit";
			this.FirstNameAEdit.Size = new System.Drawing.Size(100, 20);
			this.FirstNameAEdit.TabIndex = 24;
			// 
			// panelControl1
			// 
			this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
			this.panelControl1.Controls.Add(this.DeviceLbl);
			this.panelControl1.Controls.Add(this.srcNameTxt);
			this.panelControl1.Controls.Add(this.labelControl19);
			this.panelControl1.Controls.Add(this.UseABut);
			this.panelControl1.Controls.Add(this.labelControl10);
			this.panelControl1.Controls.Add(this.DeviceAEdit);
			this.panelControl1.Controls.Add(this.PMobileAEdit);
			this.panelControl1.Controls.Add(this.PBusinessAEdit);
			this.panelControl1.Controls.Add(this.PHomeAEdit);
			this.panelControl1.Controls.Add(this.NoteAEdit);
			this.panelControl1.Controls.Add(this.CompanyAEdit);
			this.panelControl1.Controls.Add(this.LastNameAEdit);
			this.panelControl1.Controls.Add(this.FullNameAEdit);
			this.panelControl1.Controls.Add(this.labelControl9);
			this.panelControl1.Controls.Add(this.labelControl8);
			this.panelControl1.Controls.Add(this.labelControl7);
			this.panelControl1.Controls.Add(this.labelControl6);
			this.panelControl1.Controls.Add(this.labelControl4);
			this.panelControl1.Controls.Add(this.labelControl3);
			this.panelControl1.Controls.Add(this.labelControl2);
			this.panelControl1.Controls.Add(this.labelControl1);
			this.panelControl1.Controls.Add(this.FirstNameAEdit);
			this.panelControl1.Location = new System.Drawing.Point(14, 12);
			this.panelControl1.Name = "panelControl1";
			this.panelControl1.Size = new System.Drawing.Size(346, 358);
			this.panelControl1.TabIndex = 42;
			// 
			// DeviceLbl
			// 
			this.DeviceLbl.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.DeviceLbl.Appearance.Options.UseFont = true;
			this.DeviceLbl.Location = new System.Drawing.Point(8, 14);
			this.DeviceLbl.Name = "DeviceLbl";
			this.DeviceLbl.Size = new System.Drawing.Size(43, 16);
			this.DeviceLbl.TabIndex = 45;
			this.DeviceLbl.Text = "Device";
			// 
			// srcNameTxt
			// 
			this.srcNameTxt.Location = new System.Drawing.Point(94, 282);
			this.srcNameTxt.Name = "srcNameTxt";
			this.srcNameTxt.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.srcNameTxt.Properties.Appearance.Options.UseFont = true;
			this.srcNameTxt.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.srcNameTxt.Properties.ReadOnly = true;
			this.srcNameTxt.Size = new System.Drawing.Size(225, 18);
			this.srcNameTxt.TabIndex = 44;
			// 
			// labelControl19
			// 
			this.labelControl19.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.labelControl19.Location = new System.Drawing.Point(14, 286);
			this.labelControl19.Name = "labelControl19";
			this.labelControl19.Size = new System.Drawing.Size(43, 13);
			this.labelControl19.TabIndex = 43;
			this.labelControl19.Text = "Source : ";
			// 
			// UseABut
			// 
			this.UseABut.DialogResult = System.Windows.Forms.DialogResult.Yes;
			this.UseABut.Location = new System.Drawing.Point(150, 315);
			this.UseABut.Name = "UseABut";
			this.UseABut.Size = new System.Drawing.Size(75, 23);
			this.UseABut.TabIndex = 42;
			this.UseABut.Text = "Use this";
			// 
			// panelControl2
			// 
			this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
			this.panelControl2.Controls.Add(this.OutlookLbl);
			this.panelControl2.Controls.Add(this.destNameTxt);
			this.panelControl2.Controls.Add(this.labelControl20);
			this.panelControl2.Controls.Add(this.UseBBut);
			this.panelControl2.Controls.Add(this.labelControl5);
			this.panelControl2.Controls.Add(this.labelControl11);
			this.panelControl2.Controls.Add(this.DeviceBEdit);
			this.panelControl2.Controls.Add(this.FirstNameBEdit);
			this.panelControl2.Controls.Add(this.PMobileBEdit);
			this.panelControl2.Controls.Add(this.labelControl18);
			this.panelControl2.Controls.Add(this.PBusinessBEdit);
			this.panelControl2.Controls.Add(this.labelControl17);
			this.panelControl2.Controls.Add(this.PHomeBEdit);
			this.panelControl2.Controls.Add(this.labelControl16);
			this.panelControl2.Controls.Add(this.NoteBEdit);
			this.panelControl2.Controls.Add(this.labelControl15);
			this.panelControl2.Controls.Add(this.CompanyBEdit);
			this.panelControl2.Controls.Add(this.labelControl14);
			this.panelControl2.Controls.Add(this.LastNameBEdit);
			this.panelControl2.Controls.Add(this.labelControl13);
			this.panelControl2.Controls.Add(this.FullNameBEdit);
			this.panelControl2.Controls.Add(this.labelControl12);
			this.panelControl2.Location = new System.Drawing.Point(366, 12);
			this.panelControl2.Name = "panelControl2";
			this.panelControl2.Size = new System.Drawing.Size(346, 358);
			this.panelControl2.TabIndex = 43;
			// 
			// OutlookLbl
			// 
			this.OutlookLbl.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.OutlookLbl.Appearance.Options.UseFont = true;
			this.OutlookLbl.Location = new System.Drawing.Point(15, 14);
			this.OutlookLbl.Name = "OutlookLbl";
			this.OutlookLbl.Size = new System.Drawing.Size(49, 16);
			this.OutlookLbl.TabIndex = 65;
			this.OutlookLbl.Text = "Outlook";
			// 
			// destNameTxt
			// 
			this.destNameTxt.Location = new System.Drawing.Point(96, 282);
			this.destNameTxt.Name = "destNameTxt";
			this.destNameTxt.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.destNameTxt.Properties.Appearance.Options.UseFont = true;
			this.destNameTxt.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.destNameTxt.Properties.ReadOnly = true;
			this.destNameTxt.Size = new System.Drawing.Size(224, 18);
			this.destNameTxt.TabIndex = 64;
			// 
			// labelControl20
			// 
			this.labelControl20.Location = new System.Drawing.Point(15, 286);
			this.labelControl20.Name = "labelControl20";
			this.labelControl20.Size = new System.Drawing.Size(43, 13);
			this.labelControl20.TabIndex = 63;
			this.labelControl20.Text = "Source : ";
			// 
			// UseBBut
			// 
			this.UseBBut.DialogResult = System.Windows.Forms.DialogResult.No;
			this.UseBBut.Location = new System.Drawing.Point(148, 315);
			this.UseBBut.Name = "UseBBut";
			this.UseBBut.Size = new System.Drawing.Size(75, 23);
			this.UseBBut.TabIndex = 62;
			this.UseBBut.Text = "Use this";
			// 
			// labelControl5
			// 
			this.labelControl5.Location = new System.Drawing.Point(15, 268);
			this.labelControl5.Name = "labelControl5";
			this.labelControl5.Size = new System.Drawing.Size(46, 13);
			this.labelControl5.TabIndex = 61;
			this.labelControl5.Text = "Device ID";
			this.labelControl5.Visible = false;
			// 
			// labelControl11
			// 
			this.labelControl11.Location = new System.Drawing.Point(15, 43);
			this.labelControl11.Name = "labelControl11";
			this.labelControl11.Size = new System.Drawing.Size(45, 13);
			this.labelControl11.TabIndex = 58;
			this.labelControl11.Text = "Full name";
			// 
			// DeviceBEdit
			// 
			this.DeviceBEdit.Location = new System.Drawing.Point(96, 265);
			this.DeviceBEdit.Name = "DeviceBEdit";
			this.DeviceBEdit.Size = new System.Drawing.Size(144, 20);
			this.DeviceBEdit.TabIndex = 60;
			this.DeviceBEdit.TabStop = false;
			this.DeviceBEdit.Visible = false;
			// 
			// FirstNameBEdit
			// 
			this.FirstNameBEdit.Location = new System.Drawing.Point(96, 66);
			this.FirstNameBEdit.Name = "FirstNameBEdit";
			this.FirstNameBEdit.Size = new System.Drawing.Size(100, 20);
			this.FirstNameBEdit.TabIndex = 44;
			// 
			// PMobileBEdit
			// 
			this.PMobileBEdit.Location = new System.Drawing.Point(96, 196);
			this.PMobileBEdit.Name = "PMobileBEdit";
			this.PMobileBEdit.Size = new System.Drawing.Size(100, 20);
			this.PMobileBEdit.TabIndex = 50;
			// 
			// labelControl18
			// 
			this.labelControl18.Location = new System.Drawing.Point(15, 69);
			this.labelControl18.Name = "labelControl18";
			this.labelControl18.Size = new System.Drawing.Size(50, 13);
			this.labelControl18.TabIndex = 49;
			this.labelControl18.Text = "First name";
			// 
			// PBusinessBEdit
			// 
			this.PBusinessBEdit.Location = new System.Drawing.Point(96, 170);
			this.PBusinessBEdit.Name = "PBusinessBEdit";
			this.PBusinessBEdit.Size = new System.Drawing.Size(100, 20);
			this.PBusinessBEdit.TabIndex = 48;
			// 
			// labelControl17
			// 
			this.labelControl17.Location = new System.Drawing.Point(15, 95);
			this.labelControl17.Name = "labelControl17";
			this.labelControl17.Size = new System.Drawing.Size(49, 13);
			this.labelControl17.TabIndex = 51;
			this.labelControl17.Text = "Last name";
			// 
			// PHomeBEdit
			// 
			this.PHomeBEdit.Location = new System.Drawing.Point(96, 144);
			this.PHomeBEdit.Name = "PHomeBEdit";
			this.PHomeBEdit.Size = new System.Drawing.Size(100, 20);
			this.PHomeBEdit.TabIndex = 47;
			// 
			// labelControl16
			// 
			this.labelControl16.Location = new System.Drawing.Point(15, 121);
			this.labelControl16.Name = "labelControl16";
			this.labelControl16.Size = new System.Drawing.Size(45, 13);
			this.labelControl16.TabIndex = 52;
			this.labelControl16.Text = "Company";
			// 
			// NoteBEdit
			// 
			this.NoteBEdit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.NoteBEdit.Location = new System.Drawing.Point(96, 222);
			this.NoteBEdit.Name = "NoteBEdit";
			this.NoteBEdit.Size = new System.Drawing.Size(224, 20);
			this.NoteBEdit.TabIndex = 53;
			// 
			// labelControl15
			// 
			this.labelControl15.Location = new System.Drawing.Point(15, 225);
			this.labelControl15.Name = "labelControl15";
			this.labelControl15.Size = new System.Drawing.Size(23, 13);
			this.labelControl15.TabIndex = 54;
			this.labelControl15.Text = "Note";
			// 
			// CompanyBEdit
			// 
			this.CompanyBEdit.Location = new System.Drawing.Point(96, 118);
			this.CompanyBEdit.Name = "CompanyBEdit";
			this.CompanyBEdit.Size = new System.Drawing.Size(144, 20);
			this.CompanyBEdit.TabIndex = 46;
			// 
			// labelControl14
			// 
			this.labelControl14.Location = new System.Drawing.Point(15, 147);
			this.labelControl14.Name = "labelControl14";
			this.labelControl14.Size = new System.Drawing.Size(60, 13);
			this.labelControl14.TabIndex = 55;
			this.labelControl14.Text = "Home phone";
			// 
			// LastNameBEdit
			// 
			this.LastNameBEdit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.LastNameBEdit.Location = new System.Drawing.Point(96, 92);
			this.LastNameBEdit.Name = "LastNameBEdit";
			this.LastNameBEdit.Size = new System.Drawing.Size(100, 20);
			this.LastNameBEdit.TabIndex = 45;
			// 
			// labelControl13
			// 
			this.labelControl13.Location = new System.Drawing.Point(15, 173);
			this.labelControl13.Name = "labelControl13";
			this.labelControl13.Size = new System.Drawing.Size(74, 13);
			this.labelControl13.TabIndex = 56;
			this.labelControl13.Text = "Business phone";
			// 
			// FullNameBEdit
			// 
			this.FullNameBEdit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.FullNameBEdit.Location = new System.Drawing.Point(96, 40);
			this.FullNameBEdit.Name = "FullNameBEdit";
			this.FullNameBEdit.Properties.ReadOnly = true;
			this.FullNameBEdit.Size = new System.Drawing.Size(224, 20);
			this.FullNameBEdit.TabIndex = 59;
			this.FullNameBEdit.TabStop = false;
			// 
			// labelControl12
			// 
			this.labelControl12.Location = new System.Drawing.Point(15, 199);
			this.labelControl12.Name = "labelControl12";
			this.labelControl12.Size = new System.Drawing.Size(63, 13);
			this.labelControl12.TabIndex = 57;
			this.labelControl12.Text = "Mobile phone";
			// 
			// ConflictDataForm
			// 
			this.AcceptButton = this.UseABut;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.CancelButton = this.UseBBut;
			this.ClientSize = new System.Drawing.Size(727, 385);
			this.Controls.Add(this.panelControl2);
			this.Controls.Add(this.panelControl1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(735, 419);
			this.Name = "ConflictDataForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "ConflictDataForm";
			this.Load += new System.EventHandler(this.ConflictDataForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.DeviceAEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PMobileAEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PBusinessAEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PHomeAEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.NoteAEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CompanyAEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LastNameAEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.FullNameAEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.FirstNameAEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			this.panelControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.srcNameTxt.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
			this.panelControl2.ResumeLayout(false);
			this.panelControl2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.destNameTxt.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.DeviceBEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.FirstNameBEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PMobileBEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PBusinessBEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PHomeBEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.NoteBEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CompanyBEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LastNameBEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.FullNameBEdit.Properties)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private DevExpress.XtraEditors.LabelControl labelControl10;
		/// <summary>
		/// Public fields for the left panel's values, which code outside the form can set or read.
		/// DeviceAEdit and its label start hidden.
		/// </summary>
		public DevExpress.XtraEditors.TextEdit DeviceAEdit;
		public DevExpress.XtraEditors.TextEdit PMobileAEdit;
		public DevExpress.XtraEditors.TextEdit PBusinessAEdit;
		public DevExpress.XtraEditors.TextEdit PHomeAEdit;
		public DevExpress.XtraEditors.TextEdit NoteAEdit;
		public DevExpress.XtraEditors.TextEdit CompanyAEdit;
		public DevExpress.XtraEditors.TextEdit LastNameAEdit;
		public DevExpress.XtraEditors.TextEdit FullNameAEdit;
		private DevExpress.XtraEditors.LabelControl labelControl9;
		private DevExpress.XtraEditors.LabelControl labelControl8;
		private DevExpress.XtraEditors.LabelControl labelControl7;
		private DevExpress.XtraEditors.LabelControl labelControl6;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		public DevExpress.XtraEditors.TextEdit FirstNameAEdit;
		private PanelControl panelControl1;
		private SimpleButton UseABut;
		private PanelControl panelControl2;
		private SimpleButton UseBBut;
		private LabelControl labelControl5;
		private LabelControl labelControl11;
		/// <summary>
		/// Public fields for the right panel, laid out to match the left one. DeviceBEdit starts
		/// hidden.
		/// </summary>
		public DevExpress.XtraEditors.TextEdit DeviceBEdit;
		public DevExpress.XtraEditors.TextEdit FirstNameBEdit;
		public DevExpress.XtraEditors.TextEdit PMobileBEdit;
		private LabelControl labelControl18;
		public DevExpress.XtraEditors.TextEdit PBusinessBEdit;
		private LabelControl labelControl17;
		public DevExpress.XtraEditors.TextEdit PHomeBEdit;
		private LabelControl labelControl16;
		public DevExpress.XtraEditors.TextEdit NoteBEdit;
		private LabelControl labelControl15;
		public DevExpress.XtraEditors.TextEdit CompanyBEdit;
		private LabelControl labelControl14;
		public DevExpress.XtraEditors.TextEdit LastNameBEdit;
		private LabelControl labelControl13;
		public DevExpress.XtraEditors.TextEdit FullNameBEdit;
		private LabelControl labelControl12;
		private LabelControl labelControl19;
		private LabelControl labelControl20;
		private TextEdit srcNameTxt;
		private TextEdit destNameTxt;
		/// <summary>
		/// Public panel headings. InitFormTexts doesn't touch them, so their designer texts stay
		/// unless they are set from outside the form.
		/// </summary>
		public LabelControl DeviceLbl;
		public LabelControl OutlookLbl;
    }
}
