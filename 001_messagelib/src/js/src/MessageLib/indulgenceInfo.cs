/*
 * Defines pooled message classes that mirror their public members into a fixed array of typed
 * slots inherited from ProtoMessage. Each constructor sets the slot count, calls init_fields, then
 * calls reset. reset stamps every slot with its type, plus an element or object type name where
 * needed, and zeroes both the slot and the member. Serialize copies the members into their slots
 * and then calls serialize_stream. Deserialize resets, calls unserialize_stream, copies the slots
 * back, takes ownership of nested objects and lists, and clears those slots. Nested messages are
 * created through ProtoFactory and handed back to it by Dispose, so slot indexes must stay the
 * same in reset, Serialize and Deserialize of each class.
 */
using System;
using System.Collections.Generic;

namespace msg {

/// <summary>
/// Flat message of seven numeric members. Slots 0 to 6 hold, in declaration order, state,
/// serverCallNum, time, remainCallNum, remainJoinNum, bindDiamond and objCount, and time is the
/// only slot read and written through double_value.
/// </summary>
public class CallBossInfo : ProtoMessage, System.IDisposable, IObjectInPool 
{
	public int state = 0;
	public int serverCallNum = 0;
	public double time = 0;
    public int remainCallNum = 0;
    public int remainJoinNum = 0;
    public int bindDiamond = 0;

    public int objCount = 0;

    public CallBossInfo()
    {
		// reset and both copy methods index slots 0 through 6, so this count must equal the number
		// of mapped members. It is assigned before init_fields and reset run. Adding a member
		// means raising it and extending all three methods at the same new index.
		m_field_size = 7;
        init_fields();
        reset();
    } 

    /// <summary>
    /// Zeroes each slot and its member and re-stamps every slot type on each call, not only at
    /// construction. Deserialize begins here, so any slot that unserialize_stream leaves untouched
    /// reads back as 0 rather than as a value from an earlier message.
    /// </summary>
    public void reset()
	{
		// The local is reassigned to each slot in turn. Writes through it change the shared slot
		// object itself, because ProtoField is a reference type, as the null initialisation in
		// Deserialize shows.
		ProtoField field;

		field = m_field_list[0];
		field.field_type = ProtoMessage.PROTO_INT32;
		field.int32_value = 0;
		state = 0;
		
		field = m_field_list[1];
		field.field_type = ProtoMessage.PROTO_INT32;
		field.int32_value = 0;
		serverCallNum = 0;

		field = m_field_list[2];
		// The double slot keeps its value in double_value. Writing int32_value here would leave
		// the time slot unchanged.
		field.field_type = ProtoMessage.PROTO_DOUBLE;
		field.double_value = 0.0;
		time = 0;

        field = m_field_list[3];
        field.field_type = ProtoMessage.PROTO_INT32;
        field.int32_value = 0;
        remainCallNum = 0;

        field = m_field_list[4];
        field.field_type = ProtoMessage.PROTO_INT32;
        field.int32_value = 0;
        remainJoinNum = 0;

        field = m_field_list[5];
        field.field_type = ProtoMessage.PROTO_INT32;
        field.int32_value = 0;
        bindDiamond = 0;

        field = m_field_list[6];
        field.field_type = ProtoMessage.PROTO_INT32;
        field.int32_value = 0;
        objCount = 0;
    }

    /// <summary>
    /// Hands this instance to the factory pool under the key "CallBossInfo", which must match the
    /// name used with create_instance. It does not call reset, so members keep their values until
    /// the next reset or Deserialize.
    /// </summary>
    public void Dispose()
    {
        ProtoFactory.Instance().recycle_instance<CallBossInfo>("CallBossInfo", this);
    }

    /// <summary>
    /// Between calls the public members hold the real values and the slots only mirror them. Each
    /// member is copied into its slot immediately before serialize_stream, so a member changed
    /// after the last Serialize is still picked up.
    /// </summary>
    public override void Serialize(ProtoWriterStream stream)
    {
		ProtoField field;
		field = m_field_list[0];
		field.int32_value = state;
		field = m_field_list[1];
		field.int32_value = serverCallNum;
		field = m_field_list[2];
		field.double_value = time;
        field = m_field_list[3];
        field.int32_value = remainCallNum;
        field = m_field_list[4];
        field.int32_value = remainJoinNum;
        field = m_field_list[5];
        field.int32_value = bindDiamond;
        field = m_field_list[6];
        field.int32_value = objCount;

        serialize_stream(stream);
    }


	public override void Deserialize (ProtoReaderStream stream)
	{
        // Resetting first matters for pooled instances: without it, a value from a previously
        // decoded message could survive in any slot the new stream does not fill.
        reset();
        unserialize_stream(stream);

		// unserialize_stream fills only the slots. Without these copies the public members would
		// stay at the zeros reset just wrote.
		ProtoField field = null;
		field = m_field_list[0];
		state = field.int32_value;
		field = m_field_list[1];
		serverCallNum = field.int32_value;
		field = m_field_list[2];
		time = field.double_value;

        field = m_field_list[3];
        remainCallNum = field.int32_value;
        field = m_field_list[4];
        remainJoinNum = field.int32_value;
        field = m_field_list[5];
        bindDiamond = field.int32_value;
        field = m_field_list[6];
        objCount = field.int32_value;

    }
}

/// <summary>
/// Flat message of eight slots: rank, title, name as a UTF-8 string, objId, level, then damage and
/// time as doubles, and bindDiamond. objId, damage and time go through double_value; the rest
/// except name go through int32_value.
/// </summary>
public class CallBossRank : ProtoMessage, System.IDisposable, IObjectInPool 
{
    public int rank = 0;
    public int title = 0;
    public string name = "";
    public double objId = 0;
    public int level = 0;
    public double damage = 0;
    public double time = 0;
    public int bindDiamond = 0;

