/*
 * Carries gang gas state through the same ProtoField slot cycle: the constructor sizes and resets
 * the slots, Serialize copies public fields in before serialize_stream, and Deserialize resets,
 * reads with unserialize_stream and copies the slots out. GangGasInfo combines the others, holding
 * a pooled GangGas child and a list of pooled GangGasShape items. Booleans travel as int32 values
 * 1 and 0 under type code 10, and unsigned values use code 3 with uint32_value.
 */
using System;
using System.Collections.Generic;
using System.Collections;


namespace msg
{
/// <summary>
/// level is unsigned under code 3; exp and maxExp are doubles under code 6.
/// </summary>
public class GangGas : ProtoMessage, IDisposable, IObjectInPool
{
	public uint level;
	public double exp;
	public double maxExp;

	public GangGas()
	{
		m_field_size = 3;
		init_fields();
		reset();
	}

	public void reset()
	{
		ProtoField field = m_field_list[0];//level
		field.field_type = 3;
		field.uint32_value = 0;
		level = 0;
		field = m_field_list[1];//exp
		field.field_type = 6;
		field.double_value = 0;
		exp = 0;
		field = m_field_list[2];//maxExp
		field.field_type = 6;
		field.double_value = 0;
		maxExp = 0;
	}

	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<GangGas>("GangGas", this);
	}

	public override void Serialize(ProtoWriterStream stream)
	{
		m_field_list[0].uint32_value = level;//m_field_list[0]
		m_field_list[1].double_value = exp;//m_field_list[1]
		m_field_list[2].double_value = maxExp;//m_field_list[2]
		serialize_stream(stream);
	}

	public override void Deserialize(ProtoReaderStream stream)
	{
		reset();
		unserialize_stream(stream);
		ProtoField field = null;
		field = m_field_list[0];//level
		level = field.uint32_value;
		field = m_field_list[1];//exp
		exp = field.double_value;
		field = m_field_list[2];//maxExp
		maxExp = field.double_value;
	}

}
public class GangGasShowState : ProtoMessage, IDisposable, IObjectInPool
{
	public uint code;
	public bool isHide;

	public GangGasShowState()
	{
		m_field_size = 2;
		init_fields();
		reset();
	}

	public void reset()
	{
		ProtoField field = m_field_list[0];//code
		field.field_type = 3;
		field.uint32_value = 0;
		code = 0;
		field = m_field_list[1];//isHide
		// The bool slot is typed 10 but stored in int32_value, with 0 meaning false.
		field.field_type = 10;
		field.int32_value = 0;
		isHide = false;
	}

	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<GangGasShowState>("GangGasShowState", this);
	}

	public override void Serialize(ProtoWriterStream stream)
	{
		m_field_list[0].uint32_value = code;//m_field_list[0]
		// true is written as 1 and false as 0.
		m_field_list[1].int32_value = (isHide ? 1 : 0);//m_field_list[1]
		serialize_stream(stream);
	}

	public override void Deserialize(ProtoReaderStream stream)
	{
		reset();
		unserialize_stream(stream);
		ProtoField field = null;
		field = m_field_list[0];//code
		code = field.uint32_value;
		field = m_field_list[1];//isHide
		// Any nonzero value reads as true, so a stored 2 or -1 gives isHide == true; only 0 gives
		// false.
		isHide = (field.int32_value == 0) ? false : true;
	}

}
/// <summary>
/// A single unsigned slot under code 3 holding shapeId.
/// </summary>
public class GangGasShape : ProtoMessage, IDisposable, IObjectInPool
{
	public uint shapeId;

	public GangGasShape()
	{
		m_field_size = 1;
		init_fields();
		reset();
	}

