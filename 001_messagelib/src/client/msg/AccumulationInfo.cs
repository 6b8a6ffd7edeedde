/*
 * Carries four integers and two lists of child messages: day entries of AccDayGradeState in slot 2
 * and week entries of AccWeekGradeState in slot 4. Integer slots use type code 1, and list slots
 * use 108 plus the element class name. The message owns its children: reset disposes every element
 * of both lists, Serialize points the list slots at the member lists, and Deserialize moves the
 * elements that the reader leaves in each slot into the member lists.
 */
using System;
using System.Collections;
using System.Collections.Generic;
namespace msg
{
	public class AccumulationInfo : ProtoMessage,IDisposable,global::IObjectInPool
	{
		public int openState;
		public int goldNum;
		public List<AccDayGradeState> dGradeList = new List<AccDayGradeState>();
		public int weekNum;
		public List<AccWeekGradeState> wGradeList = new List<AccWeekGradeState>();
		public int week;
		public AccumulationInfo()
		{
			m_field_size = 6;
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
			field.field_type_name = "AccDayGradeState";
			// Each day entry is disposed before the list is cleared, so entries added by a caller
			// belong to this message and go to the factory on the next reset or Deserialize.
			if(dGradeList != null && dGradeList.Count > 0)
			{
				for(int i=0;i<dGradeList.Count;i++)
				{
					dGradeList[i].Dispose();
				}
				dGradeList.Clear();
			}
			// After Deserialize the slot is null, so reset reattaches dGradeList. Otherwise the
			// list the slot holds is emptied, and after Serialize that list is dGradeList itself.
			if(field.object_value == null){
				field.object_value = dGradeList;}else{(field.object_value as IList).Clear();}
			field = m_field_list[3];
			field.field_type = 1;
			field.int32_value = 0;
			weekNum = 0;
			field = m_field_list[4];
			field.field_type = 108;
			field.field_type_name = "AccWeekGradeState";
			if(wGradeList != null && wGradeList.Count > 0)
			{
				for(int i=0;i<wGradeList.Count;i++)
				{
					wGradeList[i].Dispose();
				}
				wGradeList.Clear();
			}
			if(field.object_value == null){
				field.object_value = wGradeList;}else{(field.object_value as IList).Clear();}
			field = m_field_list[5];
			field.field_type = 1;
			field.int32_value = 0;
			week = 0;
		}
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance("AccumulationInfo",this);
		}
		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].int32_value = openState;
			m_field_list[1].int32_value = goldNum;
			m_field_list[2].object_value = dGradeList;
			m_field_list[3].int32_value = weekNum;
			m_field_list[4].object_value = wGradeList;
			m_field_list[5].int32_value = week;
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
			// The reader's list is taken, the slot is nulled and the elements are appended to
			// dGradeList. For example, three parsed entries give dGradeList three items and leave
			// the reader's list empty.
			tmp_list = field.object_value as IList;
			field.object_value = null;
			if(tmp_list!=null)
			{
				for(int i=0;i<tmp_list.Count;i++)
				{
					dGradeList.Add(tmp_list[i] as AccDayGradeState);
				}
				tmp_list.Clear();
			}
			field = m_field_list[3];
			weekNum = field.int32_value;
			field = m_field_list[4];
			tmp_list = field.object_value as IList;
			field.object_value = null;
			if(tmp_list!=null)
			{
				for(int i=0;i<tmp_list.Count;i++)
				{
					wGradeList.Add(tmp_list[i] as AccWeekGradeState);
				}
				tmp_list.Clear();
			}
			field = m_field_list[5];
			week = field.int32_value;
		}
	}
}
