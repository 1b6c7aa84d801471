#region USING

using System;
using System.Windows.Forms;

using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.XtraEditors;

using CybeRa.UIBlocks.AddressBookSync;
using CybeRa.UIBlocks.TextManager;

#endregion

namespace CybeRa.UIBlocks.PhoneBookFD
{
    /// <summary>
    /// PIN2 actions form
    /// </summary>
    public partial class FPIN2 : XtraForm
    {
        #region PRIVATES

        private iTextManager textManager = null;
        private cPhoneBookFD phoneBookFD = null;
        private string pin2 = string.Empty;
        private bool usePIN2 = false;
        private bool repeatPIN2 = false;
        private FormSkin _skin = null;

        #endregion

        #region PROPERTIES

        /// <summary>
        /// Skin settings of the form
        /// </summary>
        public FormSkin Skin
        {
            get { return _skin; }
            set { _skin = value; }
        }

        /// <summary>
        /// Use for set it is a repeat of the PIN2 input or not
        /// </summary>
        public bool RepeatPIN2
        {
            get { return repeatPIN2; }
            set
            {
                repeatPIN2 = value;
                // Setting this again reruns ComponentTexts so the PIN label switches to the
                // re-entry text at once.
                ComponentTexts();
            }
        }

        /// <summary>
        /// Get the PIN2 code
        /// </summary>
        public string Pin2
        {
            get { return pin2; }
        }

        #endregion

        #region PUBLIC METHODS

        /// <summary>
        /// Clear the PIN2 input textbox
        /// </summary>
        public void ClearPin2()
        {
            // Clears both the box and the stored code so a rejected entry is not returned on the
            // next try.
            this.TB_PIN.Text = pin2 = string.Empty;
        }

        #endregion

        #region CONSTRUCTORS

        /// <summary>
        /// Constructor of the new PIN2 object
        /// </summary>
        /// <param name="_phoneBookFD">Phonebook object with pin2 input</param>
        /// <param name="_textManager">iTextManager object for txt translations</param>
        public FPIN2(cPhoneBookFD _phoneBookFD, iTextManager _textManager)
        {
            Init(_phoneBookFD, _textManager);

            // remainign attempts and usePIN2 or usePUK2
            cPhoneBookFD.AttemptsCountStruct attemptsNumbers;

            phoneBookFD.AttemptsP2Count(out attemptsNumbers);
            // Zero or fewer PIN2 tries switches the form to PUK2 entry, and the count shown
            // becomes the PUK2 tries.
            usePIN2 = attemptsNumbers.PIN2Attempts < 1 ? false : true;

            this.lb_RemainAttCount.Text = usePIN2 ? attemptsNumbers.PIN2Attempts.ToString() : attemptsNumbers.PUK2Attempts.ToString();
            ComponentTexts();
        }

        /// <summary>
        /// Constructor of the new PIN2 object
        /// </summary>
        /// <param name="_phoneBookFD">Phonebook object with pin2 input</param>
        /// <param name="_textManager">iTextManager object for txt translations</param>
        /// <param name="_changePIN2">With change PIN2 text</param>
        public FPIN2(cPhoneBookFD _phoneBookFD, iTextManager _textManager, bool _changePIN2)
        {
            Init(_phoneBookFD, _textManager);

            // remainign attempts and usePIN2 or usePUK2
            cPhoneBookFD.AttemptsCountStruct attemptsNumbers;

            phoneBookFD.AttemptsP2Count(out attemptsNumbers);
            usePIN2 = attemptsNumbers.PIN2Attempts < 1 ? false : true;

            // When changing PIN2 the form always asks for PIN2, even with no PIN2 tries left, and
            // the attempt count is hidden below.
            if (_changePIN2)
            {
                usePIN2 = true;
            }

            this.lb_RemainAttCount.Text = usePIN2 ? attemptsNumbers.PIN2Attempts.ToString() : attemptsNumbers.PUK2Attempts.ToString();
            ComponentTexts();

            if (_changePIN2)
            {
                this.L_RemainingAttempts.Visible = false;
                this.lb_RemainAttCount.Visible = false;
            }
        }

        #endregion

        #region PRIVATE METHODS

        private void Init(cPhoneBookFD _phoneBookFD, iTextManager _textManager)
        {
            InitializeComponent();

            usePIN2 = true;
            repeatPIN2 = false;

            phoneBookFD = _phoneBookFD;
            textManager = _textManager;
            // The handler is detached when the dialog is closed and attached again when it is
            // shown again, so the text manager keeps no closed dialog; disposing detaches it too.
            textManager.OnChanged += new EventHandler(textManager_OnChanged);
            this.VisibleChanged += new EventHandler(FPIN2_VisibleChanged);
            this.Disposed += new EventHandler(FPIN2_Disposed);
        }

        private void FPIN2_VisibleChanged(object sender, EventArgs e)
        {
            textManager.OnChanged -= new EventHandler(textManager_OnChanged);
            if (this.Visible)
            {
                textManager.OnChanged += new EventHandler(textManager_OnChanged);
            }
        }

        private void FPIN2_Disposed(object sender, EventArgs e)
        {
            textManager.OnChanged -= new EventHandler(textManager_OnChanged);
        }

        private void ComponentTexts()
        {
            this.Text = "CybeRa";

            this.L_PIN.Text = textManager.GetText(usePIN2 ? "JT_SPB_FD_PIN2" : "JT_SPB_FD_PUK2");
            // The second lookup runs on the text the first lookup already returned, so without a
            // repeat it passes a translated string back into GetText; with a repeat and PIN2 in
            // use it replaces it with the re-entry label.
            this.L_PIN.Text = textManager.GetText(usePIN2 && repeatPIN2 ? "JT_SPB_FD_PIN2RE" : this.L_PIN.Text);

            this.L_RemainingAttempts.Text = textManager.GetText("JT_SPB_FD_RemainAtt");

            this.BT_Cancel.Text = textManager.GetText("JT_SPB_btCancel");
            this.BT_OK.Text = textManager.GetText("JT_SPB_btOK");
        }

        private void bt_OK_Click(object sender, EventArgs e)
        {
            // The length check uses the trimmed text, but pin2 keeps the raw text, so surrounding
            // spaces stay in the returned code; MaxLength 8 caps the raw input.
            if (this.TB_PIN.Text.Trim().Length < 4 || this.TB_PIN.Text.Trim().Length > 8)
            {
                XtraMessageBox.Show(this, textManager.GetText("JT_PIN_PUK_PINFormatError"), "CybeRa", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            pin2 = this.TB_PIN.Text;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void FPIN2_Load(object sender, EventArgs e)
        {
            // Skin must be set before the form loads; skin settings apply to the whole
            // application, not just this form.
            if (!_skin.EnableSkin)
            {
                SkinManager.DisableFormSkins();
            }
            else
            {
                SkinManager.EnableFormSkins();
                UserLookAndFeel.Default.SkinName = _skin.SkinName;
            }

            LookAndFeelHelper.ForceDefaultLookAndFeelChanged();
        }

        #endregion

        #region EVENTS

        private void textManager_OnChanged(object _sender, EventArgs _e)
        {
            ComponentTexts();
        }

        #endregion
    }
}
