/*
 * Describes a label-plus-button pair through two fixed delegates and some sizes. The button
 * handler returns a new value and its text through out parameters. The lookup handler turns a
 * stored value into text and returns a bool. Label width, button width and spacing are ints
 * defaulting to 150, 100 and 20, and the caption shortcut defaults to "Change".
 */
using System.Windows.Forms;

namespace CybeRa.UIBlocks.Interfaces.Configuration
{
	public class cLabelPlusButtonDesc
	{
		/// <summary>
		/// Both value and text are out parameters, so any handler must assign them before it
		/// returns.
		/// </summary>
		public delegate void dButtonPressed(out object _value, out string _text, Form _parentForm);
		private dButtonPressed buttonPressedHandler;

		/// <summary>
		/// The out text must be assigned on every return path, including those that return false.
		/// </summary>
		public delegate bool dGetTextForValue(object _value, out string _text);
		private dGetTextForValue getTextForValueHandler;

		private int buttonLabelSpace = 20;
		public int ButtonLabelSpace
		{
			get { return buttonLabelSpace; }
			set { buttonLabelSpace = value; }
		}

		private int buttonWidth = 100;
		public int ButtonWidth
		{
			get { return buttonWidth; }
			set { buttonWidth = value; }
		}

		private int labelWidth = 150;
		public int LabelWidth
		{
			get { return labelWidth; }
			set { labelWidth = value; }
		}

		private string buttonCaptionShortCut = "Change";
		public string ButtonCaptionShortCut
		{ get { return buttonCaptionShortCut; } set { buttonCaptionShortCut = value; } }
		
		public cLabelPlusButtonDesc(dButtonPressed _buttonPressedHandler, dGetTextForValue _getTextForValueHandler)
		{
			buttonPressedHandler = _buttonPressedHandler;
			getTextForValueHandler = _getTextForValueHandler;
		}

		public dButtonPressed ButtonPressedHandler
		{
			get { return buttonPressedHandler; }
		}

		public dGetTextForValue GetTextForValueHandler
		{
			get { return getTextForValueHandler; }
		}
	}
}
