/*
 * Carries a list of integers in a single list slot. reset empties IdList and the slot's list.
 * Deserialize decodes and then takes the slot's list as IdList, dropping the slot's reference to
 * it.
 */
using System;using System.Collections;using System.Collections.Generic;
namespace msg
{
	public class HunamExtendBagList:ProtoMessage, IDisposable, IObjectInPool
	{
		public List<int> IdList= new List<int>();
		public HunamExtendBagList()
		{
			m_field_size = 1;
			init_fields();
			reset();
		}
		public void reset()
		{
			ProtoField field=m_field_list[0];
			field.field_type = 101;
			IdList.Clear();
			if(field.object_value==null)
			{
			   field.object_value=IdList;
			}
			else
			{
			   (field.object_value as IList).Clear();
			}
		}
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<HunamExtendBagList>("HunamExtendBagList",this);
		}
		public override void Serialize(ProtoWriterStream stream)
		{
		   m_field_list[0].object_value=IdList;
		   serialize_stream(stream);
		}
		public override void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);
			ProtoField field=null;
			field = m_field_list[0];
			// IdList becomes the decoded list object itself. After the slot is set to null, the
			// next reset puts this same list back into the slot.
			IdList = field.object_value as List<int>;
			field.object_value=null;
		}
	}
}
