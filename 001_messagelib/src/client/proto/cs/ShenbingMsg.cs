/*
 * Carries shenbing state through the shared ProtoField slot cycle of reset, Serialize and
 * Deserialize. shenbingAttr holds four stat values, shenbing nests two pooled shenbingAttr
 * children, attr and nextAttr, beside its own counters, and shenbingInfo nests three pooled
 * shenbing children. addShenbingExp is a flat two-value message. Nested children are reset in
 * place by reset and swapped for the decoded objects by Deserialize, with the old ones returned to
 * the ProtoFactory pool.
 */
using System;


namespace msg
{
/// <summary>
/// hp, attack and critHurt are unsigned under code 3, while crit is a double under code 6, in slots
/// 0 to 3.
/// </summary>
public class shenbingAttr : ProtoMessage, IDisposable, IObjectInPool
{
	public uint hp;
	public uint attack;
	public double crit;
	public uint critHurt;

	public shenbingAttr()
	{
		m_field_size = 4;
		init_fields();
		reset();
	}

	public void reset()
	{
		ProtoField field = m_field_list[0];//hp
		field.field_type = 3;
		field.uint32_value = 0;
		hp = 0;
		field = m_field_list[1];//attack
		field.field_type = 3;
		field.uint32_value = 0;
		attack = 0;
		field = m_field_list[2];//crit
		field.field_type = 6;
		field.double_value = 0;
		crit = 0;
		field = m_field_list[3];//critHurt
		field.field_type = 3;
		field.uint32_value = 0;
		critHurt = 0;
	}

	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<shenbingAttr>("shenbingAttr", this);
	}

	public override void Serialize(ProtoWriterStream stream)
	{
		m_field_list[0].uint32_value = hp;//m_field_list[0]
		m_field_list[1].uint32_value = attack;//m_field_list[1]
		m_field_list[2].double_value = crit;//m_field_list[2]
		m_field_list[3].uint32_value = critHurt;//m_field_list[3]
		serialize_stream(stream);
	}

	public override void Deserialize(ProtoReaderStream stream)
	{
		reset();
		unserialize_stream(stream);
		ProtoField field = null;
		field = m_field_list[0];//hp
		hp = field.uint32_value;
		field = m_field_list[1];//attack
		attack = field.uint32_value;
		field = m_field_list[2];//crit
		crit = field.double_value;
		field = m_field_list[3];//critHurt
		critHurt = field.uint32_value;
	}

}
/// <summary>
/// Four unsigned counters fill slots 0 to 3, then two shenbingAttr children fill slots 4 and 5,
/// both typed 8 with the same type name.
/// </summary>
public class shenbing : ProtoMessage, IDisposable, IObjectInPool
{
	public uint code;
	public uint exp;
	public uint maxExp;
	public uint grade;
	/// <summary>
	/// These initializers take both children from the pool before the constructor body runs, so the
	/// constructor's reset only resets them.
	/// </summary>
	public shenbingAttr attr = ProtoFactory.Instance().create_instance("shenbingAttr") as shenbingAttr;
	public shenbingAttr nextAttr = ProtoFactory.Instance().create_instance("shenbingAttr") as shenbingAttr;

	public shenbing()
	{
		m_field_size = 6;
		init_fields();
		reset();
	}

	public void reset()
	{
		ProtoField field = m_field_list[0];//code
		field.field_type = 3;
		field.uint32_value = 0;
		code = 0;
		field = m_field_list[1];//exp
		field.field_type = 3;
		field.uint32_value = 0;
		exp = 0;
		field = m_field_list[2];//maxExp
		field.field_type = 3;
		field.uint32_value = 0;
		maxExp = 0;
		field = m_field_list[3];//grade
		field.field_type = 3;
		field.uint32_value = 0;
		grade = 0;
		// Each child slot is pointed at the live child after the reset so Serialize writes the
		// current object; both slots carry the type name "shenbingAttr" and differ only by index.
		field = m_field_list[4];//attr
		field.field_type = 8;
		field.field_type_name = "shenbingAttr";
		if (attr != null) {
			attr.reset();
		} else {
			attr = ProtoFactory.Instance().create_instance("shenbingAttr") as shenbingAttr;
		}
		field.object_value = attr;
		field = m_field_list[5];//nextAttr
		field.field_type = 8;
		field.field_type_name = "shenbingAttr";
		if (nextAttr != null) {
			nextAttr.reset();
		} else {
			nextAttr = ProtoFactory.Instance().create_instance("shenbingAttr") as shenbingAttr;
		}
		field.object_value = nextAttr;
	}

	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<shenbing>("shenbing", this);
	}

	public override void Serialize(ProtoWriterStream stream)
	{
		m_field_list[0].uint32_value = code;//m_field_list[0]
		m_field_list[1].uint32_value = exp;//m_field_list[1]
		m_field_list[2].uint32_value = maxExp;//m_field_list[2]
		m_field_list[3].uint32_value = grade;//m_field_list[3]
		m_field_list[4].object_value = attr;//m_field_list[4]
		m_field_list[5].object_value = nextAttr;//m_field_list[5]
		serialize_stream(stream);
	}

	public override void Deserialize(ProtoReaderStream stream)
	{
		reset();
		unserialize_stream(stream);
		ProtoField field = null;
		field = m_field_list[0];//code
		code = field.uint32_value;
		field = m_field_list[1];//exp
		exp = field.uint32_value;
		field = m_field_list[2];//maxExp
		maxExp = field.uint32_value;
		field = m_field_list[3];//grade
		grade = field.uint32_value;
		field = m_field_list[4];//attr
		// The existing child is recycled before the decoded one from the slot replaces it, and the
		// slot is cleared so the child is held only through attr; nextAttr goes through the same
		// steps.
		if (attr != null) {
			attr.Dispose();
		}
		attr = field.object_value as shenbingAttr;
		field.object_value = null;
		field = m_field_list[5];//nextAttr
		if (nextAttr != null) {
			nextAttr.Dispose();
		}
		nextAttr = field.object_value as shenbingAttr;
		field.object_value = null;
	}

}
/// <summary>
/// type is unsigned under code 3, and itemId is carried as a double under code 6, not as an integer
/// type.
/// </summary>
public class addShenbingExp : ProtoMessage, IDisposable, IObjectInPool
{
	public uint type;
	public double itemId;

