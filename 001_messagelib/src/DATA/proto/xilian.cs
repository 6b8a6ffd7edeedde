/*
 * Defines pooled messages around Xilian entries. Each Xilian carries counters, a text message and
 * a list of named check flags. Xilians wraps a list of Xilian entries with free-count values,
 * UpdateXilian carries one Xilian with the same counts, and UpdateXilianCheck names one check flag
 * on a numbered entry. All of them use the ProtoMessage slot pattern: reset zeroes slots and
 * fields, Serialize copies fields into m_field_list and calls serialize_stream, and Deserialize
 * resets, calls unserialize_stream and reads the slots back. Child messages in lists or nested
 * slots are recycled through ProtoFactory when they are reset or replaced.
 */
using System;
using System.Collections;
using System.Collections.Generic;
namespace msg{
/// <summary>
/// Has six slots, the last a repeated XilianCheck slot backed by checks; iMsg is the only string
/// slot.
/// </summary>
public class Xilian:ProtoMessage,IDisposable,IObjectInPool
{
	public uint number;
	public uint count;
	public string iMsg="";
	public uint score;
	public uint openLvl;
	public List<XilianCheck> checks=new List<XilianCheck>();
	public Xilian()
	{
		m_field_size=6;
		init_fields();
		reset();
	}
	public void reset()
	{
		ProtoField field=null;
		field=m_field_list[0];
		field.field_type=3;
		field.uint32_value=0;
		number=0;
		field=m_field_list[1];
		field.field_type=3;
		field.uint32_value=0;
		count=0;
		field=m_field_list[2];
		field.field_type=7;
		field.string_value="";
		iMsg="";
		field=m_field_list[3];
		field.field_type=3;
		field.uint32_value=0;
		score=0;
		field=m_field_list[4];
		field.field_type=3;
		field.uint32_value=0;
		openLvl=0;
		field=m_field_list[5];
		field.field_type=108;
		field.field_type_name="XilianCheck";
		// Each pooled XilianCheck is disposed before the list is cleared, so a reset entry keeps
		// no checks.
		if(checks!=null && checks.Count>0)
		{
			for(int i=0;i<checks.Count;i++){
					checks[i].Dispose();
			}
		checks.Clear();
		}
		// Binds the slot to checks on first use; after that, reset clears whatever list the slot
		// holds.
		if(field.object_value==null){
		field.object_value=checks;
		}else{
		((IList)field.object_value).Clear();
		}
	}
	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<Xilian>("Xilian",this);
	}
	public override void Serialize(ProtoWriterStream stream )
	{
		m_field_list[0].uint32_value=number;
		m_field_list[1].uint32_value=count;
		m_field_list[2].string_value=iMsg;
		m_field_list[3].uint32_value=score;
		m_field_list[4].uint32_value=openLvl;
		m_field_list[5].object_value=checks;
		serialize_stream(stream);
	}
	public override void Deserialize(ProtoReaderStream stream)
	{
		reset();
		unserialize_stream(stream);
		ProtoField field=null;
		IList field_object_list;
		field=m_field_list[0];number=field.uint32_value;
		field=m_field_list[1];count=field.uint32_value;
		field=m_field_list[2];iMsg=field.string_value;
		field=m_field_list[3];score=field.uint32_value;
		field=m_field_list[4];openLvl=field.uint32_value;
		// Detaches the slot's list and copies each element into checks with an as cast, so a
		// wrong-typed element is added as null. The source list is then emptied.
		field=m_field_list[5];field_object_list=field.object_value as IList;
		field.object_value=null;
		if(field_object_list!=null)
		{
			for(int i=0;i<field_object_list.Count;i++)
			{
			checks.Add(field_object_list[i] as XilianCheck);
			}
		field_object_list.Clear();
		}
	}
}
/// <summary>
/// A named flag whose bool is carried as an int in slot 1.
/// </summary>
public class XilianCheck:ProtoMessage,IDisposable,IObjectInPool
{
	public string name="";
	public bool check;
	public XilianCheck()
	{
		m_field_size=2;
		init_fields();
		reset();
	}
	public void reset()
	{
		ProtoField field=null;
		field=m_field_list[0];
		field.field_type=7;
		field.string_value="";
		name="";
		field=m_field_list[1];
		field.field_type=10;
		field.int32_value=0;
		check=false;
	}
	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<XilianCheck>("XilianCheck",this);
	}
	public override void Serialize(ProtoWriterStream stream )
	{
		m_field_list[0].string_value=name;
		// Writes true as 1 and false as 0.
		m_field_list[1].int32_value=(check==true ? 1 : 0);
		serialize_stream(stream);
	}
	public override void Deserialize(ProtoReaderStream stream)
	{
		reset();
		unserialize_stream(stream);
		ProtoField field=null;
		field=m_field_list[0];name=field.string_value;
		// Any nonzero value reads back as true.
		field=m_field_list[1];check=(field.int32_value==0 ? false : true);
	}
}
/// <summary>
/// Wraps free-count values and a repeated Xilian slot; resetting it also resets the pool state of
/// each entry by disposing it.
/// </summary>
public class Xilians:ProtoMessage,IDisposable,IObjectInPool
{
	public uint freeCount;
	public uint freeMaxCount;
	public List<Xilian> xilianList=new List<Xilian>();
	public Xilians()
	{
		m_field_size=3;
		init_fields();
		reset();
	}
	public void reset()
	{
		ProtoField field=null;
		field=m_field_list[0];
		field.field_type=3;
		field.uint32_value=0;
		freeCount=0;
		field=m_field_list[1];
		field.field_type=3;
		field.uint32_value=0;
		freeMaxCount=0;
		field=m_field_list[2];
		field.field_type=108;
		field.field_type_name="Xilian";
		// Disposing a Xilian here returns it to the pool, but its own checks are handled only by
		// that entry's reset, not by this loop.
		if(xilianList!=null && xilianList.Count>0)
		{
			for(int i=0;i<xilianList.Count;i++){
					xilianList[i].Dispose();
			}
		xilianList.Clear();
		}
		if(field.object_value==null){
		field.object_value=xilianList;
		}else{
		((IList)field.object_value).Clear();
		}
	}
	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<Xilians>("Xilians",this);
	}
	public override void Serialize(ProtoWriterStream stream )
	{
		m_field_list[0].uint32_value=freeCount;
		m_field_list[1].uint32_value=freeMaxCount;
		m_field_list[2].object_value=xilianList;
		serialize_stream(stream);
	}
	public override void Deserialize(ProtoReaderStream stream)
	{
		reset();
		unserialize_stream(stream);
		ProtoField field=null;
		IList field_object_list;
		field=m_field_list[0];freeCount=field.uint32_value;
		field=m_field_list[1];freeMaxCount=field.uint32_value;
		// Copies the Xilian entries out of the detached slot list with as casts, then clears that
		// list.
		field=m_field_list[2];field_object_list=field.object_value as IList;
		field.object_value=null;
		if(field_object_list!=null)
		{
			for(int i=0;i<field_object_list.Count;i++)
			{
			xilianList.Add(field_object_list[i] as Xilian);
			}
		field_object_list.Clear();
		}
	}
}
/// <summary>
/// Carries the same two counts as Xilians but a single nested Xilian instead of a list.
/// </summary>
public class UpdateXilian:ProtoMessage,IDisposable,IObjectInPool
{
	public uint freeCount;
	public uint freeMaxCount;
	public Xilian xilian=ProtoFactory.Instance().create_instance("Xilian") as Xilian;
	public UpdateXilian()
	{
		m_field_size=3;
		init_fields();
		reset();
	}
	public void reset()
	{
		ProtoField field=null;
		field=m_field_list[0];
		field.field_type=3;
		field.uint32_value=0;
		freeCount=0;
		field=m_field_list[1];
		field.field_type=3;
		field.uint32_value=0;
		freeMaxCount=0;
		field=m_field_list[2];
		field.field_type=8;
		field.field_type_name="Xilian";
		// Keeps and resets the existing child, or requests one from the factory if the field is
		// null, then binds the slot to it.
		if(xilian!=null)
		{
			xilian.reset();
		}else{xilian=ProtoFactory.Instance().create_instance("Xilian") as Xilian;}
		field.object_value=xilian;
	}
	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<UpdateXilian>("UpdateXilian",this);
	}
	public override void Serialize(ProtoWriterStream stream )
	{
		m_field_list[0].uint32_value=freeCount;
		m_field_list[1].uint32_value=freeMaxCount;
		m_field_list[2].object_value=xilian;
		serialize_stream(stream);
	}
	public override void Deserialize(ProtoReaderStream stream)
	{
		reset();
		unserialize_stream(stream);
		ProtoField field=null;
		field=m_field_list[0];freeCount=field.uint32_value;
		field=m_field_list[1];freeMaxCount=field.uint32_value;
		field=m_field_list[2];
		// Recycles the current child and adopts the one unserialize_stream left in the slot; the
		// member is null if the slot held no Xilian.
		if(xilian!=null){xilian.Dispose();}
		xilian=field.object_value as Xilian;
		field.object_value=null;
	}
}
/// <summary>
/// Identifies a check by entry number and name and carries its new bool value as an int slot.
/// </summary>
public class UpdateXilianCheck:ProtoMessage,IDisposable,IObjectInPool
{
	public uint number;
	public string name="";
	public bool check;
	public UpdateXilianCheck()
	{
		m_field_size=3;
		init_fields();
		reset();
	}
	public void reset()
	{
		ProtoField field=null;
		field=m_field_list[0];
		field.field_type=3;
		field.uint32_value=0;
		number=0;
		field=m_field_list[1];
		field.field_type=7;
		field.string_value="";
		name="";
		field=m_field_list[2];
		field.field_type=10;
		field.int32_value=0;
		check=false;
	}
	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<UpdateXilianCheck>("UpdateXilianCheck",this);
	}
	public override void Serialize(ProtoWriterStream stream )
	{
		m_field_list[0].uint32_value=number;
		m_field_list[1].string_value=name;
		// Encodes the bool as 1 or 0, and Deserialize treats any nonzero value as true.
		m_field_list[2].int32_value=(check==true ? 1 : 0);
		serialize_stream(stream);
	}
	public override void Deserialize(ProtoReaderStream stream)
	{
		reset();
		unserialize_stream(stream);
		ProtoField field=null;
		field=m_field_list[0];number=field.uint32_value;
		field=m_field_list[1];name=field.string_value;
		field=m_field_list[2];check=(field.int32_value==0 ? false : true);
	}
}
} // end namespace msg
