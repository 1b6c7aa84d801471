/*
 * Builds a list of calls either from consecutive fixed-size binary records or from a text stream,
 * reading records until cCall.GetVCallFromStream returns null. Two lists are equal when they hold
 * the same number of calls and the calls are pairwise equal in the same order.
 */
using System;
using System.IO;
using System.Collections.Generic;
using SOLRITOR.Utils;

namespace SOLRITOR.Communication.OBEX
{
	/// <summary>
	/// Summary description for cCallList.
	/// </summary>
	public class cCallList : List<cCall>
	{
        public override bool Equals(object obj)
        {
            if (!(obj is cCallList))
            {
                return false;
            }

            cCallList calls = (cCallList)obj;

            if (calls.Count != Count)
            {
                return false;
            }

            for (int i = 0; i < Count; ++i)
            {
                if (!this[i].Equals(calls[i]))
                {
                    return false;
                }
            }

            return true;
        }

		public cCallList(byte[] _source) : base()
		{
			int aux = 0;

			// Only whole records are read, and trailing bytes shorter than STRUCTURE_CALL_LENGTH
			// are ignored, so two and a half records yield two calls.
			while (aux + cCall.STRUCTURE_CALL_LENGTH <= _source.Length)
			{
				this.Add(new cCall(_source, aux));

				aux += cCall.STRUCTURE_CALL_LENGTH;
			}
		}

		public cCallList(Stream _source) : base()
		{			
			StreamReader _streamReader = new StreamReader(_source);

			cCall _call;

			while ((_call = cCall.GetVCallFromStream(_streamReader)) != null)
			{
				Add(_call);
			}
		}
	}
}
