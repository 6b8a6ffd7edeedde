/*
 * Holds one ranking entry in four slots: a nested Human plus index, score and gradeName. The
 * constructor sizes the slots and calls reset. Serialize copies the public fields into the slots
 * and calls serialize_stream. Deserialize resets, lets unserialize_stream fill the slots, then
 * copies them back out.
 */
using System;
namespace msg{
public class RankCrosspvpScore : ProtoMessage, IDisposable, IObjectInPool{
	public int index;
	public double score;
	public msg.Human human= ProtoFactory.Instance().create_instance("Human") as msg.Human;
	public string gradeName="";
	public RankCrosspvpScore(){
		m_field_size=4;
		init_fields();
		reset();
	}

	/// <summary>
	/// Slot 0 belongs to human although it is declared third. All three methods address slots by
	/// fixed index, so changing one mapping means changing it in each of them.
	/// </summary>
	public void reset(){
		ProtoField field = m_field_list[0];
		field.field_type=8;//message
		field.field_type_name="Human";
		// The child built by the field initializer is reused here, and a fresh one is requested
		// only when human is null.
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
		field.field_type=6;//double
		field.double_value=0;
		score=0;
		field = m_field_list[3];
		field.field_type=7;//string
		field.string_value="";
		gradeName="";
	}

	public void Dispose(){
		ProtoFactory.Instance().recycle_instance<RankCrosspvpScore>("RankCrosspvpScore", this);
	}

	public override void Serialize(ProtoWriterStream stream){
		m_field_list[0].object_value=human;
		m_field_list[1].int32_value=index;
		m_field_list[2].double_value=score;
		m_field_list[3].string_value=gradeName;
		serialize_stream(stream);
	}

	public override void Deserialize(ProtoReaderStream stream){
		reset();
		unserialize_stream(stream);
		ProtoField field = null;

		field= m_field_list[0];
		// The current child goes to the pool through Dispose before the slot's object replaces it.
		// If that object is not a Human, the as cast leaves human null until the next reset.
		if(human!=null){
			human.Dispose();
		}
		human=field.object_value as msg.Human;
		field.object_value=null;
		field= m_field_list[1];
		index=field.int32_value;
		field= m_field_list[2];
		score=field.double_value;
		field= m_field_list[3];
		gradeName=field.string_value;
	}
}

}
