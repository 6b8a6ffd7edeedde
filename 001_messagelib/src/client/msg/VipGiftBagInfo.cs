using System;
using System.Collections;
using System.Collections.Generic;
namespace msg
{
	/// <summary>
	/// Carries a single slot: stateList, a list of VipGiftBagBuyState children tagged 108 with the
	/// child class name. reset disposes and clears the children, Serialize points the slot at
	/// stateList, and Deserialize moves the elements the reader left in the slot into stateList.
	/// </summary>
	public class VipGiftBagInfo : ProtoMessage,IDisposable,global::IObjectInPool
	{
		public List<VipGiftBagBuyState> stateList = new List<VipGiftBagBuyState>();
		public VipGiftBagInfo()
		{
			m_field_size = 1;
			init_fields();
			reset();
		}
		public void reset()
		{
			ProtoField field;
			field = m_field_list[0];
			field.field_type = 108;
			field.field_type_name = "VipGiftBagBuyState";
			// Disposing each child before clearing means stateList owns its entries, and a caller
			// should not keep one past the next reset.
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
		}
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance("VipGiftBagInfo",this);
		}
		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].object_value = stateList;
			serialize_stream(stream);
		}
		public override void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);
			ProtoField field;
			IList tmp_list;
			field = m_field_list[0];
			// The slot is set to null after its list is taken, so the next reset reattaches
			// stateList. Clearing the reader's list after copying leaves the parsed entries in
			// stateList alone.
			tmp_list = field.object_value as IList;
			field.object_value = null;
			if(tmp_list!=null)
			{
				for(int i=0;i<tmp_list.Count;i++)
				{
					stateList.Add(tmp_list[i] as VipGiftBagBuyState);
				}
				tmp_list.Clear();
			}
		}
	}
}
