/*
 * Holds objId and itemId as doubles, an itemName string, and int32 diamond and tm, each in its own
 * slot. Serialize copies the fields into slots 0 to 4 before serialize_stream. Deserialize resets,
 * lets unserialize_stream fill the slots and reads them back.
 */
using System;
namespace msg{
public class TradeProfit : ProtoMessage, IDisposable, IObjectInPool{
	public double objId;
	public double itemId;
	public string itemName="";
	public int diamond;
	public int tm;
	public TradeProfit(){
		// Five slots match the indices 0 to 4 used by reset, Serialize and Deserialize.
		m_field_size=5;
		init_fields();
		reset();
	}

	public void reset(){
		ProtoField field = m_field_list[0];
		field.field_type=6;//double
		field.double_value=0;
		objId=0;
		field = m_field_list[1];
		field.field_type=6;//double
		field.double_value=0;
		itemId=0;
		field = m_field_list[2];
		field.field_type=7;//string
		field.string_value="";
		itemName="";
		field = m_field_list[3];
		field.field_type=1;//int32
		field.int32_value=0;
		diamond=0;
		field = m_field_list[4];
		field.field_type=1;//int32
		field.int32_value=0;
		tm=0;
	}

	public void Dispose(){
		ProtoFactory.Instance().recycle_instance<TradeProfit>("TradeProfit", this);
	}

	public override void Serialize(ProtoWriterStream stream){
		m_field_list[0].double_value=objId;
		m_field_list[1].double_value=itemId;
		m_field_list[2].string_value=itemName;
		m_field_list[3].int32_value=diamond;
		m_field_list[4].int32_value=tm;
		serialize_stream(stream);
	}

	public override void Deserialize(ProtoReaderStream stream){
		reset();
		unserialize_stream(stream);
		ProtoField field = null;

		field= m_field_list[0];
		// Slots 0 and 1 are read through double_value, matching the double type reset gives them.
		objId=field.double_value;
		field= m_field_list[1];
		itemId=field.double_value;
		field= m_field_list[2];
		itemName=field.string_value;
		field= m_field_list[3];
		diamond=field.int32_value;
		field= m_field_list[4];
		tm=field.int32_value;
	}
}

}