    public CallBossRank()
    {
        // Eight slots, indexed 0 to 7 in the three methods below.
        m_field_size = 8;
        init_fields();
        reset();
    }

    public void reset()
    {
        ProtoField field;

        field = m_field_list[0];
        field.field_type = ProtoMessage.PROTO_INT32;
        field.int32_value = 0;
        rank = 0;

        field = m_field_list[1];
        field.field_type = ProtoMessage.PROTO_INT32;
        field.int32_value = 0;
        title = 0;

        field = m_field_list[2];
        // The string slot and name are reset to an empty string rather than null, so a freshly
        // reset rank always has a usable name.
        field.field_type = ProtoMessage.PROTO_STRING_UTF8;
        field.string_value = "";
        name = "";

        field = m_field_list[3];
        field.field_type = ProtoMessage.PROTO_DOUBLE;
        field.double_value = 0.0;
        objId = 0;

        field = m_field_list[4];
        field.field_type = ProtoMessage.PROTO_INT32;
        field.int32_value = 0;
        level = 0;

        field = m_field_list[5];
        field.field_type = ProtoMessage.PROTO_DOUBLE;
        field.double_value = 0.0;
        damage = 0;

        field = m_field_list[6];
        field.field_type = ProtoMessage.PROTO_DOUBLE;
        field.double_value = 0.0;
        time = 0;

        field = m_field_list[7];
        field.field_type = ProtoMessage.PROTO_INT32;
        field.int32_value = 0;
        bindDiamond = 0;
    }

    public void Dispose()
    {
        // Returns this rank to the pool. CallBossRankInfo calls this for each list element and for
        // its nested ranks when it resets or deserializes.
        ProtoFactory.Instance().recycle_instance<CallBossRank>("CallBossRank", this);
    }

    public override void Serialize(ProtoWriterStream stream)
    {
        ProtoField field;
        field = m_field_list[0];
        field.int32_value = rank;
        field = m_field_list[1];
        field.int32_value = title;
        field = m_field_list[2];
        // name is copied into string_value by reference as it stands. Whatever serialize_stream
        // does with an empty or null string decides what goes out.
        field.string_value = name;
        field = m_field_list[3];
        field.double_value = objId;
        field = m_field_list[4];
        field.int32_value = level;
        field = m_field_list[5];
        field.double_value = damage;
        field = m_field_list[6];
        field.double_value = time;
        field = m_field_list[7];
        field.int32_value = bindDiamond;

        serialize_stream(stream);
    }


    public override void Deserialize(ProtoReaderStream stream)
    {
        reset();
        unserialize_stream(stream);

        ProtoField field = null;
        field = m_field_list[0];
        rank = field.int32_value;
        field = m_field_list[1];
        title = field.int32_value;
        field = m_field_list[2];
        // If the stream carries no name, this keeps the empty string that reset placed in the
        // slot.
        name = field.string_value;
        field = m_field_list[3];
        objId = field.double_value;
        field = m_field_list[4];
        level = field.int32_value;
        field = m_field_list[5];
        damage = field.double_value;
        field = m_field_list[6];
        time = field.double_value;
        field = m_field_list[7];
        bindDiamond = field.int32_value;
    }
}

/// <summary>
/// Composite message: a result code in slot 0, a list of CallBossRank in slot 1, and two single
/// CallBossRank objects, myRank and killer, in slots 2 and 3. It owns every nested rank and gives
/// them back to the pool in reset and Deserialize.
/// </summary>
public class CallBossRankInfo : ProtoMessage, System.IDisposable, IObjectInPool
{
    public int code = 0;
    public List<CallBossRank> rankList = new List<CallBossRank>();
    /// <summary>
    /// Field initialisers run before the constructor body. The first reset therefore finds myRank
    /// and killer already created and resets them instead of asking the factory for new ones.
    /// </summary>
    public CallBossRank myRank = ProtoFactory.Instance().create_instance("CallBossRank") as CallBossRank;
    public CallBossRank killer = ProtoFactory.Instance().create_instance("CallBossRank") as CallBossRank;

    public CallBossRankInfo()
    {
        m_field_size = 4;
        init_fields();
        reset();
    }

    public void reset()
    {
        ProtoField field;

        field = m_field_list[0];
        field.field_type = ProtoMessage.PROTO_INT32;
        field.int32_value = 0;
        code = 0;

        field = m_field_list[1];
        // Slot 1 is a list of objects, and field_type_name names its element type so the base
        // class knows what each entry is.
        field.field_type = ProtoMessage.PROTO_LIST_OBJECT;
        field.field_type_name = "CallBossRank";

        // The list owns its elements. Each is disposed back to the pool before Clear, so entries
        // from a previous message are recycled rather than just dropped.
        if (null != rankList && rankList.Count > 0)
        {
            for (int i = 0; i < rankList.Count; ++i)
            {
                rankList[i].Dispose();
            }
            rankList.Clear();
        }
        // On the first reset the slot is empty and is bound to rankList itself. Deserialize later
        // nulls the slot, so the next reset binds rankList again. The else branch only clears
        // whatever list the slot already holds.
        if (null == field.object_value)
        {
            field.object_value = rankList;
        }
        else
        {
            (field.object_value as System.Collections.IList).Clear();
        }
        field = m_field_list[2];
        field.field_type = ProtoMessage.PROTO_OBJECT;
        field.field_type_name = "CallBossRank";
        // The nested rank is reused through reset when present. It is created again only when it
        // is null, which happens after Deserialize adopts an empty slot.
        if (null != myRank)
        {
            myRank.reset();
        }
        else
        {
            myRank = ProtoFactory.Instance().create_instance("CallBossRank") as CallBossRank;
        }
        // The slot and the member point at the same instance after reset.
        field.object_value = myRank;
        field = m_field_list[3];
        field.field_type = ProtoMessage.PROTO_OBJECT;
        field.field_type_name = "CallBossRank";
        if (null != killer)
        {
            killer.reset();
        }
        else
        {
            killer = ProtoFactory.Instance().create_instance("CallBossRank") as CallBossRank;
        }
        field.object_value = killer;
    }

