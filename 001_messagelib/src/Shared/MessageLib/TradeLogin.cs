/*
 * Holds a code, a key string, an ip string and an int32 port in four slots. Serialize copies them
 * into the slots for serialize_stream. Deserialize resets, decodes and copies the slots back.
 */
using System;
namespace msg{
public class TradeLogin : ProtoMessage, IDisposable, IObjectInPool{
	public int code;
	public string key="";
	public string ip="";
	public int port;
	public TradeLogin(){
		m_field_size=4;
		init_fields();
		reset();
	}

	/// <summary>
	/// Both strings reset to empty rather than null, in the slots and in the fields, so after reset
	/// neither key nor ip is null.
	/// </summary>
	public void reset(){
		ProtoField field = m_field_list[0];
		field.field_type=1;//int32
		field.int32_value=0;
		code=0;
		field = m_field_list[1];
		field.field_type=7;//string
		field.string_value="";
		key="";
		field = m_field_list[2];
		field.field_type=7;//string
		field.string_value="";
		ip="";
		field = m_field_list[3];
		field.field_type=1;//int32
		field.int32_value=0;
		port=0;
	}

	public void Dispose(){
		ProtoFactory.Instance().recycle_instance<TradeLogin>("TradeLogin", this);
	}

	public override void Serialize(ProtoWriterStream stream){
		m_field_list[0].int32_value=code;
		m_field_list[1].string_value=key;
		m_field_list[2].string_value=ip;
		m_field_list[3].int32_value=port;
		serialize_stream(stream);
	}

	public override void Deserialize(ProtoReaderStream stream){
		// The reset comes first, so a slot the stream leaves unset reads as 0 or the empty string.
		reset();
		unserialize_stream(stream);
		ProtoField field = null;

		field= m_field_list[0];
		code=field.int32_value;
		field= m_field_list[1];
		key=field.string_value;
		field= m_field_list[2];
		ip=field.string_value;
		field= m_field_list[3];
		port=field.int32_value;
	}
}

}
