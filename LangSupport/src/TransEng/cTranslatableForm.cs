namespace TransEng
{
    /// <summary>
    /// Base of the forms that take their texts from the translation engine.
    /// </summary>
    public class cTranslatableForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// The text the form shows for a value that is not set.
        /// </summary>
        public string NullString { get; set; }
    }
}