    public void Dispose()
    {
        ProtoFactory.Instance().recycle_instance<CallBossRankInfo>("CallBossRankInfo", this);
    }

    public override void Serialize(ProtoWriterStream stream)
    {
        ProtoField field;
        field = m_field_list[0];
        field.int32_value = code;

        field = m_field_list[1];
        // The list slot is re-pointed at rankList on every call, because Deserialize leaves it
        // null.
        field.object_value = rankList;

        field = m_field_list[2];
        field.object_value = myRank;

        field = m_field_list[3];
        field.object_value = killer;

        serialize_stream(stream);
    }

    /// <summary>
    /// Runs reset, decodes, then moves the decoded objects out of the slots into the members. It
    /// nulls each object slot afterwards so only the member refers to the decoded object.
    /// </summary>
    public override void Deserialize(ProtoReaderStream stream)
    {
        reset();
        unserialize_stream(stream);

        ProtoField field = null;
        System.Collections.IList list = null;

        field = m_field_list[0];
        code = field.int32_value;

        field = m_field_list[1];
        // Takes the list that unserialize_stream left in the slot and detaches it from the slot.
        // For example, a stream with three ranks leaves rankList with three entries and the source
        // list empty.
        list = field.object_value as System.Collections.IList;
        field.object_value = null;
        if (null != list && list.Count > 0)
        {
            for (int i = 0; i < list.Count; ++i)
            {
                // rankList was emptied by reset, so only the decoded entries end up in it. An
                // entry that is not a CallBossRank is added as null by the as cast.
                rankList.Add(list[i] as CallBossRank);
            }
            list.Clear();
        }
        field = m_field_list[2];
        // The current myRank goes back to the pool and is replaced by whatever CallBossRank the
        // slot holds after decoding. If the slot holds none, myRank becomes null and the next
        // reset creates a fresh one.
        if (null != myRank)
        {
            myRank.Dispose();
        }
        myRank = field.object_value as CallBossRank;
        // Clearing the slot leaves the member as the only holder. Serialize binds the slot again
        // before writing.
        field.object_value = null;

        field = m_field_list[3];
        if (null != killer)
        {
            killer.Dispose();
        }
        // killer follows the same adopt-and-clear sequence as myRank, using slot 3.
        killer = field.object_value as CallBossRank;
        field.object_value = null;
    }
}

/// <summary>
/// Single-slot message carrying a list of UTF-8 strings in uuids.
/// </summary>
public class ResolveItem : ProtoMessage, System.IDisposable, IObjectInPool
{
    public List<string> uuids = new List<string>();

    public ResolveItem()
    {
        m_field_size = 1;
        init_fields();
        reset();
    }

    public void reset()
    {
        ProtoField field;

        field = m_field_list[0];
        field.field_type = ProtoMessage.PROTO_LIST_STRING_UTF8;
        // Strings need no disposal, so the member list is simply cleared. The slot is then either
        // bound to it on first use or has its own list cleared.
        uuids.Clear();
        if (null == field.object_value)
        {
            field.object_value = uuids;
        }
        else
        {
            (field.object_value as System.Collections.IList).Clear();
        }
    }

    public void Dispose()
    {
        ProtoFactory.Instance().recycle_instance<ResolveItem>("ResolveItem", this);
    }

    public override void Serialize(ProtoWriterStream stream)
    {
        ProtoField field;
        field = m_field_list[0];
        // The slot is re-pointed at uuids on each call, since Deserialize leaves it null.
        field.object_value = uuids;

        serialize_stream(stream);
    }


    public override void Deserialize(ProtoReaderStream stream)
    {
        reset();
        unserialize_stream(stream);

        ProtoField field = null;
        field = m_field_list[0];
        // uuids is replaced by the list object held in the slot rather than filled from it. If
        // that object is not a List<string>, the as cast makes uuids null.
        uuids = field.object_value as List<string>;
        // With the slot nulled, the next reset binds it to the new uuids list.
        field.object_value = null;
    }
}

/// <summary>
/// Three int32 slots in order: code, exp and count.
/// </summary>
public class wingExp : ProtoMessage, System.IDisposable, IObjectInPool 
{
	public int code = 0;
	public int exp = 0;
    public int count = 0;

    public wingExp()
    {
		// Three slots, indexes 0 to 2 in reset, Serialize and Deserialize.
		m_field_size = 3;
        init_fields();
        reset();
    } 

    public void reset()
	{
		ProtoField field;

		field = m_field_list[0];
		field.field_type = ProtoMessage.PROTO_INT32;
		field.int32_value = 0;
		code = 0;
		
		field = m_field_list[1];
		field.field_type = ProtoMessage.PROTO_INT32;
		field.int32_value = 0;
		exp = 0;

        field = m_field_list[2];
        field.field_type = ProtoMessage.PROTO_INT32;
        field.int32_value = 0;
        count = 0;
    }

    public void Dispose()
    {
        ProtoFactory.Instance().recycle_instance<wingExp>("wingExp", this);
    }

    public override void Serialize(ProtoWriterStream stream)
    {
		ProtoField field;
		field = m_field_list[0];
		field.int32_value = code;
		field = m_field_list[1];
		field.int32_value = exp;
        field = m_field_list[2];
        field.int32_value = count;

        serialize_stream(stream);
    }


