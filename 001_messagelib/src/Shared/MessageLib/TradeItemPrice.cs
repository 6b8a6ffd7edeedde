/*
 * Holds a result code, an itemId kept as a double and an int32 diamond in three slots. Serialize
 * copies the fields into the slots for serialize_stream. Deserialize resets, decodes and copies
 * the slots back.
 */
using System;
namespace msg{
public class TradeItemPrice : ProtoMessage, IDisposable, IObjectInPool{
	public int code;
	public double itemId;
	public int diamond;
	public TradeItemPrice(){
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
		field.field_type=6;//double
		field.double_value=0;
		itemId=0;
		field = m_field_list[2];
		field.field_type=1;//int32
		field.int32_value=0;
		diamond=0;
	}

	public void Dispose(){
		ProtoFactory.Instance().recycle_instance<TradeItemPrice>("TradeItemPrice", this);
	}

	public override void Serialize(ProtoWriterStream stream){
		m_field_list[0].int32_value=code;
		m_field_list[1].double_value=itemId;
		m_field_list[2].int32_value=diamond;
		serialize_stream(stream);
	}

	public override void Deserialize(ProtoReaderStream stream){
		// Resetting first gives 0 for any slot the stream does not set.
		reset();
		unserialize_stream(stream);
		ProtoField field = null;

		field= m_field_list[0];
		code=field.int32_value;
		field= m_field_list[1];
		itemId=field.double_value;
		field= m_field_list[2];
		diamond=field.int32_value;
	}
}

}
