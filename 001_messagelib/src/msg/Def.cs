/*
 * Defines fixed message types built on ProtoMessage. Each one sets m_field_size and calls
 * init_fields, then reset writes the type code of every slot in m_field_list and zeroes the public
 * members. Serialize copies the public members into the slots before serialize_stream runs.
 * Deserialize runs reset, then unserialize_stream, then copies the slots back out. Dispose hands
 * an instance back to ProtoFactory under its class name.
 */
#pragma warning disable 0414, 1591
using System;
using System.Collections;
using System.Collections.Generic;

namespace msg{
/// <summary>
/// Two doubles, each stored as field type 6 (EDataType.DT_DOUBLE); slot 0 holds t1 and slot 1 holds
/// t2.
/// </summary>
public class SysTime : msg.ProtoMessage, System.IDisposable, msg.IObjectInPool
{
	/// <summary>
	/// m_field_size is set before init_fields, and reset then indexes m_field_list at 0 and 1, so
	/// the count must cover every slot reset uses; every message class here follows these same
	/// three steps.
	/// </summary>
	public SysTime()
	{
		m_field_size = 2;
		init_fields();
		reset();
	}
	
	public double t1;
	public double t2;

	/// <summary>
	/// Sets both the slots (type code and value) and the public members, so an instance passed
	/// through a pool's push starts its next use at zero.
	/// </summary>
	public void reset()
	{
		{
			msg.ProtoField field = m_field_list[0];
			field.field_type = 6;
			field.double_value = 0;
			t1 = 0;
		}
		{
			msg.ProtoField field = m_field_list[1];
			field.field_type = 6;
			field.double_value = 0;
			t2 = 0;
		}
	}
	
	public void Dispose()
	{
		// The name string and the type argument match the class; each message here passes its own
		// name.
		msg.ProtoFactory.Instance().recycle_instance<msg.SysTime>("SysTime", this);
	}
	
	public override void Serialize(msg.ProtoWriterStream stream)
	{
		// Slots are refreshed from t1 and t2 on each call, so assigning the public members is
		// enough before serializing.
		m_field_list[0].double_value = t1;
		m_field_list[1].double_value = t2;
		serialize_stream(stream);
	}
	
	public override void Deserialize(msg.ProtoReaderStream stream)
	{
		// reset runs first so that any slot unserialize_stream leaves untouched comes back as 0
		// instead of a value from the instance's previous use.
		reset();
		unserialize_stream(stream);
		msg.ProtoField field = null;
		field = m_field_list[0];
		t1 = field.double_value;
		field = m_field_list[1];
		t2 = field.double_value;
	}
}

/// <summary>
/// Single int32 slot (type 1, EDataType.DT_INT32) mirrored by code.
/// </summary>
public class RetCode : msg.ProtoMessage, System.IDisposable, msg.IObjectInPool
{
	public RetCode()
	{
		m_field_size = 1;
		init_fields();
		reset();
	}
	
	public int code;

	public void reset()
	{
		{
			msg.ProtoField field = m_field_list[0];
			field.field_type = 1;
			field.int32_value = 0;
			code = 0;
		}
	}
	
	public void Dispose()
	{
		msg.ProtoFactory.Instance().recycle_instance<msg.RetCode>("RetCode", this);
	}
	
	public override void Serialize(msg.ProtoWriterStream stream)
	{
		m_field_list[0].int32_value = code;
		serialize_stream(stream);
	}
	
	public override void Deserialize(msg.ProtoReaderStream stream)
	{
		reset();
		unserialize_stream(stream);
		msg.ProtoField field = null;
		field = m_field_list[0];
		code = field.int32_value;
	}
}

/// <summary>
/// Two int32 slots: slot 0 is code and slot 1 is val.
/// </summary>
public class RetCodeVal : msg.ProtoMessage, System.IDisposable, msg.IObjectInPool
{
	public RetCodeVal()
	{
		m_field_size = 2;
		init_fields();
		reset();
	}
	
	public int code;
	public int val;

