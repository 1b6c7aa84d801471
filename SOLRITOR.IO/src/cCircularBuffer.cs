/*
 * Stores values in a fixed array used as a ring, with a read index, a write index and a full flag.
 * Every public operation goes through one lock object, so enqueues and reads from different
 * threads see consistent indices. Writes beyond free space and reads beyond stored data throw
 * rather than overwrite or block. Setting the capacity reallocates the array and empties the
 * buffer.
 */
namespace SOLRITOR.IO
{
	#region using directives

	using System;

	#endregion

	/// <summary>
	/// Represents a fixed-length first-in, first-out (FIFO) collection of data.
	/// </summary>
	/// <typeparam name="T">Specifies the type of values that the queue contains.</typeparam>
	public class cCircularBuffer<T>
	{
		#region private members

		private T[] buffer;

		private int readPosition;
		private int writePosition;

		/// <summary>
		/// Needed because readPosition == writePosition means either empty or full; this flag tells
		/// them apart.
		/// </summary>
		private bool bufferFull;

		private object bufferLock = new object();

		#endregion

		#region public members

		public cCircularBuffer()
		{
			this.Capacity = 256;
		}

		public cCircularBuffer(int _capacity)
		{
			this.Capacity = _capacity;
		}

		public int Count
		{
			get
			{
				lock (bufferLock)
				{
					if (bufferFull == false && readPosition == writePosition)
					{
						return 0;
					}

					if (bufferFull == true && readPosition == writePosition)
					{
						return buffer.Length;
					}

					// Data wraps past the end: length 8, read 6, write 2 gives 8 - 6 + 2 = 4.
					if (readPosition > writePosition)
					{
						return buffer.Length - readPosition + writePosition;
					}

					return (writePosition - readPosition);
				}
			}
		}

		public int Capacity
		{
			get
			{
				return this.buffer.Length;
			}

			set
			{
				lock (bufferLock)
				{
					// The new array holds no data, so the indices are reset to match.
					this.buffer = new T[value];
					this.Clear();
				}
			}
		}

		public void Clear()
        {
			lock (bufferLock)
			{
				readPosition = 0;
				writePosition = 0;
				bufferFull = false;
			}
		}

		public void Enqueue(T _value)
		{
			lock (bufferLock)
			{
				// Count takes the same lock again; C# locks are reentrant, so this does not
				// deadlock.
				if ((Count + 1) > Capacity)
				{
					throw new IndexOutOfRangeException("Circular Buffer capacity exceeded");
				}

				this.buffer[this.writePosition] = _value;
				this.writePosition++;

				if (this.writePosition >= this.buffer.Length)
				{
					this.writePosition = 0;
				}

				if (this.readPosition == this.writePosition)
				{
					this.bufferFull = true;
				}
			}
		}

		private void enqueue(T[] _values, int _index, int _length)
		{
			// Zero length returns before the range check, so any index passes when nothing is
			// copied.
			if(_length == 0)
            {
				return;
            }

			if((_values.Length <= _index) || (_values.Length < (_index + _length)))
            {
				throw new ArgumentException();
            }

			lock (bufferLock)
			{
				if ((Count + _length) > Capacity)
				{
					throw new IndexOutOfRangeException("Circular Buffer capacity exceeded");
				}

				// Free space is the single gap from writePosition up to readPosition, so one copy
				// suffices.
				if (readPosition > writePosition)
				{
					// Copy whole buffer, we are certain that buffer has sufficient space
					Array.Copy(_values, _index, buffer, writePosition, _length);
				}
				else	// writePosition >= readPosition
				{
					// Split copy: length 8, write 6, 4 items puts 2 in slots 6-7 and 2 in slots
					// 0-1; write then becomes 10 and wraps to 2.
					if ((buffer.Length - writePosition) < _length)
					{
						int s1Length = buffer.Length - writePosition;
						int s2Length = _length - s1Length;

						Array.Copy(_values, _index, buffer, writePosition, s1Length);
						Array.Copy(_values, _index + s1Length, buffer, 0, s2Length);
					}
					else
					{
						Array.Copy(_values, _index, buffer, writePosition, _length);
					}
				}

				writePosition += _length;

				if (writePosition >= buffer.Length)
				{
					writePosition = writePosition - buffer.Length;
				}

				if (readPosition == writePosition)
				{
					bufferFull = true;
				}
			}
		}

		public void Enqueue(T[] _values)
		{
			enqueue(_values, 0, _values.Length);
		}

		public void Enqueue(T[] _values, int _index, int _length)
		{
			enqueue(_values, _index, _length);
		}

		private void copyTo(ref T[] _copyBuffer, int _position, int _length)
		{
			// Checked before the lock: the destination must hold _length items from _position.
			if((_copyBuffer.Length < (_position + _length)))
            {
				throw new ArgumentException();
			}

			lock (bufferLock)
			{
				if (this.Count < _length)
				{
					throw new IndexOutOfRangeException("Not enough data in the buffer.");
				}

				if (readPosition > writePosition || bufferFull)
				{
					// Strictly less: a read ending exactly at the array end takes the else branch
					// with an empty second piece.
					if (_length < (buffer.Length - readPosition))
					{
						Array.Copy(buffer, readPosition, _copyBuffer, _position, _length);
					}
					else
					{
						int s1Length = buffer.Length - readPosition;
						int s2Length = _length - s1Length;

						Array.Copy(buffer, readPosition, _copyBuffer, _position, s1Length);
						Array.Copy(buffer, 0, _copyBuffer, _position + s1Length, s2Length);
					}
				}
				else
				{
					Array.Copy(buffer, readPosition, _copyBuffer, _position, _length);
				}

				readPosition += _length;

				if (readPosition >= buffer.Length)
				{
					readPosition = readPosition - buffer.Length;
				}

				// Flag cleared after any read that removes at least one item.
				if (_length > 0)
				{
					this.bufferFull = false;
				}
			}
		}

		public T Read()
		{
			T[] tmp = new T[1];
			copyTo(ref tmp,0,1);
			return tmp[0];
		}

		public T[] Read(int _length)
		{
			// The result is allocated here, so it always fits; fewer than _length stored values
			// throws.
			T[] tmp = new T[_length];
			copyTo(ref tmp, 0, _length);
			return tmp;
		}

		public void CopyTo(ref T[] _buffer, int _position, int _length)
		{
			copyTo(ref _buffer, _position, _length);
		}

		public int IndexOf(T value)
		{
			lock (bufferLock)
			{
				if (readPosition > writePosition || bufferFull)
				{
					for (int i = readPosition; i < buffer.Length; i++)
					{
						// Matches compare ToString() results, and the return is the distance from
						// the read index, not the array slot.
						if (buffer[i].ToString() == value.ToString())
						{
							return i - readPosition;
						}
					}

					for (int i = 0; i < writePosition; i++)
					{
						if (buffer[i].ToString() == value.ToString())
						{
							// Length 8, read 6, match at slot 1 gives 8 - 6 + 1 = 3.
							return buffer.Length - readPosition + i;
						}
					}
				}
				else
				{
					for (int i = readPosition; i < writePosition; i++)
					{
						if (buffer[i].ToString() == value.ToString())
						{
							return i - readPosition;
						}
					}
				}
				// Also reached when the buffer is empty, since the loop then runs zero times.
				return -1;
			}
		}
		#endregion
	}
}