	public void reset()
	{
		ProtoField field = m_field_list[0];//shapeId
		field.field_type = 3;
		field.uint32_value = 0;
		shapeId = 0;
	}

	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<GangGasShape>("GangGasShape", this);
	}

	public override void Serialize(ProtoWriterStream stream)
	{
		m_field_list[0].uint32_value = shapeId;//m_field_list[0]
		serialize_stream(stream);
	}

	public override void Deserialize(ProtoReaderStream stream)
	{
		reset();
		unserialize_stream(stream);
		ProtoField field = null;
		field = m_field_list[0];//shapeId
		shapeId = field.uint32_value;
	}

}
/// <summary>
/// Five slots: code, the nested GangGas under code 8, shapeId, isHide as 0 or 1, and the
/// GangGasShape list under code 108.
/// </summary>
public class GangGasInfo : ProtoMessage, IDisposable, IObjectInPool
{
	public uint code;
	public GangGas gangGas = ProtoFactory.Instance().create_instance("GangGas") as GangGas;
	public uint shapeId;
	public bool isHide;
	public List<GangGasShape> shapeList = new List<GangGasShape>();

	public GangGasInfo()
	{
		m_field_size = 5;
		init_fields();
		reset();
	}

	public void reset()
	{
		ProtoField field = m_field_list[0];//code
		field.field_type = 3;
		field.uint32_value = 0;
		code = 0;
		field = m_field_list[1];//gangGas
		field.field_type = 8;
		field.field_type_name = "GangGas";
		// The GangGas child is reset in place, or taken from the factory when null, then linked to
		// slot 1 so Serialize and serialize_stream see the live object.
		if (gangGas != null) {
			gangGas.reset();
		} else {
			gangGas = ProtoFactory.Instance().create_instance("GangGas") as GangGas;
		}
		field.object_value = gangGas;
		field = m_field_list[2];//shapeId
		field.field_type = 3;
		field.uint32_value = 0;
		shapeId = 0;
		field = m_field_list[3];//isHide
		field.field_type = 10;
		field.int32_value = 0;
		isHide = false;
		field = m_field_list[4];//shapeList
		field.field_type = 108;
		field.field_type_name = "GangGasShape";
		// Pooled shapes are disposed before the list is cleared, so references to them must not be
		// kept across reset.
		if (shapeList != null && shapeList.Count > 0) {
			for (int i = 0; i < shapeList.Count; ++i) {
				shapeList[i].Dispose();
			}
			shapeList.Clear();
		}
		if (field.object_value == null) {
			field.object_value = shapeList;
		} else {
			(field.object_value as IList).Clear();
		}
	}

	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<GangGasInfo>("GangGasInfo", this);
	}

	public override void Serialize(ProtoWriterStream stream)
	{
		m_field_list[0].uint32_value = code;//m_field_list[0]
		m_field_list[1].object_value = gangGas;//m_field_list[1]
		m_field_list[2].uint32_value = shapeId;//m_field_list[2]
		m_field_list[3].int32_value = (isHide ? 1 : 0);//m_field_list[3]
		m_field_list[4].object_value = shapeList;//m_field_list[4]
		serialize_stream(stream);
	}

	public override void Deserialize(ProtoReaderStream stream)
	{
		reset();
		unserialize_stream(stream);
		ProtoField field = null;
		IList list = null;
		field = m_field_list[0];//code
		code = field.uint32_value;
		field = m_field_list[1];//gangGas
		// The current GangGas goes back to the pool before the decoded child replaces it, and the
		// slot is then cleared so the child is held only through gangGas.
		if (gangGas != null) {
			gangGas.Dispose();
		}
		gangGas = field.object_value as GangGas;
		field.object_value = null;
		field = m_field_list[2];//shapeId
		shapeId = field.uint32_value;
		field = m_field_list[3];//isHide
		isHide = (field.int32_value == 0) ? false : true;
		field = m_field_list[4];//shapeList
		// Decoded shapes are moved into shapeList, which reset emptied, and the decoded list is
		// cleared and detached so only shapeList holds them.
		list = field.object_value as IList;
		field.object_value = null;
		if (list != null) {
			for (int i = 0; i < list.Count; ++i) {
				shapeList.Add(list[i] as GangGasShape);
			}
			list.Clear();
		}
	}

}
}
