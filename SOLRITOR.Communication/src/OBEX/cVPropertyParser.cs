/*
 * Splits one "NAME;PARAMS:VALUE" text line into three parts. The name runs up to the first ';' or
 * ':', whichever comes first, and the value is everything after the first ':'. Parameters are
 * taken only when a ';' comes before that ':'. For example, "TEL;TYPE=CELL:123" gives TEL,
 * TYPE=CELL and 123, while "A:b;c" gives A, no parameters and "b;c". A line without ':' throws.
 */
using System;

namespace SOLRITOR.Communication.OBEX
{
	public class cVPropertyParser
	{
		public const string _BEGIN_ = "BEGIN";
		public const string _END_ = "END";

		public cVPropertyParser(string _line)
		{
			parse(_line);
		}

		/// <summary>
		/// Upper-cased on every read so name matching ignores case. The value keeps its original
		/// case.
		/// </summary>
		public string Name { get { return name.ToUpper(); } }
		public string Value { get { return this.value; } }
		public cPropertyParameters Parameters { get { return parameters; } }

		private void parse(string _line)
		{
			int colonPos = _line.IndexOf(":");
			if(colonPos == -1)
				throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.OBEX_PARSER_ERROR, "cVMsg wrong _source format ':' char not found");

			int semicolonPos = _line.IndexOf(";");
			if(semicolonPos == -1)
				semicolonPos = colonPos;

			name = _line.Substring(0, (colonPos > semicolonPos) ? semicolonPos : colonPos);
			value = _line.Substring(colonPos + 1);
			parameters = new cPropertyParameters((semicolonPos < colonPos) ? _line.Substring(semicolonPos + 1, colonPos - (semicolonPos + 1)) : "");
		}

		public static bool IsCompatible(string _line)
		{
			return _line.IndexOf(":") != -1;
		}

		private string name;
		private string value;
		private cPropertyParameters parameters;
	}
}
