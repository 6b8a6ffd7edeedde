/*
 * Carries state and tm as int32 values, plus one nested KaifuKHStrong message, in a three-slot
 * ProtoMessage field list. Serialize copies the fields into the slots before encoding. Deserialize
 * zeroes them, decodes, reads the int32 slots back, and swaps the decoded nested object into
 * human.
 */
using System;

namespace msg{
	public class KaifuKHStrongInfo:ProtoMessage,System.IDisposable,IObjectInPool
	{
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<KaifuKHStrongInfo>("KaifuKHStrongInfo",this);
		}
		public int state;
		public int tm;
		/// <summary>
		/// Field initializers run before the constructor body, so reset normally resets this object
		/// in place.
		/// </summary>
		public KaifuKHStrong human = ProtoFactory.Instance().create_instance("KaifuKHStrong") as KaifuKHStrong;
		public KaifuKHStrongInfo()
		{
			// reset reads slots 0 to 2, so it must follow the size assignment and init_fields.
			m_field_size = 3;
			init_fields();
			reset();
		}
		public void reset(){
			ProtoField field = m_field_list[0];
			field.field_type = 1;//int32
			field.int32_value=0;
			state = 0;
			field = m_field_list[1];
			field.field_type = 1;//int32
			field.int32_value=0;
			tm = 0;
			field = m_field_list[2];
			field.field_type = 8;
			field.field_type_name = "KaifuKHStrong";
			if(human!=null){
				human.reset();
			}else{
				human = ProtoFactory.Instance().create_instance("KaifuKHStrong") as KaifuKHStrong;
			}
			field.object_value =  human;
		}
		public override void Serialize(ProtoWriterStream stream){
			m_field_list[0].int32_value = state;
			m_field_list[1].int32_value = tm;
			m_field_list[2].object_value = human;
			serialize_stream(stream);
		}
		public override void Deserialize(ProtoReaderStream stream){
			reset();
			unserialize_stream(stream);
			ProtoField field = null;
			field = m_field_list[0];
			state = field.int32_value;
			field = m_field_list[1];
			tm = field.int32_value;
			field = m_field_list[2];
			if(human!=null){
				// The previous human is returned through its Dispose, and slot 2 is then cleared
				// so that only human holds the decoded object.
				human.Dispose();
			}
			human = field.object_value as KaifuKHStrong;
			field.object_value = null;
		}
	}
}