	/// <summary>
	/// Resets and decodes, then copies slots 0 to 2 back into code, exp and count.
	/// </summary>
	public override void Deserialize (ProtoReaderStream stream)
	{
        reset();
        unserialize_stream(stream);

		ProtoField field = null;
		field = m_field_list[0];
		code = field.int32_value;
		field = m_field_list[1];
		exp = field.int32_value;
        field = m_field_list[2];
        count = field.int32_value;

    }
}




/// <summary>
/// Composite message of six slots: a WingBase object, a list of Items, a WingSkill object, a list
/// of WingHuanXing, a Bool object in isShowId, and the int showId. It owns all nested objects and
/// list elements, recycling them through the factory in reset and Deserialize.
/// </summary>
public class Wing : ProtoMessage, System.IDisposable, IObjectInPool
{
    /// <summary>
    /// Created by the factory during field initialisation, so the constructor's reset resets these
    /// three nested objects rather than creating them.
    /// </summary>
    public WingBase wingBase = ProtoFactory.Instance().create_instance("WingBase") as WingBase;
    public List<Items> featherList = new List<Items>();
    public WingSkill wingSkill = ProtoFactory.Instance().create_instance("WingSkill") as WingSkill;
    public List<WingHuanXing> huanXingList = new List<WingHuanXing>();
    public Bool isShowId = ProtoFactory.Instance().create_instance("Bool") as Bool;
    public int showId = 0;


    public Wing()
    {
        m_field_size = 6;
        init_fields();
        reset();
    }

	
	/// <summary>
	/// Handles each slot by kind. Nested objects are reset or recreated and bound to their slot.
	/// Lists dispose their elements, clear, and bind or clear the slot list. showId is zeroed.
	/// </summary>
	public void reset()
	{
		ProtoField field;

		field = m_field_list[0];
		field.field_type = ProtoMessage.PROTO_OBJECT;
		field.field_type_name = "WingBase";
		if(null != wingBase)
		{
			wingBase.reset();
		}
		else
		{
			wingBase = ProtoFactory.Instance().create_instance("WingBase") as WingBase;
		}
		field.object_value = wingBase;
		
		field = m_field_list[1];
		field.field_type = ProtoMessage.PROTO_LIST_OBJECT;
		field.field_type_name = "Items";
        // Each feather element is disposed back to the pool before the list is cleared. The list
        // owns its entries.
        if (null != featherList && featherList.Count > 0)
        {
            for (int i = 0; i < featherList.Count; ++i)
            {
                featherList[i].Dispose();
            }
            featherList.Clear();
        }
        // The slot is bound to featherList only when it is empty, as it is on first use and after
        // Deserialize.
        if (null == field.object_value)
		{
			field.object_value = featherList;
		}
		else
		{
            (field.object_value as System.Collections.IList).Clear();
		}

		field = m_field_list[2];
		field.field_type = ProtoMessage.PROTO_OBJECT;
		field.field_type_name = "WingSkill";
		if(null != wingSkill)
		{
			wingSkill.reset();
		}
		else
		{
			wingSkill = ProtoFactory.Instance().create_instance("WingSkill") as WingSkill;
		}
		field.object_value = wingSkill;

        field = m_field_list[3];
		field.field_type = ProtoMessage.PROTO_LIST_OBJECT;
		field.field_type_name = "WingHuanXing";
        if (null != huanXingList && huanXingList.Count > 0)
        {
            for (int i = 0; i < huanXingList.Count; ++i)
            {
                huanXingList[i].Dispose();
            }
            huanXingList.Clear();
        }
        if (null == field.object_value)
		{
			field.object_value = huanXingList;
		}
		else
		{
            (field.object_value as System.Collections.IList).Clear();
		}

        field = m_field_list[4];
        field.field_type = ProtoMessage.PROTO_OBJECT;
        field.field_type_name = "Bool";
        // isShowId travels as a nested Bool object in an object slot, not as a primitive, so it is
        // reset and rebound like the other nested objects.
        if (null != isShowId)
        {
            isShowId.reset();
        }
        else
        {
            isShowId = ProtoFactory.Instance().create_instance("Bool") as Bool;
        }
        field.object_value = isShowId;

        field = m_field_list[5];
        field.field_type = ProtoMessage.PROTO_INT32;
        field.int32_value = 0;
        showId = 0;
    }
    
	public void Dispose()
	{
        ProtoFactory.Instance().recycle_instance<Wing>("Wing", this);
	}
	

	/// <summary>
	/// Re-points every object and list slot at the current members, because Deserialize nulls them,
	/// then writes showId as a plain int.
	/// </summary>
	public override void Serialize(ProtoWriterStream stream)
	{
		ProtoField field;

		field = m_field_list[0];
		field.object_value = wingBase;

		field = m_field_list[1];
		field.object_value = featherList;

        field = m_field_list[2];
		field.object_value = wingSkill;

        field = m_field_list[3];
		field.object_value = huanXingList;

        field = m_field_list[4];
        field.object_value = isShowId;

        field = m_field_list[5];
        field.int32_value = showId;

        serialize_stream(stream);
	}
	