	public addShenbingExp()
	{
		m_field_size = 2;
		init_fields();
		reset();
	}

	public void reset()
	{
		ProtoField field = m_field_list[0];//type
		field.field_type = 3;
		field.uint32_value = 0;
		type = 0;
		field = m_field_list[1];//itemId
		field.field_type = 6;
		field.double_value = 0;
		itemId = 0;
	}

	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<addShenbingExp>("addShenbingExp", this);
	}

	public override void Serialize(ProtoWriterStream stream)
	{
		m_field_list[0].uint32_value = type;//m_field_list[0]
		m_field_list[1].double_value = itemId;//m_field_list[1]
		serialize_stream(stream);
	}

	public override void Deserialize(ProtoReaderStream stream)
	{
		reset();
		unserialize_stream(stream);
		ProtoField field = null;
		field = m_field_list[0];//type
		type = field.uint32_value;
		field = m_field_list[1];//itemId
		itemId = field.double_value;
	}

}
/// <summary>
/// code is in slot 0 and three shenbing children fill slots 1 to 3, each nesting two shenbingAttr,
/// so one decoded message yields three shenbing and six shenbingAttr objects.
/// </summary>
public class shenbingInfo : ProtoMessage, IDisposable, IObjectInPool
{
	public uint code;
	public shenbing hpSB = ProtoFactory.Instance().create_instance("shenbing") as shenbing;
	public shenbing attackSB = ProtoFactory.Instance().create_instance("shenbing") as shenbing;
	public shenbing critSB = ProtoFactory.Instance().create_instance("shenbing") as shenbing;

	public shenbingInfo()
	{
		m_field_size = 4;
		init_fields();
		reset();
	}

	public void reset()
	{
		ProtoField field = m_field_list[0];//code
		field.field_type = 3;
		field.uint32_value = 0;
		code = 0;
		field = m_field_list[1];//hpSB
		field.field_type = 8;
		field.field_type_name = "shenbing";
		if (hpSB != null) {
			hpSB.reset();
		} else {
			hpSB = ProtoFactory.Instance().create_instance("shenbing") as shenbing;
		}
		field.object_value = hpSB;
		field = m_field_list[2];//attackSB
		field.field_type = 8;
		field.field_type_name = "shenbing";
		if (attackSB != null) {
			attackSB.reset();
		} else {
			attackSB = ProtoFactory.Instance().create_instance("shenbing") as shenbing;
		}
		field.object_value = attackSB;
		field = m_field_list[3];//critSB
		field.field_type = 8;
		field.field_type_name = "shenbing";
		if (critSB != null) {
			critSB.reset();
		} else {
			critSB = ProtoFactory.Instance().create_instance("shenbing") as shenbing;
		}
		field.object_value = critSB;
	}

	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<shenbingInfo>("shenbingInfo", this);
	}

	public override void Serialize(ProtoWriterStream stream)
	{
		m_field_list[0].uint32_value = code;//m_field_list[0]
		m_field_list[1].object_value = hpSB;//m_field_list[1]
		m_field_list[2].object_value = attackSB;//m_field_list[2]
		m_field_list[3].object_value = critSB;//m_field_list[3]
		serialize_stream(stream);
	}

	public override void Deserialize(ProtoReaderStream stream)
	{
		reset();
		unserialize_stream(stream);
		ProtoField field = null;
		field = m_field_list[0];//code
		code = field.uint32_value;
		field = m_field_list[1];//hpSB
		// Old children are released to the pool one at a time before each decoded child is taken
		// over; a caller that held hpSB, attackSB or critSB from before this call holds a recycled
		// object afterwards.
		if (hpSB != null) {
			hpSB.Dispose();
		}
		hpSB = field.object_value as shenbing;
		field.object_value = null;
		field = m_field_list[2];//attackSB
		if (attackSB != null) {
			attackSB.Dispose();
		}
		attackSB = field.object_value as shenbing;
		field.object_value = null;
		field = m_field_list[3];//critSB
		if (critSB != null) {
			critSB.Dispose();
		}
		critSB = field.object_value as shenbing;
		field.object_value = null;
	}

}
}
