/*
 * Holds a nested SingleItem in slot 0 followed by int32 type, time, tax and price. reset keeps the
 * same SingleItem where one exists, and Serialize copies the fields into the five slots before
 * serialize_stream. Deserialize resets, decodes, disposes the old item and adopts the decoded one.
 */
using System;
namespace msg{
public class TradeLog : ProtoMessage, IDisposable, IObjectInPool{
	public msg.SingleItem item= ProtoFactory.Instance().create_instance("SingleItem") as msg.SingleItem;
	public int type;
	public int time;
	public int tax;
	public int price;
	public TradeLog(){
		m_field_size=5;
		init_fields();
		reset();
	}

	public void reset(){
		ProtoField field = m_field_list[0];
		field.field_type=8;//message
		field.field_type_name="SingleItem";
		// The SingleItem from the field initializer is reset rather than replaced. When item is
		// null, as after decoding a slot without a SingleItem, the factory supplies one.
		if(item!=null){
			item.reset();
		}else{
			item= ProtoFactory.Instance().create_instance("SingleItem") as msg.SingleItem;;
		}
		field.object_value=item;
		field = m_field_list[1];
		field.field_type=1;//int32
		field.int32_value=0;
		type=0;
		field = m_field_list[2];
		field.field_type=1;//int32
		field.int32_value=0;
		time=0;
		field = m_field_list[3];
		field.field_type=1;//int32
		field.int32_value=0;
		tax=0;
		field = m_field_list[4];
		field.field_type=1;//int32
		field.int32_value=0;
		price=0;
	}

	public void Dispose(){
		ProtoFactory.Instance().recycle_instance<TradeLog>("TradeLog", this);
	}

	public override void Serialize(ProtoWriterStream stream){
		m_field_list[0].object_value=item;
		m_field_list[1].int32_value=type;
		m_field_list[2].int32_value=time;
		m_field_list[3].int32_value=tax;
		m_field_list[4].int32_value=price;
		serialize_stream(stream);
	}

	public override void Deserialize(ProtoReaderStream stream){
		reset();
		unserialize_stream(stream);
		ProtoField field = null;

		field= m_field_list[0];
		if(item!=null){
			item.Dispose();
		}
		item=field.object_value as msg.SingleItem;
		// Clearing the slot leaves item as the only reference this message keeps to the decoded
		// object.
		field.object_value=null;
		field= m_field_list[1];
		type=field.int32_value;
		field= m_field_list[2];
		time=field.int32_value;
		field= m_field_list[3];
		tax=field.int32_value;
		field= m_field_list[4];
		price=field.int32_value;
	}
}

}