	/// <summary>
	/// Works slot by slot in index order. Each nested object is disposed and replaced by the
	/// decoded one, each list is moved into its member list, and each slot is nulled so only the
	/// members keep the decoded data.
	/// </summary>
	public override void Deserialize(ProtoReaderStream stream)
	{
        reset();
        unserialize_stream(stream);

		ProtoField field = null;
		System.Collections.IList list = null;
		
		field = m_field_list[0];
		if(null != wingBase)
		{
            wingBase.Dispose();
		}
		// If the slot holds no WingBase, wingBase becomes null. The next reset recreates it
		// through the factory.
		wingBase = field.object_value as WingBase;
		field.object_value = null;

        field = m_field_list[1];
		list = field.object_value as System.Collections.IList;
		field.object_value = null;
		if(null != list && list.Count > 0) 
		{
			for(int i = 0; i < list.Count; ++i)
			{
				// featherList was emptied by reset, so after this loop it holds only the decoded
				// entries, cast to Items.
				featherList.Add(list[i] as Items);
			}
			list.Clear();
		}

		field = m_field_list[2];
		if(null != wingSkill)
		{
            wingSkill.Dispose();
		}
		wingSkill = field.object_value as WingSkill;
		field.object_value = null;

        field = m_field_list[3];
        list = field.object_value as System.Collections.IList;
        field.object_value = null;
        if (null != list && list.Count > 0)
        {
            for (int i = 0; i < list.Count; ++i)
            {
                // Same move as for feathers. Decoded WingHuanXing entries go into the member list,
                // and the source list is cleared.
                huanXingList.Add(list[i] as WingHuanXing);
            }
            list.Clear();
        }

        field = m_field_list[4];
        if(null != isShowId)
        {
            isShowId.Dispose();
        }
        // isShowId is adopted from slot 4 in the same way as the other nested objects.
        isShowId = field.object_value as Bool;
        field.object_value = null;

         field = m_field_list[5];
        // showId is the only primitive slot here and is copied directly.
        showId = field.int32_value;
    }
}

/// <summary>
/// Four slots: level, exp, the boolean activate and fight. activate is carried as an integer in
/// int32_value.
/// </summary>
public class WingBase : ProtoMessage, System.IDisposable, IObjectInPool 
{
	public int level = 0;
	public int exp = 0;
    public bool activate = false;

    public int fight = 0;


    public WingBase()
    {
		m_field_size = 4;
        init_fields();
        reset();
    } 

    public void reset()
	{
		ProtoField field;

		field = m_field_list[0];
		field.field_type = ProtoMessage.PROTO_INT32;
		field.int32_value = 0;
		level = 0;
		
		field = m_field_list[1];
		field.field_type = ProtoMessage.PROTO_INT32;
		field.int32_value = 0;
		exp = 0;

        field = m_field_list[2];
        // Slot 2 is stamped with the literal type code 10 rather than a named constant. The value
        // is kept as written, and the bool still moves through int32_value.
        field.field_type = 10;
        field.int32_value = 0;
        activate = false;

        field = m_field_list[3];
        field.field_type = ProtoMessage.PROTO_INT32;
        field.int32_value = 0;
        fight = 0;
    }

    public void Dispose()
    {
        ProtoFactory.Instance().recycle_instance<WingBase>("WingBase", this);
    }

    public override void Serialize(ProtoWriterStream stream)
    {
		ProtoField field;
		field = m_field_list[0];
		field.int32_value = level;
		field = m_field_list[1];
		field.int32_value = exp;
        field = m_field_list[2];
        // Encodes the bool as 0 for false and 1 for true.
        field.int32_value = (activate == false ? 0 : 1);
        field = m_field_list[3];
        field.int32_value = fight;

        serialize_stream(stream);
    }


	public override void Deserialize (ProtoReaderStream stream)
	{
        reset();
        unserialize_stream(stream);

		ProtoField field = null;
		field = m_field_list[0];
		level = field.int32_value;
		field = m_field_list[1];
		exp = field.int32_value;
        field = m_field_list[2];
        // Any nonzero integer decodes as true. For example, a decoded 5 becomes true and is
        // written back as 1 on the next Serialize.
        activate = (field.int32_value == 0 ? false : true);

        field = m_field_list[3];
        fight = field.int32_value;
    }
}




/// <summary>
/// Single-slot message holding a list of int32 values in skillList.
/// </summary>
public class WingSkill : ProtoMessage, System.IDisposable, IObjectInPool 
{
	public List<int> skillList = new List<int>(); 

	public WingSkill()
	{
		m_field_size = 1;
        init_fields();
        reset();
    } 

	
	public void reset()
	{
		ProtoField field;

		field = m_field_list[0];
		// Plain ints need no disposal, so reset only clears skillList and binds it to the slot on
		// first use.
		field.field_type = ProtoMessage.PROTO_LIST_INT32;
		skillList.Clear();
		if(null == field.object_value)
		{
			field.object_value = skillList;
		}
		else
		{
            (field.object_value as System.Collections.IList).Clear();
		}
	}
    
	public void Dispose()
	{
        ProtoFactory.Instance().recycle_instance<WingSkill>("WingSkill", this);
	}
	

	public override void Serialize(ProtoWriterStream stream)
	{
		ProtoField field;
		field = m_field_list[0];
		// The slot is re-pointed at skillList each time, since Deserialize leaves it null.
		field.object_value = skillList;

         serialize_stream(stream);
	}


	public override void Deserialize(ProtoReaderStream stream)
	{
        reset();
        unserialize_stream(stream);

		ProtoField field = null;
		field = m_field_list[0];
		// skillList becomes the decoded list object itself, and the slot is then cleared. A slot
		// object that is not a List<int> leaves skillList null.
		skillList = field.object_value as List<int>;
		field.object_value = null;
	}
}

/// <summary>
/// Five slots: id, the boolean activate in slot 1, then star, exp and fight.
/// </summary>
public class WingHuanXing : ProtoMessage, System.IDisposable, IObjectInPool 
{
	public int id = 0;
    public bool activate = false;

    public int star = 0;
    public int exp = 0;
    public int fight = 0;

    public WingHuanXing()
    {
		m_field_size = 5;
        init_fields();
        reset();
    } 

