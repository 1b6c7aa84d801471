namespace TransEng
{
    /// <summary>
    /// Base of the forms that take their texts from the translation engine. Its only user,
    /// CybeRa.UIBlocks.AddressBook.Frm_SettingAB_General, uses nothing beyond Form.
    /// </summary>
    public class cTranslatableForm : System.Windows.Forms.Form
    {
    }
}
