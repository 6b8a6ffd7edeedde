/*
 * Holds two int32 values, code and id, in a pooled message whose public fields mirror slots 0 and
 * 1 of m_field_list. Serialize copies the fields into the slots before serialize_stream, and
 * Deserialize copies them back after unserialize_stream.
 */
using System;
namespace msg{
public class HumanTitle : ProtoMessage, IDisposable, IObjectInPool{
	public int code;
	public int id;
	public HumanTitle(){
		m_field_size=2;
		init_fields();
		reset();
	}

	public void reset(){
		ProtoField field = m_field_list[0];
		field.field_type=1;//int32
		field.int32_value=0;
		code=0;
		field = m_field_list[1];
		field.field_type=1;//int32
		field.int32_value=0;
		id=0;
	}

	public void Dispose(){
		ProtoFactory.Instance().recycle_instance<HumanTitle>("HumanTitle", this);
	}

	public override void Serialize(ProtoWriterStream stream){
		m_field_list[0].int32_value=code;
		m_field_list[1].int32_value=id;
		serialize_stream(stream);
	}

	public override void Deserialize(ProtoReaderStream stream){
		// Resetting first means any slot the stream leaves untouched reads back as 0, not as a
		// value left over from this object's earlier use.
		reset();
		unserialize_stream(stream);
		ProtoField field = null;

		field= m_field_list[0];
		code=field.int32_value;
		field= m_field_list[1];
		id=field.int32_value;
	}
}

}