    public void reset()
	{
		ProtoField field;

		field = m_field_list[0];
		field.field_type = ProtoMessage.PROTO_INT32;
		field.int32_value = 0;
		id = 0;

         field = m_field_list[1];
        // Slot 1 uses the same literal type code as the bool slot in WingBase, with activate held
        // as 0 or 1 in int32_value.
        field.field_type = 10;
        field.int32_value = 0;
        activate = false;

        field = m_field_list[2];
        field.field_type = ProtoMessage.PROTO_INT32;
        field.int32_value = 0;
        star = 0;

        field = m_field_list[3];
        field.field_type = ProtoMessage.PROTO_INT32;
        field.int32_value = 0;
        exp = 0;

        field = m_field_list[4];
        field.field_type = ProtoMessage.PROTO_INT32;
        field.int32_value = 0;
        fight = 0;
    }

    public void Dispose()
    {
        ProtoFactory.Instance().recycle_instance<WingHuanXing>("WingHuanXing", this);
    }

    public override void Serialize(ProtoWriterStream stream)
    {
		ProtoField field;
		field = m_field_list[0];
		field.int32_value = id;

		field = m_field_list[1];
        // Writes 1 for true and 0 for false.
        field.int32_value = (activate == false ? 0 : 1);

        field = m_field_list[2];
        field.int32_value = star;
        field = m_field_list[3];
        field.int32_value = exp;
        field = m_field_list[4];
        field.int32_value = fight;
        serialize_stream(stream);
    }


	public override void Deserialize (ProtoReaderStream stream)
	{
        reset();
        unserialize_stream(stream);

		ProtoField field = null;
		field = m_field_list[0];
		id = field.int32_value;

		field = m_field_list[1];
        // Nonzero means true. Only an exact 0 gives false.
        activate = (field.int32_value == 0 ? false : true);

        field = m_field_list[2];
        star = field.int32_value;
        field = m_field_list[3];
        exp = field.int32_value;
        field = m_field_list[4];
        fight = field.int32_value;
    }
}

/// <summary>
/// Same three int32 slots as wingExp: code, exp and count in indexes 0 to 2.
/// </summary>
public class DorledexExp : ProtoMessage, System.IDisposable, IObjectInPool 
{
	public int code = 0;
	public int exp = 0;
    public int count = 0;

    public DorledexExp()
    {
		m_field_size = 3;
        init_fields();
        reset();
    } 

    public void reset()
	{
		ProtoField field;

		field = m_field_list[0];
		field.field_type = ProtoMessage.PROTO_INT32;
		field.int32_value = 0;
		code = 0;
		
		field = m_field_list[1];
		field.field_type = ProtoMessage.PROTO_INT32;
		field.int32_value = 0;
		exp = 0;

        field = m_field_list[2];
        field.field_type = ProtoMessage.PROTO_INT32;
        field.int32_value = 0;
        count = 0;
    }

    public void Dispose()
    {
        ProtoFactory.Instance().recycle_instance<DorledexExp>("DorledexExp", this);
    }

    public override void Serialize(ProtoWriterStream stream)
    {
		ProtoField field;
		field = m_field_list[0];
		field.int32_value = code;
		field = m_field_list[1];
		field.int32_value = exp;
        field = m_field_list[2];
        field.int32_value = count;

        serialize_stream(stream);
    }


	public override void Deserialize (ProtoReaderStream stream)
	{
        reset();
        unserialize_stream(stream);

		ProtoField field = null;
		field = m_field_list[0];
		code = field.int32_value;
		field = m_field_list[1];
		exp = field.int32_value;
        field = m_field_list[2];
        count = field.int32_value;

    }
}




/// <summary>
/// Same six-slot layout and ownership rules as Wing, with DorledexBase, a list of Items in
/// qilingList, DorledexSkill, a list of DorledexHuanXing, a Bool object and showId.
/// </summary>
public class Dorledex : ProtoMessage, System.IDisposable, IObjectInPool
{
    public DorledexBase dorledexBase = ProtoFactory.Instance().create_instance("DorledexBase") as DorledexBase;
    public List<Items> qilingList = new List<Items>();
    public DorledexSkill dorledexSkill = ProtoFactory.Instance().create_instance("DorledexSkill") as DorledexSkill;
    public List<DorledexHuanXing> huanXingList = new List<DorledexHuanXing>();
    public Bool isShowId = ProtoFactory.Instance().create_instance("Bool") as Bool;
    public int showId = 0;


