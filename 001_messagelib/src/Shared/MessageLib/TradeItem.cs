/*
 * Describes one traded item in seventeen slots: int32 fields, a double objId, a string name and a
 * nested SingleItem in slot 4. The constructor sets m_field_size to 17 before init_fields,
 * matching the slots 0 to 16 used below, then resets. Serialize copies every public field into its
 * slot and calls serialize_stream. Deserialize resets, lets unserialize_stream fill the slots and
 * copies them back, adopting the decoded SingleItem as item.
 */
using System;
namespace msg{
public class TradeItem : ProtoMessage, IDisposable, IObjectInPool{
	public int code;
	public double objId;
	public int platId;
	public int serverId;
	/// <summary>
	/// The factory creates this child when the object is constructed, and reset then reuses it
	/// rather than asking for another.
	/// </summary>
	public msg.SingleItem item= ProtoFactory.Instance().create_instance("SingleItem") as msg.SingleItem;
	public string name="";
	public int mClass;
	public int sClass;
	public int msClass;
	public int occ;
	public int part;
	public int color;
	public int grade;
	public int price;
	public int priceTotal;
	public int score;
	public int vip;
	public TradeItem(){
		m_field_size=17;
		init_fields();
		reset();
	}

	/// <summary>
	/// Slot order follows the declaration order of the public fields, from index 0 for code through
	/// 16 for vip. Serialize and Deserialize rely on the same indices, so inserting a field means
	/// shifting the index in all three methods.
	/// </summary>
	public void reset(){
		ProtoField field = m_field_list[0];
		field.field_type=1;//int32
		field.int32_value=0;
		code=0;
		field = m_field_list[1];
		field.field_type=6;//double
		field.double_value=0;
		// objId lives in double_value, not int32_value, so every read and write of slot 1 must use
		// the double member.
		objId=0;
		field = m_field_list[2];
		field.field_type=1;//int32
		field.int32_value=0;
		platId=0;
		field = m_field_list[3];
		field.field_type=1;//int32
		field.int32_value=0;
		serverId=0;
		field = m_field_list[4];
		field.field_type=8;//message
		field.field_type_name="SingleItem";
		// An existing item is reset in place. Only a null item, such as one left by Deserialize
		// when slot 4 held no SingleItem, leads to a new factory instance.
		if(item!=null){
			item.reset();
		}else{
			item= ProtoFactory.Instance().create_instance("SingleItem") as msg.SingleItem;;
		}
		// Slot 4 and item now point at one object, and Serialize sets the slot to item again
		// before writing.
		field.object_value=item;
		field = m_field_list[5];
		field.field_type=7;//string
		field.string_value="";
		name="";
		field = m_field_list[6];
		field.field_type=1;//int32
		field.int32_value=0;
		mClass=0;
		field = m_field_list[7];
		field.field_type=1;//int32
		field.int32_value=0;
		sClass=0;
		field = m_field_list[8];
		field.field_type=1;//int32
		field.int32_value=0;
		msClass=0;
		field = m_field_list[9];
		field.field_type=1;//int32
		field.int32_value=0;
		occ=0;
		field = m_field_list[10];
		field.field_type=1;//int32
		field.int32_value=0;
		part=0;
		field = m_field_list[11];
		field.field_type=1;//int32
		field.int32_value=0;
		color=0;
		field = m_field_list[12];
		field.field_type=1;//int32
		field.int32_value=0;
		grade=0;
		field = m_field_list[13];
		field.field_type=1;//int32
		field.int32_value=0;
		price=0;
		field = m_field_list[14];
		field.field_type=1;//int32
		field.int32_value=0;
		priceTotal=0;
		field = m_field_list[15];
		field.field_type=1;//int32
		field.int32_value=0;
		score=0;
		field = m_field_list[16];
		field.field_type=1;//int32
		field.int32_value=0;
		vip=0;
	}

	public void Dispose(){
		ProtoFactory.Instance().recycle_instance<TradeItem>("TradeItem", this);
	}

	public override void Serialize(ProtoWriterStream stream){
		m_field_list[0].int32_value=code;
		m_field_list[1].double_value=objId;
		m_field_list[2].int32_value=platId;
		m_field_list[3].int32_value=serverId;
		m_field_list[4].object_value=item;
		m_field_list[5].string_value=name;
		m_field_list[6].int32_value=mClass;
		m_field_list[7].int32_value=sClass;
		m_field_list[8].int32_value=msClass;
		m_field_list[9].int32_value=occ;
		m_field_list[10].int32_value=part;
		m_field_list[11].int32_value=color;
		m_field_list[12].int32_value=grade;
		m_field_list[13].int32_value=price;
		m_field_list[14].int32_value=priceTotal;
		m_field_list[15].int32_value=score;
		m_field_list[16].int32_value=vip;
		// The slots hold only the values copied just above, so a field changed after this call is
		// not written until Serialize runs again.
		serialize_stream(stream);
	}

	public override void Deserialize(ProtoReaderStream stream){
		// reset returns every slot and field to zero or empty first, so slots the stream leaves
		// alone come back as defaults.
		reset();
		unserialize_stream(stream);
		ProtoField field = null;

		field= m_field_list[0];
		code=field.int32_value;
		field= m_field_list[1];
		objId=field.double_value;
		field= m_field_list[2];
		platId=field.int32_value;
		field= m_field_list[3];
		serverId=field.int32_value;
		field= m_field_list[4];
		// The old item goes back to the pool, then is replaced by the decoded object. The slot is
		// nulled afterwards so it no longer holds that object.
		if(item!=null){
			item.Dispose();
		}
		item=field.object_value as msg.SingleItem;
		field.object_value=null;
		field= m_field_list[5];
		name=field.string_value;
		field= m_field_list[6];
		mClass=field.int32_value;
		field= m_field_list[7];
		sClass=field.int32_value;
		field= m_field_list[8];
		msClass=field.int32_value;
		field= m_field_list[9];
		occ=field.int32_value;
		field= m_field_list[10];
		part=field.int32_value;
		field= m_field_list[11];
		color=field.int32_value;
		field= m_field_list[12];
		grade=field.int32_value;
		field= m_field_list[13];
		price=field.int32_value;
		field= m_field_list[14];
		priceTotal=field.int32_value;
		field= m_field_list[15];
		score=field.int32_value;
		field= m_field_list[16];
		vip=field.int32_value;
	}
}

}
