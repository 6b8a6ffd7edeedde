/*
 * Holds a double objId, a nested SingleItem and an int32 type in three slots. reset reuses or
 * creates the SingleItem, and Serialize copies the fields into the slots for serialize_stream.
 * Deserialize swaps in the decoded SingleItem and reads the other two slots.
 */
using System;
namespace msg{
public class TradeItemWithdraw : ProtoMessage, IDisposable, IObjectInPool{
	public double objId;
	public msg.SingleItem item= ProtoFactory.Instance().create_instance("SingleItem") as msg.SingleItem;
	public int type;
	public TradeItemWithdraw(){
		m_field_size=3;
		init_fields();
		reset();
	}

	public void reset(){
		ProtoField field = m_field_list[0];
		field.field_type=6;//double
		field.double_value=0;
		objId=0;
		field = m_field_list[1];
		field.field_type=8;//message
		field.field_type_name="SingleItem";
		// An existing item is reset and reused, and a new factory instance is made only if item is
		// null.
		if(item!=null){
			item.reset();
		}else{
			item= ProtoFactory.Instance().create_instance("SingleItem") as msg.SingleItem;;
		}
		field.object_value=item;
		field = m_field_list[2];
		field.field_type=1;//int32
		field.int32_value=0;
		type=0;
	}

	public void Dispose(){
		ProtoFactory.Instance().recycle_instance<TradeItemWithdraw>("TradeItemWithdraw", this);
	}

	public override void Serialize(ProtoWriterStream stream){
		m_field_list[0].double_value=objId;
		m_field_list[1].object_value=item;
		m_field_list[2].int32_value=type;
		serialize_stream(stream);
	}

	public override void Deserialize(ProtoReaderStream stream){
		reset();
		unserialize_stream(stream);
		ProtoField field = null;

		field= m_field_list[0];
		objId=field.double_value;
		field= m_field_list[1];
		// The item held so far is disposed to the pool, and the slot is cleared once its object
		// becomes the new item.
		if(item!=null){
			item.Dispose();
		}
		item=field.object_value as msg.SingleItem;
		field.object_value=null;
		field= m_field_list[2];
		type=field.int32_value;
	}
}

}