	public void reset()
	{
		{
			msg.ProtoField field = m_field_list[0];
			field.field_type = 1;
			field.int32_value = 0;
			code = 0;
		}
		{
			msg.ProtoField field = m_field_list[1];
			field.field_type = 1;
			field.int32_value = 0;
			val = 0;
		}
	}
	
	public void Dispose()
	{
		msg.ProtoFactory.Instance().recycle_instance<msg.RetCodeVal>("RetCodeVal", this);
	}
	
	public override void Serialize(msg.ProtoWriterStream stream)
	{
		m_field_list[0].int32_value = code;
		m_field_list[1].int32_value = val;
		serialize_stream(stream);
	}
	
	public override void Deserialize(msg.ProtoReaderStream stream)
	{
		reset();
		unserialize_stream(stream);
		msg.ProtoField field = null;
		field = m_field_list[0];
		code = field.int32_value;
		field = m_field_list[1];
		val = field.int32_value;
	}
}

/// <summary>
/// Mixes three slot kinds: int32 code in slot 0, double objId in slot 1, and string objName in slot
/// 2 with type 7 (EDataType.DT_STRING).
/// </summary>
public class RetCodeEx : msg.ProtoMessage, System.IDisposable, msg.IObjectInPool
{
	public RetCodeEx()
	{
		m_field_size = 3;
		init_fields();
		reset();
	}
	
	public int code;
	public double objId;
	public string objName = "";

	public void reset()
	{
		{
			msg.ProtoField field = m_field_list[0];
			field.field_type = 1;
			field.int32_value = 0;
			code = 0;
		}
		{
			msg.ProtoField field = m_field_list[1];
			field.field_type = 6;
			field.double_value = 0;
			objId = 0;
		}
		{
			msg.ProtoField field = m_field_list[2];
			// A string slot resets to the empty string, matching objName's initializer, so a
			// string absent from the input reads back as empty.
			field.field_type = 7;
			field.string_value = "";
			objName = "";
		}
	}
	
	public void Dispose()
	{
		msg.ProtoFactory.Instance().recycle_instance<msg.RetCodeEx>("RetCodeEx", this);
	}
	
	public override void Serialize(msg.ProtoWriterStream stream)
	{
		m_field_list[0].int32_value = code;
		m_field_list[1].double_value = objId;
		m_field_list[2].string_value = objName;
		serialize_stream(stream);
	}
	
	public override void Deserialize(msg.ProtoReaderStream stream)
	{
		reset();
		unserialize_stream(stream);
		msg.ProtoField field = null;
		field = m_field_list[0];
		code = field.int32_value;
		field = m_field_list[1];
		objId = field.double_value;
		field = m_field_list[2];
		objName = field.string_value;
	}
}

/// <summary>
/// Single double slot mirrored by objId.
/// </summary>
public class ObjId : msg.ProtoMessage, System.IDisposable, msg.IObjectInPool
{
	public ObjId()
	{
		m_field_size = 1;
		init_fields();
		reset();
	}
	
	public double objId;

	public void reset()
	{
		{
			msg.ProtoField field = m_field_list[0];
			field.field_type = 6;
			field.double_value = 0;
			objId = 0;
		}
	}
	
	public void Dispose()
	{
		msg.ProtoFactory.Instance().recycle_instance<msg.ObjId>("ObjId", this);
	}
	
	public override void Serialize(msg.ProtoWriterStream stream)
	{
		m_field_list[0].double_value = objId;
		serialize_stream(stream);
	}
	
	public override void Deserialize(msg.ProtoReaderStream stream)
	{
		reset();
		unserialize_stream(stream);
		msg.ProtoField field = null;
		field = m_field_list[0];
		objId = field.double_value;
	}
}

/// <summary>
/// Double objId in slot 0 and int32 ret in slot 1.
/// </summary>
public class ObjIdEx : msg.ProtoMessage, System.IDisposable, msg.IObjectInPool
{
	public ObjIdEx()
	{
		m_field_size = 2;
		init_fields();
		reset();
	}
	
	public double objId;
	public int ret;

