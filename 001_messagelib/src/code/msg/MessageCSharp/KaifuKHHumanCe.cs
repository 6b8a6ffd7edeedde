/*
 * Defines a pooled flat message of four integers mirrored into m_field_list slots 0 to 3. Reset
 * zeroes the fields and slots, Serialize copies fields into slots before serialize_stream, and
 * Deserialize copies slots back into fields after unserialize_stream.
 */
using System;

namespace msg
{
	public class KaifuKHHumanCe : ProtoMessage, IDisposable, IObjectInPool
	{
		public int index;
		public int award;
		public int rank;
		public int ce;

		public KaifuKHHumanCe()
		{
			m_field_size = 4ul;
			this.init_fields();
			this.reset();
		}

		public void reset()
		{
			ProtoField protoField = base.m_field_list[0];
			protoField.field_type = 1ul;
			protoField.int32_value = 0;
			this.index = 0;
			protoField = base.m_field_list[1];
			protoField.field_type = 1ul;
			protoField.int32_value = 0;
			this.award = 0;
			protoField = base.m_field_list[2];
			protoField.field_type = 1ul;
			protoField.int32_value = 0;
			this.rank = 0;
			protoField = base.m_field_list[3];
			protoField.field_type = 1ul;
			protoField.int32_value = 0;
			this.ce = 0;
		}

		public void Dispose()
		{
			// The string given to recycle_instance is the class name, the same key create_instance
			// takes elsewhere in this document.
			ProtoFactory.Instance().recycle_instance<KaifuKHHumanCe>("KaifuKHHumanCe", this);
		}

		public override void Serialize(ProtoWriterStream stream)
		{
			base.m_field_list[0].int32_value = this.index;
			base.m_field_list[1].int32_value = this.award;
			base.m_field_list[2].int32_value = this.rank;
			base.m_field_list[3].int32_value = this.ce;
			base.serialize_stream(stream);
		}

		public override void Deserialize(ProtoReaderStream stream)
		{
			// Resetting first makes any slot the stream leaves untouched come back as 0 instead of
			// a value kept from an earlier use.
			this.reset();
			base.unserialize_stream(stream);
			ProtoField protoField = null;
			protoField = base.m_field_list[0];
			this.index = protoField.int32_value;
			protoField = base.m_field_list[1];
			this.award = protoField.int32_value;
			protoField = base.m_field_list[2];
			this.rank = protoField.int32_value;
			protoField = base.m_field_list[3];
			this.ce = protoField.int32_value;
		}
	}
}
