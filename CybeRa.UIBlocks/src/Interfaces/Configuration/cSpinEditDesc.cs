/*
 * Spin-edit settings (minimum, maximum, width and description shortcut) set once by the only
 * constructor and readable only afterwards. The field defaults of 0, 100, 50 and empty are
 * therefore always overwritten.
 */
namespace CybeRa.UIBlocks.Interfaces.Configuration
{
	public class cSpinEditDesc
	{
		private int width = 50;
		public int Width
		{ get { return width; } }

		private int minValue;
		public int MinValue
		{ get { return minValue; } }

		private int maxValue = 100;
		public int MaxValue
		{ get { return maxValue; } }

		private string descriptionShortcut = "";
		public string DescriptionShortcut
		{ get { return descriptionShortcut; } }
		
		public cSpinEditDesc(int _minValue, int _maxValue, int _width, string _descriptionShortcut)
		{
			width = _width;
			minValue = _minValue;
			maxValue = _maxValue;
			descriptionShortcut = _descriptionShortcut;
		}
	}

}