    public Dorledex()
    {
        m_field_size = 6;
        init_fields();
        reset();
    }

	
	public void reset()
	{
		ProtoField field;

		field = m_field_list[0];
		field.field_type = ProtoMessage.PROTO_OBJECT;
		field.field_type_name = "DorledexBase";
		if(null != dorledexBase)
		{
			dorledexBase.reset();
		}
		else
		{
			dorledexBase = ProtoFactory.Instance().create_instance("DorledexBase") as DorledexBase;
		}
		field.object_value = dorledexBase;
		
		field = m_field_list[1];
		field.field_type = ProtoMessage.PROTO_LIST_OBJECT;
		field.field_type_name = "Items";
        // Disposes each qiling element back to the pool before clearing, because the list owns its
        // entries.
        if (null != qilingList && qilingList.Count > 0)
        {
            for (int i = 0; i < qilingList.Count; ++i)
            {
                qilingList[i].Dispose();
            }
            qilingList.Clear();
        }
        // Binds the slot to qilingList only when it is empty, which is true on first use and after
        // Deserialize nulls it.
        if (null == field.object_value)
		{
			field.object_value = qilingList;
		}
		else
		{
            (field.object_value as System.Collections.IList).Clear();
		}

		field = m_field_list[2];
		field.field_type = ProtoMessage.PROTO_OBJECT;
		field.field_type_name = "DorledexSkill";
		if(null != dorledexSkill)
		{
			dorledexSkill.reset();
		}
		else
		{
			dorledexSkill = ProtoFactory.Instance().create_instance("DorledexSkill") as DorledexSkill;
		}
		field.object_value = dorledexSkill;

        field = m_field_list[3];
		field.field_type = ProtoMessage.PROTO_LIST_OBJECT;
		field.field_type_name = "DorledexHuanXing";
        if (null != huanXingList && huanXingList.Count > 0)
        {
            for (int i = 0; i < huanXingList.Count; ++i)
            {
                huanXingList[i].Dispose();
            }
            huanXingList.Clear();
        }
        if (null == field.object_value)
		{
			field.object_value = huanXingList;
		}
		else
		{
            (field.object_value as System.Collections.IList).Clear();
		}

        field = m_field_list[4];
        field.field_type = ProtoMessage.PROTO_OBJECT;
        field.field_type_name = "Bool";
        if (null != isShowId)
        {
            isShowId.reset();
        }
        else
        {
            isShowId = ProtoFactory.Instance().create_instance("Bool") as Bool;
        }
        field.object_value = isShowId;

        field = m_field_list[5];
        field.field_type = ProtoMessage.PROTO_INT32;
        field.int32_value = 0;
        showId = 0;
    }
    
	public void Dispose()
	{
        ProtoFactory.Instance().recycle_instance<Dorledex>("Dorledex", this);
	}
	

	/// <summary>
	/// Object and list slots are rebound to the members on every call, because Deserialize leaves
	/// them null.
	/// </summary>
	public override void Serialize(ProtoWriterStream stream)
	{
		ProtoField field;

		field = m_field_list[0];
		field.object_value = dorledexBase;

		field = m_field_list[1];
		field.object_value = qilingList;

        field = m_field_list[2];
		field.object_value = dorledexSkill;

        field = m_field_list[3];
		field.object_value = huanXingList;

        field = m_field_list[4];
        field.object_value = isShowId;

        field = m_field_list[5];
        field.int32_value = showId;

        serialize_stream(stream);
	}
	
	/// <summary>
	/// Same adopt-and-clear sequence as Wing.Deserialize: dispose the old nested object, take the
	/// decoded one, move list entries into the reset member lists, then null each slot.
	/// </summary>
	public override void Deserialize(ProtoReaderStream stream)
	{
        reset();
        unserialize_stream(stream);

		ProtoField field = null;
		System.Collections.IList list = null;
		
		field = m_field_list[0];
		if(null != dorledexBase)
		{
            dorledexBase.Dispose();
		}
		// A missing DorledexBase in the slot leaves the member null until the next reset recreates
		// it.
		dorledexBase = field.object_value as DorledexBase;
		field.object_value = null;

        field = m_field_list[1];
		list = field.object_value as System.Collections.IList;
		field.object_value = null;
		if(null != list && list.Count > 0) 
		{
			for(int i = 0; i < list.Count; ++i)
			{
				// Decoded entries are cast to Items. Anything else is added as null.
				qilingList.Add(list[i] as Items);
			}
			list.Clear();
		}

		field = m_field_list[2];
		if(null != dorledexSkill)
		{
            dorledexSkill.Dispose();
		}
		dorledexSkill = field.object_value as DorledexSkill;
		field.object_value = null;

        field = m_field_list[3];
        list = field.object_value as System.Collections.IList;
        field.object_value = null;
        if (null != list && list.Count > 0)
        {
            for (int i = 0; i < list.Count; ++i)
            {
                huanXingList.Add(list[i] as DorledexHuanXing);
            }
            list.Clear();
        }

        field = m_field_list[4];
        if(null != isShowId)
        {
            isShowId.Dispose();
        }
        isShowId = field.object_value as Bool;
        field.object_value = null;

         field = m_field_list[5];
        showId = field.int32_value;
    }
}

/// <summary>
/// Same four-slot layout as WingBase. activate is held as 0 or 1 in int32_value of slot 2.
/// </summary>
public class DorledexBase : ProtoMessage, System.IDisposable, IObjectInPool 
{
	public int level = 0;
	public int exp = 0;
    public bool activate = false;

    public int fight = 0;


    public DorledexBase()
    {
		m_field_size = 4;
        init_fields();
        reset();
    } 

    public void reset()
	{
		ProtoField field;

		field = m_field_list[0];
		field.field_type = ProtoMessage.PROTO_INT32;
		field.int32_value = 0;
		level = 0;
		
		field = m_field_list[1];
		field.field_type = ProtoMessage.PROTO_INT32;
		field.int32_value = 0;
		exp = 0;

        field = m_field_list[2];
        field.field_type = 10;
        field.int32_value = 0;
        activate = false;

        field = m_field_list[3];
        field.field_type = ProtoMessage.PROTO_INT32;
        field.int32_value = 0;
        fight = 0;
    }

    public void Dispose()
    {
        ProtoFactory.Instance().recycle_instance<DorledexBase>("DorledexBase", this);
    }

    public override void Serialize(ProtoWriterStream stream)
    {
		ProtoField field;
		field = m_field_list[0];
		field.int32_value = level;
		field = m_field_list[1];
		field.int32_value = exp;
        field = m_field_list[2];
        // true is written as 1 and false as 0.
        field.int32_value = (activate == false ? 0 : 1);
        field = m_field_list[3];
        field.int32_value = fight;

        serialize_stream(stream);
    }


