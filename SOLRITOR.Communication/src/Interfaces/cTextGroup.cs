/*
 * Holds one numbered group of texts whose first entry is a description and whose other entries are
 * items reached by index from zero. The texts come either as a ready list or from bytes in which
 * each UTF-8 string is ended by a zero byte.
 */
using System;
using System.Collections;
using System.Text;

namespace SOLRITOR.Communication.Interfaces
{
	/// <summary>
	/// Summary description for cTextGroup.
	/// </summary>
	public class cTextGroup
	{
		int groupId;
		System.Collections.ArrayList textList = new ArrayList();


		
		public cTextGroup(byte[] _rawData, int _groupId)
		{
			groupId = _groupId;

			int _elementStart = 0;

			int _elementLength = 0;

			// Each zero byte closes the current slice, and bytes after the last zero never become
			// an entry, so "Desc\0A\0B" gives ["Desc", "A"].
			for(int aux = 0; aux < _rawData.Length; aux ++)
			{
				if (_rawData[aux] == 0)
				{
					string _element = new string(Encoding.UTF8.GetChars(_rawData,_elementStart, _elementLength));

					textList.Add(_element);

					_elementStart = aux + 1;

					_elementLength = 0;
				}
				else
				{
					_elementLength++;
				}
			}
		}

		public cTextGroup(ArrayList _textList, int _groupId)
		{
			groupId = _groupId;
			textList = _textList;
		}


		public int GroupId
		{
			get { return groupId; }
		}

		public string DescriptionText
		{
			get { return textList[0].ToString(); }
		}

		public string this[int _index]
		{
			get
			{
				if(_index > textList.Count - 2)
				{
					throw new ArgumentOutOfRangeException();
				}

				// Shifts by one past the description, so index 0 returns the second stored text.
				return textList[_index + 1].ToString();
			}
		}

		public int Count
		{
			get 
			{
				if(textList.Count==0)
				{
					return 0;
				}

				return textList.Count - 1; 
			}
		}

	}
}
