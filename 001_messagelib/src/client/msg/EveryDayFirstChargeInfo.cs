/*
 * Holds openState, goldNum and index as integers, plus stateList, a list of IndexState children in
 * slot 2 tagged 108 with the child class name. Serialize points slot 2 at stateList before
 * writing. Deserialize resets, lets the base read the stream, then moves the children found in
 * slot 2 into stateList.
 */
using System;
using System.Collections;
using System.Collections.Generic;
namespace msg
{
	public class EveryDayFirstChargeInfo : ProtoMessage,IDisposable,global::IObjectInPool
	{
		public int openState;
		public int goldNum;
		public List<IndexState> stateList = new List<IndexState>();
		public int index;
		public EveryDayFirstChargeInfo()
		{
			m_field_size = 4;
			init_fields();
			reset();
		}
		public void reset()
		{
			ProtoField field;
			field = m_field_list[0];
			field.field_type = 1;
			field.int32_value = 0;
			openState = 0;
			field = m_field_list[1];
			field.field_type = 1;
			field.int32_value = 0;
			goldNum = 0;
			field = m_field_list[2];
			field.field_type = 108;
			field.field_type_name = "IndexState";
			// Disposing each IndexState before clearing means stateList owns its elements, and a
			// caller must not keep using one after this message is reset or deserialized.
			if(stateList != null && stateList.Count > 0)
			{
				for(int i=0;i<stateList.Count;i++)
				{
					stateList[i].Dispose();
				}
				stateList.Clear();
			}
			if(field.object_value == null){
				field.object_value = stateList;}else{(field.object_value as IList).Clear();}
			field = m_field_list[3];
			field.field_type = 1;
			field.int32_value = 0;
			index = 0;
		}
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance("EveryDayFirstChargeInfo",this);
		}
		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].int32_value = openState;
			m_field_list[1].int32_value = goldNum;
			m_field_list[2].object_value = stateList;
			m_field_list[3].int32_value = index;
			serialize_stream(stream);
		}
		public override void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);
			ProtoField field;
			IList tmp_list;
			field = m_field_list[0];
			openState = field.int32_value;
			field = m_field_list[1];
			goldNum = field.int32_value;
			field = m_field_list[2];
			// The slot's list is emptied into stateList and the slot set to null, so the next
			// reset points the slot back at stateList instead of clearing the reader's list.
			tmp_list = field.object_value as IList;
			field.object_value = null;
			if(tmp_list!=null)
			{
				for(int i=0;i<tmp_list.Count;i++)
				{
					stateList.Add(tmp_list[i] as IndexState);
				}
				tmp_list.Clear();
			}
			field = m_field_list[3];
			index = field.int32_value;
		}
	}
}
