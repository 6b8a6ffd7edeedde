/*
 * Pooled wire message pairing a double itemId (slot 0) with an Int32 count (slot 1). Each value is
 * held twice, in a public field and in a slot. Serialize pushes the fields into the slots, and
 * Deserialize pulls them back after reset, so both methods must use the same slot indexes.
 */
using System;
namespace msg
{
	public class ActivityCommitYetiItem:ProtoMessage, IDisposable, IObjectInPool
	{
		/// <summary>
		/// [DefaultValue = false]
		///  物品ID
		/// </summary>
		public double itemId;
		/// <summary>
		/// [DefaultValue = false]
		///  物品数量
		/// </summary>
		public Int32 count;
		public ActivityCommitYetiItem()
		{
			m_field_size = 2u;
			init_fields();
			reset();
		}
		public void reset()
		{
			ProtoField field=m_field_list[0];
			// Type code 6 pairs the slot with double_value to match itemId's type; code 1 below
			// pairs with int32_value.
			field.field_type = 6u;
			field.double_value = 0;
			this.itemId = (double)0;
			
			field = m_field_list[1];
			field.field_type = 1u;
			field.int32_value = 0;
			this.count = default(Int32);
			
		}
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<ActivityCommitYetiItem>("ActivityCommitYetiItem", this);
		}
		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].double_value = this.itemId;
			m_field_list[1].int32_value = this.count;
			serialize_stream(stream);
		}
		public override void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);
			ProtoField field=null;
			field = m_field_list[0];
			this.itemId = field.double_value;
			
			field = m_field_list[1];
			this.count = field.int32_value;
			
		}
	}
}
