using System;
using System.Text;

namespace SOLRITOR.Utils
{
	public class cEndianBitConverter
	{
		private bool swap;

		public static cEndianBitConverter CreateForLittleEndian()
		{
			// Bytes are swapped only when the machine's order differs from the requested order. On
			// a little-endian machine, CreateForLittleEndian copies bytes unchanged.
			return new cEndianBitConverter(!BitConverter.IsLittleEndian);
		}
		
		public static cEndianBitConverter CreateForBigEndian()
		{
			return new cEndianBitConverter(BitConverter.IsLittleEndian);
		}

		private cEndianBitConverter(bool swapBytes)
		{
			this.swap = swapBytes;
		}

		// Converts four bytes at the specified position to a 32-bit unsigned integer.
		public uint ToUInt32(byte[] _data, int _position)
		{
			byte[] source = new byte[4];
			// Exactly four bytes are read from _position. For big-endian data, {0,0,1,2} gives
			// 258.
			Array.Copy(_data, _position, source, 0, 4);
			byte[] temp;
			if (swap)
			{
				temp = (byte[])source.Clone();
				Array.Reverse(temp, 0, 4);
			}
			else
			{
				temp = source;
			}
			return BitConverter.ToUInt32(temp, 0);
		}


		// Returns the specified 32-bit unsigned integer value as an array of bytes.
		public byte[] GetBytes(uint _integer)
		{
			byte[] bytes = BitConverter.GetBytes(_integer);
			byte[] tmpBytes;
			if (swap)
			{
				tmpBytes = (byte[])bytes.Clone();
				// The output uses the same rule: big-endian 258 gives {0,0,1,2}.
				Array.Reverse(tmpBytes, 0, 4);
			}
			else
			{
				tmpBytes = bytes;
			}
			return tmpBytes;
		}
	}
}
