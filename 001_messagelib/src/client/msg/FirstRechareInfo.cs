/*
 * Carries an integer code and stateList, a list of FirstRechargeState children in slot 1 tagged
 * 108 with the child class name. reset disposes and clears the children. Serialize links slot 1 to
 * stateList, and Deserialize copies the elements the reader left in slot 1 into stateList.
 */
using System;
using System.Collections;
using System.Collections.Generic;
namespace msg
{
	public class FirstRechareInfo : ProtoMessage,IDisposable,global::IObjectInPool
	{
		public int code;
		public List<FirstRechargeState> stateList = new List<FirstRechargeState>();
		public FirstRechareInfo()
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
			code = 0;
			field = m_field_list[1];
			field.field_type = 108;
			field.field_type_name = "FirstRechargeState";
			if(stateList != null && stateList.Count > 0)
			{
				for(int i=0;i<stateList.Count;i++)
				{
					stateList[i].Dispose();
				}
				stateList.Clear();
			}
			// If the slot is empty it is pointed at stateList, otherwise the list it holds is
			// cleared, so the slot never keeps elements from a previous read.
			if(field.object_value == null){
				field.object_value = stateList;}else{(field.object_value as IList).Clear();}
		}
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance("FirstRechareInfo",this);
		}
		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].int32_value = code;
			m_field_list[1].object_value = stateList;
			serialize_stream(stream);
		}
		public override void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);
			ProtoField field;
			IList tmp_list;
			field = m_field_list[0];
			code = field.int32_value;
			field = m_field_list[1];
			// For example, if the read leaves two states in slot 1, stateList gains those two and
			// the slot ends up null.
			tmp_list = field.object_value as IList;
			field.object_value = null;
			if(tmp_list!=null)
			{
				for(int i=0;i<tmp_list.Count;i++)
				{
					stateList.Add(tmp_list[i] as FirstRechargeState);
				}
				tmp_list.Clear();
			}
		}
	}
}
