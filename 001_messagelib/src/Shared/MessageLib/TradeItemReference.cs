/*
 * Carries a code, a price and a list of TradeItemIntroduce entries, with the list in slot 1
 * between the two int32 slots. reset disposes and clears the held entries, and Serialize points
 * slot 1 at itemList. Deserialize fills itemList from the IList decoded into that slot.
 */
using System;
using System.Collections;
using System.Collections.Generic;
namespace msg{
public class TradeItemReference : ProtoMessage, IDisposable, IObjectInPool{
	public int code;
	public List<msg.TradeItemIntroduce> itemList= new List<msg.TradeItemIntroduce>();
	public int price;
	public TradeItemReference(){
		m_field_size=3;
		init_fields();
		reset();
	}

	public void reset(){
		ProtoField field = m_field_list[0];
		field.field_type=1;//int32
		field.int32_value=0;
		code=0;
		field = m_field_list[1];
		field.field_type=108;//list
		field.field_type_name="TradeItemIntroduce";
		if(itemList!=null && itemList.Count>0){
			for(int i=0; i<itemList.Count; i++){
				itemList[i].Dispose();
			}
			itemList.Clear();
		}
		// Deserialize nulls slot 1, so on the next reset this branch links it back to itemList. If
		// the slot already holds a list, that list is emptied instead.
		if(field.object_value==null){
			field.object_value=itemList;
		}else{
			(field.object_value as IList).Clear();
		}
		field = m_field_list[2];
		field.field_type=1;//int32
		field.int32_value=0;
		price=0;
	}

	public void Dispose(){
		ProtoFactory.Instance().recycle_instance<TradeItemReference>("TradeItemReference", this);
	}

	public override void Serialize(ProtoWriterStream stream){
		m_field_list[0].int32_value=code;
		m_field_list[1].object_value=itemList;
		m_field_list[2].int32_value=price;
		serialize_stream(stream);
	}

	public override void Deserialize(ProtoReaderStream stream){
		reset();
		unserialize_stream(stream);
		ProtoField field = null;

		field= m_field_list[0];
		code=field.int32_value;
		field= m_field_list[1];
		IList _object_value = field.object_value as IList;
		// Once the slot is nulled, the decoded list is held only in _object_value. That list is
		// emptied after its entries move to itemList.
		field.object_value=null;
		if(_object_value!=null){
			for(int i=0;i<_object_value.Count; i++){
				itemList.Add(_object_value[i] as msg.TradeItemIntroduce);
			}
			_object_value.Clear();
		}
		field= m_field_list[2];
		price=field.int32_value;
	}
}

}
