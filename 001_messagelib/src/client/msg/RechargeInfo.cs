/*
 * Holds two doubles, diamond and money, in slots 0 and 1 with type code 6, plus buyInfos, a list
 * of BuyInfo children in slot 2 tagged 108, and an integer isFirstLogin in slot 3. Serialize fills
 * the slots from the members, and Deserialize resets, reads, then moves parsed BuyInfo entries
 * into buyInfos.
 */
using System;
using System.Collections;
using System.Collections.Generic;
namespace msg
{
	public class RechargeInfo : ProtoMessage,IDisposable,global::IObjectInPool
	{
		public double diamond;
		public double money;
		public List<BuyInfo> buyInfos = new List<BuyInfo>();
		public int isFirstLogin;
		public RechargeInfo()
		{
			m_field_size = 4;
			init_fields();
			reset();
		}
		public void reset()
		{
			ProtoField field;
			field = m_field_list[0];
			field.field_type = 6;
			field.double_value = 0;
			diamond = 0;
			field = m_field_list[1];
			field.field_type = 6;
			field.double_value = 0;
			money = 0;
			field = m_field_list[2];
			field.field_type = 108;
			field.field_type_name = "BuyInfo";
			// Each BuyInfo is disposed before the list is cleared, so entries in buyInfos belong
			// to this message and go to the factory on the next reset or Deserialize.
			if(buyInfos != null && buyInfos.Count > 0)
			{
				for(int i=0;i<buyInfos.Count;i++)
				{
					buyInfos[i].Dispose();
				}
				buyInfos.Clear();
			}
			if(field.object_value == null){
				field.object_value = buyInfos;}else{(field.object_value as IList).Clear();}
			field = m_field_list[3];
			field.field_type = 1;
			field.int32_value = 0;
			isFirstLogin = 0;
		}
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance("RechargeInfo",this);
		}
		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].double_value = diamond;
			m_field_list[1].double_value = money;
			m_field_list[2].object_value = buyInfos;
			m_field_list[3].int32_value = isFirstLogin;
			serialize_stream(stream);
		}
		public override void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);
			ProtoField field;
			IList tmp_list;
			field = m_field_list[0];
			diamond = field.double_value;
			field = m_field_list[1];
			money = field.double_value;
			field = m_field_list[2];
			// Taking the list and nulling the slot lets the next reset reattach buyInfos. For
			// example, two parsed entries give buyInfos a count of 2 and leave the reader's list
			// empty.
			tmp_list = field.object_value as IList;
			field.object_value = null;
			if(tmp_list!=null)
			{
				for(int i=0;i<tmp_list.Count;i++)
				{
					buyInfos.Add(tmp_list[i] as BuyInfo);
				}
				tmp_list.Clear();
			}
			field = m_field_list[3];
			isFirstLogin = field.int32_value;
		}
	}
}
