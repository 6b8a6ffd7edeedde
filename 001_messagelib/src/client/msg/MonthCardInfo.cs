/*
 * Carries an integer state and rebates, a list of MonthCardRebate children in slot 1 tagged 108
 * with the child class name. reset disposes and clears the children and reattaches the list.
 * Serialize points slot 1 at rebates, and Deserialize moves parsed children into it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
namespace msg
{
	public class MonthCardInfo : ProtoMessage,IDisposable,global::IObjectInPool
	{
		public int state;
		public List<MonthCardRebate> rebates = new List<MonthCardRebate>();
		public MonthCardInfo()
		{
			m_field_size = 2;
			init_fields();
			reset();
		}
		public void reset()
		{
			ProtoField field;
			field = m_field_list[0];
			field.field_type = 1;
			field.int32_value = 0;
			state = 0;
			field = m_field_list[1];
			field.field_type = 108;
			field.field_type_name = "MonthCardRebate";
			if(rebates != null && rebates.Count > 0)
			{
				for(int i=0;i<rebates.Count;i++)
				{
					rebates[i].Dispose();
				}
				rebates.Clear();
			}
			// A null slot, as left by Deserialize, is reattached to rebates, and a non-null slot
			// has its list emptied.
			if(field.object_value == null){
				field.object_value = rebates;}else{(field.object_value as IList).Clear();}
		}
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance("MonthCardInfo",this);
		}
		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].int32_value = state;
			m_field_list[1].object_value = rebates;
			serialize_stream(stream);
		}
		public override void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);
			ProtoField field;
			IList tmp_list;
			field = m_field_list[0];
			state = field.int32_value;
			field = m_field_list[1];
			// The slot is nulled once its list is taken, and the list is cleared after its items
			// are appended, so the parsed MonthCardRebate entries end up in rebates only.
			tmp_list = field.object_value as IList;
			field.object_value = null;
			if(tmp_list!=null)
			{
				for(int i=0;i<tmp_list.Count;i++)
				{
					rebates.Add(tmp_list[i] as MonthCardRebate);
				}
				tmp_list.Clear();
			}
		}
	}
}