	public override void Deserialize (ProtoReaderStream stream)
	{
        reset();
        unserialize_stream(stream);

		ProtoField field = null;
		field = m_field_list[0];
		level = field.int32_value;
		field = m_field_list[1];
		exp = field.int32_value;
        field = m_field_list[2];
        // Any nonzero decoded value becomes true.
        activate = (field.int32_value == 0 ? false : true);

        field = m_field_list[3];
        fight = field.int32_value;
    }
}




/// <summary>
/// Single int32-list slot, handled like WingSkill.
/// </summary>
public class DorledexSkill : ProtoMessage, System.IDisposable, IObjectInPool 
{
	public List<int> skillList = new List<int>(); 

	public DorledexSkill()
	{
		m_field_size = 1;
        init_fields();
        reset();
    } 

	
	public void reset()
	{
		ProtoField field;

		field = m_field_list[0];
		field.field_type = ProtoMessage.PROTO_LIST_INT32;
		skillList.Clear();
		if(null == field.object_value)
		{
			field.object_value = skillList;
		}
		else
		{
            (field.object_value as System.Collections.IList).Clear();
		}
	}
    
	public void Dispose()
	{
        ProtoFactory.Instance().recycle_instance<DorledexSkill>("DorledexSkill", this);
	}
	

	public override void Serialize(ProtoWriterStream stream)
	{
		ProtoField field;
		field = m_field_list[0];
		field.object_value = skillList;

         serialize_stream(stream);
	}


	public override void Deserialize(ProtoReaderStream stream)
	{
        reset();
        unserialize_stream(stream);

		ProtoField field = null;
		field = m_field_list[0];
		// skillList is replaced by the decoded list object, and the slot is cleared so the next
		// reset or Serialize rebinds it.
		skillList = field.object_value as List<int>;
		field.object_value = null;
	}
}

/// <summary>
/// Same five-slot layout as WingHuanXing, with the boolean activate in slot 1.
/// </summary>
public class DorledexHuanXing : ProtoMessage, System.IDisposable, IObjectInPool 
{
	public int id = 0;
    public bool activate = false;

    public int star = 0;
    public int exp = 0;
    public int fight = 0;

    public DorledexHuanXing()
    {
		m_field_size = 5;
        init_fields();
        reset();
    } 

    public void reset()
	{
		ProtoField field;

		field = m_field_list[0];
		field.field_type = ProtoMessage.PROTO_INT32;
		field.int32_value = 0;
		id = 0;

         field = m_field_list[1];
        field.field_type = 10;
        field.int32_value = 0;
        activate = false;

        field = m_field_list[2];
        field.field_type = ProtoMessage.PROTO_INT32;
        field.int32_value = 0;
        star = 0;

        field = m_field_list[3];
        field.field_type = ProtoMessage.PROTO_INT32;
        field.int32_value = 0;
        exp = 0;

        field = m_field_list[4];
        field.field_type = ProtoMessage.PROTO_INT32;
        field.int32_value = 0;
        fight = 0;
    }

    public void Dispose()
    {
        ProtoFactory.Instance().recycle_instance<DorledexHuanXing>("DorledexHuanXing", this);
    }

    public override void Serialize(ProtoWriterStream stream)
    {
		ProtoField field;
		field = m_field_list[0];
		field.int32_value = id;

		field = m_field_list[1];
        field.int32_value = (activate == false ? 0 : 1);

        field = m_field_list[2];
        field.int32_value = star;
        field = m_field_list[3];
        field.int32_value = exp;
        field = m_field_list[4];
        field.int32_value = fight;
        serialize_stream(stream);
    }


	public override void Deserialize (ProtoReaderStream stream)
	{
        reset();
        unserialize_stream(stream);

		ProtoField field = null;
		field = m_field_list[0];
		id = field.int32_value;

		field = m_field_list[1];
        // Nonzero decodes as true, so a value of 3 is later written back as 1.
        activate = (field.int32_value == 0 ? false : true);

        field = m_field_list[2];
        star = field.int32_value;
        field = m_field_list[3];
        exp = field.int32_value;
        field = m_field_list[4];
        fight = field.int32_value;
    }
}

/// <summary>
/// Same three int32 slots as wingExp and DorledexExp: code, exp and count.
/// </summary>
public class GirlGodExp : ProtoMessage, System.IDisposable, IObjectInPool 
{
	public int code = 0;
	public int exp = 0;
    public int count = 0;

    public GirlGodExp()
    {
		m_field_size = 3;
        init_fields();
        reset();
    } 

    public void reset()
	{
		ProtoField field;

		field = m_field_list[0];
		field.field_type = ProtoMessage.PROTO_INT32;
		field.int32_value = 0;
		code = 0;
		
		field = m_field_list[1];
		field.field_type = ProtoMessage.PROTO_INT32;
		field.int32_value = 0;
		exp = 0;

        field = m_field_list[2];
        field.field_type = ProtoMessage.PROTO_INT32;
        field.int32_value = 0;
        count = 0;
    }

    public void Dispose()
    {
        ProtoFactory.Instance().recycle_instance<GirlGodExp>("GirlGodExp", this);
    }

    public override void Serialize(ProtoWriterStream stream)
    {
		ProtoField field;
		field = m_field_list[0];
		field.int32_value = code;
		field = m_field_list[1];
		field.int32_value = exp;
        field = m_field_list[2];
        field.int32_value = count;

        serialize_stream(stream);
    }


	/// <summary>
	/// Resets, decodes, then copies slots 0 to 2 into code, exp and count. Without this copy step
	/// the members would stay at zero.
	/// </summary>
	public override void Deserialize (ProtoReaderStream stream)
	{
        reset();
        unserialize_stream(stream);

		ProtoField field = null;
		field = m_field_list[0];
		code = field.int32_value;
		field = m_field_list[1];
		exp = field.int32_value;
        field = m_field_list[2];
        count = field.int32_value;

    }
}

}
