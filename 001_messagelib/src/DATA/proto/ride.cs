/*
 * Defines pooled message types for ride data: single stones, a stone list, experience values, ride
 * stats, display and state flags, fashion lists, and a RideInfo aggregate that nests several of
 * them. Each class keeps its data twice, in public fields and in the slots of the m_field_list it
 * inherits from ProtoMessage. Serialize copies the fields into the slots and then calls
 * serialize_stream. Deserialize calls reset, then unserialize_stream, then copies the slots back
 * into the fields, so slot indexes must match across reset, Serialize and Deserialize. Instances
 * are created and recycled through ProtoFactory by type-name string, and nested members and list
 * elements are handed back to that pool when they are replaced or cleared.
 */
using System;
using System.Collections;
using System.Collections.Generic;
namespace msg{
public class RideStone:ProtoMessage,IDisposable,IObjectInPool
{
	public double itemId;
	public uint count;
	/// <summary>
	/// m_field_size is set before init_fields and must equal the number of slots that reset and the
	/// two stream methods index, here two.
	/// </summary>
	public RideStone()
	{
		m_field_size=2;
		init_fields();
		reset();
	}
	/// <summary>
	/// Gives each slot its type code and a zero value and zeroes the matching public field. The
	/// constructor and Deserialize both depend on this to start from a blank state.
	/// </summary>
	public void reset()
	{
		ProtoField field=null;
		field=m_field_list[0];
		field.field_type=6;
		field.double_value=0;
		itemId=0;
		field=m_field_list[1];
		field.field_type=3;
		field.uint32_value=0;
		count=0;
	}
	public void Dispose()
	{
		// Returns this instance to the factory pool under the name RideStone; the fields are not
		// reset here.
		ProtoFactory.Instance().recycle_instance<RideStone>("RideStone",this);
	}
	public override void Serialize(ProtoWriterStream stream )
	{
		m_field_list[0].double_value=itemId;
		m_field_list[1].uint32_value=count;
		serialize_stream(stream);
	}
	public override void Deserialize(ProtoReaderStream stream)
	{
		// Resetting first means any slot that unserialize_stream leaves untouched reads back as
		// zero, not as a value from an earlier use of this pooled object.
		reset();
		unserialize_stream(stream);
		ProtoField field=null;
		field=m_field_list[0];itemId=field.double_value;
		field=m_field_list[1];count=field.uint32_value;
	}
}
/// <summary>
/// Wraps one repeated slot of RideStone messages, with list as that slot's backing storage.
/// </summary>
public class RideStoneList:ProtoMessage,IDisposable,IObjectInPool
{
	public List<RideStone> list=new List<RideStone>();
	public RideStoneList()
	{
		m_field_size=1;
		init_fields();
		reset();
	}
	public void reset()
	{
		ProtoField field=null;
		field=m_field_list[0];
		field.field_type=108;
		field.field_type_name="RideStone";
		// Each stone still held is returned to the pool before the list is emptied, so reusing
		// this wrapper does not strand pooled children; an empty list skips the loop.
		if(list!=null && list.Count>0)
		{
			for(int i=0;i<list.Count;i++){
					list[i].Dispose();
			}
		list.Clear();
		}
		// The slot is pointed at list only when it holds nothing; otherwise whatever list it
		// already holds is cleared, which after Serialize is list itself.
		if(field.object_value==null){
		field.object_value=list;
		}else{
		((IList)field.object_value).Clear();
		}
	}
	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<RideStoneList>("RideStoneList",this);
	}
	public override void Serialize(ProtoWriterStream stream )
	{
		// Reassigned on every call because Deserialize leaves this slot null.
		m_field_list[0].object_value=list;
		serialize_stream(stream);
	}
	public override void Deserialize(ProtoReaderStream stream)
	{
		reset();
		unserialize_stream(stream);
		ProtoField field=null;
		IList field_object_list;
		// Takes the list that unserialize_stream left in the slot and detaches it from the slot.
		// Each element is copied into list with an as cast, so an element of another type is added
		// as null. The source list is then emptied so it no longer references the stones that list
		// now holds.
		field=m_field_list[0];field_object_list=field.object_value as IList;
		field.object_value=null;
		if(field_object_list!=null)
		{
			for(int i=0;i<field_object_list.Count;i++)
			{
			list.Add(field_object_list[i] as RideStone);
			}
		field_object_list.Clear();
		}
	}
}
/// <summary>
/// Three signed int slots that share one type code and a zero default.
/// </summary>
public class RideExp:ProtoMessage,IDisposable,IObjectInPool
{
	public int code;
	public int exp;
	public int count;
	public RideExp()
	{
		m_field_size=3;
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
		field.field_type=1;
		field.int32_value=0;
		exp=0;
		field=m_field_list[2];
		field.field_type=1;
		field.int32_value=0;
		count=0;
	}
	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<RideExp>("RideExp",this);
	}
	public override void Serialize(ProtoWriterStream stream )
	{
		m_field_list[0].int32_value=code;
		m_field_list[1].int32_value=exp;
		m_field_list[2].int32_value=count;
		serialize_stream(stream);
	}
	public override void Deserialize(ProtoReaderStream stream)
	{
		reset();
		unserialize_stream(stream);
		ProtoField field=null;
		field=m_field_list[0];code=field.int32_value;
		field=m_field_list[1];exp=field.int32_value;
		field=m_field_list[2];count=field.int32_value;
	}
}
/// <summary>
/// Mixes four scalar slots with a repeated uint slot at index 4 whose object_value is skillIdxList.
/// </summary>
public class Ride:ProtoMessage,IDisposable,IObjectInPool
{
	public List<uint> skillIdxList=new List<uint>();
	public uint grade;
	public uint level;
	public double exp;
	public double maxExp;
	public Ride()
	{
		m_field_size=5;
		init_fields();
		reset();
	}
	public void reset()
	{
		ProtoField field=null;
		field=m_field_list[0];
		field.field_type=3;
		field.uint32_value=0;
		grade=0;
		field=m_field_list[1];
		field.field_type=3;
		field.uint32_value=0;
		level=0;
		field=m_field_list[2];
		field.field_type=6;
		field.double_value=0;
		exp=0;
		field=m_field_list[3];
		field.field_type=6;
		field.double_value=0;
		maxExp=0;
		field=m_field_list[4];
		field.field_type=103;
		// Unlike the message lists, these uint entries are not pooled, so the list is only cleared
		// and nothing is disposed.
		skillIdxList.Clear();
		if(field.object_value==null){
		field.object_value=skillIdxList;
		}else{
		((IList)field.object_value).Clear();
		}
	}
	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<Ride>("Ride",this);
	}
	public override void Serialize(ProtoWriterStream stream )
	{
		m_field_list[0].uint32_value=grade;
		m_field_list[1].uint32_value=level;
		m_field_list[2].double_value=exp;
		m_field_list[3].double_value=maxExp;
		m_field_list[4].object_value=skillIdxList;
		serialize_stream(stream);
	}
	public override void Deserialize(ProtoReaderStream stream)
	{
		reset();
		unserialize_stream(stream);
		ProtoField field=null;
		field=m_field_list[0];grade=field.uint32_value;
		field=m_field_list[1];level=field.uint32_value;
		field=m_field_list[2];exp=field.double_value;
		field=m_field_list[3];maxExp=field.double_value;
		// skillIdxList is replaced by the list object found in the slot rather than filled from
		// it; the as cast yields null if the slot does not hold a List<uint>. The slot is then set
		// to null so only this field refers to the list.
		field=m_field_list[4];skillIdxList=field.object_value as System.Collections.Generic.List<uint>;
		field.object_value=null;
	}
}
/// <summary>
/// Aggregates a code, five nested messages and two ints. Each nested member is requested from the
/// factory by its field initializer, which runs before the constructor body calls reset.
/// </summary>
public class RideInfo:ProtoMessage,IDisposable,IObjectInPool
{
	public uint code;
	public Ride ride=ProtoFactory.Instance().create_instance("Ride") as Ride;
	/// <summary>
	/// Despite its name, list holds a RideFashionInfo message; the repeated entries are in that
	/// message's fashionList.
	/// </summary>
	public RideFashionInfo list=ProtoFactory.Instance().create_instance("RideFashionInfo") as RideFashionInfo;
	public RideShow rideShow=ProtoFactory.Instance().create_instance("RideShow") as RideShow;
	public RideState rideState=ProtoFactory.Instance().create_instance("RideState") as RideState;
	public RideStoneList rideStone=ProtoFactory.Instance().create_instance("RideStoneList") as RideStoneList;
	public int fight;
	public int doubleNum;
	public RideInfo()
	{
		m_field_size=8;
		init_fields();
		reset();
	}
	public void reset()
	{
		ProtoField field=null;
		field=m_field_list[0];
		field.field_type=3;
		field.uint32_value=0;
		code=0;
		field=m_field_list[1];
		field.field_type=8;
		field.field_type_name="Ride";
		// Existing children are reset in place and kept, and a new one is requested from the
		// factory only when the member is null. The same pattern repeats for the other four nested
		// slots, and each slot is then pointed at its member.
		if(ride!=null)
		{
			ride.reset();
		}else{ride=ProtoFactory.Instance().create_instance("Ride") as Ride;}
		field.object_value=ride;
		field=m_field_list[2];
		field.field_type=8;
		field.field_type_name="RideFashionInfo";
		if(list!=null)
		{
			list.reset();
		}else{list=ProtoFactory.Instance().create_instance("RideFashionInfo") as RideFashionInfo;}
		field.object_value=list;
		field=m_field_list[3];
		field.field_type=8;
		field.field_type_name="RideShow";
		if(rideShow!=null)
		{
			rideShow.reset();
		}else{rideShow=ProtoFactory.Instance().create_instance("RideShow") as RideShow;}
		field.object_value=rideShow;
		field=m_field_list[4];
		field.field_type=8;
		field.field_type_name="RideState";
		if(rideState!=null)
		{
			rideState.reset();
		}else{rideState=ProtoFactory.Instance().create_instance("RideState") as RideState;}
		field.object_value=rideState;
		field=m_field_list[5];
		field.field_type=8;
		field.field_type_name="RideStoneList";
		if(rideStone!=null)
		{
			rideStone.reset();
		}else{rideStone=ProtoFactory.Instance().create_instance("RideStoneList") as RideStoneList;}
		field.object_value=rideStone;
		field=m_field_list[6];
		field.field_type=1;
		field.int32_value=0;
		fight=0;
		field=m_field_list[7];
		field.field_type=1;
		field.int32_value=0;
		doubleNum=0;
	}
	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<RideInfo>("RideInfo",this);
	}
	public override void Serialize(ProtoWriterStream stream )
	{
		m_field_list[0].uint32_value=code;
		// Nested members are written back into their slots because Deserialize leaves those slots
		// null.
		m_field_list[1].object_value=ride;
		m_field_list[2].object_value=list;
		m_field_list[3].object_value=rideShow;
		m_field_list[4].object_value=rideState;
		m_field_list[5].object_value=rideStone;
		m_field_list[6].int32_value=fight;
		m_field_list[7].int32_value=doubleNum;
		serialize_stream(stream);
	}
	public override void Deserialize(ProtoReaderStream stream)
	{
		reset();
		unserialize_stream(stream);
		ProtoField field=null;
		field=m_field_list[0];code=field.uint32_value;
		// For each nested slot, the current child goes back to the pool and the member is replaced
		// by the object unserialize_stream placed in the slot, after which the slot is cleared. If
		// the slot holds no object of the expected type, the as cast leaves the member null.
		field=m_field_list[1];
		if(ride!=null){ride.Dispose();}
		ride=field.object_value as Ride;
		field.object_value=null;
		field=m_field_list[2];
		if(list!=null){list.Dispose();}
		list=field.object_value as RideFashionInfo;
		field.object_value=null;
		field=m_field_list[3];
		if(rideShow!=null){rideShow.Dispose();}
		rideShow=field.object_value as RideShow;
		field.object_value=null;
		field=m_field_list[4];
		if(rideState!=null){rideState.Dispose();}
		rideState=field.object_value as RideState;
		field.object_value=null;
		field=m_field_list[5];
		if(rideStone!=null){rideStone.Dispose();}
		rideStone=field.object_value as RideStoneList;
		field.object_value=null;
		field=m_field_list[6];fight=field.int32_value;
		field=m_field_list[7];doubleNum=field.int32_value;
	}
}
/// <summary>
/// The bool is carried as an int in slot 1: true is written as 1 and false as 0.
/// </summary>
public class RideShow:ProtoMessage,IDisposable,IObjectInPool
{
	public uint showGrade;
	public bool showFashion;
	public RideShow()
	{
		m_field_size=2;
		init_fields();
		reset();
	}
	public void reset()
	{
		ProtoField field=null;
		field=m_field_list[0];
		field.field_type=3;
		field.uint32_value=0;
		showGrade=0;
		field=m_field_list[1];
		field.field_type=10;
		field.int32_value=0;
		showFashion=false;
	}
	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<RideShow>("RideShow",this);
	}
	public override void Serialize(ProtoWriterStream stream )
	{
		m_field_list[0].uint32_value=showGrade;
		m_field_list[1].int32_value=(showFashion==true ? 1 : 0);
		serialize_stream(stream);
	}
	public override void Deserialize(ProtoReaderStream stream)
	{
		reset();
		unserialize_stream(stream);
		ProtoField field=null;
		field=m_field_list[0];showGrade=field.uint32_value;
		// Any nonzero value reads back as true, so 2 or -1 from the stream both give showFashion
		// true.
		field=m_field_list[1];showFashion=(field.int32_value==0 ? false : true);
	}
}
/// <summary>
/// Holds a single uint slot, show, which resets to zero.
/// </summary>
public class RideState:ProtoMessage,IDisposable,IObjectInPool
{
	public uint show;
	public RideState()
	{
		m_field_size=1;
		init_fields();
		reset();
	}
	public void reset()
	{
		ProtoField field=null;
		field=m_field_list[0];
		field.field_type=3;
		field.uint32_value=0;
		show=0;
	}
	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<RideState>("RideState",this);
	}
	public override void Serialize(ProtoWriterStream stream )
	{
		m_field_list[0].uint32_value=show;
		serialize_stream(stream);
	}
	public override void Deserialize(ProtoReaderStream stream)
	{
		reset();
		unserialize_stream(stream);
		ProtoField field=null;
		field=m_field_list[0];show=field.uint32_value;
	}
}
/// <summary>
/// Follows the same repeated-message pattern as RideStoneList, with RideFashion elements held in
/// fashionList.
/// </summary>
public class RideFashionInfo:ProtoMessage,IDisposable,IObjectInPool
{
	public List<RideFashion> fashionList=new List<RideFashion>();
	public RideFashionInfo()
	{
		m_field_size=1;
		init_fields();
		reset();
	}
	public void reset()
	{
		ProtoField field=null;
		field=m_field_list[0];
		field.field_type=108;
		field.field_type_name="RideFashion";
		// Pooled RideFashion elements are disposed before clearing, so a reset wrapper holds none
		// of them.
		if(fashionList!=null && fashionList.Count>0)
		{
			for(int i=0;i<fashionList.Count;i++){
					fashionList[i].Dispose();
			}
		fashionList.Clear();
		}
		if(field.object_value==null){
		field.object_value=fashionList;
		}else{
		((IList)field.object_value).Clear();
		}
	}
	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<RideFashionInfo>("RideFashionInfo",this);
	}
	public override void Serialize(ProtoWriterStream stream )
	{
		m_field_list[0].object_value=fashionList;
		serialize_stream(stream);
	}
	public override void Deserialize(ProtoReaderStream stream)
	{
		reset();
		unserialize_stream(stream);
		ProtoField field=null;
		IList field_object_list;
		// The list left in the slot is detached, its elements are copied into fashionList with as
		// casts, and the source list is emptied.
		field=m_field_list[0];field_object_list=field.object_value as IList;
		field.object_value=null;
		if(field_object_list!=null)
		{
			for(int i=0;i<field_object_list.Count;i++)
			{
			fashionList.Add(field_object_list[i] as RideFashion);
			}
		field_object_list.Clear();
		}
	}
}
} // end namespace msg
