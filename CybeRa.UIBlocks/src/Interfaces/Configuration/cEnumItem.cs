/*
 * One selectable item: a Value plus either a ShortCut or literal Text. In cLanguageEnum, ShortCut
 * goes with UseTextManager true, which is also the default, and literal Text goes with false.
 */
namespace CybeRa.UIBlocks.Interfaces.Configuration
{
	public class cEnumItem
	{
		private bool useTextManager = true;
		public bool UseTextManager
		{
			get { return useTextManager; }
			set { useTextManager = value; }
		}

		private object value;
		public object Value
		{
			get { return this.value; }
			set { this.value = value; }
		}
		
		private string shortCut;
		public string ShortCut
		{
			get { return shortCut; }
			set { shortCut = value; }
		}

		private string text;
		public string Text
		{
			get { return text; }
			set { text = value; }
		}
	}
}
