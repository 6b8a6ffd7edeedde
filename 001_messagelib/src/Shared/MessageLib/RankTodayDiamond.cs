/*
 * Stores one diamond ranking row in three slots: a nested Human in slot 0, then int32 index and
 * diamond. reset reuses the existing Human where there is one. Serialize copies the fields in
 * before serialize_stream. Deserialize resets, decodes, recycles the old Human and adopts the
 * decoded one.
 */
using System;
namespace msg{
public class RankTodayDiamond : ProtoMessage, IDisposable, IObjectInPool{
	public int index;
	public int diamond;
	public msg.Human human= ProtoFactory.Instance().create_instance("Human") as msg.Human;
	public RankTodayDiamond(){
		m_field_size=3;
		init_fields();
		reset();
	}

	public void reset(){
		ProtoField field = m_field_list[0];
		field.field_type=8;//message
		field.field_type_name="Human";
		// The existing child is reset in place, and the factory makes a new Human only when human
		// is null, as after decoding a slot without one.
		if(human!=null){
			human.reset();
		}else{
			human= ProtoFactory.Instance().create_instance("Human") as msg.Human;;
		}
		field.object_value=human;
		field = m_field_list[1];
		field.field_type=1;//int32
		field.int32_value=0;
		index=0;
		field = m_field_list[2];
		field.field_type=1;//int32
		field.int32_value=0;
		diamond=0;
	}

	public void Dispose(){
		ProtoFactory.Instance().recycle_instance<RankTodayDiamond>("RankTodayDiamond", this);
	}

	public override void Serialize(ProtoWriterStream stream){
		m_field_list[0].object_value=human;
		m_field_list[1].int32_value=index;
		m_field_list[2].int32_value=diamond;
		serialize_stream(stream);
	}

	public override void Deserialize(ProtoReaderStream stream){
		reset();
		unserialize_stream(stream);
		ProtoField field = null;

		field= m_field_list[0];
		// Dispose sends the old Human to the pool. The slot's object then becomes human, and the
		// slot is nulled so it no longer refers to that object.
		if(human!=null){
			human.Dispose();
		}
		human=field.object_value as msg.Human;
		field.object_value=null;
		field= m_field_list[1];
		index=field.int32_value;
		field= m_field_list[2];
		diamond=field.int32_value;
	}
}

}
