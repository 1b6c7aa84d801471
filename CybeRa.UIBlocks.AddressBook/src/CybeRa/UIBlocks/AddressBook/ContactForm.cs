/*
 * Edits one address-book contact in a dialog whose labels, ring-tone list and line choices come
 * from a text engine and are rebuilt whenever the interface language changes. The caller fills the
 * public editors and sets the line properties before showing the form. On Load, the three line
 * combos are either hidden or filled from the channel mask and preselected. On Ok, their
 * selections are copied back into the Phone*Line properties. Name edits are held to 44 UTF-8 bytes
 * for first and last name together, and each accepted change recomposes the read-only full name in
 * the current order. The form subscribes to the text manager's change event in the constructor and
 * unsubscribes both on close and on dispose.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using SOLRITOR.Communication.OBEX;
using SOLRITOR.Utils;

namespace CybeRa.UIBlocks.AddressBook
{
    /// <summary>
    /// Dialog for one address-book contact. The caller fills the public editors and the line
    /// properties, shows the form, and reads the values back after Ok.
    /// </summary>
    public class ContactForm : DevExpress.XtraEditors.XtraForm
    {

        #region Variables

        /// <summary>
        /// Order handed to ComposeFormatedName. It holds the enum's default value until the caller
        /// sets OrderName or calls RedrawFullName.
        /// </summary>
        private eFormatedNameOrder _OrderName;
        /// <summary>
        /// Read by ContactForm_Load, FillLineList and OkBut_Click. Changing it after Load does not
        /// show or hide the combos, but it does change whether Ok reads them and whether a language
        /// change refills them.
        /// </summary>
        private bool _usePhoneLine = false;

        /// <summary>
        /// Bit mask of the call lines the device offers. Only bits 0x01, 0x02 and 0x04 are tested
        /// when building the line lists.
        /// </summary>
        private eCallLineMask _ExistingChannels;
        /// <summary>
        /// Line chosen for the home number. It is written back from the combo only on Ok, and only
        /// when the line choice is used.
        /// </summary>
        private eCallLine _phoneHomeLine;
        /// <summary>
        /// Line for the business number, with the same write-back rules as the home line.
        /// </summary>
        private eCallLine _phoneBusinessLine;
        /// <summary>
        /// Line for the mobile number, with the same write-back rules as the home line.
        /// </summary>
        private eCallLine _phoneMobileLine; 
        #endregion

        #region Properties

        /// <summary>
        /// Setting this alone leaves FullNameEdit as it is until the next name edit. RedrawFullName
        /// stores the order and recomposes at once.
        /// </summary>
        public eFormatedNameOrder OrderName
        {
            set { _OrderName = value; }
            get { return _OrderName; }
        }

        /// <summary>
        /// A plain flag with no side effect when set. Its effect comes only from the methods that
        /// read it.
        /// </summary>
        public bool UsePhoneLine
        {
            set { _usePhoneLine = value; }
            get { return _usePhoneLine; }
        }

        /// <summary>
        /// Read by FillLineList on Load and on each language change, so a new mask shows up only at
        /// the next rebuild.
        /// </summary>
        public eCallLineMask ExistingChannels
        {
            set { _ExistingChannels = value; }
            get { return _ExistingChannels; }
        }

        /// <summary>
        /// Works both ways: before showing, it picks the home combo's preselection; after Ok with
        /// the line choice on, it holds the chosen line.
        /// </summary>
        public eCallLine PhoneHomeLine
        {
            set { _phoneHomeLine = value; }
            get { return _phoneHomeLine; }
        }

        /// <summary>
        /// Same two-way use as PhoneHomeLine, for the business number.
        /// </summary>
        public eCallLine PhoneBusinessLine
        {
            set { _phoneBusinessLine = value; }
            get { return _phoneBusinessLine; }
        }

        /// <summary>
        /// Same two-way use as PhoneHomeLine, for the mobile number.
        /// </summary>
        public eCallLine PhoneMobileLine
        {
            set { _phoneMobileLine = value; }
            get { return _phoneMobileLine; }
        }

        /// <summary>
        /// True means the Ok button is disabled. The getter and setter both invert OkBut.Enabled.
        /// </summary>
        public bool BlockOk
        {
            get
            {
                return !OkBut.Enabled;
            }
            set
            {
                OkBut.Enabled = !value;
            }
        }
        #endregion

        #region Init Class

        /// <summary>
        /// Ctor Contact Form Base on Dev express library
        /// </summary>
        public ContactForm() 
        {
            // Must run first, because InitFormTexts writes into the controls it creates.
            InitializeComponent();

            // Set default texts
            InitFormTexts();
            // Connect handler for language change
            cAddressBookUIBlock.textManager.OnChanged += new EventHandler(OnLanguageChanged);
            // The callers never dispose the closed dialog, so the handler is removed on close.
            this.FormClosed += delegate { cAddressBookUIBlock.textManager.OnChanged -= new EventHandler(OnLanguageChanged); };
        }

        /// <summary>
        /// Texts and line items come from the text engine, so both are rebuilt when the interface
        /// language changes.
        /// </summary>
        private void OnLanguageChanged(object sender, EventArgs e)
        {
            // Rebuilds labels, caption and the 21 ring-tone entries in the new language.
            InitFormTexts();
            // Refills the line items with descriptions in the new language, or does nothing when
            // the line choice is off.
            FillLineList();
        }
        #endregion

        #region Methods

        /// <summary>
        /// Method set text under TextEngine support
        /// </summary>
        private void InitFormTexts()
        {
            this.OkBut.Text = cAddressBookUIBlock.TextEng.GetText("JT_AB0211");
            this.CancelBut.Text = cAddressBookUIBlock.TextEng.GetText("JT_AB0212");
            this.labelControl1.Text = cAddressBookUIBlock.TextEng.GetText("JT_AB0203");
            this.labelControl2.Text = cAddressBookUIBlock.TextEng.GetText("JT_AB0204");
            this.labelControl3.Text = cAddressBookUIBlock.TextEng.GetText("JT_AB0205");
            this.labelControl4.Text = cAddressBookUIBlock.TextEng.GetText("JT_AB0209");
            this.labelControl5.Text = cAddressBookUIBlock.TextEng.GetText("JT_AB0210");
            this.labelControl6.Text = cAddressBookUIBlock.TextEng.GetText("JT_AB0206");
            this.labelControl7.Text = cAddressBookUIBlock.TextEng.GetText("JT_AB0207");
            this.labelControl8.Text = cAddressBookUIBlock.TextEng.GetText("JT_AB0208");
            this.labelControl9.Text = cAddressBookUIBlock.TextEng.GetText("JT_AB0202");
            // This label's text is fixed and is not taken from the text engine.
            this.labelControl10.Text = "Device ID";
            this.Text = cAddressBookUIBlock.TextEng.GetText("JT_AB0201");
            this.labelControl11.Text = cAddressBookUIBlock.TextEng.GetText("JT_AB0213");

            // Cleared before refilling so each language change gives exactly 21 entries, numbered
            // 0 to 20. That matches the 0 to 20 range of RingToneEdit.
            RingToneList.Properties.Items.Clear();
            for (int i = 0; i < 21; i++)
            {
                // Each entry is the localized ring-tone label followed by its number, for example
                // the label plus " 5" for tone 5.
                System.Text.StringBuilder sb = new System.Text.StringBuilder(cAddressBookUIBlock.TextEng.GetText("JT_AB0210"));
                sb.AppendFormat(" {0}", i);
                RingToneList.Properties.Items.Add(sb.ToString());
            }
        }

        /// <summary>
        /// Reached only after FirstNameEdit_EditValueChanging has let the change through.
        /// </summary>
        private void FirstNameEdit_EditValueChanged(object sender, EventArgs e)
        {
            ReComposeFormatName();
        }

        /// <summary>
        /// The full name is derived, never typed (its editor is read-only). It is recomposed on
        /// every change of either name using the current OrderName.
        /// </summary>
        private void ReComposeFormatName()
        {
            // Reads both editors' current text, so the result is the same whichever name changed.
            FullNameEdit.Text = ContactData.ComposeFormatedName(FirstNameEdit.Text, LastNameEdit.Text, this.OrderName);
        }

        private void LastNameEdit_EditValueChanged(object sender, EventArgs e)
        {
            ReComposeFormatName();
        }

        /// <summary>
        /// Method to redraw fullname...the logic for composing depend on selected order of firstname and lastname
        /// </summary>
        /// <param name="anOrderName">Selected order number</param>
        public void RedrawFullName(eFormatedNameOrder anOrderName)
        {
            // Store the order first so that later name edits keep using it.
            this.OrderName = anOrderName;
            ReComposeFormatName();
        }

        /// <summary>
        /// Method to be sure that minimal is space for typing UTF8 input
        /// </summary>
        /// <param name="sender">Sender Event object</param>
        /// <param name="e">Edit event object</param>
        private void FirstNameEdit_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // NewValue is the text as it would be after this keystroke. The last name is read as
            // it stands now, so both names are measured together.
            int bytes = System.Text.Encoding.UTF8.GetByteCount(e.NewValue.ToString());
            int bytes2 = System.Text.Encoding.UTF8.GetByteCount(this.LastNameEdit.Text);
            // Reject the edit when first and last name together pass 44 UTF-8 bytes. MaxLength 32
            // on each box counts characters, not bytes, so this is the tighter limit. For example,
            // 20 ASCII letters plus 12 two-byte letters makes 20 + 24 = 44 and is accepted, but
            // one more letter is refused.
            if ((bytes + bytes2) > 44)
            {
                // Cancelling keeps the previous text. The whole keystroke or paste is dropped, not
                // cut down to fit.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Method to be sure that minimal is space for typing UTF8 input
        /// </summary>
        /// <param name="sender">Sender Event object</param>
        /// <param name="e">Edit event object</param>
        private void LastNameEdit_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            int bytes = System.Text.Encoding.UTF8.GetByteCount(this.FirstNameEdit.Text);
            int bytes2 = System.Text.Encoding.UTF8.GetByteCount(e.NewValue.ToString());
            // Same 44-byte rule as for the first name, here measuring the proposed last name
            // against the current first name.
            if ((bytes + bytes2) > 44)
            {
                e.Cancel = true;
            }
        }
        #endregion

        #region UI Events

        /// <summary>
        /// Wired to Load in InitializeComponent, so it runs once, after the constructor and the
        /// caller's setup. Later line-list rebuilds come only from OnLanguageChanged.
        /// </summary>
        private void ContactForm_Load(object sender, EventArgs e)
        {
            // UsePhoneLine and ExistingChannels are read here, so the caller must set them before
            // the form is shown.
            if (!_usePhoneLine)
            {
                // In csae that don't expect work with showing phone line then hide
                this.PHomeLineCEdit.Enabled = this.PHomeLineCEdit.Visible = false;
                this.PBusinessLineCEdit.Enabled = this.PBusinessLineCEdit.Visible = false;
                this.PMobileLineCEdit.Enabled = this.PMobileLineCEdit.Visible = false;
                // The caption over the line column is hidden too. InitFormTexts still sets its
                // text on each language change.
                this.labelControl11.Visible = false;
            }
            else
            {
                // Otherwise ok
                // Build selecet box with icons
                FillLineList();
                // Depends on Exclusive vars mark default selection
                int SelectedIndex = -1;
                // Match by the item's Value rather than by position, since which items exist
                // depends on ExistingChannels.
                for (int i = 0; i < PHomeLineCEdit.Properties.Items.Count; i++)
                {
                    // The cast needs every item's Value to be an eCallLine, which FillLineList
                    // provides. Example: with ExistingChannels 0x05 the items are Default,
                    // EmulatedBluetooth and LoacalGateway at indexes 0, 1 and 2. A stored
                    // LoacalGateway matches index 2, while a stored VirtualSIM matches nothing and
                    // falls back to 0.
                    if ((eCallLine)((ImageComboBoxItem)PHomeLineCEdit.Properties.Items[i]).Value == _phoneHomeLine)
                    {
                        SelectedIndex = i;
                        break;
                    }
                }
                // Fall back to index 0, the Default item, when the stored line is not among the
                // offered items or no home number is entered. This way an unset number never keeps
                // a line choice.
                if ((SelectedIndex < 0) || (string.IsNullOrEmpty(this.PHomeEdit.Text)))
                {
                    SelectedIndex = 0;
                }
                // After this each combo has an index of 0 or more, which OkBut_Click relies on.
                PHomeLineCEdit.SelectedIndex = SelectedIndex;

                // Depends on Exclusive vars mark default selection
                int SelectedIndex2 = -1;
                for (int i = 0; i < PBusinessLineCEdit.Properties.Items.Count; i++)
                {
                    if ((eCallLine)((ImageComboBoxItem)PBusinessLineCEdit.Properties.Items[i]).Value == _phoneBusinessLine)
                    {
                        SelectedIndex2 = i;
                        break;
                    }
                }
                // Same fallback to the Default item for the business number.
                if ((SelectedIndex2 < 0) || (string.IsNullOrEmpty(this.PBusinessEdit.Text)))
                {
                    SelectedIndex2 = 0;
                }
                PBusinessLineCEdit.SelectedIndex = SelectedIndex2;

                // Depends on Exclusive vars mark default selection
                int SelectedIndex3 = -1;
                for (int i = 0; i < PMobileLineCEdit.Properties.Items.Count; i++)
                {
                    if ((eCallLine)((ImageComboBoxItem)PMobileLineCEdit.Properties.Items[i]).Value == _phoneMobileLine)
                    {
                        SelectedIndex3 = i;
                        break;
                    }
                }
                // Same fallback to the Default item for the mobile number.
                if ((SelectedIndex3 < 0) || (string.IsNullOrEmpty(this.PMobileEdit.Text)))
                {
                    SelectedIndex3 = 0;
                }
                PMobileLineCEdit.SelectedIndex = SelectedIndex3;
            }
        }

        /// <summary>
        /// Rebuilds the items of all three line combos: Default first, then one item for each
        /// tested bit set in ExistingChannels. Called from ContactForm_Load and OnLanguageChanged.
        /// Clearing first keeps repeated calls from piling up duplicates.
        /// </summary>
        private void FillLineList()
        {
            // Does nothing when the line choice is off, so a language change leaves the hidden
            // combos empty.
            if (_usePhoneLine)
            {
                // display phone line
                PHomeLineCEdit.Properties.Items.Clear();
                PBusinessLineCEdit.Properties.Items.Clear();
                PMobileLineCEdit.Properties.Items.Clear();

                eCallLine clue = eCallLine.Default;
                // The constructor argument is the image index into the PhoneLine collection that
                // every line combo uses as SmallImages.
                ImageComboBoxItem item0 = new ImageComboBoxItem(0);
                item0.Value = clue;
                // Here clue is always eCallLine.Default, so the description comes from the default
                // branch.
                switch (clue)
                {
                    case (eCallLine.EmulatedBluetooth):
                        item0.Description = cAddressBookUIBlock.TextEng.GetText("JT_AB0214");
                        break;
                    case (eCallLine.VirtualSIM):
                        item0.Description = cAddressBookUIBlock.TextEng.GetText("JT_AB0215");
                        break;
                    case (eCallLine.LoacalGateway):
                        item0.Description = cAddressBookUIBlock.TextEng.GetText("JT_AB0216");
                        break;
                    default:
                        item0.Description = cAddressBookUIBlock.TextEng.GetText("JT_AB0217");
                        break;
                }
                // The same item object goes into all three combos, so all three lists always offer
                // identical choices in the same order.
                PHomeLineCEdit.Properties.Items.Add(item0);
                PBusinessLineCEdit.Properties.Items.Add(item0);
                PMobileLineCEdit.Properties.Items.Add(item0);

                // Bits 0x01, 0x02 and 0x04 of ExistingChannels decide which extra lines are
                // offered, in this fixed order. The Default item is always added first at index 0,
                // which is what ContactForm_Load falls back to.
                if ((((int)ExistingChannels & 0x01) > 0))
                {
                    // Image indexes 1 to 3 follow the order of the PhoneLine collection set up in
                    // InitializeComponent, as Default's 0 does.
                    eCallLine clue1 = eCallLine.EmulatedBluetooth;
                    ImageComboBoxItem item1 = new ImageComboBoxItem(1);
                    item1.Value = clue1;
                    item1.Description = cAddressBookUIBlock.TextEng.GetText("JT_AB0214");
                    PHomeLineCEdit.Properties.Items.Add(item1);
                    PBusinessLineCEdit.Properties.Items.Add(item1);
                    PMobileLineCEdit.Properties.Items.Add(item1);
                }
                if ((((int)ExistingChannels & 0x02) > 0))
                {
                    eCallLine clue2 = eCallLine.VirtualSIM;
                    ImageComboBoxItem item2 = new ImageComboBoxItem(2);
                    item2.Value = clue2;
                    item2.Description = cAddressBookUIBlock.TextEng.GetText("JT_AB0215");
                    PHomeLineCEdit.Properties.Items.Add(item2);
                    PBusinessLineCEdit.Properties.Items.Add(item2);
                    PMobileLineCEdit.Properties.Items.Add(item2);
                }
                // Example: a mask of 0x07 gives four items (Default plus three lines), while a
                // mask of 0 leaves only Default. Other bits add nothing.
                if ((((int)ExistingChannels & 0x04) > 0))
                {
                    eCallLine clue3 = eCallLine.LoacalGateway;
                    ImageComboBoxItem item3 = new ImageComboBoxItem(3);
                    item3.Value = clue3;
                    item3.Description = cAddressBookUIBlock.TextEng.GetText("JT_AB0216");
                    PHomeLineCEdit.Properties.Items.Add(item3);
                    PBusinessLineCEdit.Properties.Items.Add(item3);
                    PMobileLineCEdit.Properties.Items.Add(item3);
                }
            }
        }

        /// <summary>
        /// OkBut's DialogResult is OK, so this runs as the dialog is being accepted. Cancel skips
        /// it and leaves the Phone*Line properties as the caller set them.
        /// </summary>
        private void OkBut_Click(object sender, EventArgs e)
        {
            // Read the combos only when they are shown. Otherwise the Phone*Line properties keep
            // whatever the caller set. The casts rely on ContactForm_Load having selected an index
            // of 0 or more in each combo.
            if (_usePhoneLine)
            {
                // SelectedItem is the shared ImageComboBoxItem built by FillLineList, and its
                // Value holds the eCallLine.
                this.PhoneHomeLine = (eCallLine)((ImageComboBoxItem)this.PHomeLineCEdit.SelectedItem).Value;
                this.PhoneBusinessLine = (eCallLine)((ImageComboBoxItem)this.PBusinessLineCEdit.SelectedItem).Value;
                this.PhoneMobileLine = (eCallLine)((ImageComboBoxItem)this.PMobileLineCEdit.SelectedItem).Value;
            }
        }
        #endregion

        #region Designer

        /// <summary>
        /// Owns the PhoneLine image collection and is disposed with the form in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SimpleButton OkBut;
        private DevExpress.XtraEditors.SimpleButton CancelBut;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        /// <summary>
        /// The public editors are the form's data interface: the caller writes contact values into
        /// them before showing and reads them back after Ok.
        /// </summary>
        public DevExpress.XtraEditors.TextEdit FirstNameEdit;
        public DevExpress.XtraEditors.TextEdit LastNameEdit;
        public DevExpress.XtraEditors.TextEdit CompanyEdit;
        public DevExpress.XtraEditors.TextEdit NoteEdit;
        /// <summary>
        /// Hidden by the designer. Its 0 to 20 range matches the entries of RingToneList.
        /// </summary>
        public DevExpress.XtraEditors.SpinEdit RingToneEdit;
        public DevExpress.XtraEditors.TextEdit PHomeEdit;
        public DevExpress.XtraEditors.TextEdit PBusinessEdit;
        public DevExpress.XtraEditors.TextEdit PMobileEdit;
        public DevExpress.XtraEditors.TextEdit FullNameEdit;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        public DevExpress.XtraEditors.TextEdit DeviceEdit;
        private DevExpress.XtraEditors.SimpleButton PlayBut;
        /// <summary>
        /// Its text editor is disabled, so only the generated "label plus number" entries can be
        /// chosen.
        /// </summary>
        public DevExpress.XtraEditors.ComboBoxEdit RingToneList;
        /// <summary>
        /// The line combos are private, so callers see the choice only through the Phone*Line
        /// properties.
        /// </summary>
        private DevExpress.XtraEditors.ImageComboBoxEdit PHomeLineCEdit;
        /// <summary>
        /// Shared as SmallImages by all three line combos, and indexed by the ImageComboBoxItem
        /// constructor argument in FillLineList.
        /// </summary>
        private DevExpress.Utils.ImageCollection PhoneLine;
        private DevExpress.XtraEditors.ImageComboBoxEdit PBusinessLineCEdit;
        private DevExpress.XtraEditors.ImageComboBoxEdit PMobileLineCEdit;
        private DevExpress.XtraEditors.LabelControl labelControl11;

        /// <summary>
        /// Besides the usual designer cleanup, it also detaches the language handler.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Covers a form that is disposed without having been closed. For a form already
                // closed, the handler was removed by the FormClosed delegate, and removing it
                // again changes nothing.
                cAddressBookUIBlock.textManager.OnChanged -= new EventHandler(OnLanguageChanged);
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Base disposal runs last, after the handler and components are released.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: it creates the controls, wires the name Changing/Changed handlers, the
        /// Ok click and Load, and sets MaxLength 32 on the names and phones. The English texts set
        /// here are replaced by InitFormTexts right after. DeviceEdit, labelControl10, PlayBut and
        /// RingToneEdit start hidden and are not made visible anywhere in this file.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContactForm));
            this.OkBut = new DevExpress.XtraEditors.SimpleButton();
            this.CancelBut = new DevExpress.XtraEditors.SimpleButton();
            this.FirstNameEdit = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.FullNameEdit = new DevExpress.XtraEditors.TextEdit();
            this.LastNameEdit = new DevExpress.XtraEditors.TextEdit();
            this.CompanyEdit = new DevExpress.XtraEditors.TextEdit();
            this.NoteEdit = new DevExpress.XtraEditors.TextEdit();
            this.RingToneEdit = new DevExpress.XtraEditors.SpinEdit();
            this.PHomeEdit = new DevExpress.XtraEditors.TextEdit();
            this.PBusinessEdit = new DevExpress.XtraEditors.TextEdit();
            this.PMobileEdit = new DevExpress.XtraEditors.TextEdit();
            this.DeviceEdit = new DevExpress.XtraEditors.TextEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.PlayBut = new DevExpress.XtraEditors.SimpleButton();
            this.RingToneList = new DevExpress.XtraEditors.ComboBoxEdit();
            this.PHomeLineCEdit = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.PhoneLine = new DevExpress.Utils.ImageCollection(this.components);
            this.PBusinessLineCEdit = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.PMobileLineCEdit = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.FirstNameEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FullNameEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LastNameEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CompanyEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NoteEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RingToneEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PHomeEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PBusinessEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PMobileEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DeviceEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RingToneList.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PHomeLineCEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PhoneLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PBusinessLineCEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PMobileLineCEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // OkBut
            // 
            this.OkBut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OkBut.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkBut.Location = new System.Drawing.Point(345, 270);
            this.OkBut.Name = "OkBut";
            this.OkBut.Size = new System.Drawing.Size(75, 23);
            this.OkBut.TabIndex = 8;
            this.OkBut.Text = "&Ok";
            this.OkBut.Click += new System.EventHandler(this.OkBut_Click);
            // 
            // CancelBut
            // 
            this.CancelBut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CancelBut.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBut.Location = new System.Drawing.Point(264, 270);
            this.CancelBut.Name = "CancelBut";
            this.CancelBut.Size = new System.Drawing.Size(75, 23);
            this.CancelBut.TabIndex = 9;
            this.CancelBut.Text = "&Cancel";
            // 
            // FirstNameEdit
            // 
            this.FirstNameEdit.Location = new System.Drawing.Point(118, 38);
            this.FirstNameEdit.Name = "FirstNameEdit";
            this.FirstNameEdit.Properties.MaxLength = 32;
            this.FirstNameEdit.Size = new System.Drawing.Size(100, 20);
            this.FirstNameEdit.TabIndex = 0;
            this.FirstNameEdit.EditValueChanged += new System.EventHandler(this.FirstNameEdit_EditValueChanged);
            this.FirstNameEdit.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.FirstNameEdit_EditValueChanging);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(11, 41);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(130, 13);
            this.labelControl1.TabIndex = 5;
            this.labelControl1.Text = "_FirstTimeConnected name";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(242, 41);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(49, 13);
            this.labelControl2.TabIndex = 6;
            this.labelControl2.Text = "Last name";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(11, 67);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(45, 13);
            this.labelControl3.TabIndex = 7;
            this.labelControl3.Text = "Company";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(11, 237);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(23, 13);
            this.labelControl4.TabIndex = 8;
            this.labelControl4.Text = "Note";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(11, 211);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(46, 13);
            this.labelControl5.TabIndex = 9;
            this.labelControl5.Text = "Ring tone";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(11, 112);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(60, 13);
            this.labelControl6.TabIndex = 10;
            this.labelControl6.Text = "Home phone";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(11, 138);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(74, 13);
            this.labelControl7.TabIndex = 11;
            this.labelControl7.Text = "Business phone";
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(11, 164);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(63, 13);
            this.labelControl8.TabIndex = 12;
            this.labelControl8.Text = "Mobile phone";
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(11, 15);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(45, 13);
            this.labelControl9.TabIndex = 13;
            this.labelControl9.Text = "Full name";
            // 
            // FullNameEdit
            // 
            this.FullNameEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.FullNameEdit.Location = new System.Drawing.Point(118, 12);
            this.FullNameEdit.Name = "FullNameEdit";
            this.FullNameEdit.Properties.ReadOnly = true;
            this.FullNameEdit.Size = new System.Drawing.Size(299, 20);
            this.FullNameEdit.TabIndex = 14;
            this.FullNameEdit.TabStop = false;
            // 
            // LastNameEdit
            // 
            this.LastNameEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.LastNameEdit.Location = new System.Drawing.Point(317, 38);
            this.LastNameEdit.Name = "LastNameEdit";
            this.LastNameEdit.Properties.MaxLength = 32;
            this.LastNameEdit.Size = new System.Drawing.Size(100, 20);
            this.LastNameEdit.TabIndex = 1;
            this.LastNameEdit.EditValueChanged += new System.EventHandler(this.LastNameEdit_EditValueChanged);
            this.LastNameEdit.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.LastNameEdit_EditValueChanging);
            // 
            // CompanyEdit
            // 
            this.CompanyEdit.Location = new System.Drawing.Point(118, 64);
            this.CompanyEdit.Name = "CompanyEdit";
            this.CompanyEdit.Size = new System.Drawing.Size(144, 20);
            this.CompanyEdit.TabIndex = 2;
            // 
            // NoteEdit
            // 
            this.NoteEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.NoteEdit.Location = new System.Drawing.Point(118, 234);
            this.NoteEdit.Name = "NoteEdit";
            this.NoteEdit.Size = new System.Drawing.Size(299, 20);
            this.NoteEdit.TabIndex = 7;
            // 
            // RingToneEdit
            // 
            this.RingToneEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.RingToneEdit.Location = new System.Drawing.Point(288, 208);
            this.RingToneEdit.Name = "RingToneEdit";
            this.RingToneEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.RingToneEdit.Properties.Mask.BeepOnError = true;
            this.RingToneEdit.Properties.Mask.EditMask = "Ring 00";
            this.RingToneEdit.Properties.Mask.IgnoreMaskBlank = false;
            this.RingToneEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Simple;
            this.RingToneEdit.Properties.Mask.SaveLiteral = false;
            this.RingToneEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.RingToneEdit.Properties.MaxValue = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.RingToneEdit.Size = new System.Drawing.Size(100, 20);
            this.RingToneEdit.TabIndex = 6;
            this.RingToneEdit.Visible = false;
            // 
            // PHomeEdit
            // 
            this.PHomeEdit.Location = new System.Drawing.Point(118, 109);
            this.PHomeEdit.Name = "PHomeEdit";
            this.PHomeEdit.Properties.MaxLength = 32;
            this.PHomeEdit.Size = new System.Drawing.Size(100, 20);
            this.PHomeEdit.TabIndex = 3;
            // 
            // PBusinessEdit
            // 
            this.PBusinessEdit.Location = new System.Drawing.Point(118, 135);
            this.PBusinessEdit.Name = "PBusinessEdit";
            this.PBusinessEdit.Properties.MaxLength = 32;
            this.PBusinessEdit.Size = new System.Drawing.Size(100, 20);
            this.PBusinessEdit.TabIndex = 4;
            // 
            // PMobileEdit
            // 
            this.PMobileEdit.Location = new System.Drawing.Point(118, 161);
            this.PMobileEdit.Name = "PMobileEdit";
            this.PMobileEdit.Properties.MaxLength = 32;
            this.PMobileEdit.Size = new System.Drawing.Size(100, 20);
            this.PMobileEdit.TabIndex = 5;
            // 
            // DeviceEdit
            // 
            this.DeviceEdit.Location = new System.Drawing.Point(92, 267);
            this.DeviceEdit.Name = "DeviceEdit";
            this.DeviceEdit.Size = new System.Drawing.Size(116, 20);
            this.DeviceEdit.TabIndex = 22;
            this.DeviceEdit.TabStop = false;
            this.DeviceEdit.Visible = false;
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(11, 270);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(46, 13);
            this.labelControl10.TabIndex = 23;
            this.labelControl10.Text = "Device ID";
            this.labelControl10.Visible = false;
            // 
            // PlayBut
            // 
            this.PlayBut.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.PlayBut.Image = global::CybeRa.UIBlocks.AddressBook.Properties.Resources.Sound2;
            this.PlayBut.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.PlayBut.Location = new System.Drawing.Point(253, 205);
            this.PlayBut.Name = "PlayBut";
            this.PlayBut.Size = new System.Drawing.Size(25, 25);
            this.PlayBut.TabIndex = 24;
            this.PlayBut.Text = "Play";
            this.PlayBut.Visible = false;
            // 
            // RingToneList
            // 
            this.RingToneList.Location = new System.Drawing.Point(118, 208);
            this.RingToneList.Name = "RingToneList";
            this.RingToneList.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.RingToneList.Properties.HideSelection = false;
            this.RingToneList.Properties.HighlightedItemStyle = DevExpress.XtraEditors.HighlightStyle.Standard;
            this.RingToneList.Properties.ShowPopupShadow = false;
            this.RingToneList.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.RingToneList.Size = new System.Drawing.Size(121, 20);
            this.RingToneList.TabIndex = 25;
            // 
            // PHomeLineCEdit
            // 
            this.PHomeLineCEdit.Location = new System.Drawing.Point(239, 109);
            this.PHomeLineCEdit.Name = "PHomeLineCEdit";
            this.PHomeLineCEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.PHomeLineCEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.PHomeLineCEdit.Properties.SmallImages = this.PhoneLine;
            this.PHomeLineCEdit.Size = new System.Drawing.Size(149, 20);
            this.PHomeLineCEdit.TabIndex = 26;
            // 
            // PhoneLine
            // 
            this.PhoneLine.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("PhoneLine.ImageStream")));
            this.PhoneLine.Images.SetKeyName(0, "default.png");
            this.PhoneLine.Images.SetKeyName(1, "GSM.png");
            this.PhoneLine.Images.SetKeyName(2, "fixed.png");
            this.PhoneLine.Images.SetKeyName(3, "VOIP.png");
            // 
            // PBusinessLineCEdit
            // 
            this.PBusinessLineCEdit.Location = new System.Drawing.Point(239, 135);
            this.PBusinessLineCEdit.Name = "PBusinessLineCEdit";
            this.PBusinessLineCEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.PBusinessLineCEdit.Properties.SmallImages = this.PhoneLine;
            this.PBusinessLineCEdit.Size = new System.Drawing.Size(149, 20);
            this.PBusinessLineCEdit.TabIndex = 27;
            // 
            // PMobileLineCEdit
            // 
            this.PMobileLineCEdit.Location = new System.Drawing.Point(239, 161);
            this.PMobileLineCEdit.Name = "PMobileLineCEdit";
            this.PMobileLineCEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.PMobileLineCEdit.Properties.SmallImages = this.PhoneLine;
            this.PMobileLineCEdit.Size = new System.Drawing.Size(149, 20);
            this.PMobileLineCEdit.TabIndex = 28;
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(242, 89);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(69, 13);
            this.labelControl11.TabIndex = 29;
            this.labelControl11.Text = "labelControl11";
            // 
            // ContactForm
            // 
            this.AcceptButton = this.OkBut;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancelBut;
            this.ClientSize = new System.Drawing.Size(432, 305);
            this.Controls.Add(this.labelControl11);
            this.Controls.Add(this.PMobileLineCEdit);
            this.Controls.Add(this.PBusinessLineCEdit);
            this.Controls.Add(this.RingToneList);
            this.Controls.Add(this.PlayBut);
            this.Controls.Add(this.labelControl10);
            this.Controls.Add(this.DeviceEdit);
            this.Controls.Add(this.PMobileEdit);
            this.Controls.Add(this.PBusinessEdit);
            this.Controls.Add(this.PHomeEdit);
            this.Controls.Add(this.RingToneEdit);
            this.Controls.Add(this.NoteEdit);
            this.Controls.Add(this.CompanyEdit);
            this.Controls.Add(this.LastNameEdit);
            this.Controls.Add(this.FullNameEdit);
            this.Controls.Add(this.labelControl9);
            this.Controls.Add(this.labelControl8);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.FirstNameEdit);
            this.Controls.Add(this.CancelBut);
            this.Controls.Add(this.OkBut);
            this.Controls.Add(this.PHomeLineCEdit);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(420, 332);
            this.Name = "ContactForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Contact";
            this.Load += new System.EventHandler(this.ContactForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.FirstNameEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FullNameEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LastNameEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CompanyEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NoteEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RingToneEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PHomeEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PBusinessEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PMobileEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DeviceEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RingToneList.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PHomeLineCEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PhoneLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PBusinessLineCEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PMobileLineCEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
