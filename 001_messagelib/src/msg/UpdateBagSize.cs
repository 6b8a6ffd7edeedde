/*
 * Reports three signed integers for a bag, bagId, MaxSize and size, in slots 0 to 2. Serialize
 * copies them into the slots and encodes. Deserialize zeroes all three, decodes, and reads each
 * slot back into its field in the same index order.
 */
using System;using System.Collections.Generic;
namespace msg
{
	public class UpdateBagSize:ProtoMessage, IDisposable, IObjectInPool
	{
		public int bagId;//bagId
		public int MaxSize;//MaxSize
		public int size;//size
		public UpdateBagSize()
		{
			m_field_size = 3;
			init_fields();
			reset();
		}
		public void reset()
		{
			ProtoField field=m_field_list[0];
			field.field_type = 1;
			field.int32_value=0;
			this.bagId=0;
			field=m_field_list[1];
			field.field_type = 1;
			field.int32_value=0;
			this.MaxSize=0;
			field=m_field_list[2];
			field.field_type = 1;
			field.int32_value=0;
			this.size=0;
		}
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<UpdateBagSize>("UpdateBagSize",this);
		}
		public override void Serialize(ProtoWriterStream stream)
		{
		   m_field_list[0].int32_value=bagId;
		   // MaxSize goes to slot 1 and size to slot 2. Swapping these indexes would swap the two
		   // values when Deserialize reads them back.
		   m_field_list[1].int32_value=MaxSize;
		   m_field_list[2].int32_value=size;
		   serialize_stream(stream);
		}
		public override void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);
			ProtoField field=null;
			field = m_field_list[0];
			bagId = field.int32_value;
			field = m_field_list[1];
			MaxSize = field.int32_value;
			field = m_field_list[2];
			size = field.int32_value;
		}
	}
}
