/*
 * Describes one item change: bagId and optFlag as signed integers, a nested pooled SingleItem in
 * slot 2, and an unsigned source in slot 3. Serialize points slot 2 at the current item and
 * encodes. Deserialize resets and decodes, then returns the old item to the pool and takes the
 * decoded one. UpdateItemByUuids carries lists of these.
 */
using System;using System.Collections.Generic;
namespace msg
{
	public class UpdateItemByUuid:ProtoMessage, IDisposable, IObjectInPool
	{
		public int bagId;//bagId
		public int optFlag;//optFlag
		public SingleItem item = ProtoFactory.Instance().create_instance("SingleItem") as SingleItem;//item
		public uint source;//source
		public UpdateItemByUuid()
		{
			m_field_size = 4;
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
			this.optFlag=0;
			field=m_field_list[2];
			field.field_type = 8;
			field.field_type_name="SingleItem";
			// A null item, left when slot 2 held no SingleItem after decoding, is replaced from
			// the factory. Otherwise the current item is cleared and reused.
			if(this.item!=null)
			{
			   this.item.reset();
			}
			else
			{
                this.item= ProtoFactory.Instance().create_instance("SingleItem") as SingleItem;
			}
			field.object_value=this.item;
			field=m_field_list[3];
			field.field_type = 3;
			field.uint32_value=0;
			this.source=0;
		}
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<UpdateItemByUuid>("UpdateItemByUuid",this);
		}
		public override void Serialize(ProtoWriterStream stream)
		{
		   m_field_list[0].int32_value=bagId;
		   m_field_list[1].int32_value=optFlag;
		   m_field_list[2].object_value=item;
		   m_field_list[3].uint32_value=source;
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
			optFlag = field.int32_value;
			field = m_field_list[2];
			// Release before adopting: the old item is pooled, the decoded one takes its place,
			// and the slot is set to null so it stops referring to the item.
			if(this.item!=null)
			{
			   this.item.Dispose();
			}
			this.item = field.object_value as SingleItem;
			field.object_value=null;
			field = m_field_list[3];
			source = field.uint32_value;
		}
	}
}
