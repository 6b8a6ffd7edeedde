/*
 * Decodes protobuf wire data straight from a MemoryStream's internal buffer. set_stream fixes a
 * window, m_read_count marks the next byte and m_write_count its end, and every read moves
 * m_read_count forward, so fields must be read in written order. Dispose returns the reader to
 * ProtoFactory's reader pool.
 */
using System;
using System.IO;
using System.Text;

namespace msg
{
	// 见https://developers.google.com/protocol-buffers/docs/encoding

	public class ProtoReaderStream : IObjectInPool, IDisposable
	{
		public ProtoReaderStream()
		{
			reset();
		}

		public void Dispose()
		{
			ProtoFactory.Instance ().reader_pool ().push (this);
		}

		public void reset()
		{
			m_stream = null;
	
			m_read_count = 0;
			m_write_count = 0;

			m_io_buffer = null;
		}

		public void set_stream(MemoryStream stream)
		{
			m_stream = stream;

			// GetBuffer exposes the backing array without copying, and its length can exceed the
			// stream's Length, which is why the end comes from Length.
			m_io_buffer = stream.GetBuffer();

			m_read_count = 0;

			m_write_count = (int)m_stream.Length;
		}

		public void set_stream(MemoryStream stream, int offset, int length)
		{
			m_stream = stream;
			
			m_io_buffer = stream.GetBuffer();
			
			// Start is clamped into the buffer and the end to start plus length within the buffer;
			// e.g. offset 10, length 50 on a 32-byte buffer gives the window 10 to 32.
			m_read_count = offset;
			if (m_read_count < 0) {
				m_read_count = 0;
			}
			if (m_read_count > m_io_buffer.Length) {
				m_read_count = m_io_buffer.Length;
			}
			
			m_write_count = length + m_read_count;
			if (m_write_count < 0) {
				m_write_count = 0;
			}
			if (m_write_count > m_io_buffer.Length) {
				m_write_count = m_io_buffer.Length;
			}
		}

		public int readable_bytes()
		{
			return m_write_count - m_read_count;
		}

		public byte read_byte()
		{
			return m_io_buffer [m_read_count++];
		}

		public int read_byte_array(byte[] data, int offset, int max_count)
		{
			int request_count = max_count;

			if (request_count + offset > data.Length) {
				request_count = data.Length - offset;
			}

			int len = readable_bytes ();
			if (request_count > len) {
				request_count = len;
			}
			if (request_count <= 0) {
				return 0;
			}

			// Copies at most what is left in both the window and data past offset, so a short read
			// returns fewer than max_count.
			Buffer.BlockCopy(m_io_buffer, m_read_count, data, offset, request_count);
			m_read_count += request_count;

			return request_count;
		}

		public string debug_string()
		{
			StringBuilder sb = new StringBuilder();
			byte[] data = m_stream.ToArray ();
			for (int i = 0; i < data.Length; i++) {
				sb.Append (data[i].ToString("X2"));
			}
			return sb.ToString();
		}

		public void read_key(ref ulong flag_index, ref ulong proto_type)
		{
			ulong key = unserialize_uint64_base128 ();
			
			// Low 3 bits are the wire type and the rest the field number; e.g. key 0x0A gives
			// field 1, type 2 (STRING_OR_MESSAGE).
			proto_type = key & 0x7;	//后3位
			flag_index = key >> 3;	//除去后3位
		}

		public int read_int32()
		{
			return unserialize_int32_base128();
		}

		public long read_int64()
		{
			return unserialize_int64_base128();
		}

		public uint read_uint32()
		{
			return unserialize_uint32_base128 ();
		}

		public ulong read_uint64()
		{
			return unserialize_uint64_base128 ();
		}

		public float read_float()
		{
			byte[] _buffer = new byte[4];
			read_byte_array (_buffer, 0, 4);
			return BitConverter.ToSingle(_buffer, 0);
		}

		public double read_double()
		{
			byte[] _buffer = new byte[8];
			read_byte_array (_buffer, 0, 8);
			return BitConverter.ToDouble (_buffer, 0);
		}

		public string read_string()
		{
			int len = read_int32 ();
			if (len <= 0) {
				return "";
			}
			// A length beyond the window is cut to what remains; a length of 0 or less returns an
			// empty string without reading.
			if (readable_bytes() < len) {
				len = readable_bytes ();
			}

			string strval = System.Text.Encoding.UTF8.GetString (m_io_buffer, m_read_count, len);
			m_read_count += len;
			return strval;
		}

		public byte[] read_message_byte(ref int offset, ref int len)
		{
			len = read_int32 ();
			if (len <= 0) {
				return null;
			}
			if (readable_bytes() < len) {
				len = readable_bytes ();
			}

			// Returns the shared buffer itself with offset and len set, no copy; the caller must
			// use only that slice, and m_read_count already points past it.
			offset = m_read_count;
			m_read_count += len;
			return m_io_buffer;
		}

		public byte[] read_array_bytes()
		{
			int len = read_int32 ();
			if (len <= 0) {
				return null;
			}
			if (readable_bytes() < len) {
				len = readable_bytes ();
			}
			byte[] bytes = new byte[len];
			read_byte_array (bytes, 0, len);
			return bytes;
		}


		private ulong unserialize_uint64_base128()
		{
			ulong val = 0;
			ulong tmp = 0;
			int index = 0;
			while (readable_bytes() > 0) {
				tmp = read_byte();
				// Each byte adds its low 7 bits at 7 times its position, and a clear top bit ends
				// the value; e.g. 0x96 0x01 gives 22 + 128 = 150.
				val |= ((tmp & 0x7F) << ((index++) * 7));

				if ((tmp & 0x80) == 0) {
					break;
				}
			}
			return val;
		}

		//int指数编码
		private long unserialize_int64_base128() {
			
			long val = 0;
			long tmp = 0;
			int index = 0;
			while( readable_bytes() > 0 ) {
				tmp = read_byte();
				val |= ((tmp & 0x7F) << ((index++) * 7));
				
				if( (tmp & 0x80) == 0 ) {
					break;
				}
			}
			return val;
		}
		
		private uint unserialize_uint32_base128()
		{
			return (uint) unserialize_uint64_base128 ();
		}

		private int unserialize_int32_base128()
		{
			// Decoding through long lets a negative int32 written as ten bytes come back: -1 fills
			// all 64 bits, and the cast keeps -1.
			return(int)unserialize_int64_base128();
		}

		private MemoryStream m_stream;

		private int m_read_count;
		private int m_write_count;

		private byte[] m_io_buffer;
	}

}
