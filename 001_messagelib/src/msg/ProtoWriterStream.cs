/*
 * Encodes protobuf wire data into a buffer from ProtoFactory's block pool. m_write_count marks
 * where the next byte goes and m_read_count the first byte not yet flushed; Flush writes that span
 * to the MemoryStream, while Flush(ProtoWriterStream) writes it length-prefixed into another
 * writer, which is how write_proto_message embeds a nested message. Writes grow the buffer through
 * ensure_space first, reset returns the buffer to the block pool, and Dispose returns the writer
 * to the writer pool.
 */
using System;
using System.IO;
using System.Text;

namespace msg
{
	// 见https://developers.google.com/protocol-buffers/docs/encoding

	public class ProtoWriterStream : IObjectInPool, IDisposable
	{
		// wire types (EProtoType), and field types (EDataType) under the names some generated messages use
		public const ulong VARINT = EProtoType.VARINT, I64 = EProtoType.DOUBLE, LEN = EProtoType.STRING_OR_MESSAGE, I32 = EProtoType.FLOAT;
		/// <summary>
		/// These four hold EDataType field codes (1, 6, 101 and 106), not wire types like the line
		/// above.
		/// </summary>
		public const ulong WIRETYPE_VARINT = EDataType.DT_INT32, WIRETYPE_VARINT_DOUBLE = EDataType.DT_DOUBLE, WIRETYPE_ARRAY_INTEGER = EDataType.DT_ARRAY + EDataType.DT_INT32, WIRETYPE_ARRAY = EDataType.DT_ARRAY + EDataType.DT_DOUBLE;

		public ProtoWriterStream()
		{
			reset();
		}

		public void Dispose()
		{
			ProtoFactory.Instance ().writer_pool ().push (this);
		}

		public void reset() {
			m_stream = null;
			
			if (m_io_buffer != null) {
				ProtoFactory.Instance().block_pool().push (m_io_buffer);
			}

			m_io_buffer = null;

			m_read_count = 0;
			m_write_count = 0;
		}

		public void set_stream(MemoryStream stream) {
			m_stream = stream;
			if (m_stream != null) {
				// Output restarts at position 0 of the stream, over any bytes already there.
				m_stream.Seek (0, SeekOrigin.Begin);
			}
			m_io_buffer = ProtoFactory.Instance().block_pool().pop (1024);

			m_read_count = 0;
			m_write_count = 0;
		}

		public void Flush() {
			if (m_stream == null || m_io_buffer == null) {
				return;
			}
			if (m_read_count < m_write_count) {
				m_stream.Write (m_io_buffer, m_read_count, readable_bytes());
				// Marking everything flushed keeps a second Flush from writing the same bytes
				// again.
				m_read_count = m_write_count;
			}
		}

		public void Flush(ProtoWriterStream stream)
		{
			if (m_io_buffer == null) {
				return;
			}
			
			if (m_read_count < m_write_count) {
				// Unlike Flush(), m_read_count is not moved, so this span still counts as readable
				// here.
				stream.write_message_byte(m_io_buffer, m_read_count, readable_bytes());
			}
		}

		public int writable_bytes()
		{
			return m_io_buffer.Length - m_write_count;
		}

		public int readable_bytes()
		{
			return m_write_count - m_read_count;
		}

		public void ensure_space(int need_len)
		{
			int len = writable_bytes();
			if (need_len <= writable_bytes()) {
				return;
			}

			// Grows by the shortfall rounded up to whole 1024s plus the old size; e.g. length 1024
			// with 4 bytes free and need_len 10 gives (6/1024 + 1) * 1024 + 1024 = 2048. If the
			// sum wraps negative it becomes Int32.MaxValue.
			int add_len = ((need_len - len)/1024 + 1)*1024 + m_io_buffer.Length;
			if (add_len < 0) {
				add_len = Int32.MaxValue;
			}

			byte[] tmp_block = ProtoFactory.Instance().block_pool().pop (add_len);
			// Only the bytes up to m_write_count are copied, and the old block goes back to the
			// pool.
			Buffer.BlockCopy(m_io_buffer, 0, tmp_block, 0, m_write_count);
			ProtoFactory.Instance().block_pool().push(m_io_buffer);
			m_io_buffer = tmp_block;
		}

		public string debug_string()
		{
			StringBuilder sb = new StringBuilder();
			
			for (long i = m_read_count; i < m_write_count; i++) {
				sb.Append (m_io_buffer[i].ToString("X2"));
			}
			return sb.ToString();
		}

		public void write_proto_int32(ulong index, int val)
		{
			write_key (index, EProtoType.VARINT);
			write_int32 (val);
		}

		public void write_proto_int64(ulong index, long val)
		{
			write_key (index, EProtoType.VARINT);
			write_int64 (val);
		}

		public void write_protoe_uint32(ulong index, uint val)
		{
			write_key (index, EProtoType.VARINT);
			write_uint32 (val);
		}

		public void write_proto_uint64(ulong index, ulong val)
		{
			write_key (index, EProtoType.VARINT);
			write_uint64 (val);
		}