	public void reset()
	{
		{
			msg.ProtoField field = m_field_list[0];
			field.field_type = 6;
			field.double_value = 0;
			objId = 0;
		}
		{
			msg.ProtoField field = m_field_list[1];
			field.field_type = 1;
			field.int32_value = 0;
			ret = 0;
		}
	}
	
	public void Dispose()
	{
		msg.ProtoFactory.Instance().recycle_instance<msg.ObjIdEx>("ObjIdEx", this);
	}
	
	public override void Serialize(msg.ProtoWriterStream stream)
	{
		m_field_list[0].double_value = objId;
		m_field_list[1].int32_value = ret;
		serialize_stream(stream);
	}
	
	public override void Deserialize(msg.ProtoReaderStream stream)
	{
		reset();
		unserialize_stream(stream);
		msg.ProtoField field = null;
		field = m_field_list[0];
		objId = field.double_value;
		field = m_field_list[1];
		ret = field.int32_value;
	}
}

/// <summary>
/// Int, Double, MyString and Bool each wrap one slot named val of the matching type.
/// </summary>
public class Int : msg.ProtoMessage, System.IDisposable, msg.IObjectInPool
{
	public Int()
	{
		m_field_size = 1;
		init_fields();
		reset();
	}
	
	public int val;

	public void reset()
	{
		{
			msg.ProtoField field = m_field_list[0];
			field.field_type = 1;
			field.int32_value = 0;
			val = 0;
		}
	}
	
	public void Dispose()
	{
		msg.ProtoFactory.Instance().recycle_instance<msg.Int>("Int", this);
	}
	
	public override void Serialize(msg.ProtoWriterStream stream)
	{
		m_field_list[0].int32_value = val;
		serialize_stream(stream);
	}
	
	public override void Deserialize(msg.ProtoReaderStream stream)
	{
		reset();
		unserialize_stream(stream);
		msg.ProtoField field = null;
		field = m_field_list[0];
		val = field.int32_value;
	}
}

public class Double : msg.ProtoMessage, System.IDisposable, msg.IObjectInPool
{
	public Double()
	{
		m_field_size = 1;
		init_fields();
		reset();
	}
	
	public double val;

	public void reset()
	{
		{
			msg.ProtoField field = m_field_list[0];
			field.field_type = 6;
			field.double_value = 0;
			val = 0;
		}
	}
	
	public void Dispose()
	{
		msg.ProtoFactory.Instance().recycle_instance<msg.Double>("Double", this);
	}
	
	public override void Serialize(msg.ProtoWriterStream stream)
	{
		m_field_list[0].double_value = val;
		serialize_stream(stream);
	}
	
	public override void Deserialize(msg.ProtoReaderStream stream)
	{
		reset();
		unserialize_stream(stream);
		msg.ProtoField field = null;
		field = m_field_list[0];
		val = field.double_value;
	}
}

public class MyString : msg.ProtoMessage, System.IDisposable, msg.IObjectInPool
{
	public MyString()
	{
		m_field_size = 1;
		init_fields();
		reset();
	}
	
	public string val = "";

	public void reset()
	{
		{
			msg.ProtoField field = m_field_list[0];
			field.field_type = 7;
			field.string_value = "";
			val = "";
		}
	}
	
	public void Dispose()
	{
		msg.ProtoFactory.Instance().recycle_instance<msg.MyString>("MyString", this);
	}
	
	public override void Serialize(msg.ProtoWriterStream stream)
	{
		m_field_list[0].string_value = val;
		serialize_stream(stream);
	}
	
	public override void Deserialize(msg.ProtoReaderStream stream)
	{
		reset();
		unserialize_stream(stream);
		msg.ProtoField field = null;
		field = m_field_list[0];
		val = field.string_value;
	}
}

/// <summary>
/// Holds a list slot: type 107 is EDataType.DT_ARRAY (100) plus DT_STRING (7), and the slot carries
/// the list object itself in object_value rather than a scalar.
/// </summary>
public class MyStringList : msg.ProtoMessage, System.IDisposable, msg.IObjectInPool
{
	public MyStringList()
	{
		m_field_size = 1;
		init_fields();
		reset();
	}
	
