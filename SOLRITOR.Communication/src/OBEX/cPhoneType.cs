/*
 * Holds a phone number type with its priorities, length and count, all fixed at construction. The
 * constructor always replaces the field initializers, and Priority returns the caller's array
 * itself.
 */
using System;


namespace SOLRITOR.Communication.OBEX
{
	/// <summary>
	/// Summary description for cPhoneType.
	/// </summary>
	public class cPhoneType
	{
		private ePhoneNumberType type;
		int[] priority = new int[0];
		int length = -1;
		int count = 1;

        public cPhoneType(ePhoneNumberType _type, int[] _priority, int _length, int _count)
		{
			type = _type;
			priority = _priority;
			length = _length;
			count = _count;
		}

		public ePhoneNumberType Type
		{
			get { return type; }
		}

		public int[] Priority
		{
			get { return priority; }
		}

		public int Length
		{
			get { return length; }
		}

		public int Count
		{
			get { return count; }
		}
	}
}
