using System;
using System.Windows.Forms;
using CybeRa.UIBlocks.TextManager;

namespace CybeRa.UIBlocks.Configuration.EYE02.Forms
{
    /// <summary>
    /// Dialog with the external siren settings.
    /// </summary>
    public partial class FSiren : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Seconds for each position of the alarm duration track bar.
        /// </summary>
        private static readonly int[] trackBarSeconds = new int[] { -1, 0, 5, 10, 15, 20, 25, 30, 45, 60, 90, 120, 180, 240, 300, 600, 1200, 1800, 3600 };

        private iTextManager textManager;

        /// <summary>
        /// Initializes a new instance of the <see cref="FSiren"/> class.
        /// </summary>
        /// <param name="_textManager">The text manager.</param>
        public FSiren(iTextManager _textManager)
        {
            // The handler is hooked before the controls exist, but it only runs on a later text
            // change, so loadTexts never sees null controls.
            textManager = _textManager;
            textManager.OnChanged += new EventHandler(textManager_OnChanged);
            InitializeComponent();
            // Captions in the designer are resource keys. This call replaces them with localized
            // texts, and it runs again whenever the text manager changes.
            loadTexts();
        }

        /// <summary>
        /// Handles the OnChanged event of the text manager.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void textManager_OnChanged(object sender, EventArgs e)
        {
            loadTexts();
        }

        /// <summary>
        /// Loads the texts.
        /// </summary>
        private void loadTexts()
        {
            // The window title stays fixed and is not localized, unlike every other caption.
            this.Text = "CybeRa";
            GC_RemoteSiren.Text = textManager.GetText("JT_CFE_EXTSIREN");
            CE_SignalingEntranceDelay.Text = textManager.GetText("JT_CFE_EXTSIREN_ENT_EXIT");
            CE_AcousticConfirmationWatchSleep.Text = textManager.GetText("JT_CFE_EXTSIREN_WATCH_SLEEP");
            CE_AcousticConfirmationWatchSleepDesc.Text = textManager.GetText("JT_CFE_EXTSIREN_WATCH_SLEEP_DESCRIPTION");
            L_AlarmDuration.Text = textManager.GetText("JT_CFE_EXTSIREN_ALARM_DURATION");
            BT_OK.Text = textManager.GetText("JT_CFE_RC_OK");
        }

        /// <summary>
        /// Shows the time for a track bar position in the given labels.
        /// </summary>
        private void setTrackBarTextForValue(decimal value, Label _labelValue, Label _labelText)
        {
            // The value is a table index, not a track bar position. Callers add 1 to the position
            // before passing it.
            int seconds = convertTrackBarReactionValue2Seconds((int)value);
            if (seconds >= 60)
            {
                // At 60 seconds and above the label shows minutes, which can be fractional. For
                // example, 90 seconds shows as 1.5, formatted with the current culture.
                _labelValue.Text = (seconds / 60f).ToString();
                _labelText.Text = textManager.GetText("JT_CFE_OUTGOING_REPORTS_MINUTES");
                return;
            }
            _labelValue.Text = seconds.ToString();
            _labelText.Text = textManager.GetText("JT_CFE_OUTGOING_REPORTS_SECONDS");
        }

        /// <summary>
        /// Converts seconds to the track bar position.
        /// </summary>
        private int convertSeconds2TrackBarReactionValue(int _seconds)
        {
            // Any negative time maps to index 0, which holds -1 in the table.
            if (_seconds < 0)
            {
                return 0;
            }
            if (_seconds == 0)
            {
                return 1;
            }
            // This rounds up to the next listed time. For example, 7 seconds gives index 3, which
            // is 10 seconds.
            for (int i = 2; i < trackBarSeconds.Length; i++)
            {
                if (_seconds <= trackBarSeconds[i])
                {
                    return i;
                }
            }
            // Times longer than the last table entry fall back to index 0.
            return 0;
        }

        /// <summary>
        /// Converts the track bar position to seconds.
        /// </summary>
        private int convertTrackBarReactionValue2Seconds(int _trackBarValue)
        {
            // Out-of-range indexes read as 0 seconds instead of throwing.
            if (_trackBarValue < 0 || _trackBarValue >= trackBarSeconds.Length)
            {
                return 0;
            }
            return trackBarSeconds[_trackBarValue];
        }

        /// <summary>
        /// Gets or sets a value indicating whether the entrance delay is signaled.
        /// </summary>
        public bool SignalingEntranceDelay
        {
            get
            {
                return CE_SignalingEntranceDelay.Checked;
            }
            set
            {
                CE_SignalingEntranceDelay.Checked = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether watch and sleep are confirmed acoustically.
        /// </summary>
        public bool AcousticConfirmationWatchSleep
        {
            get
            {
                return CE_AcousticConfirmationWatchSleep.Checked;
            }
            set
            {
                CE_AcousticConfirmationWatchSleep.Checked = value;
            }
        }

        /// <summary>
        /// Gets or sets the alarm duration in seconds.
        /// </summary>
        public int AlarmDuration
        {
            get
            {
                // Track bar position p corresponds to table index p + 1. With the range 0..12,
                // this gives 0 seconds at position 0 and 240 seconds at position 12.
                return convertTrackBarReactionValue2Seconds(TB_AlarmDuration.Value + 1);
            }
            set
            {
                // The 1-based table index is shifted back to a 0-based track bar position.
                TB_AlarmDuration.Value = Math.Max(convertSeconds2TrackBarReactionValue(value) - 1, 0);
                // The labels are refreshed directly, so they follow the new value whether or not
                // the track bar raised ValueChanged.
                TB_AlarmDuration_ValueChanged(this, (decimal)TB_AlarmDuration.Value);
            }
        }

        private void TB_AlarmDuration_ValueChanged(object sender, decimal value)
        {
            // The event argument is ignored. The current Value is read again and shifted by 1 to
            // get the table index.
            setTrackBarTextForValue((decimal)(TB_AlarmDuration.Value + 1), L_AlarmDurationValue, L_AlarmDurationSeconds);
        }

        private void BT_OK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
