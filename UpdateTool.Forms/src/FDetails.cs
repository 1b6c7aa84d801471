/*
 * Shows a list of text lines in a resizable dialog and lets the user copy them all to the
 * clipboard. Closing the dialog clears the shared FUpdateParent.ShowDetails flag.
 */
#region Usings

using System;
using System.Windows.Forms;

using SOLRITOR.Utils;

#endregion

namespace UpdateTool.Forms
{
    public partial class FDetails : FParent
    {
        public FDetails()
        {
            InitializeComponent();

            BT_Close.Text = cResourceReader.Instance.GetText("UT1201");
            BT_Copy.Text = cResourceReader.Instance.GetText("UT1202");
        }
        /// <summary>
        /// Replaces the whole list. An empty array leaves the list empty, and a null array throws
        /// in the foreach.
        /// </summary>
        public void FillList(string[] _texts)
        {
            LB_OUT.Items.Clear();
            foreach (string _text in _texts)
            {
                LB_OUT.Items.Add(_text);
            }
        }

        private void FDetails_FormClosed(object sender, FormClosedEventArgs e)
        {
            FUpdateParent.ShowDetails = false;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void TB_Copy_Click(object sender, EventArgs e)
        {
            // Each item is followed by CRLF. An empty list leaves s empty, so the clipboard is
            // left untouched, because SetText rejects empty text.
            string s = "";
            foreach (string str in LB_OUT.Items)
            {
                s += str + "\r\n";
            }
            if (s.Length > 0)
            {
                Clipboard.SetText(s);
            }
        }
    }
}
