/*
 * Pairs a string uuid and a nested SingleItem with int32 price and priceTotal in four slots.
 * Serialize copies them into the slots for serialize_stream. Deserialize copies them out after
 * unserialize_stream, taking the decoded SingleItem as item.
 */
using System;
namespace msg{
public class TradeItemIntroduce : ProtoMessage, IDisposable, IObjectInPool{
	public string uuid="";
	public msg.SingleItem item= ProtoFactory.Instance().create_instance("SingleItem") as msg.SingleItem;
	public int price;
	public int priceTotal;
	public TradeItemIntroduce(){
		m_field_size=4;
		init_fields();
		reset();
	}

	public void reset(){
		ProtoField field = m_field_list[0];
		field.field_type=7;//string
		field.string_value="";
		uuid="";
		field = m_field_list[1];
		field.field_type=8;//message
		field.field_type_name="SingleItem";
		// The current item is reused by resetting it, and the factory is asked for a new
		// SingleItem only when item is null.
		if(item!=null){
			item.reset();
		}else{
			item= ProtoFactory.Instance().create_instance("SingleItem") as msg.SingleItem;;
		}
		field.object_value=item;
		field = m_field_list[2];
		field.field_type=1;//int32
		field.int32_value=0;
		price=0;
		field = m_field_list[3];
		field.field_type=1;//int32
		field.int32_value=0;
		priceTotal=0;
	}

	public void Dispose(){
		ProtoFactory.Instance().recycle_instance<TradeItemIntroduce>("TradeItemIntroduce", this);
	}

	public override void Serialize(ProtoWriterStream stream){
		m_field_list[0].string_value=uuid;
		m_field_list[1].object_value=item;
		m_field_list[2].int32_value=price;
		m_field_list[3].int32_value=priceTotal;
		serialize_stream(stream);
	}

	public override void Deserialize(ProtoReaderStream stream){
		reset();
		unserialize_stream(stream);
		ProtoField field = null;

		field= m_field_list[0];
		uuid=field.string_value;
		field= m_field_list[1];
		// Dispose recycles the old item before the slot's object takes its place. An object of
		// another type leaves item null, which the next reset repairs.
		if(item!=null){
			item.Dispose();
		}
		item=field.object_value as msg.SingleItem;
		field.object_value=null;
		field= m_field_list[2];
		price=field.int32_value;
		field= m_field_list[3];
		priceTotal=field.int32_value;
	}
}

}
