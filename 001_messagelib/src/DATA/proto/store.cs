/*
 * Defines pooled store messages: a catalog request id, goods entries that carry a nested Money
 * price, a store holding a goods list, a purchase request and a purchase record. They follow the
 * ProtoMessage slot pattern. reset gives each slot a type code and a zero or empty value.
 * Serialize copies the public fields into m_field_list before calling serialize_stream.
 * Deserialize resets, runs unserialize_stream and reads the slots back. Goods owns a Money child
 * and Store owns its Goods elements, and both kinds are returned to ProtoFactory when they are
 * replaced or cleared.
 */
using System;
using System.Collections;
using System.Collections.Generic;
namespace msg{
/// <summary>
/// Carries a single double slot, catalogId.
/// </summary>
public class StoreReqId:ProtoMessage,IDisposable,IObjectInPool
{
	public double catalogId;
	public StoreReqId()
	{
		m_field_size=1;
		init_fields();
		reset();
	}
	public void reset()
	{
		ProtoField field=null;
		field=m_field_list[0];
		field.field_type=6;
		field.double_value=0;
		catalogId=0;
	}
	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<StoreReqId>("StoreReqId",this);
	}
	public override void Serialize(ProtoWriterStream stream )
	{
		m_field_list[0].double_value=catalogId;
		serialize_stream(stream);
	}
	public override void Deserialize(ProtoReaderStream stream)
	{
		reset();
		unserialize_stream(stream);
		ProtoField field=null;
		field=m_field_list[0];catalogId=field.double_value;
	}
}
/// <summary>
/// Has nine slots in the order goodsId, itemId, limitBuyCount, hot, money, discount, buyCount,
/// name, vip, and that order must be the same in reset, Serialize and Deserialize.
/// </summary>
public class Goods:ProtoMessage,IDisposable,IObjectInPool
{
	public double goodsId;
	public double itemId;
	public uint limitBuyCount;
	public uint hot;
	/// <summary>
	/// Taken from the factory at construction. reset keeps this object and resets it, creating a
	/// new one only if the field is null.
	/// </summary>
	public Money money=ProtoFactory.Instance().create_instance("Money") as Money;
	public float discount;
	public uint buyCount;
	public string name="";
	public int vip;
	public Goods()
	{
		m_field_size=9;
		init_fields();
		reset();
	}
	public void reset()
	{
		ProtoField field=null;
		field=m_field_list[0];
		field.field_type=6;
		field.double_value=0;
		goodsId=0;
		field=m_field_list[1];
		field.field_type=6;
		field.double_value=0;
		itemId=0;
		field=m_field_list[2];
		field.field_type=3;
		field.uint32_value=0;
		limitBuyCount=0;
		field=m_field_list[3];
		field.field_type=3;
		field.uint32_value=0;
		hot=0;
		field=m_field_list[4];
		field.field_type=8;
		field.field_type_name="Money";
		if(money!=null)
		{
			money.reset();
		}else{money=ProtoFactory.Instance().create_instance("Money") as Money;}
		// The slot must refer to the live money object so the stream methods read and write the
		// same instance the public field exposes.
		field.object_value=money;
		field=m_field_list[5];
		field.field_type=5;
		field.float_value=0;
		discount=0;
		field=m_field_list[6];
		field.field_type=3;
		field.uint32_value=0;
		buyCount=0;
		field=m_field_list[7];
		// Strings reset to empty rather than null, in both the slot and the field.
		field.field_type=7;
		field.string_value="";
		name="";
		field=m_field_list[8];
		field.field_type=1;
		field.int32_value=0;
		vip=0;
	}
	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<Goods>("Goods",this);
	}
	public override void Serialize(ProtoWriterStream stream )
	{
		m_field_list[0].double_value=goodsId;
		m_field_list[1].double_value=itemId;
		m_field_list[2].uint32_value=limitBuyCount;
		m_field_list[3].uint32_value=hot;
		m_field_list[4].object_value=money;
		m_field_list[5].float_value=discount;
		m_field_list[6].uint32_value=buyCount;
		m_field_list[7].string_value=name;
		m_field_list[8].int32_value=vip;
		serialize_stream(stream);
	}
	public override void Deserialize(ProtoReaderStream stream)
	{
		reset();
		unserialize_stream(stream);
		ProtoField field=null;
		field=m_field_list[0];goodsId=field.double_value;
		field=m_field_list[1];itemId=field.double_value;
		field=m_field_list[2];limitBuyCount=field.uint32_value;
		field=m_field_list[3];hot=field.uint32_value;
		field=m_field_list[4];
		// The current Money goes back to the pool and is replaced by the instance
		// unserialize_stream left in the slot. The slot is then set to null, which is why
		// Serialize assigns money back to it.
		if(money!=null){money.Dispose();}
		money=field.object_value as Money;
		field.object_value=null;
		field=m_field_list[5];discount=field.float_value;
		field=m_field_list[6];buyCount=field.uint32_value;
		field=m_field_list[7];name=field.string_value;
		field=m_field_list[8];vip=field.int32_value;
	}
}
/// <summary>
/// Holds four scalar slots followed by a repeated Goods slot at index 4 backed by goodsList.
/// </summary>
public class Store:ProtoMessage,IDisposable,IObjectInPool
{
	public int code;
	public double storeId;
	public uint limitBuyType;
	public uint limitTimeType;
	public List<Goods> goodsList=new List<Goods>();
	public Store()
	{
		m_field_size=5;
		init_fields();
		reset();
	}
	public void reset()
	{
		ProtoField field=null;
		field=m_field_list[0];
		field.field_type=1;
		field.int32_value=0;
		code=0;
		field=m_field_list[1];
		field.field_type=6;
		field.double_value=0;
		storeId=0;
		field=m_field_list[2];
		field.field_type=3;
		field.uint32_value=0;
		limitBuyType=0;
		field=m_field_list[3];
		field.field_type=3;
		field.uint32_value=0;
		limitTimeType=0;
		field=m_field_list[4];
		field.field_type=108;
		field.field_type_name="Goods";
		// Every Goods still listed is recycled, along with its own nested money only if Goods
		// disposal does that, before the list is emptied.
		if(goodsList!=null && goodsList.Count>0)
		{
			for(int i=0;i<goodsList.Count;i++){
					goodsList[i].Dispose();
			}
		goodsList.Clear();
		}
		// Binds the slot to goodsList the first time; on later resets it clears whatever list the
		// slot already holds.
		if(field.object_value==null){
		field.object_value=goodsList;
		}else{
		((IList)field.object_value).Clear();
		}
	}
	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<Store>("Store",this);
	}
	public override void Serialize(ProtoWriterStream stream )
	{
		m_field_list[0].int32_value=code;
		m_field_list[1].double_value=storeId;
		m_field_list[2].uint32_value=limitBuyType;
		m_field_list[3].uint32_value=limitTimeType;
		m_field_list[4].object_value=goodsList;
		serialize_stream(stream);
	}
	public override void Deserialize(ProtoReaderStream stream)
	{
		reset();
		unserialize_stream(stream);
		ProtoField field=null;
		IList field_object_list;
		field=m_field_list[0];code=field.int32_value;
		field=m_field_list[1];storeId=field.double_value;
		field=m_field_list[2];limitBuyType=field.uint32_value;
		field=m_field_list[3];limitTimeType=field.uint32_value;
		// Detaches the slot's list, copies each entry into goodsList with an as cast (a non-Goods
		// entry becomes null), then clears the source list.
		field=m_field_list[4];field_object_list=field.object_value as IList;
		field.object_value=null;
		if(field_object_list!=null)
		{
			for(int i=0;i<field_object_list.Count;i++)
			{
			goodsList.Add(field_object_list[i] as Goods);
			}
		field_object_list.Clear();
		}
	}
}
/// <summary>
/// A purchase request naming a store, goods entry and count; count is unsigned, so it cannot hold a
/// negative quantity.
/// </summary>
public class BuyGoods:ProtoMessage,IDisposable,IObjectInPool
{
	public double storeId;
	public double goodsId;
	public uint count;
	public BuyGoods()
	{
		m_field_size=3;
		init_fields();
		reset();
	}
	public void reset()
	{
		ProtoField field=null;
		field=m_field_list[0];
		field.field_type=6;
		field.double_value=0;
		storeId=0;
		field=m_field_list[1];
		field.field_type=6;
		field.double_value=0;
		goodsId=0;
		field=m_field_list[2];
		field.field_type=3;
		field.uint32_value=0;
		count=0;
	}
	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<BuyGoods>("BuyGoods",this);
	}
	public override void Serialize(ProtoWriterStream stream )
	{
		m_field_list[0].double_value=storeId;
		m_field_list[1].double_value=goodsId;
		m_field_list[2].uint32_value=count;
		serialize_stream(stream);
	}
	public override void Deserialize(ProtoReaderStream stream)
	{
		reset();
		unserialize_stream(stream);
		ProtoField field=null;
		field=m_field_list[0];storeId=field.double_value;
		field=m_field_list[1];goodsId=field.double_value;
		field=m_field_list[2];count=field.uint32_value;
	}
}
/// <summary>
/// Unlike BuyGoods, count here is a signed int; moneyType and totalPrice are signed ints as well.
/// </summary>
public class BuyRecord:ProtoMessage,IDisposable,IObjectInPool
{
	public double itemId;
	public int count;
	public int moneyType;
	public int totalPrice;
	public BuyRecord()
	{
		m_field_size=4;
		init_fields();
		reset();
	}
	public void reset()
	{
		ProtoField field=null;
		field=m_field_list[0];
		field.field_type=6;
		field.double_value=0;
		itemId=0;
		field=m_field_list[1];
		field.field_type=1;
		field.int32_value=0;
		count=0;
		field=m_field_list[2];
		field.field_type=1;
		field.int32_value=0;
		moneyType=0;
		field=m_field_list[3];
		field.field_type=1;
		field.int32_value=0;
		totalPrice=0;
	}
	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<BuyRecord>("BuyRecord",this);
	}
	public override void Serialize(ProtoWriterStream stream )
	{
		m_field_list[0].double_value=itemId;
		m_field_list[1].int32_value=count;
		m_field_list[2].int32_value=moneyType;
		m_field_list[3].int32_value=totalPrice;
		serialize_stream(stream);
	}
	public override void Deserialize(ProtoReaderStream stream)
	{
		reset();
		unserialize_stream(stream);
		ProtoField field=null;
		field=m_field_list[0];itemId=field.double_value;
		field=m_field_list[1];count=field.int32_value;
		field=m_field_list[2];moneyType=field.int32_value;
		field=m_field_list[3];totalPrice=field.int32_value;
	}
}
} // end namespace msg
