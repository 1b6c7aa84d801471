/*
 * Reads a byte stream of vCards into a list that holds only cVCard items, calling
 * cVCard.GetVCardFromStream through a StreamReader until it returns null. The constructors fill
 * the list themselves, and PARSE_VCARDS builds a new one. The overloads with an out parameter also
 * report how far into the stream the last card ended. For that they wrap the stream in
 * cByteStream, so the reader's buffering does not move the position past the card.
 */
using System;
using System.IO;
using System.Collections;

namespace SOLRITOR.Communication.OBEX
{
	public class cVCardArray : ArrayList
	{
        public cVCardArray(Stream value)
        {
            int counter;
            this.createVCardArray(value, eFormatedNameOrder.FirstName_LastName, out counter);
        }

        public cVCardArray(Stream value, eFormatedNameOrder _formatedNameOrder)
        {
            int counter;
            this.createVCardArray(value, _formatedNameOrder, out counter);
        }

        /// <summary>
        /// Unlike the other two constructors, this one reads through cByteStream, so _position is
        /// the byte offset just after the last card read, or 0 when no card was found.
        /// </summary>
        public cVCardArray(Stream value, eFormatedNameOrder _formatedNameOrder, out int _position)
        {
            createVCardArray(new cByteStream(value), _formatedNameOrder, out _position);
        }

        /// <summary>
        /// Same loop as createVCardArray, but an exception from the parser ends the loop instead of
        /// propagating. The cards parsed before the failure are still returned, and _position stays
        /// at the end of the last good card.
        /// </summary>
        public static cVCardArray PARSE_VCARDS(Stream value, eFormatedNameOrder _formatedNameOrder, out int _position)
        {
            cVCardArray va = new cVCardArray();
            _position = 0;
            StreamReader sr = new StreamReader(new cByteStream(value));
            while (true)
            {
                cVCard vcard;
                try
                {
                    vcard = cVCard.GetVCardFromStream(sr, _formatedNameOrder);
                    if( vcard == null )
                        break;
                }
                catch
                {
                    break;
                }
                // Because cByteStream hands over one byte per read, this is where the reader
                // stopped. For example, after a first card of 120 bytes it is 120.
                _position = (int)sr.BaseStream.Position;
                va.Add(vcard);
            }
            return va;
        }
        
#region PRIVATE methods

        /// <summary>
        /// Stops at the first null card. Any exception from the parser propagates to the
        /// constructor's caller.
        /// </summary>
        private void createVCardArray(Stream value, eFormatedNameOrder _formatedNameOrder, out int _position)
        {
            _position = 0;
            StreamReader sr = new StreamReader(value);
            while (true)
            {
                cVCard vcard = cVCard.GetVCardFromStream(sr, _formatedNameOrder);
                if (vcard == null)
                    break;

                _position = (int)sr.BaseStream.Position;
                this.Add(vcard);
            }
        }

        /// <summary>
        /// Hands the reader one byte per read, so that it buffers nothing past the line it returns and
        /// the position reported is the end of the last card read.
        /// </summary>
        private class cByteStream : Stream
        {
            Stream source;
            public cByteStream(Stream _source) { source = _source; }
            /// <summary>
            /// Caps every read at one byte. A request for 4096 bytes returns at most 1, and a
            /// request for 0 bytes still returns 0.
            /// </summary>
            public override int Read(byte[] _buffer, int _offset, int _count) { return source.Read(_buffer, _offset, Math.Min(_count, 1)); }
            public override bool CanRead { get { return true; } }
            public override bool CanSeek { get { return false; } }
            public override bool CanWrite { get { return false; } }
            public override long Length { get { return source.Length; } }
            public override long Position { get { return source.Position; } set { throw new NotSupportedException(); } }
            public override long Seek(long _offset, SeekOrigin _origin) { throw new NotSupportedException(); }
            public override void SetLength(long _value) { throw new NotSupportedException(); }
            public override void Write(byte[] _buffer, int _offset, int _count) { throw new NotSupportedException(); }
            public override void Flush() { }
        }
#endregion

#region Public methods
		public cVCardArray()
		{}

        /// <summary>
        /// The getter casts back to cVCard. Any index outside 0 to Count-1 throws
        /// ArgumentException.
        /// </summary>
        public new cVCard this[int index]
		{
			get
			{
                if (index < 0 || index >= base.Count)
                    throw new System.ArgumentException("index out of bounds");
				return (cVCard)base[index];
			}
		}

        public int Add(cVCard _vCard)
        {
            return base.Add(_vCard);
        }

        /// <summary>
        /// Keeps the list homogeneous so the cast in the indexer cannot fail.
        /// </summary>
        public override int Add(object _item)
        {
            if (!(_item is cVCard))
                throw new System.ArgumentException("argument _item has to be of type cVCard");
            return base.Add(_item);
        }

        /// <summary>
        /// Joins each card's text with no separator. An empty list yields "".
        /// </summary>
        public override string ToString()
        {
            string ret = "";
            for (int i = 0; i < Count; ++i )
            {
                ret += this[i].ToString();
            }
            return ret;
        }
#endregion
	}
}
