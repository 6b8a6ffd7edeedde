/*
 * Defines pooled message types that move game data between public members and an indexed list of
 * ProtoField slots inherited from ProtoMessage. Each constructor sets the slot count, calls
 * init_fields and then reset, so the slots exist before reset writes their type codes and zero
 * values. Serialize copies members into the slots and hands them to serialize_stream. Deserialize
 * resets, lets unserialize_stream fill the slots, then copies them back, so a member's slot index
 * must match in both directions. Nested messages and lists travel through object_value, and
 * Dispose gives an instance back to the ProtoFactory pool under its own class name.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace msg
{
/// <summary>
/// Two int slots: index 0 carries level and index 1 carries ce, both with type code 1, the code
/// every int member in these messages uses.
/// </summary>
public class GemStrengThen : ProtoMessage, IDisposable, IObjectInPool
{
	public int level;
	public int ce;
	
	/// <summary>
	/// m_field_size is set before init_fields, and reset then indexes m_field_list[0] and [1], so
	/// the list must already hold two slots when reset runs.
	/// </summary>
	public GemStrengThen() : base()
	{
		m_field_size = 2;
		init_fields();
		reset();
	}

	/// <summary>
	/// Zeroes both the slot and the public member, so an instance that was used before starts again
	/// from level 0 and ce 0 instead of keeping old values.
	/// </summary>
	public void reset()
	{
		ProtoField field_0 = m_field_list[0];
		field_0.field_type = 1;
		field_0.int32_value = 0;
		level = 0;
		ProtoField field_1 = m_field_list[1];
		field_1.field_type = 1;
		field_1.int32_value = 0;
		ce = 0;
	}

	/// <summary>
	/// Hands this object to the factory's recycle_instance under the key "GemStrengThen"; from then
	/// on the pool holds it, so the caller should drop its reference.
	/// </summary>
	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<GemStrengThen>("GemStrengThen", this);
	}

	/// <summary>
	/// The public members are what gets written: the slots are refreshed just before
	/// serialize_stream, so changes made to level or ce since the last call are included.
	/// </summary>
	public override void Serialize(ProtoWriterStream stream)
	{
		m_field_list[0].int32_value = level;
		m_field_list[1].int32_value = ce;
		serialize_stream(stream);
	}

	public override void Deserialize(ProtoReaderStream stream)
	{
		// reset runs first, so any slot that unserialize_stream does not set reads back as 0
		// rather than as the value from the previous message.
		reset();
		unserialize_stream(stream);
		ProtoField field = null;
		field = m_field_list[0];
		level = field.int32_value;
		field = m_field_list[1];
		ce = field.int32_value;
	}
}
/// <summary>
/// 套装更新
/// </summary>
public class TaozhuangStrengThen : ProtoMessage, IDisposable, IObjectInPool
{
	/// <summary>
	/// code, type, count and ce map to slots 0, 1, 2 and 3 in that order, and Serialize,
	/// Deserialize and reset must all use the same index for each.
	/// </summary>
	public int code;
	public int type;
	public int count;
	public int ce;
	
	public TaozhuangStrengThen() : base()
	{
		// Four slots, one per int member; raising this without a matching reset would leave a new
		// slot with no type code.
		m_field_size = 4;
		init_fields();
		reset();
	}

	public void reset()
	{
		ProtoField field_0 = m_field_list[0];
		field_0.field_type = 1;
		field_0.int32_value = 0;
		code = 0;
		ProtoField field_1 = m_field_list[1];
		field_1.field_type = 1;
		field_1.int32_value = 0;
		type = 0;
		ProtoField field_2 = m_field_list[2];
		field_2.field_type = 1;
		field_2.int32_value = 0;
		count = 0;
		ProtoField field_3 = m_field_list[3];
		field_3.field_type = 1;
		field_3.int32_value = 0;
		ce = 0;
	}

	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<TaozhuangStrengThen>("TaozhuangStrengThen", this);
	}

	/// <summary>
	/// Slot order here sets which value goes out in which position, so reordering these four lines
	/// changes the message layout.
	/// </summary>
	public override void Serialize(ProtoWriterStream stream)
	{
		m_field_list[0].int32_value = code;
		m_field_list[1].int32_value = type;
		m_field_list[2].int32_value = count;
		m_field_list[3].int32_value = ce;
		serialize_stream(stream);
	}

	public override void Deserialize(ProtoReaderStream stream)
	{
		// Clearing first means a message that sets only some slots still yields zeros for the rest
		// instead of stale numbers.
		reset();
		unserialize_stream(stream);
		ProtoField field = null;
		field = m_field_list[0];
		code = field.int32_value;
		field = m_field_list[1];
		type = field.int32_value;
		field = m_field_list[2];
		count = field.int32_value;
		field = m_field_list[3];
		ce = field.int32_value;
	}
}
/// <summary>
/// 洗练更新
/// </summary>
public class XilianStrengThen : ProtoMessage, IDisposable, IObjectInPool
{
	/// <summary>
	/// Same four-int layout as TaozhuangStrengThen, with color in slot 1 where that message has
	/// type.
	/// </summary>
	public int code;
	public int color;
	public int count;
	public int ce;
	
	public XilianStrengThen() : base()
	{
		m_field_size = 4;
		init_fields();
		reset();
	}

	public void reset()
	{
		ProtoField field_0 = m_field_list[0];
		field_0.field_type = 1;
		field_0.int32_value = 0;
		code = 0;
		ProtoField field_1 = m_field_list[1];
		field_1.field_type = 1;
		field_1.int32_value = 0;
		color = 0;
		ProtoField field_2 = m_field_list[2];
		field_2.field_type = 1;
		field_2.int32_value = 0;
		count = 0;
		ProtoField field_3 = m_field_list[3];
		field_3.field_type = 1;
		field_3.int32_value = 0;
		ce = 0;
	}

	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<XilianStrengThen>("XilianStrengThen", this);
	}

	public override void Serialize(ProtoWriterStream stream)
	{
		m_field_list[0].int32_value = code;
		m_field_list[1].int32_value = color;
		m_field_list[2].int32_value = count;
		m_field_list[3].int32_value = ce;
		serialize_stream(stream);
	}

	/// <summary>
	/// Values come back in the same slot order Serialize used: code from 0, color from 1, count
	/// from 2, ce from 3.
	/// </summary>
	public override void Deserialize(ProtoReaderStream stream)
	{
		reset();
		unserialize_stream(stream);
		ProtoField field = null;
		field = m_field_list[0];
		code = field.int32_value;
		field = m_field_list[1];
		color = field.int32_value;
		field = m_field_list[2];
		count = field.int32_value;
		field = m_field_list[3];
		ce = field.int32_value;
	}
}
/// <summary>
/// Pairs a bool flag with an int; the flag is stored in the slot's int32_value, not in a bool
/// field.
/// </summary>
public class SkillStrengthen : ProtoMessage, IDisposable, IObjectInPool
{
	public bool open;
	public int ce;
	
	public SkillStrengthen() : base()
	{
		m_field_size = 2;
		init_fields();
		reset();
	}

	public void reset()
	{
		ProtoField field_0 = m_field_list[0];
		// The bool slot gets type code 10 but still keeps its value in int32_value, which reset
		// sets to 0 to match open = false.
		field_0.field_type = 10;
		field_0.int32_value = 0;
		open = false;
		ProtoField field_1 = m_field_list[1];
		field_1.field_type = 1;
		field_1.int32_value = 0;
		ce = 0;
	}

	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<SkillStrengthen>("SkillStrengthen", this);
	}

	public override void Serialize(ProtoWriterStream stream)
	{
		// true is written as 1 and false as 0.
		m_field_list[0].int32_value = open == true ? 1 : 0;
		m_field_list[1].int32_value = ce;
		serialize_stream(stream);
	}

	public override void Deserialize(ProtoReaderStream stream)
	{
		reset();
		unserialize_stream(stream);
		ProtoField field = null;
		field = m_field_list[0];
		// Any nonzero value reads as true, so both 1 and 5 give open = true; only 0 gives false.
		open = field.int32_value == 0 ? false : true;
		field = m_field_list[1];
		ce = field.int32_value;
	}
}
/// <summary>
/// Groups fourteen nested messages, one per slot from 0 to 13; the last three are separate
/// SkillStrengthen instances held in slots 11, 12 and 13.
/// </summary>
public class StrengThenInfo : ProtoMessage, IDisposable, IObjectInPool
{
	/// <summary>
	/// Field initializers take a child from the factory for every member, so each member is set
	/// before the constructor's reset runs, and reset then resets these children rather than
	/// creating new ones.
	/// </summary>
	public msg.EquipStrengThen equip = ProtoFactory.Instance().create_instance("EquipStrengThen") as msg.EquipStrengThen;
	public msg.WingStrengThen wing = ProtoFactory.Instance().create_instance("WingStrengThen") as msg.WingStrengThen;
	public msg.StrongStrengthen strong = ProtoFactory.Instance().create_instance("StrongStrengthen") as msg.StrongStrengthen;
	public msg.TitleStrengThen title = ProtoFactory.Instance().create_instance("TitleStrengThen") as msg.TitleStrengThen;
	public msg.FayinStrengThen fayin = ProtoFactory.Instance().create_instance("FayinStrengThen") as msg.FayinStrengThen;
	public msg.PetStrengThen pet = ProtoFactory.Instance().create_instance("PetStrengThen") as msg.PetStrengThen;
	public msg.RideStrengThen ride = ProtoFactory.Instance().create_instance("RideStrengThen") as msg.RideStrengThen;
	public msg.ShenbingStrengThen shenbing = ProtoFactory.Instance().create_instance("ShenbingStrengThen") as msg.ShenbingStrengThen;
	public msg.GemStrengThen gem = ProtoFactory.Instance().create_instance("GemStrengThen") as msg.GemStrengThen;
	public msg.TaozhuangStrengThen taozhuang = ProtoFactory.Instance().create_instance("TaozhuangStrengThen") as msg.TaozhuangStrengThen;
	public msg.XilianStrengThen xilian = ProtoFactory.Instance().create_instance("XilianStrengThen") as msg.XilianStrengThen;
	public msg.SkillStrengthen changshengdao = ProtoFactory.Instance().create_instance("SkillStrengthen") as msg.SkillStrengthen;
	public msg.SkillStrengthen jiugongdao = ProtoFactory.Instance().create_instance("SkillStrengthen") as msg.SkillStrengthen;
	public msg.SkillStrengthen shangqingdao = ProtoFactory.Instance().create_instance("SkillStrengthen") as msg.SkillStrengthen;
	
	public StrengThenInfo() : base()
	{
		// Fourteen slots, matching the fourteen child members listed above.
		m_field_size = 14;
		init_fields();
		reset();
	}

	public void reset()
	{
		ProtoField field_0 = m_field_list[0];
		// Slots with code 8 carry a child message in object_value, with field_type_name naming the
		// class the factory uses for it.
		field_0.field_type = 8;
		field_0.field_type_name = "EquipStrengThen";
		// An existing child is reset in place; a member left null, for example by Deserialize when
		// a slot held no matching object, gets a fresh child from the factory here.
		if( equip != null )
		{
			equip.reset();
		}
		else
		{
			equip = ProtoFactory.Instance().create_instance("EquipStrengThen") as msg.EquipStrengThen;
		}
		// The slot refers to the same object as the member, so whatever the child holds after its
		// reset is what the slot holds.
		field_0.object_value = equip;
		ProtoField field_1 = m_field_list[1];
		field_1.field_type = 8;
		field_1.field_type_name = "WingStrengThen";
		if( wing != null )
		{
			wing.reset();
		}
		else
		{
			wing = ProtoFactory.Instance().create_instance("WingStrengThen") as msg.WingStrengThen;
		}
		field_1.object_value = wing;
		ProtoField field_2 = m_field_list[2];
		field_2.field_type = 8;
		field_2.field_type_name = "StrongStrengthen";
		if( strong != null )
		{
			strong.reset();
		}
		else
		{
			strong = ProtoFactory.Instance().create_instance("StrongStrengthen") as msg.StrongStrengthen;
		}
		field_2.object_value = strong;
		ProtoField field_3 = m_field_list[3];
		field_3.field_type = 8;
		field_3.field_type_name = "TitleStrengThen";
		if( title != null )
		{
			title.reset();
		}
		else
		{
			title = ProtoFactory.Instance().create_instance("TitleStrengThen") as msg.TitleStrengThen;
		}
		field_3.object_value = title;
		ProtoField field_4 = m_field_list[4];
		field_4.field_type = 8;
		field_4.field_type_name = "FayinStrengThen";
		if( fayin != null )
		{
			fayin.reset();
		}
		else
		{
			fayin = ProtoFactory.Instance().create_instance("FayinStrengThen") as msg.FayinStrengThen;
		}
		field_4.object_value = fayin;
		ProtoField field_5 = m_field_list[5];
		field_5.field_type = 8;
		field_5.field_type_name = "PetStrengThen";
		if( pet != null )
		{
			pet.reset();
		}
		else
		{
			pet = ProtoFactory.Instance().create_instance("PetStrengThen") as msg.PetStrengThen;
		}
		field_5.object_value = pet;
		ProtoField field_6 = m_field_list[6];
		field_6.field_type = 8;
		field_6.field_type_name = "RideStrengThen";
		if( ride != null )
		{
			ride.reset();
		}
		else
		{
			ride = ProtoFactory.Instance().create_instance("RideStrengThen") as msg.RideStrengThen;
		}
		field_6.object_value = ride;
		ProtoField field_7 = m_field_list[7];
		field_7.field_type = 8;
		field_7.field_type_name = "ShenbingStrengThen";
		if( shenbing != null )
		{
			shenbing.reset();
		}
		else
		{
			shenbing = ProtoFactory.Instance().create_instance("ShenbingStrengThen") as msg.ShenbingStrengThen;
		}
		field_7.object_value = shenbing;
		ProtoField field_8 = m_field_list[8];
		field_8.field_type = 8;
		field_8.field_type_name = "GemStrengThen";
		if( gem != null )
		{
			gem.reset();
		}
		else
		{
			gem = ProtoFactory.Instance().create_instance("GemStrengThen") as msg.GemStrengThen;
		}
		field_8.object_value = gem;
		ProtoField field_9 = m_field_list[9];
		field_9.field_type = 8;
		field_9.field_type_name = "TaozhuangStrengThen";
		if( taozhuang != null )
		{
			taozhuang.reset();
		}
		else
		{
			taozhuang = ProtoFactory.Instance().create_instance("TaozhuangStrengThen") as msg.TaozhuangStrengThen;
		}
		field_9.object_value = taozhuang;
		ProtoField field_10 = m_field_list[10];
		field_10.field_type = 8;
		field_10.field_type_name = "XilianStrengThen";
		if( xilian != null )
		{
			xilian.reset();
		}
		else
		{
			xilian = ProtoFactory.Instance().create_instance("XilianStrengThen") as msg.XilianStrengThen;
		}
		field_10.object_value = xilian;
		ProtoField field_11 = m_field_list[11];
		field_11.field_type = 8;
		// Slots 11 to 13 all carry the type name SkillStrengthen; only the index tells
		// changshengdao, jiugongdao and shangqingdao apart.
		field_11.field_type_name = "SkillStrengthen";
		if( changshengdao != null )
		{
			changshengdao.reset();
		}
		else
		{
			changshengdao = ProtoFactory.Instance().create_instance("SkillStrengthen") as msg.SkillStrengthen;
		}
		field_11.object_value = changshengdao;
		ProtoField field_12 = m_field_list[12];
		field_12.field_type = 8;
		field_12.field_type_name = "SkillStrengthen";
		if( jiugongdao != null )
		{
			jiugongdao.reset();
		}
		else
		{
			jiugongdao = ProtoFactory.Instance().create_instance("SkillStrengthen") as msg.SkillStrengthen;
		}
		field_12.object_value = jiugongdao;
		ProtoField field_13 = m_field_list[13];
		field_13.field_type = 8;
		field_13.field_type_name = "SkillStrengthen";
		if( shangqingdao != null )
		{
			shangqingdao.reset();
		}
		else
		{
			shangqingdao = ProtoFactory.Instance().create_instance("SkillStrengthen") as msg.SkillStrengthen;
		}
		field_13.object_value = shangqingdao;
	}

	/// <summary>
	/// Only this object goes back to the pool; its fourteen children stay referenced by the members
	/// and are not passed to recycle_instance here.
	/// </summary>
	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<StrengThenInfo>("StrengThenInfo", this);
	}

	public override void Serialize(ProtoWriterStream stream)
	{
		// Every slot is re-pointed at the current member, because Deserialize leaves each slot's
		// object_value null and a caller may have swapped in a different child since reset.
		m_field_list[0].object_value = equip;
		m_field_list[1].object_value = wing;
		m_field_list[2].object_value = strong;
		m_field_list[3].object_value = title;
		m_field_list[4].object_value = fayin;
		m_field_list[5].object_value = pet;
		m_field_list[6].object_value = ride;
		m_field_list[7].object_value = shenbing;
		m_field_list[8].object_value = gem;
		m_field_list[9].object_value = taozhuang;
		m_field_list[10].object_value = xilian;
		m_field_list[11].object_value = changshengdao;
		m_field_list[12].object_value = jiugongdao;
		m_field_list[13].object_value = shangqingdao;
		serialize_stream(stream);
	}

	public override void Deserialize(ProtoReaderStream stream)
	{
		// reset resets each current child and points every slot at it before unserialize_stream
		// runs.
		reset();
		unserialize_stream(stream);
		ProtoField field = null;
		field = m_field_list[0];
		// For each slot the member's current child is disposed first, then the member takes
		// whatever object the slot holds after unserialize_stream, cast with as, so a slot holding
		// another type or nothing leaves the member null.
		if( equip != null )
		{
			equip.Dispose();
		}
		equip = field.object_value as msg.EquipStrengThen;
		// The slot is cleared so only the member refers to the child; Serialize and reset put the
		// reference back in the slot.
		field.object_value = null;
		field = m_field_list[1];
		if( wing != null )
		{
			wing.Dispose();
		}
		wing = field.object_value as msg.WingStrengThen;
		field.object_value = null;
		field = m_field_list[2];
		if( strong != null )
		{
			strong.Dispose();
		}
		strong = field.object_value as msg.StrongStrengthen;
		field.object_value = null;
		field = m_field_list[3];
		if( title != null )
		{
			title.Dispose();
		}
		title = field.object_value as msg.TitleStrengThen;
		field.object_value = null;
		field = m_field_list[4];
		if( fayin != null )
		{
			fayin.Dispose();
		}
		fayin = field.object_value as msg.FayinStrengThen;
		field.object_value = null;
		field = m_field_list[5];
		if( pet != null )
		{
			pet.Dispose();
		}
		pet = field.object_value as msg.PetStrengThen;
		field.object_value = null;
		field = m_field_list[6];
		if( ride != null )
		{
			ride.Dispose();
		}
		ride = field.object_value as msg.RideStrengThen;
		field.object_value = null;
		field = m_field_list[7];
		if( shenbing != null )
		{
			shenbing.Dispose();
		}
		shenbing = field.object_value as msg.ShenbingStrengThen;
		field.object_value = null;
		field = m_field_list[8];
		if( gem != null )
		{
			gem.Dispose();
		}
		gem = field.object_value as msg.GemStrengThen;
		field.object_value = null;
		field = m_field_list[9];
		if( taozhuang != null )
		{
			taozhuang.Dispose();
		}
		taozhuang = field.object_value as msg.TaozhuangStrengThen;
		field.object_value = null;
		field = m_field_list[10];
		if( xilian != null )
		{
			xilian.Dispose();
		}
		xilian = field.object_value as msg.XilianStrengThen;
		field.object_value = null;
		field = m_field_list[11];
		if( changshengdao != null )
		{
			changshengdao.Dispose();
		}
		changshengdao = field.object_value as msg.SkillStrengthen;
		field.object_value = null;
		field = m_field_list[12];
		if( jiugongdao != null )
		{
			jiugongdao.Dispose();
		}
		jiugongdao = field.object_value as msg.SkillStrengthen;
		field.object_value = null;
		field = m_field_list[13];
		if( shangqingdao != null )
		{
			shangqingdao.Dispose();
		}
		shangqingdao = field.object_value as msg.SkillStrengthen;
		field.object_value = null;
	}
}

/// <summary>
/// 砸宝箱
/// </summary>
public class BoxInfo : ProtoMessage, IDisposable, IObjectInPool
{
	/// <summary>
	/// Item ids are held as double and use slot type code 6, like the other double members in these
	/// messages.
	/// </summary>
	public double boxItemId;
	public int type;
	public List<Fayin> fayins = new List<Fayin>();
	public List<Shenhun> shenhuns = new List<Shenhun>();
	public List<BSingleItem> bItems = new List<BSingleItem>();
	public BoxInfo() : base()
	{
		// Five slots: two scalars at 0 and 1, then the fayins, shenhuns and bItems lists at 2, 3
		// and 4.
		m_field_size = 5;
		init_fields();
		reset();
	}

	public void reset()
	{
		ProtoField field_0 = m_field_list[0];
		field_0.field_type = 6;
		field_0.double_value = 0;
		boxItemId = 0;
		ProtoField field_1 = m_field_list[1];
		field_1.field_type = 1;
		field_1.int32_value = 0;
		type = 0;
		ProtoField field_2 = m_field_list[2];
		// Code 108 is used for slots that hold a list of messages, with field_type_name naming the
		// element class.
		field_2.field_type = 108;
		field_2.field_type_name = "Fayin";
		// Each element is disposed back to the pool before the list is cleared, so elements held
		// in the member list are given up when the message is reset.
		if( fayins != null && fayins.Count > 0 )
		{
			for( int i = 0; i < fayins.Count; i++ )
			{
				fayins[i].Dispose();
			}
			fayins.Clear();
		}
		// On the first reset the slot is empty and gets the member list itself; later the slot may
		// already hold a list, which is cleared instead, and Serialize reassigns the slot before
		// writing.
		if( field_2.object_value == null )
		{
			field_2.object_value = fayins;
		}
		else
		{
			( field_2.object_value as IList ).Clear();
		}
		ProtoField field_3 = m_field_list[3];
		field_3.field_type = 108;
		field_3.field_type_name = "Shenhun";
		if( shenhuns != null && shenhuns.Count > 0 )
		{
			for( int i = 0; i < shenhuns.Count; i++ )
			{
				shenhuns[i].Dispose();
			}
			shenhuns.Clear();
		}
		if( field_3.object_value == null )
		{
			field_3.object_value = shenhuns;
		}
		else
		{
			( field_3.object_value as IList ).Clear();
		}
		ProtoField field_4 = m_field_list[4];
		field_4.field_type = 108;
		field_4.field_type_name = "BSingleItem";
		if( bItems != null && bItems.Count > 0 )
		{
			for( int i = 0; i < bItems.Count; i++ )
			{
				bItems[i].Dispose();
			}
			bItems.Clear();
		}
		if( field_4.object_value == null )
		{
			field_4.object_value = bItems;
		}
		else
		{
			( field_4.object_value as IList ).Clear();
		}
	}

	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<BoxInfo>("BoxInfo", this);
	}

	public override void Serialize(ProtoWriterStream stream)
	{
		m_field_list[0].double_value = boxItemId;
		m_field_list[1].int32_value = type;
		// Lists are assigned by reference, so serialize_stream reads the live member lists rather
		// than a copy.
		m_field_list[2].object_value = fayins;
		m_field_list[3].object_value = shenhuns;
		m_field_list[4].object_value = bItems;
		serialize_stream(stream);
	}

	public override void Deserialize(ProtoReaderStream stream)
	{
		// reset empties the three member lists, disposing their old elements, before new ones are
		// appended below.
		reset();
		unserialize_stream(stream);
		ProtoField field = null;
		IList field_object;
		field = m_field_list[0];
		boxItemId = field.double_value;
		field = m_field_list[1];
		type = field.int32_value;
		field = m_field_list[2];
		// The list filled by unserialize_stream is taken out of the slot and the slot set to null;
		// if the slot held no IList the copy loop is skipped and fayins stays empty.
		field_object = field.object_value as IList;
		field.object_value = null;
		if( field_object != null )
		{
			for( int i = 0; i < field_object.Count; i++ )
			{
				// as gives null for an element that is not a Fayin, so such an entry is added to
				// fayins as null.
				fayins.Add(field_object[i] as msg.Fayin);
			}
			// The source list is emptied once its elements are copied into fayins.
			field_object.Clear();
		}
		field = m_field_list[3];
		field_object = field.object_value as IList;
		field.object_value = null;
		if( field_object != null )
		{
			for( int i = 0; i < field_object.Count; i++ )
			{
				// Same move as for fayins: elements go into shenhuns and the source list is
				// cleared.
				shenhuns.Add(field_object[i] as msg.Shenhun);
			}
			field_object.Clear();
		}
		field = m_field_list[4];
		field_object = field.object_value as IList;
		field.object_value = null;
		if( field_object != null )
		{
			for( int i = 0; i < field_object.Count; i++ )
			{
				// Same move again for the BSingleItem list at slot 4.
				bItems.Add(field_object[i] as msg.BSingleItem);
			}
			field_object.Clear();
		}
	}
}

/// <summary>
/// 使用物品
/// </summary>
public class UseItemInfo : ProtoMessage, IDisposable, IObjectInPool
{
	/// <summary>
	/// Item id as a double in slot 0 and a count as an int in slot 1.
	/// </summary>
	public double itemId;
	public int count;
	public UseItemInfo() : base()
	{
		m_field_size = 2;
		init_fields();
		reset();
	}

	public void reset()
	{
		ProtoField field_0 = m_field_list[0];
		field_0.field_type = 6;
		field_0.double_value = 0;
		itemId = 0;
		ProtoField field_1 = m_field_list[1];
		field_1.field_type = 1;
		field_1.int32_value = 0;
		count = 0;
	}

	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<UseItemInfo>("UseItemInfo", this);
	}

	public override void Serialize(ProtoWriterStream stream)
	{
		// itemId goes through double_value and count through int32_value; each member must use the
		// accessor matching its slot's type code.
		m_field_list[0].double_value = itemId;
		m_field_list[1].int32_value = count;
		serialize_stream(stream);
	}

	public override void Deserialize(ProtoReaderStream stream)
	{
		reset();
		unserialize_stream(stream);
		ProtoField field = null;
		field = m_field_list[0];
		itemId = field.double_value;
		field = m_field_list[1];
		count = field.int32_value;
	}
}

/// <summary>
/// Id, name and level for one entry, in slots 0, 1 and 2.
/// </summary>
public class InviteFriend : ProtoMessage, IDisposable, IObjectInPool
{
	public double objId;
	/// <summary>
	/// Starts as an empty string so name is not null even before the constructor's reset.
	/// </summary>
	public string name = "";
	public int level;
	
	public InviteFriend() : base()
	{
		m_field_size = 3;
		init_fields();
		reset();
	}

	public void reset()
	{
		ProtoField field_0 = m_field_list[0];
		field_0.field_type = 6;
		field_0.double_value = 0;
		objId = 0;
		ProtoField field_1 = m_field_list[1];
		// Strings use type code 7 and reset to an empty string in both the slot and the member.
		field_1.field_type = 7;
		field_1.string_value = "";
		name = "";
		ProtoField field_2 = m_field_list[2];
		field_2.field_type = 1;
		field_2.int32_value = 0;
		level = 0;
	}

	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<InviteFriend>("InviteFriend", this);
	}

	public override void Serialize(ProtoWriterStream stream)
	{
		m_field_list[0].double_value = objId;
		m_field_list[1].string_value = name;
		m_field_list[2].int32_value = level;
		serialize_stream(stream);
	}

	public override void Deserialize(ProtoReaderStream stream)
	{
		reset();
		unserialize_stream(stream);
		ProtoField field = null;
		field = m_field_list[0];
		objId = field.double_value;
		field = m_field_list[1];
		// name takes string_value as it stands after unserialize_stream.
		name = field.string_value;
		field = m_field_list[2];
		level = field.int32_value;
	}
}

/// <summary>
/// An int code in slot 0 and a name string in slot 1.
/// </summary>
public class ConfirmNotice : ProtoMessage, IDisposable, IObjectInPool
{
	public int code;
	public string name = "";
	
	public ConfirmNotice() : base()
	{
		m_field_size = 2;
		init_fields();
		reset();
	}

	public void reset()
	{
		ProtoField field_0 = m_field_list[0];
		field_0.field_type = 1;
		field_0.int32_value = 0;
		code = 0;
		ProtoField field_1 = m_field_list[1];
		field_1.field_type = 7;
		field_1.string_value = "";
		name = "";
	}

	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<ConfirmNotice>("ConfirmNotice", this);
	}

	public override void Serialize(ProtoWriterStream stream)
	{
		// Order matches reset: int at index 0, string at index 1.
		m_field_list[0].int32_value = code;
		m_field_list[1].string_value = name;
		serialize_stream(stream);
	}

	public override void Deserialize(ProtoReaderStream stream)
	{
		reset();
		unserialize_stream(stream);
		ProtoField field = null;
		field = m_field_list[0];
		code = field.int32_value;
		field = m_field_list[1];
		name = field.string_value;
	}
}

/// <summary>
/// An int option plus a list of double ids; unlike the message lists, its elements are plain
/// values.
/// </summary>
public class ConfirmFriendInfo : ProtoMessage, IDisposable, IObjectInPool
{
	public int opt;
	public List<double> objIdList = new List<double>();
	
	public ConfirmFriendInfo() : base()
	{
		m_field_size = 2;
		init_fields();
		reset();
	}

	public void reset()
	{
		ProtoField field_0 = m_field_list[0];
		field_0.field_type = 1;
		field_0.int32_value = 0;
		opt = 0;
		ProtoField field_1 = m_field_list[1];
		// Code 106 is used for this list of doubles, and no field_type_name is set since there is
		// no element class for the factory.
		field_1.field_type = 106;
		// Doubles need no Dispose, so the member list is just cleared.
		objIdList.Clear();
		// The first reset hands the slot the member list itself; later resets clear whatever list
		// the slot already holds.
		if( field_1.object_value == null )
		{
			field_1.object_value = objIdList;
		}
		else
		{
			( field_1.object_value as IList ).Clear();
		}
	}

	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<ConfirmFriendInfo>("ConfirmFriendInfo", this);
	}

	public override void Serialize(ProtoWriterStream stream)
	{
		m_field_list[0].int32_value = opt;
		m_field_list[1].object_value = objIdList;
		serialize_stream(stream);
	}

	public override void Deserialize(ProtoReaderStream stream)
	{
		reset();
		unserialize_stream(stream);
		ProtoField field = null;
		field = m_field_list[0];
		opt = field.int32_value;
		field = m_field_list[1];
		// Here the member is replaced by the slot's list object rather than filled from it; if the
		// slot holds no List<double>, as leaves objIdList null.
		objIdList = field.object_value as System.Collections.Generic.List<double>;
		// The slot is cleared so the member alone holds the list until reset or Serialize puts it
		// back.
		field.object_value = null;
	}
}

/// <summary>
/// Per-player record with id, name, level and occ in slots 0 to 3; RecommendPlayerList carries a
/// list of these.
/// </summary>
public class PlayerInfo : ProtoMessage, IDisposable, IObjectInPool
{
	public double objId;
	public string name = "";
	public int level;
	public int occ;
	
	public PlayerInfo() : base()
	{
		m_field_size = 4;
		init_fields();
		reset();
	}

	public void reset()
	{
		ProtoField field_0 = m_field_list[0];
		field_0.field_type = 6;
		field_0.double_value = 0;
		objId = 0;
		ProtoField field_1 = m_field_list[1];
		field_1.field_type = 7;
		field_1.string_value = "";
		name = "";
		ProtoField field_2 = m_field_list[2];
		field_2.field_type = 1;
		field_2.int32_value = 0;
		level = 0;
		ProtoField field_3 = m_field_list[3];
		field_3.field_type = 1;
		field_3.int32_value = 0;
		occ = 0;
	}

	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<PlayerInfo>("PlayerInfo", this);
	}

	public override void Serialize(ProtoWriterStream stream)
	{
		// objId is written as a double and the other three through their own slot accessors, in
		// index order 0 to 3.
		m_field_list[0].double_value = objId;
		m_field_list[1].string_value = name;
		m_field_list[2].int32_value = level;
		m_field_list[3].int32_value = occ;
		serialize_stream(stream);
	}

	public override void Deserialize(ProtoReaderStream stream)
	{
		reset();
		unserialize_stream(stream);
		ProtoField field = null;
		field = m_field_list[0];
		objId = field.double_value;
		field = m_field_list[1];
		name = field.string_value;
		field = m_field_list[2];
		level = field.int32_value;
		field = m_field_list[3];
		occ = field.int32_value;
	}
}

/// <summary>
/// A single slot holding a list of PlayerInfo messages.
/// </summary>
public class RecommendPlayerList : ProtoMessage, IDisposable, IObjectInPool
{
	public List<PlayerInfo> playerList = new List<PlayerInfo>();
	
	public RecommendPlayerList() : base()
	{
		m_field_size = 1;
		init_fields();
		reset();
	}

	public void reset()
	{
		ProtoField field_0 = m_field_list[0];
		// Code 108 with element name PlayerInfo, the same list form BoxInfo uses.
		field_0.field_type = 108;
		field_0.field_type_name = "PlayerInfo";
		// Each held PlayerInfo is disposed back to the pool before the list is emptied, so a reset
		// gives up the player entries too.
		if( playerList != null && playerList.Count > 0 )
		{
			for( int i = 0; i < playerList.Count; i++ )
			{
				playerList[i].Dispose();
			}
			playerList.Clear();
		}
		// First use points the slot at playerList; afterwards the list already in the slot is
		// cleared, and Serialize points it back at playerList.
		if( field_0.object_value == null )
		{
			field_0.object_value = playerList;
		}
		else
		{
			( field_0.object_value as IList ).Clear();
		}
	}

	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<RecommendPlayerList>("RecommendPlayerList", this);
	}

	public override void Serialize(ProtoWriterStream stream)
	{
		// The live playerList is what gets written, so entries added since the last reset are
		// included.
		m_field_list[0].object_value = playerList;
		serialize_stream(stream);
	}

	public override void Deserialize(ProtoReaderStream stream)
	{
		reset();
		unserialize_stream(stream);
		ProtoField field = null;
		IList field_object;
		field = m_field_list[0];
		// The slot's list is taken and the slot set to null; entries that are not PlayerInfo are
		// added as null by the as cast, and the source list is then cleared.
		field_object = field.object_value as IList;
		field.object_value = null;
		if( field_object != null )
		{
			for( int i = 0; i < field_object.Count; i++ )
			{
				playerList.Add(field_object[i] as msg.PlayerInfo);
			}
			field_object.Clear();
		}
	}
}

/// <summary>
/// An int option in slot 0 and a double object id in slot 1.
/// </summary>
public class BlackOperInfo : ProtoMessage, IDisposable, IObjectInPool
{
	public int opt;
	public double objId;
	
	public BlackOperInfo() : base()
	{
		m_field_size = 2;
		init_fields();
		reset();
	}

	public void reset()
	{
		ProtoField field_0 = m_field_list[0];
		field_0.field_type = 1;
		field_0.int32_value = 0;
		opt = 0;
		ProtoField field_1 = m_field_list[1];
		field_1.field_type = 6;
		field_1.double_value = 0;
		objId = 0;
	}

	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<BlackOperInfo>("BlackOperInfo", this);
	}

	public override void Serialize(ProtoWriterStream stream)
	{
		// opt goes out through int32_value and objId through double_value, matching the codes 1
		// and 6 that reset gave those slots.
		m_field_list[0].int32_value = opt;
		m_field_list[1].double_value = objId;
		serialize_stream(stream);
	}

	public override void Deserialize(ProtoReaderStream stream)
	{
		reset();
		unserialize_stream(stream);
		ProtoField field = null;
		field = m_field_list[0];
		opt = field.int32_value;
		field = m_field_list[1];
		objId = field.double_value;
	}
}

/// <summary>
/// Seven slots: a double id, a name string, then five int values from level to vip at indexes 2 to
/// 6.
/// </summary>
public class personCommonInfo : ProtoMessage, IDisposable, IObjectInPool
{
	public double objId;
	public string name = "";
	public int level;
	public int occ;
	/// <summary>
	/// isOnline is an int, not a bool, and passes through int32_value with no 0 or 1 conversion,
	/// unlike SkillStrengthen.open.
	/// </summary>
	public int isOnline;
	public int time;
	public int vip;
	
	public personCommonInfo() : base()
	{
		m_field_size = 7;
		init_fields();
		reset();
	}

	public void reset()
	{
		// Slot 0 is the only double and slot 1 the only string; every later slot uses code 1.
		ProtoField field_0 = m_field_list[0];
		field_0.field_type = 6;
		field_0.double_value = 0;
		objId = 0;
		ProtoField field_1 = m_field_list[1];
		field_1.field_type = 7;
		field_1.string_value = "";
		name = "";
		ProtoField field_2 = m_field_list[2];
		field_2.field_type = 1;
		field_2.int32_value = 0;
		level = 0;
		ProtoField field_3 = m_field_list[3];
		field_3.field_type = 1;
		field_3.int32_value = 0;
		occ = 0;
		ProtoField field_4 = m_field_list[4];
		field_4.field_type = 1;
		field_4.int32_value = 0;
		isOnline = 0;
		ProtoField field_5 = m_field_list[5];
		field_5.field_type = 1;
		field_5.int32_value = 0;
		time = 0;
		ProtoField field_6 = m_field_list[6];
		field_6.field_type = 1;
		field_6.int32_value = 0;
		vip = 0;
	}

	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<personCommonInfo>("personCommonInfo", this);
	}

	public override void Serialize(ProtoWriterStream stream)
	{
		// Each of the seven members is copied into the slot reset gave it, so a member added later
		// needs a new slot in reset, Serialize and Deserialize together.
		m_field_list[0].double_value = objId;
		m_field_list[1].string_value = name;
		m_field_list[2].int32_value = level;
		m_field_list[3].int32_value = occ;
		m_field_list[4].int32_value = isOnline;
		m_field_list[5].int32_value = time;
		m_field_list[6].int32_value = vip;
		serialize_stream(stream);
	}

	public override void Deserialize(ProtoReaderStream stream)
	{
		// reset clears all seven slots first, so values the stream does not set come back as 0 or
		// an empty name.
		reset();
		unserialize_stream(stream);
		ProtoField field = null;
		field = m_field_list[0];
		objId = field.double_value;
		field = m_field_list[1];
		name = field.string_value;
		field = m_field_list[2];
		level = field.int32_value;
		field = m_field_list[3];
		occ = field.int32_value;
		field = m_field_list[4];
		isOnline = field.int32_value;
		field = m_field_list[5];
		time = field.int32_value;
		field = m_field_list[6];
		vip = field.int32_value;
	}
}
}
