/*
 * Growable byte buffer for the rpc layer. Writes append at _size, reads start at _position and
 * move it forward, and each read throws IndexOutOfRangeException when fewer bytes remain than it
 * needs. Storage grows in 32-byte chunks and keeps the bytes already written.
 */
using System;
using System.Text;

namespace rpc
{

	public class ByteArray
	{
		public ByteArray(int size = 1)
		{
			reserved (size);
		}

		public void writeByte(byte val)
		{
			// Appends only the first of the two bytes BitConverter gives for the short, which
			// holds the value on a little-endian machine.
			append (BitConverter.GetBytes ((short)val), 1);
		}

		public void writeBytes(byte[] val, int len)
		{
			append (val, len);
		}

		public void writeInt(int val)
		{
			byte[] tmp = BitConverter.GetBytes (val);
			append (tmp, 4);
		}

		public void writeUint(UInt32 val)
		{
			byte[] tmp = BitConverter.GetBytes (val);
			append (tmp, 4);
		}

		/// <summary>
		/// No length is written, so readString needs the byte count from elsewhere.
		/// </summary>
		public void writeString(string val)
		{
			UTF8Encoding utf8encoding = new UTF8Encoding();
			byte[] tmp = utf8encoding.GetBytes(val);
			append (tmp, tmp.Length);
		}

		public void writeShort(short  val)
		{
			byte[] tmp = BitConverter.GetBytes ((short)val);
			append (tmp, 2);
		}

		public byte readByte()
		{
			if (_size - _position < 1)
				throw new System.IndexOutOfRangeException();
			byte tmp = _buff [_position++];
			return tmp;
		}

		public short readShort()
		{
			if (_size - _position < 2)
				throw new System.IndexOutOfRangeException();
			short tmp = BitConverter.ToInt16(_buff,_position);
			_position += 2;
			return tmp;
		}

		public int readInt()
		{
			if (_size - _position < 4)
				throw new System.IndexOutOfRangeException();

			int tmp = BitConverter.ToInt32(_buff,_position);
			_position += 4;
			return tmp;
		}


		public string readString(int len)
		{
			if (_size - _position < len)
				throw new System.IndexOutOfRangeException();
			UTF8Encoding utf8encoding = new UTF8Encoding();
			string tmp = utf8encoding.GetString(_buff,_position,len);
			_position += len;
			return tmp;
		}

		public byte[] readBytes(int len)
		{
			if (_size - _position < len)
				throw new System.IndexOutOfRangeException();
			byte[] tmp = new byte[len];
			Array.Copy(_buff, _position, tmp, 0, len);
			_position += len;
			return tmp;
		}

		public void readBytes(ByteArray desBuf,int len)
		{
			if (_size - _position < len)
				throw new System.IndexOutOfRangeException();
			// Appends to the end of desBuf's data, growing it first, and leaves desBuf's own
			// position alone.
			desBuf.reserved (desBuf._size + len);
			Array.Copy (_buff, _position, desBuf.data, desBuf._size, len);
			desBuf._size += len;
			_position += len;
		}


		private void append(byte[] buf, int len)
		{
			if (len <= 0)
				return;
			this.reserved (this._size + len);
			Array.Copy (buf, 0, this._buff, this.size, len);
			this._size += len;
		}


		public byte[] data {
			get { return _buff; }
		}
		public int capacity {
			get { return this._chunks * CHUNK_SIZE; }
		}

		public int size {
			get { return _size; }
		}
		public int position {
			get { return _position; }
		}
		public int remain {
			get { return _size - _position; }
		}
		/// <summary>
		/// Moves the end of data by off; nothing is written or checked against capacity.
		/// </summary>
		public void offset(int off)
		{
			_size += off;
		}
		/// <summary>
		/// Keeps the storage; only size and position go back to 0.
		/// </summary>
		public void clear()
		{
			_size = 0;
			_position = 0;
		}
		protected void reserved(int bytes)
		{
			// Rounds up to whole chunks; e.g. 33 bytes needs 2 chunks, a 64-byte array. Storage
			// never shrinks, and the first _size bytes are copied over.
			int nchunks = (bytes + CHUNK_SIZE - 1) / CHUNK_SIZE;
			if (nchunks > _chunks) {
				byte[] tmp = new byte[nchunks * CHUNK_SIZE];
				if (_size > 0) {
					Array.Copy (_buff, tmp, _size);
				}
				_buff = tmp;
				_chunks = nchunks;
			}
		}

		private static int CHUNK_SIZE = 32;

		private byte[] _buff;
		private int _size;
		private int _position;
		private int _chunks;

	}

}
