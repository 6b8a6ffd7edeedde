/*
 * Carries one string, key, in a single string slot. reset clears both slot and field to the empty
 * string, and Serialize copies key into the slot. Deserialize reads it back after the stream fills
 * the slot.
 */
using System;
namespace msg{
public class RequestTradeLogin : ProtoMessage, IDisposable, IObjectInPool{
	public string key="";
	public RequestTradeLogin(){
		m_field_size=1;
		init_fields();
		reset();
	}

	public void reset(){
		ProtoField field = m_field_list[0];
		field.field_type=7;//string
		field.string_value="";
		key="";
	}

	public void Dispose(){
		ProtoFactory.Instance().recycle_instance<RequestTradeLogin>("RequestTradeLogin", this);
	}

	public override void Serialize(ProtoWriterStream stream){
		m_field_list[0].string_value=key;
		serialize_stream(stream);
	}

	public override void Deserialize(ProtoReaderStream stream){
		// Clearing first leaves key as the empty string when the stream does not set the slot.
		reset();
		unserialize_stream(stream);
		ProtoField field = null;

		field= m_field_list[0];
		key=field.string_value;
	}
}

}