	public List<string> valList = new List<string>();

	public void reset()
	{
		{
			msg.ProtoField field = m_field_list[0];
			field.field_type = 100 + 7;
			// valList is emptied in every case. When the slot holds no list, as after Deserialize
			// detached it, valList becomes the slot's list; otherwise the list already in the slot
			// is cleared, which after a Serialize is valList itself.
			valList.Clear();
			if (field.object_value == null)
			{
				field.object_value = valList;
			}else{
				System.Collections.IList ls = field.object_value as System.Collections.IList;
				ls.Clear();
			}
		}
	}
	
	public void Dispose()
	{
		msg.ProtoFactory.Instance().recycle_instance<msg.MyStringList>("MyStringList", this);
	}
	
	public override void Serialize(msg.ProtoWriterStream stream)
	{
		// Rebinding on each call keeps the slot pointing at the current valList, which Deserialize
		// may have swapped for a decoded list.
		m_field_list[0].object_value = valList;
		serialize_stream(stream);
	}
	
	public override void Deserialize(msg.ProtoReaderStream stream)
	{
		reset();
		unserialize_stream(stream);
		msg.ProtoField field = null;
		field = m_field_list[0];
		// Takes over the list unserialize_stream left in the slot; the as cast yields null if the
		// slot holds no List<string>. The slot is then emptied, so the next reset rebinds it to
		// this valList instead of clearing a list now owned by the member.
		valList = field.object_value as List<string>;
		field.object_value = null;
	}
}

/// <summary>
/// Same list pattern as MyStringList, with type 106 (array of DT_DOUBLE) and a List&lt;double&gt;.
/// </summary>
public class ObjArray : msg.ProtoMessage, System.IDisposable, msg.IObjectInPool
{
	public ObjArray()
	{
		m_field_size = 1;
		init_fields();
		reset();
	}
	
	public List<double> objIdArr = new List<double>();

	public void reset()
	{
		{
			msg.ProtoField field = m_field_list[0];
			field.field_type = 100 + 6;
			objIdArr.Clear();
			if (field.object_value == null)
			{
				field.object_value = objIdArr;
			}else{
				System.Collections.IList ls = field.object_value as System.Collections.IList;
				ls.Clear();
			}
		}
	}
	
	public void Dispose()
	{
		msg.ProtoFactory.Instance().recycle_instance<msg.ObjArray>("ObjArray", this);
	}
	
	public override void Serialize(msg.ProtoWriterStream stream)
	{
		m_field_list[0].object_value = objIdArr;
		serialize_stream(stream);
	}
	
	public override void Deserialize(msg.ProtoReaderStream stream)
	{
		reset();
		unserialize_stream(stream);
		msg.ProtoField field = null;
		field = m_field_list[0];
		objIdArr = field.object_value as List<double>;
		field.object_value = null;
	}
}

/// <summary>
/// Uses field type 10 (EDataType.DT_BOOL) but keeps the value in int32_value.
/// </summary>
public class Bool : msg.ProtoMessage, System.IDisposable, msg.IObjectInPool
{
	public Bool()
	{
		m_field_size = 1;
		init_fields();
		reset();
	}
	
	public bool val;

	public void reset()
	{
		{
			msg.ProtoField field = m_field_list[0];
			field.field_type = 10;
			field.int32_value = 0;
			val = false;
		}
	}
	
	public void Dispose()
	{
		msg.ProtoFactory.Instance().recycle_instance<msg.Bool>("Bool", this);
	}
	
	public override void Serialize(msg.ProtoWriterStream stream)
	{
		// true goes out as 1 and false as 0.
		m_field_list[0].int32_value = val ? 1 : 0;
		serialize_stream(stream);
	}
	
	public override void Deserialize(msg.ProtoReaderStream stream)
	{
		reset();
		unserialize_stream(stream);
		msg.ProtoField field = null;
		field = m_field_list[0];
		// Any nonzero int32 reads back as true, e.g. 2 gives true; only 0 gives false.
		val = (field.int32_value == 0 ? false : true);
	}
}
}
#pragma warning restore 0414, 1591
