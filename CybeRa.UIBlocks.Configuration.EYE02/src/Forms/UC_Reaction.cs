using System;
using CybeRa.UIBlocks.TextManager;

namespace CybeRa.UIBlocks.Configuration.EYE02.Forms
{
    /// <summary>
    /// Detector reaction picker: a track bar over the reaction steps (0 alert only, 1 immediate
    /// alarm, 2..18 delays as UCDeviceSettings converts them) with the step's text beside it.
    /// </summary>
    public partial class UC_Reaction : DevExpress.XtraEditors.XtraUserControl
    {
        private iTextManager textManager;

        public event EventHandler ValueChanged;

        public UC_Reaction()
        {
            InitializeComponent();
        }

        public void Init(iTextManager _textManager)
        {
            textManager = _textManager;
            showText();
        }

        public int Value
        {
            get { return TB_Reaction.Value; }
            set { TB_Reaction.Value = value; showText(); }
        }

        private void showText()
        {
            LC_Reaction.Text = UCDeviceSettings.GET_REACTION_TEXT_FOR_VALUE(TB_Reaction.Value, textManager);
        }

        private void TB_Reaction_ValueChanged(object sender, decimal value)
        {
            showText();
            if (ValueChanged != null)
                ValueChanged(this, EventArgs.Empty);
        }
    }
}
