/*
 * Pairs an int Count in slot 0 with a string Name in slot 1. Both are copied into the slots before
 * the base write and copied back out after the reset and the base read.
 */
using System;
namespace msg
{
	public class ActivityLuckBoxStr : ProtoMessage, IDisposable, IObjectInPool
	{
		public int Count;

		/// <summary>
		/// Name starts as an empty string, and reset sets it back to empty, so it is not null
		/// before any read.
		/// </summary>
		public string Name = "";

		public ActivityLuckBoxStr()
		{
			this.m_field_size = 2uL;
			this.init_fields();
			this.reset();
		}

		public void reset()
		{
			ProtoField protoField = this.m_field_list[0];
			protoField.field_type = 1uL;
			protoField.int32_value = 0;
			this.Count = 0;
			protoField = this.m_field_list[1];
			protoField.field_type = 7uL;
			protoField.string_value = "";
			this.Name = "";
		}

		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<ActivityLuckBoxStr>("ActivityLuckBoxStr", this);
		}

		public override void Serialize(ProtoWriterStream stream)
		{
			this.m_field_list[0].int32_value = this.Count;
			this.m_field_list[1].string_value = this.Name;
			base.serialize_stream(stream);
		}

		public override void Deserialize(ProtoReaderStream stream)
		{
			this.reset();
			base.unserialize_stream(stream);
			ProtoField protoField = null;
			protoField = this.m_field_list[0];
			this.Count = protoField.int32_value;
			protoField = this.m_field_list[1];
			this.Name = protoField.string_value;
		}
	}
}
