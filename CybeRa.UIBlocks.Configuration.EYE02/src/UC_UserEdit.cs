/*
 * Edits one user at a time from a user list: the user's name, password, email, phone number and
 * rights, and for each of four channels (SMS, MMS, email, call) whether it is disabled, uses the
 * default group or uses a numbered group. LoadTexts stores the text manager that every label and
 * combo item reads from, so it must run before LoadValues whenever the user list is not empty.
 * LoadValues fills the user combo, and that combo's selection handler sets activeUser and copies
 * the user into the editors. Every later editor event goes through parameterChangedEventHandler,
 * which writes all editors back into activeUser and then raises ValueChanged. Two flags,
 * loadigData and loadingTexts, hold back that write-back while the control changes its own
 * editors.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SOLRITOR.Devices.EYE02.Configuration;
using CybeRa.UIBlocks.TextManager;
using CybeRa.Components;

namespace CybeRa.UIBlocks.Configuration.EYE02
{
	public class UC_UserEdit : DevExpress.XtraEditors.XtraUserControl
	{
		#region Constructors and Destructors

		public UC_UserEdit()
		{
			InitializeComponent();
		}
		#endregion

		#region Event Handlers

		/// <summary>
		/// This is a public delegate field, not an event, so any holder can assign or invoke it. It
		/// fires after activeUser has already been updated, and its sender is the editor that
		/// changed, not this control.
		/// </summary>
		public EventHandler ValueChanged;

		#endregion

		#region Methods

		/// <summary>
		/// Runs whenever the stored text manager raises OnChanged. It reapplies every label and
		/// rebuilds the channel combos, keeping their selections.
		/// </summary>
		private void textManager_OnChanged(object sender, EventArgs e)
		{
			loadTexts();
		}

		/// <summary>
		/// If groups is still null here, as before the first LoadValues, the channel combos are not
		/// filled and stay empty until loadValues fills them.
		/// </summary>
		public void LoadTexts(iTextManager _textManager)
		{
			textManager = _textManager;
			textManager.OnChanged += new EventHandler(textManager_OnChanged);
			loadTexts();
		}

		public void LoadValues(cUserList_v1 _userList, cGroupGroupList_v1 _groups)
		{
			userList = _userList;
			groups = _groups;

			// When nothing is selected yet, the user with Id 1 is preselected. After a reload, the
			// previously chosen user is kept by Id, not by object. If no user has that Id,
			// SelectedItem becomes null.
			int activeUserId = 1;
			cComboBoxItem activeUserItem = null;

			if (CB_Users.SelectedItem != null)
			{
				// The cast holds because this method is the only one that adds items to CB_Users,
				// and each of them wraps a cGroupUser_v1.
				activeUserId = ((CB_Users.SelectedItem as cComboBoxItem).Value as cGroupUser_v1).Id;
			}
			CB_Users.Items.Clear();

			foreach (cGroupUser_v1 item in _userList)
			{
				// The label text is a format string; the user Id is inserted at {0}.
				cComboBoxItem newComboBoxItem = new cComboBoxItem(item, string.Format(textManager.GetText("JT_CFE_USERGROUP"), item.Id));
				CB_Users.Items.Add(newComboBoxItem);

				// Example: if Id 3 was selected and the reloaded list holds Ids 1 to 4, the new
				// item for Id 3 is selected again.
				if (item.Id == activeUserId)
				{
					activeUserItem = newComboBoxItem;
				}
			}

			// Setting SelectedItem raises SelectedIndexChanged, which loads the chosen user's
			// fields into the editors.
			CB_Users.SelectedItem = activeUserItem;
		}

		/// <summary>
		/// This handler is shared by the four text edits, both radio buttons and the four channel
		/// combos. Checking one radio button also unchecks the other, and both raise
		/// CheckedChanged, so saveValues and ValueChanged run twice.
		/// </summary>
		private void parameterChangedEventHandler(object _sender, EventArgs _e)
		{
			// Edits are written into activeUser immediately, and only then are listeners notified
			// through ValueChanged.
			if (false == loadigData)
			{
				// saveValues copies every editor, not only the one that raised the event.
				// loadingTexts only blocks the save, so a label reload that changes a combo
				// selection still raises ValueChanged.
				saveValues();
				if (null != ValueChanged)
				{
					ValueChanged(_sender, _e);
				}
			}
		}

		/// <summary>
		/// This is the only place that assigns activeUser, so saveValues always writes into the
		/// user shown in CB_Users.
		/// </summary>
		private void CB_Users_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Switching users reloads every editor from the newly selected cGroupUser_v1.
			activeUser = (CB_Users.SelectedItem as cComboBoxItem).Value as cGroupUser_v1;
			loadValues();
		}

		private void loadTexts()
		{
			// Refilling the channel combos raises SelectedIndexChanged. This flag makes saveValues
			// return early, so the refill does not write anything into activeUser.
			loadingTexts = true;
			try
			{
				L_SelectUser.Text = textManager.GetText("JT_CFE_USER_SELECT");

				GC_User.Text = textManager.GetText("JT_CFE_USER_PROPERTIES");

				L_Name.Text = textManager.GetText("JT_CFE_USERS_NAME");
				L_Password.Text = textManager.GetText("JT_CFE_USERS_PASSWORD");
				L_Rights.Text = textManager.GetText("JT_CFE_USERS_Rights");
				L_Email.Text = textManager.GetText("JT_CFE_USERS_EMAIL");
				RB_User.Text = textManager.GetText("JT_CFE_USERS_RIGHTS_USER");
				RB_Admin.Text = textManager.GetText("JT_CFE_USERS_RIGHTS_ADMIN");

				GC_Channels.Text = textManager.GetText("JT_CFE_USERS_CHANNELS");
				L_ChannelMMS.Text = textManager.GetText("JT_CFE_CHANNEL_MMS");
				L_ChannelEmail.Text = textManager.GetText("JT_CFE_CHANNEL_EMAIL");
				L_ChannelCall.Text = textManager.GetText("JT_CFE_CHANNEL_CALL");
				L_ChannelSMS.Text = textManager.GetText("JT_CFE_CHANNEL_SMS");

				L_PhoneNumber.Text = textManager.GetText("JT_CFE_USERS_PHONE_NUMBER");

				if (null != groups)
				{
					fillGroupsCombo(CB_ChannelCall);
					fillGroupsCombo(CB_ChannelEmail);
					fillGroupsCombo(CB_ChannelMMS);
					fillGroupsCombo(CB_ChannelSMS);
				}
			}
			finally
			{
				loadingTexts = false;
			}
		}


		/// <summary>
		/// Needs groups and textManager to be set. Example: a combo showing group 2 is rebuilt with
		/// groups.Count = 1, which gives the values -1, 0 and 1. No item has the value 2, so the
		/// combo ends up with no selection.
		/// </summary>
		private void fillGroupsCombo(ComboBox _cb)
		{
			// Items.Clear drops the selection, so the chosen group value is read first and
			// selected again after the refill. With no prior selection it is 0, so "default" gets
			// selected.
			int activeValue = 0;
			if (null != _cb.SelectedItem && _cb.SelectedItem is cComboBoxItem)
			{
				// The cast is to int because every item this method adds carries an int value.
				activeValue = (int)((_cb.SelectedItem as cComboBoxItem).Value);
			}
			_cb.Items.Clear();
			cComboBoxItem tempItem = null;
			// The item values are -1 for disabled, 0 for the default group and 1..groups.Count for
			// real groups. For example, groups.Count = 3 gives the values -1, 0, 1, 2, 3. The -1
			// item must stay first, because loadValues selects index 0 to show a disabled channel.
			_cb.Items.Add(tempItem = new cComboBoxItem(-1, textManager.GetText("JT_CFE_USERS_GROUP_DISABLED")));
			if (-1 == activeValue)
			{
				_cb.SelectedItem = tempItem;
			}
			_cb.Items.Add(tempItem = new cComboBoxItem(0, textManager.GetText("JT_CFE_USERS_GROUP_DEFAULT")));
			if (0 == activeValue)
			{
				_cb.SelectedItem = tempItem;
			}
			// Only groups.Count is read. The group objects themselves do not affect the items.
			for (int i = 0; i < groups.Count; i++)
			{
				// Group numbers are 1-based and match what saveValues writes into
				// cChannel_v1.Group.
				_cb.Items.Add(tempItem = new cComboBoxItem(i + 1, string.Format(textManager.GetText("JT_CFE_USERS_GROUP_GROUPID"), i + 1)));
				if (i + 1 == activeValue)
				{
					_cb.SelectedItem = tempItem;
				}
			}
		}

		/// <summary>
		/// Requires activeUser to be set. A channel type that is missing from activeUser.Channels
		/// keeps the selection restored from the previously shown user. If two channels share a
		/// type, the last one wins.
		/// </summary>
		private void loadValues()
		{
			// Every control assignment below raises a change event. This flag stops
			// parameterChangedEventHandler from saving the half-loaded form back into activeUser,
			// and from raising ValueChanged.
			loadigData = true;
			try
			{
				// The combos are rebuilt before each user is shown, so their item lists follow the
				// current group count.
				fillGroupsCombo(CB_ChannelCall);
				fillGroupsCombo(CB_ChannelEmail);
				fillGroupsCombo(CB_ChannelMMS);
				fillGroupsCombo(CB_ChannelSMS);

				TB_Email.Text = activeUser.Address;
				TB_Name.Text = activeUser.Name;
				TB_PhoneNumber.Text = activeUser.PhoneNumber;
				TB_Password.Text = activeUser.Password;

				// A Rights value other than ADMIN or USER leaves the radio buttons as they were.
				switch (activeUser.Rights)
				{
					case eUserRight.Admin:
						// Both radio buttons share GC_User as parent, so checking one unchecks the
						// other.
						RB_Admin.Checked = true;
						break;
					case eUserRight.User:
						RB_User.Checked = true;
						break;
				}

				foreach (cChannel_v1 item in activeUser.Channels)
				{
					switch (item.Type)
					{
						case eChannelType.CALL:
							if (false == item.Enabled)
							{
								// Index 0 is always the "disabled" item (-1).
								CB_ChannelCall.SelectedIndex = 0;
							}
							else
							{
								// An enabled channel whose Group has no matching item keeps the
								// selection that was restored by fillGroupsCombo.
								foreach (cComboBoxItem citem in CB_ChannelCall.Items)
								{
									// Example: an enabled channel with Group 2 matches the item
									// whose value is 2, which is labelled with the GROUPID format
									// text and the number 2.
									if ((int)citem.Value == item.Group)
									{
										CB_ChannelCall.SelectedItem = citem;
										break;
									}
								}
							}
							break;
						case eChannelType.EMAIL:
							if (false == item.Enabled)
							{
								CB_ChannelEmail.SelectedIndex = 0;
							}
							else
							{
								foreach (cComboBoxItem citem in CB_ChannelEmail.Items)
								{
									if ((int)citem.Value == item.Group)
									{
										CB_ChannelEmail.SelectedItem = citem;
										break;
									}
								}
							}
							break;
						case eChannelType.MMS:
							if (false == item.Enabled)
							{
								CB_ChannelMMS.SelectedIndex = 0;
							}
							else
							{
								foreach (cComboBoxItem citem in CB_ChannelMMS.Items)
								{
									if ((int)citem.Value == item.Group)
									{
										CB_ChannelMMS.SelectedItem = citem;
										break;
									}
								}
							}
							break;
						case eChannelType.SMS:
							if (false == item.Enabled)
							{
								CB_ChannelSMS.SelectedIndex = 0;
							}
							else
							{
								foreach (cComboBoxItem citem in CB_ChannelSMS.Items)
								{
									if ((int)citem.Value == item.Group)
									{
										CB_ChannelSMS.SelectedItem = citem;
										break;
									}
								}
							}
							break;
					}
				}
			}
			finally
			{
				loadigData = false;
			}
		}

		/// <summary>
		/// Overwrites all fields of activeUser from the editors. Only the channels the user already
		/// has are updated. A combo whose type has no channel in the list is ignored.
		/// </summary>
		private void saveValues()
		{
			// While labels are being reloaded, the combos hold rebuilt items and must not be
			// saved.
			if (true == loadingTexts)
			{
				return;
			}

			activeUser.Address = TB_Email.Text;
			activeUser.Name = TB_Name.Text;
			activeUser.PhoneNumber = TB_PhoneNumber.Text;
			activeUser.Password = TB_Password.Text;

			// Any state other than Admin checked is stored as USER.
			if (RB_Admin.Checked)
			{
				activeUser.Rights = eUserRight.Admin;
			}
			else
			{
				activeUser.Rights = eUserRight.User;
			}

			int itemValue;
			foreach (cChannel_v1 item in activeUser.Channels)
			{
				switch (item.Type)
				{
					case eChannelType.EMAIL:
						// Each channel combo is expected to hold a cComboBoxItem with an int
						// value, as added by fillGroupsCombo.
						itemValue = (int)(CB_ChannelEmail.SelectedItem as cComboBoxItem).Value;
						// Any value of 0 or above enables the channel, including the default group
						// 0. When the channel is disabled, Group keeps its previous value.
						if (-1 < itemValue)
						{
							item.Enabled = true;
							item.Group = itemValue;
						}
						else
						{
							item.Enabled = false;
						}
						break;
					case eChannelType.SMS:
						itemValue = (int)(CB_ChannelSMS.SelectedItem as cComboBoxItem).Value;
						if (-1 < itemValue)
						{
							item.Enabled = true;
							item.Group = itemValue;
						}
						else
						{
							item.Enabled = false;
						}
						break;
					case eChannelType.MMS:
						itemValue = (int)(CB_ChannelMMS.SelectedItem as cComboBoxItem).Value;
						if (-1 < itemValue)
						{
							item.Enabled = true;
							item.Group = itemValue;
						}
						else
						{
							item.Enabled = false;
						}
						break;
					case eChannelType.CALL:
						itemValue = (int)(CB_ChannelCall.SelectedItem as cComboBoxItem).Value;
						if (-1 < itemValue)
						{
							item.Enabled = true;
							item.Group = itemValue;
						}
						else
						{
							item.Enabled = false;
						}
						break;
				}
			}
		}
		#endregion

		#region Variable Declarations

		private IContainer components;
		private ComboBox CB_Users;
		private DevExpress.XtraEditors.TextEdit TB_Name;
		private DevExpress.XtraEditors.TextEdit TB_Password;
		private DevExpress.XtraEditors.TextEdit TB_Email;
		private Label L_Name;
		private Label L_Password;
		private Label L_Email;
		private DevExpress.XtraEditors.TextEdit TB_PhoneNumber;
		private Label L_PhoneNumber;
		private DevExpress.XtraEditors.GroupControl GC_User;
		private Label L_Rights;
		private RadioButton RB_Admin;
		private RadioButton RB_User;
		private DevExpress.XtraEditors.GroupControl GC_Channels;
		private ComboBox CB_ChannelCall;
		private Label L_ChannelCall;
		private ComboBox CB_ChannelEmail;
		private Label L_ChannelEmail;
		private ComboBox CB_ChannelMMS;
		private Label L_ChannelMMS;
		private ComboBox CB_ChannelSMS;
		private Label L_ChannelSMS;
		private Label L_SelectUser;

		/// <summary>
		/// Set only while loadValues runs. It keeps editor events from saving or raising
		/// ValueChanged.
		/// </summary>
		private bool loadigData;
		/// <summary>
		/// Set only while loadTexts runs. It makes saveValues return early.
		/// </summary>
		private bool loadingTexts;
		private iTextManager textManager;

		private cUserList_v1 userList;
		/// <summary>
		/// The user that every edit is written into. The editors show it after
		/// CB_Users_SelectedIndexChanged.
		/// </summary>
		private cGroupUser_v1 activeUser;
		/// <summary>
		/// Only its Count is read, to size the group items of the channel combos.
		/// </summary>
		private cGroupGroupList_v1 groups;
		#endregion

		/// <summary>
		/// Disposes the designer container if one exists, then the base control.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout and wires CB_Users to CB_Users_SelectedIndexChanged and every editor's
		/// change event to parameterChangedEventHandler. The label texts set here are overwritten
		/// by loadTexts.
		/// </summary>
		private void InitializeComponent()
		{
			this.TB_Name = new DevExpress.XtraEditors.TextEdit();
			this.CB_Users = new System.Windows.Forms.ComboBox();
			this.TB_Password = new DevExpress.XtraEditors.TextEdit();
			this.TB_Email = new DevExpress.XtraEditors.TextEdit();
			this.L_Name = new System.Windows.Forms.Label();
			this.L_Password = new System.Windows.Forms.Label();
			this.L_Email = new System.Windows.Forms.Label();
			this.TB_PhoneNumber = new DevExpress.XtraEditors.TextEdit();
			this.L_PhoneNumber = new System.Windows.Forms.Label();
			this.GC_User = new DevExpress.XtraEditors.GroupControl();
			this.GC_Channels = new DevExpress.XtraEditors.GroupControl();
			this.CB_ChannelCall = new System.Windows.Forms.ComboBox();
			this.L_ChannelCall = new System.Windows.Forms.Label();
			this.CB_ChannelEmail = new System.Windows.Forms.ComboBox();
			this.L_ChannelEmail = new System.Windows.Forms.Label();
			this.CB_ChannelMMS = new System.Windows.Forms.ComboBox();
			this.L_ChannelMMS = new System.Windows.Forms.Label();
			this.CB_ChannelSMS = new System.Windows.Forms.ComboBox();
			this.L_ChannelSMS = new System.Windows.Forms.Label();
			this.L_Rights = new System.Windows.Forms.Label();
			this.RB_Admin = new System.Windows.Forms.RadioButton();
			this.RB_User = new System.Windows.Forms.RadioButton();
			this.L_SelectUser = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.TB_Name.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TB_Password.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TB_Email.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TB_PhoneNumber.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.GC_User)).BeginInit();
			this.GC_User.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.GC_Channels)).BeginInit();
			this.GC_Channels.SuspendLayout();
			this.SuspendLayout();
			// 
			// CB_Users
			// 
			this.CB_Users.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CB_Users.FormattingEnabled = true;
			this.CB_Users.Location = new System.Drawing.Point(129, 14);
			this.CB_Users.Name = "CB_Users";
			this.CB_Users.Size = new System.Drawing.Size(137, 21);
			this.CB_Users.TabIndex = 10;
			this.CB_Users.SelectedIndexChanged += new System.EventHandler(this.CB_Users_SelectedIndexChanged);
			// 
			// TB_Name
			// 
			this.TB_Name.Location = new System.Drawing.Point(114, 26);
			this.TB_Name.Name = "TB_Name";
			this.TB_Name.Size = new System.Drawing.Size(100, 20);
			this.TB_Name.TabIndex = 51;
			this.TB_Name.TextChanged += new System.EventHandler(this.parameterChangedEventHandler);
			// 
			// TB_Password
			// 
			this.TB_Password.Location = new System.Drawing.Point(114, 54);
			this.TB_Password.Name = "TB_Password";
			this.TB_Password.Size = new System.Drawing.Size(100, 20);
			this.TB_Password.TabIndex = 55;
			this.TB_Password.TextChanged += new System.EventHandler(this.parameterChangedEventHandler);
			// 
			// TB_Email
			// 
			this.TB_Email.Location = new System.Drawing.Point(114, 106);
			this.TB_Email.Name = "TB_Email";
			this.TB_Email.Size = new System.Drawing.Size(159, 20);
			this.TB_Email.TabIndex = 58;
			this.TB_Email.TextChanged += new System.EventHandler(this.parameterChangedEventHandler);
			// 
			// L_Name
			// 
			this.L_Name.AutoSize = true;
			this.L_Name.Location = new System.Drawing.Point(9, 30);
			this.L_Name.Name = "L_Name";
			this.L_Name.Size = new System.Drawing.Size(45, 13);
			this.L_Name.TabIndex = 52;
			this.L_Name.Text = "L_Name";
			// 
			// L_Password
			// 
			this.L_Password.AutoSize = true;
			this.L_Password.Location = new System.Drawing.Point(8, 57);
			this.L_Password.Name = "L_Password";
			this.L_Password.Size = new System.Drawing.Size(64, 13);
			this.L_Password.TabIndex = 53;
			this.L_Password.Text = "L_Password";
			// 
			// L_Email
			// 
			this.L_Email.AutoSize = true;
			this.L_Email.Location = new System.Drawing.Point(8, 109);
			this.L_Email.Name = "L_Email";
			this.L_Email.Size = new System.Drawing.Size(42, 13);
			this.L_Email.TabIndex = 54;
			this.L_Email.Text = "L_Email";
			// 
			// TB_PhoneNumber
			// 
			this.TB_PhoneNumber.Location = new System.Drawing.Point(114, 80);
			this.TB_PhoneNumber.Name = "TB_PhoneNumber";
			this.TB_PhoneNumber.Size = new System.Drawing.Size(141, 20);
			this.TB_PhoneNumber.TabIndex = 56;
			this.TB_PhoneNumber.TextChanged += new System.EventHandler(this.parameterChangedEventHandler);
			// 
			// L_PhoneNumber
			// 
			this.L_PhoneNumber.AutoSize = true;
			this.L_PhoneNumber.Location = new System.Drawing.Point(8, 83);
			this.L_PhoneNumber.Name = "L_PhoneNumber";
			this.L_PhoneNumber.Size = new System.Drawing.Size(85, 13);
			this.L_PhoneNumber.TabIndex = 57;
			this.L_PhoneNumber.Text = "L_PhoneNumber";
			// 
			// GC_User
			// 
			this.GC_User.Controls.Add(this.GC_Channels);
			this.GC_User.Controls.Add(this.L_Rights);
			this.GC_User.Controls.Add(this.RB_Admin);
			this.GC_User.Controls.Add(this.RB_User);
			this.GC_User.Controls.Add(this.L_PhoneNumber);
			this.GC_User.Controls.Add(this.TB_PhoneNumber);
			this.GC_User.Controls.Add(this.L_Email);
			this.GC_User.Controls.Add(this.L_Password);
			this.GC_User.Controls.Add(this.L_Name);
			this.GC_User.Controls.Add(this.TB_Email);
			this.GC_User.Controls.Add(this.TB_Password);
			this.GC_User.Controls.Add(this.TB_Name);
			this.GC_User.Location = new System.Drawing.Point(15, 41);
			this.GC_User.Name = "GC_User";
			this.GC_User.Size = new System.Drawing.Size(305, 361);
			this.GC_User.TabIndex = 121;
			this.GC_User.Text = "GC_User";
			// 
			// GC_Channels
			// 
			this.GC_Channels.Controls.Add(this.CB_ChannelCall);
			this.GC_Channels.Controls.Add(this.L_ChannelCall);
			this.GC_Channels.Controls.Add(this.CB_ChannelEmail);
			this.GC_Channels.Controls.Add(this.L_ChannelEmail);
			this.GC_Channels.Controls.Add(this.CB_ChannelMMS);
			this.GC_Channels.Controls.Add(this.L_ChannelMMS);
			this.GC_Channels.Controls.Add(this.CB_ChannelSMS);
			this.GC_Channels.Controls.Add(this.L_ChannelSMS);
			this.GC_Channels.Location = new System.Drawing.Point(12, 212);
			this.GC_Channels.Name = "GC_Channels";
			this.GC_Channels.Size = new System.Drawing.Size(251, 144);
			this.GC_Channels.TabIndex = 85;
			this.GC_Channels.Text = "GC_Channels";
			// 
			// CB_ChannelCall
			// 
			this.CB_ChannelCall.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CB_ChannelCall.FormattingEnabled = true;
			this.CB_ChannelCall.Location = new System.Drawing.Point(104, 109);
			this.CB_ChannelCall.Name = "CB_ChannelCall";
			this.CB_ChannelCall.Size = new System.Drawing.Size(130, 21);
			this.CB_ChannelCall.TabIndex = 122;
			this.CB_ChannelCall.SelectedIndexChanged += new System.EventHandler(this.parameterChangedEventHandler);
			// 
			// L_ChannelCall
			// 
			this.L_ChannelCall.AutoSize = true;
			this.L_ChannelCall.Location = new System.Drawing.Point(8, 113);
			this.L_ChannelCall.Name = "L_ChannelCall";
			this.L_ChannelCall.Size = new System.Drawing.Size(74, 13);
			this.L_ChannelCall.TabIndex = 121;
			this.L_ChannelCall.Text = "L_ChannelCall";
			// 
			// CB_ChannelEmail
			// 
			this.CB_ChannelEmail.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CB_ChannelEmail.FormattingEnabled = true;
			this.CB_ChannelEmail.Location = new System.Drawing.Point(104, 82);
			this.CB_ChannelEmail.Name = "CB_ChannelEmail";
			this.CB_ChannelEmail.Size = new System.Drawing.Size(130, 21);
			this.CB_ChannelEmail.TabIndex = 114;
			this.CB_ChannelEmail.SelectedIndexChanged += new System.EventHandler(this.parameterChangedEventHandler);
			// 
			// L_ChannelEmail
			// 
			this.L_ChannelEmail.AutoSize = true;
			this.L_ChannelEmail.Location = new System.Drawing.Point(8, 85);
			this.L_ChannelEmail.Name = "L_ChannelEmail";
			this.L_ChannelEmail.Size = new System.Drawing.Size(81, 13);
			this.L_ChannelEmail.TabIndex = 113;
			this.L_ChannelEmail.Text = "L_ChannelEmail";
			// 
			// CB_ChannelMMS
			// 
			this.CB_ChannelMMS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CB_ChannelMMS.FormattingEnabled = true;
			this.CB_ChannelMMS.Location = new System.Drawing.Point(104, 55);
			this.CB_ChannelMMS.Name = "CB_ChannelMMS";
			this.CB_ChannelMMS.Size = new System.Drawing.Size(131, 21);
			this.CB_ChannelMMS.TabIndex = 112;
			this.CB_ChannelMMS.SelectedIndexChanged += new System.EventHandler(this.parameterChangedEventHandler);
			// 
			// L_ChannelMMS
			// 
			this.L_ChannelMMS.AutoSize = true;
			this.L_ChannelMMS.Location = new System.Drawing.Point(9, 58);
			this.L_ChannelMMS.Name = "L_ChannelMMS";
			this.L_ChannelMMS.Size = new System.Drawing.Size(79, 13);
			this.L_ChannelMMS.TabIndex = 111;
			this.L_ChannelMMS.Text = "L_ChannelMMS";
			// 
			// CB_ChannelSMS
			// 
			this.CB_ChannelSMS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CB_ChannelSMS.FormattingEnabled = true;
			this.CB_ChannelSMS.Location = new System.Drawing.Point(104, 28);
			this.CB_ChannelSMS.Name = "CB_ChannelSMS";
			this.CB_ChannelSMS.Size = new System.Drawing.Size(131, 21);
			this.CB_ChannelSMS.TabIndex = 92;
			this.CB_ChannelSMS.SelectedIndexChanged += new System.EventHandler(this.parameterChangedEventHandler);
			// 
			// L_ChannelSMS
			// 
			this.L_ChannelSMS.AutoSize = true;
			this.L_ChannelSMS.Location = new System.Drawing.Point(9, 31);
			this.L_ChannelSMS.Name = "L_ChannelSMS";
			this.L_ChannelSMS.Size = new System.Drawing.Size(77, 13);
			this.L_ChannelSMS.TabIndex = 91;
			this.L_ChannelSMS.Text = "L_ChannelSMS";
			// 
			// L_Rights
			// 
			this.L_Rights.AutoSize = true;
			this.L_Rights.Location = new System.Drawing.Point(8, 135);
			this.L_Rights.Name = "L_Rights";
			this.L_Rights.Size = new System.Drawing.Size(48, 13);
			this.L_Rights.TabIndex = 81;
			this.L_Rights.Text = "L_Rights";
			// 
			// RB_Admin
			// 
			this.RB_Admin.AutoSize = true;
			this.RB_Admin.Location = new System.Drawing.Point(114, 157);
			this.RB_Admin.Name = "RB_Admin";
			this.RB_Admin.Size = new System.Drawing.Size(54, 17);
			this.RB_Admin.TabIndex = 83;
			this.RB_Admin.TabStop = true;
			this.RB_Admin.Text = "Admin";
			this.RB_Admin.UseVisualStyleBackColor = true;
			this.RB_Admin.CheckedChanged += new System.EventHandler(this.parameterChangedEventHandler);
			// 
			// RB_User
			// 
			this.RB_User.AutoSize = true;
			this.RB_User.Location = new System.Drawing.Point(114, 134);
			this.RB_User.Name = "RB_User";
			this.RB_User.Size = new System.Drawing.Size(47, 17);
			this.RB_User.TabIndex = 82;
			this.RB_User.TabStop = true;
			this.RB_User.Text = "User";
			this.RB_User.UseVisualStyleBackColor = true;
			this.RB_User.CheckedChanged += new System.EventHandler(this.parameterChangedEventHandler);
			// 
			// L_SelectUser
			// 
			this.L_SelectUser.AutoSize = true;
			this.L_SelectUser.Location = new System.Drawing.Point(18, 17);
			this.L_SelectUser.Name = "L_SelectUser";
			this.L_SelectUser.Size = new System.Drawing.Size(69, 13);
			this.L_SelectUser.TabIndex = 122;
			this.L_SelectUser.Text = "L_SelectUser";
			// 
			// UC_UserEdit
			// 
			this.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.Appearance.Options.UseBackColor = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.L_SelectUser);
			this.Controls.Add(this.GC_User);
			this.Controls.Add(this.CB_Users);
			this.LookAndFeel.SkinName = "Blue";
			this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.LookAndFeel.UseDefaultLookAndFeel = false;
			this.Name = "UC_UserEdit";
			this.Size = new System.Drawing.Size(357, 420);
			((System.ComponentModel.ISupportInitialize)(this.TB_Name.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TB_Password.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TB_Email.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TB_PhoneNumber.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.GC_User)).EndInit();
			this.GC_User.ResumeLayout(false);
			this.GC_User.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.GC_Channels)).EndInit();
			this.GC_Channels.ResumeLayout(false);
			this.GC_Channels.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
