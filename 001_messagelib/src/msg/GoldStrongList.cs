/*
 * Wraps a list of pooled GoldStrong messages in a single list slot tagged with that element type
 * name. reset disposes every held element back to the pool and empties both the list and the
 * slot's list. Deserialize moves each decoded element into list and then clears the decoded list.
 */
using System;using System.Collections;using System.Collections.Generic;
namespace msg
{
	public class GoldStrongList:ProtoMessage, IDisposable, IObjectInPool
	{
		public List<GoldStrong> list=new List<GoldStrong>();
		public GoldStrongList()
		{
			m_field_size = 1;
			init_fields();
			reset();
		}
		public void reset()
		{
			ProtoField field=m_field_list[0];
			field.field_type = 108;
			field.field_type_name="GoldStrong";
			if(list!=null&&list.Count>0)
			{
			   for(int i=0;i<list.Count;i++)
			   {
			       list[i].Dispose();
			   }
			   list.Clear();
			}
			if(field.object_value==null)
			{
			   field.object_value=list;
			}
			else
			{
			   (field.object_value as IList).Clear();
			}
		}
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<GoldStrongList>("GoldStrongList",this);
		}
		public override void Serialize(ProtoWriterStream stream)
		{
		   m_field_list[0].object_value=list;
		   serialize_stream(stream);
		}
		public override void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);
			ProtoField field=null;
			IList pblist=null;
			field = m_field_list[0];
			pblist = field.object_value as IList;
			// Detaching the slot stops it from holding a second reference to the elements that
			// list now holds.
			field.object_value=null;
			if(pblist!=null)
			{
			   for(int i=0;i<pblist.Count;i++){list.Add(pblist[i] as GoldStrong);}
			   pblist.Clear();
			}
		}
	}
}
