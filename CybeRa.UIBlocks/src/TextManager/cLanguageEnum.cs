/*
 * Builds the language choices lazily on first access to Items. An automatic entry always comes
 * first. It is followed by one entry per translation file, in the translations folder beside the
 * executable, whose first line names a language. Files that fail to open or read, or that give no
 * name, are left out.
 */
using System;
using System.Collections.Generic;
using CybeRa.UIBlocks.Interfaces.Configuration;
using System.IO;
using System.Windows.Forms;

namespace CybeRa.UIBlocks.TextManager
{
	public class cLanguageEnum : cEnum
	{
		private List<cEnumItem> items;

		/// <summary>
		/// Reads only the first line, as comma-separated key=value pairs, and returns the value of
		/// the first "Language" key. For example, "Language=English,Author=X" gives "English". A
		/// "Language" part without "=" makes e[1] throw, and the method returns null.
		/// </summary>
		private string getLangugageName(StreamReader _sr)
		{
			// Rewinds the stream so the header is always read from the file's start.
			_sr.BaseStream.Position = 0;

			string line = _sr.ReadLine();

			if (line == null)
				return null;

			string[] pairs = line.Split(new char[] {','}, StringSplitOptions.RemoveEmptyEntries);

			foreach(string pair in pairs)
			{
				string[] e = pair.Split(new char[] { '=' });
					
				try
				{
					switch (e[0])
					{
						case "Language":
							return e[1];
					}
				}
				catch (Exception)	// chybejici hodnota
				{
					return null;
				}
			}

			return null;
		}

		private void loadItems()
		{
			items = new List<cEnumItem>();

			items.Add
			(
				new cEnumItem()
				{
					ShortCut = "JT_CFG_LANGUAGE_AUTOMATIC",
					UseTextManager = true,
					Value = "[automatic]"
				}
			);

			FileInfo fiProgram = new FileInfo(Application.ExecutablePath);

			// The path is built with a backslash separator, relative to the directory of the
			// running executable.
			string directory = fiProgram.DirectoryName + @"\translations\";

			DirectoryInfo di_translations = new DirectoryInfo(directory);

			// With no translations folder, only the automatic entry is offered.
			if (!di_translations.Exists)
				return;

			// Matches names that start with "CybeRa." and end with ".transl".
			FileInfo[] fiTranslations = di_translations.GetFiles("CybeRa.*.transl");

			foreach (FileInfo fi in fiTranslations)
			{
				// Any error on one file drops only that file. The remaining files are still read.
				try
				{
					using (FileStream fs_sprache = new FileStream(fi.FullName, FileMode.Open, FileAccess.Read, FileShare.Read))
				    {
					    using (StreamReader sr_sprache = new StreamReader(fs_sprache))
					    {
						    string language_name = getLangugageName(sr_sprache);

						    if (language_name != null)
						    {
							    // The value stored is the file's full path. The language name is
							    // shown as literal text, not looked up.
							    items.Add
							    (
								    new cEnumItem()
								    {
									    UseTextManager = false,
									    Text = language_name,
									    Value = fi.FullName
								    }
							    );
						    }
					    }
				    }
				}
				catch {}
			}
		}

		public override List<cEnumItem> Items
		{
			get
			{
				// Loaded once. Files added to the folder later are not picked up by this instance.
				if (items == null)
				{
					loadItems();
				}

				return items;
			}
		}
	}
}
