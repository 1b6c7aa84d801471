/*
 * Reads the list of pages from an XML resource embedded in the assembly that holds cConfig_v2.
 * Each page is shown under its translated caption, and the untranslated page values of the checked
 * entries are handed back. The field and the list box are filled in the same loop, which keeps
 * their indices aligned.
 */
using System;
using System.Collections.Generic;
using SOLRITOR.Devices.EYE02.Configuration;

namespace CybeRa.UIBlocks.Configuration.EYE02.Forms
{
    /// <summary>
    /// Lets the user pick which configuration pages to import. The pages are those of the
    /// ConfigurationImport.xml map that the import itself reads; CheckedPages gives their names.
    /// </summary>
    public class FImport : DevExpress.XtraEditors.XtraForm
    {
        private System.Windows.Forms.CheckedListBox LB_Pages;
        private DevExpress.XtraEditors.SimpleButton BT_OK;
        private DevExpress.XtraEditors.SimpleButton BT_Cancel;
        /// <summary>
        /// Holds each page's raw value attribute at the same index as its entry in LB_Pages.
        /// CheckedPages relies on this pairing.
        /// </summary>
        private List<string> pages = new List<string>();

        public FImport(UIBlocks.TextManager.iTextManager _textManager)
        {
            LB_Pages = new System.Windows.Forms.CheckedListBox();
            BT_OK = new DevExpress.XtraEditors.SimpleButton();
            BT_Cancel = new DevExpress.XtraEditors.SimpleButton();
            SuspendLayout();
            LB_Pages.Location = new System.Drawing.Point(12, 12);
            LB_Pages.Size = new System.Drawing.Size(275, 200);
            LB_Pages.CheckOnClick = true;
            BT_OK.Location = new System.Drawing.Point(131, 220);
            BT_OK.Size = BT_Cancel.Size = new System.Drawing.Size(75, 23);
            BT_Cancel.Location = new System.Drawing.Point(212, 220);
            BT_OK.Text = _textManager.GetText("JT_CFE_RC_OK");
            BT_Cancel.Text = _textManager.GetText("JT_CANCEL");
            // Both buttons close the form by setting DialogResult alone. AcceptButton and
            // CancelButton also bind them to Enter and Esc.
            BT_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            BT_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Controls.AddRange(new System.Windows.Forms.Control[] { LB_Pages, BT_OK, BT_Cancel });
            AcceptButton = BT_OK;
            CancelButton = BT_Cancel;
            ClientSize = new System.Drawing.Size(299, 252);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            MaximizeBox = MinimizeBox = false;
            Name = "FImport";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "CybeRa";
            ResumeLayout(false);

            using (System.IO.Stream xmlStream = typeof(cConfig_v2).Assembly.GetManifestResourceStream("SOLRITOR.Devices.EYE02.Configuration.ConfigurationImport.xml"))
            {
                // If the resource is missing, the constructor stops here with an empty list, and
                // CheckedPages then returns an empty array.
                if (xmlStream == null)
                    return;
                System.Xml.XPath.XPathNavigator root = new System.Xml.XPath.XPathDocument(xmlStream).CreateNavigator();
                foreach (System.Xml.XPath.XPathNavigator page in root.Select("ConfigurationPages/Page"))
                {
                    pages.Add(page.GetAttribute("value", ""));
                    // Every page is added checked, so by default all listed pages are selected for
                    // import.
                    LB_Pages.Items.Add(_textManager.GetText(page.GetAttribute("value", "")), true);
                }
            }
        }

        public string[] CheckedPages
        {
            get
            {
                List<string> result = new List<string>();
                // Checked indices are list box positions and are mapped back through pages. For
                // example, checking the first and third entries returns pages[0] and pages[2].
                foreach (int index in LB_Pages.CheckedIndices)
                    result.Add(pages[index]);
                return result.ToArray();
            }
        }
    }
}
