namespace CybeRa.Components
{
	/// <summary>
	/// Supplementary class to store a value and a text to be used in a 
	/// ComboBox or similar.
	/// </summary>
	public class cComboBoxItem
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="_value">Value to store.</param>
		/// <param name="_text">Text to be displayed.</param>
		public cComboBoxItem(object _value, string _text)
		{ value = _value; text = _text; }
		
		/// <summary>
		/// Value to base the object on.
		/// </summary>
		public object Value { get { return value; } }
		
		/// <summary>
		/// Member override to display text.
		/// </summary>
		/// <returns>Text member.</returns>
		public override string ToString() { return text; }
		
		/// <summary>
		/// Value of item.
		/// </summary>
		private object value;
		/// <summary>
		/// Text of item.
		/// </summary>
		private string text;
	}
}
