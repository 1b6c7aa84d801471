using System;
using System.Windows.Forms;

//CybeRa
using CybeRa.UIBlocks.TextManager;

namespace CybeRa.UIBlocks.Configuration.EYE02.Forms
{
    /// <summary>
    /// Class represent form for user selection of test and configuration.
    /// </summary>
    public partial class FController4b : DevExpress.XtraEditors.XtraForm
    {
        #region attributes

        /// <summary>
        /// Interface to text manager.
        /// </summary>
        private TextManager.iTextManager textManager;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        public FController4b(TextManager.iTextManager _textManager)
        {
            this.textManager = _textManager;
            this.textManager.OnChanged += new EventHandler(textManager_OnChanged);

            // InitializeComponent must run before loadTexts, which writes to the designer
            // controls.
            InitializeComponent();
            this.loadTexts();
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// Method by text manager event OnChanged subscribed raise method for new texts loading.
        /// </summary>
        /// <param name="sender">Sender of event.</param>
        /// <param name="e">Arguments of event.</param>
        private void textManager_OnChanged(object sender, EventArgs e)
        {
            loadTexts();
        }

        #endregion
        #region Private methods

        #region Texts

        /// <summary>
        /// Method for loading texts to form.
        /// </summary>
        private void loadTexts()
        {
            // The title is fixed and not taken from the text manager.
            this.Text = "CybeRa";
            GC_RemoteController.Text = textManager.GetText("JT_CFE_RC");
            CE_EnableTestAndConfig.Text = textManager.GetText("JT_CFE_ENABLE_TEST_AND_CONFIG");

            BT_OK.Text = textManager.GetText("JT_CFE_RC_OK");
        }

        #endregion

        #endregion
        #region Public methods

        /// <summary>
        /// The value lives only in the check box. Set it before showing the dialog and read it
        /// after the dialog returns.
        /// </summary>
        public bool TestAndConfigEnabled
        {
            get { return CE_EnableTestAndConfig.Checked; }
            set { CE_EnableTestAndConfig.Checked = value; }
        }

        #endregion

        #region Events

        private void BT_OK_Click(object sender, EventArgs e)
        {
            // This is the only path to DialogResult.OK. Closing the window any other way gives
            // Cancel, so callers should apply TestAndConfigEnabled only on OK.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        #endregion

    }
}
