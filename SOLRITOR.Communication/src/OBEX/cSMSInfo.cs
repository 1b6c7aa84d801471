/*
 * Reads every line of the stream as a "name;params:value" property and stores it in a Hashtable
 * under the upper-cased name. The counters then look up fixed names and convert the value to int.
 * A line without ':' or a repeated name throws during construction. If a looked-up name is absent,
 * the `as` cast yields null and its getter throws.
 */
using System;
using System.Collections;
using System.IO;

namespace SOLRITOR.Communication.OBEX
{
	public class cSMSInfo
	{
		public cSMSInfo(StreamReader _reader)
		{
			string line;
			while ((line = _reader.ReadLine()) != null)
			{
				cVPropertyParser propParser = new cVPropertyParser(line);
				properties.Add(propParser.Name, new cInfoProperty(propParser.Parameters, propParser.Value));
			}

		}

		// total l received entries
		public int TotalSMSInRecords{get { return Convert.ToInt32((properties["TOTRECIN"] as cInfoProperty).Value); }}

		// total l sent entries
		public int TotalSMSOutRecords{get { return Convert.ToInt32((properties["TOTRECOUT"] as cInfoProperty).Value); }}

		// total l changed 
		public int TotalChangedSMSInRecords{get { return Convert.ToInt32((properties["TOTRECCHANGEDIN"] as cInfoProperty).Value); }}

		// total l changed 
		public int TotalChangedSMSOutRecords{get { return Convert.ToInt32((properties["TOTRECCHANGEDOUT"] as cInfoProperty).Value); }}


		
		Hashtable properties = new Hashtable();

	}
}