		public void write_proto_float(ulong index, float val)
		{
			write_key (index, EProtoType.FLOAT);
			write_float (val);
		}

		public void write_proto_double(ulong index, double val)
		{
			write_key (index, EProtoType.DOUBLE);
			write_double (val);
		}

		public void write_proto_string(ulong index, string val)
		{
			write_key (index, EProtoType.STRING_OR_MESSAGE);
			write_string (val);
		}

		public void write_proto_bytes(ulong index, byte[] data, int offset, int count)
		{
			write_key (index, EProtoType.STRING_OR_MESSAGE);
			write_message_byte (data, offset, count);
		}

		public void write_proto_message(ulong index, ProtoMessage msg)
		{
			ProtoWriterStream stream = ProtoFactory.Instance().writer_pool().pop() as ProtoWriterStream;
			// A null stream makes the nested writer only buffer, since Flush() returns early
			// without a MemoryStream.
			stream.set_stream(null);
			msg.Serialize(stream);
			
			// An empty nested message writes neither key nor length, so it is left out of the
			// output entirely.
			if (stream.readable_bytes() > 0) {
				write_key(index, EProtoType.STRING_OR_MESSAGE);
				stream.Flush(this);
			}
			
			stream.Dispose();
		}


		private void serialize_uint64_base128(ulong val)
		{
			// A 64-bit value needs at most 10 varint bytes; e.g. 300 is written as 0xAC then 0x02.
			ensure_space (10);
			
			while (val > 0x7F) {
				m_io_buffer [m_write_count++] = (byte)((val & 0x7F) | 0x80);
				val >>= 7;
			}
			m_io_buffer [m_write_count++] = (byte)val;
		}

		private void serialize_uint32_base128(uint val)
		{
			serialize_uint64_base128 (val);
		}

		private void serialize_int32_base128(int val)
		{
			serialize_int64_base128 (val);
		}

		//int64表现形式为指数编码
		private void serialize_int64_base128(long val)
		{
			ensure_space (10);
			while ((val & ~0x7F) != 0) {
				m_io_buffer [m_write_count++] = (byte)((val & 0x7F) | 0x80);
				val >>= 7;
				// The arithmetic shift copies the sign bit in, and clearing the top 7 bits is what
				// lets a negative value reach zero; -1 becomes nine 0xFF bytes and a final 0x01.
				val &=0x1ffffffffffffff;
			}
			m_io_buffer [m_write_count++] = (byte)val;
		}

		//写一个字节，数据的第一个字节的后3位表示数据类型，前几位表示索引
		private void write_key(ulong flag_index, ulong proto_type)
		{
			// The field number sits above the 3 wire-type bits; e.g. field 1 with
			// STRING_OR_MESSAGE gives 0x0A.
			ulong first_byte = ((flag_index << 3) | proto_type);
			serialize_uint64_base128(first_byte);
		}

		private void write_int32(int val)
		{
			serialize_int32_base128(val);
		}

		private void write_int64(long val)
		{
			serialize_int64_base128 (val);
		}

		private void write_uint32(uint val)
		{
			serialize_uint32_base128 (val);
		}

		private void write_uint64(ulong val)
		{
			serialize_uint64_base128 (val);
		}

		private void write_float(float val)
		{
			ensure_space (4);
			byte[] tmp_val = BitConverter.GetBytes (val);
			Buffer.BlockCopy(tmp_val, 0, m_io_buffer, m_write_count, 4);
			m_write_count += 4;
		}

		private void write_double(double val)
		{
			ensure_space (8);

			byte[] tmp_val = BitConverter.GetBytes (val);
			Buffer.BlockCopy(tmp_val, 0, m_io_buffer, m_write_count, 8);
			m_write_count += 8;
		}

		private void write_string(string val)
		{
			int len = 0;
			// null is written as length 0, the same bytes as an empty string.
			if (val == null) {
				serialize_int32_base128(0);
				return;
			}

			len = UTF8Encoding.UTF8.GetByteCount (val);
			// Room for the text and a maximal length prefix is reserved up front, so GetBytes can
			// encode straight into m_io_buffer.
			ensure_space (len + 10);
			
			//先将长度信息编码入流
			serialize_int32_base128 (len);
			
			//编码字符串数据
			len = Encoding.UTF8.GetBytes (val, 0, val.Length, m_io_buffer, m_write_count);
			m_write_count += len;
		}

		private void write_message_byte(byte[] data, int offset, int count)
		{
			int _count = count;
			if (data == null) {
				_count = 0;
			}else {
				// count is cut to what data holds past offset and never drops below 0; null data
				// gives a zero-length entry.
				if (data.Length < _count + offset) {
					_count = data.Length - offset;
				}
				if (_count < 0) {
					_count = 0;
				}
			}
			
			ensure_space (_count + 10);
			
			//先将长度信息编码入流
			serialize_int32_base128 (_count);
			
			//编码字符串数据
			if (data != null) {
				Buffer.BlockCopy(data, offset, m_io_buffer, m_write_count, _count);
				m_write_count += _count;
			}
		}



		private MemoryStream m_stream;
		private byte[] m_io_buffer;

		private int m_read_count;
		private int m_write_count;
	}

}
