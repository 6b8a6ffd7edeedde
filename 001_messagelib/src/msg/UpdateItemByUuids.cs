/*
 * Wraps a list of pooled UpdateItemByUuid messages in one list slot tagged with that element type
 * name. reset disposes each element back to the pool and empties both lists. Deserialize moves
 * every decoded element into msg, then clears the decoded list and detaches the slot.
 */
using System;using System.Collections;using System.Collections.Generic;
namespace msg
{
	public class UpdateItemByUuids:ProtoMessage, IDisposable, IObjectInPool
	{
		public List<UpdateItemByUuid> msg=new List<UpdateItemByUuid>();
		public UpdateItemByUuids()
		{
			m_field_size = 1;
			init_fields();
			reset();
		}
		public void reset()
		{
			ProtoField field=m_field_list[0];
			field.field_type = 108;
			field.field_type_name="UpdateItemByUuid";
			// Elements are disposed one by one before the list is emptied, so each goes back to
			// the pool instead of being dropped.
			if(this.msg!=null&&this.msg.Count>0)
			{
			   for(int i=0;i<this.msg.Count;i++)
			   {
			       this.msg[i].Dispose();
			   }
			   this.msg.Clear();
			}
			if(field.object_value==null)
			{
			   field.object_value=this.msg;
			}
			else
			{
			   (field.object_value as IList).Clear();
			}
		}
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<UpdateItemByUuids>("UpdateItemByUuids",this);
		}
		public override void Serialize(ProtoWriterStream stream)
		{
		   m_field_list[0].object_value=msg;
		   serialize_stream(stream);
		}
		public override void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);
			ProtoField field=null;
			IList list=null;
			field = m_field_list[0];
			list = field.object_value as IList;
			field.object_value=null;
			if(list!=null)
			{
			   for(int i=0;i<list.Count;i++){msg.Add(list[i] as UpdateItemByUuid);}
			   list.Clear();
			}
		}
	}
}
