/*
 * Reads group 0, whose items sit at fixed positions: version, a comma-separated list of group
 * numbers, the current language and a comma-separated list of available languages. Each getter
 * throws cTextParseException when the group has too few items to reach its position.
 */
using System;
using System.Collections;

namespace SOLRITOR.Communication.Interfaces
{
	/// <summary>
	/// Summary description for cZeroTextGroup.
	/// </summary>
	public class cZeroTextGroup : cTextGroup
	{
		public cZeroTextGroup(byte[] _rawData) : base(_rawData, 0)
		{
		}

		public cZeroTextGroup(ArrayList _textList) : base(_textList, 0)
		{
		}
		
		public string Version
		{
			get 
			{ 
				if (Count >= 1)
				{
					return this[0];
				}

				throw new cTextParseException("cZeroTextGroupe:Version:not found");
			}
		}

		public ushort[] TextGroupes
		{
			get
			{
				if (Count >= 2)
				{
					
					// Each comma-separated entry must be a number from 0 to 65535, so "1,2,5"
					// gives {1, 2, 5}; Convert.ToUInt16 throws on anything else, including an
					// empty entry.
					string[] _textGroups = this[1].Split(',');
					
					ushort[] _ret = new ushort[_textGroups.Length];

					for (int aux = 0 ; aux < _textGroups.Length ; aux++)
					{
					    _ret[aux] = Convert.ToUInt16(_textGroups[aux]);
					}

					return _ret;
				}

				throw new cTextParseException("cZeroTextGroupe:TextGroupes:not found");
			}
		}


		public string CurrentLanguage
		{
			get
			{
				if (Count >= 3)
				{
					return this[2];
				}

				throw new cTextParseException("cZeroTextGroupe:CurrentLanguage:not found");
			}
		}
		
		
		public string[] AvailableLanguages
		{
			get
			{
				if (Count >= 4)
				{
					return this[3].Split(',');
				}

				throw new cTextParseException("cZeroTextGroupe:AvailableLanguages:not found");
			}
		}
	}
}
