/*
 * Supplies grid control texts from the text manager. For an id named X, the key looked up is
 * "JT_GSID_X".
 */
using DevExpress.XtraGrid.Localization;

namespace CybeRa.UIBlocks.TextManager
{
    class JTGridLocalizer: GridLocalizer
    {

        iTextManager textManager;
        public JTGridLocalizer(iTextManager _textManager)
        {
            textManager  = _textManager;
        }

        public override string GetLocalizedString(GridStringId id)
        {
            string textKey = "JT_GSID" + "_" +  id.ToString();
            return textManager.GetText(textKey);
        }
    }
}
