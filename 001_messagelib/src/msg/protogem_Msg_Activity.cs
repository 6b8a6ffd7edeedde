/*
 * Defines pooled message classes for activity data. Each class pairs its public members with a
 * fixed array of ProtoField slots, m_field_list, which its ProtoMessage base reads and writes
 * through serialize_stream and unserialize_stream. Every constructor sets the slot count, calls
 * init_fields, then calls reset, which tags each slot with a type code and zeroes both the slot
 * and the matching member. Serialize copies members into the slots before writing. Deserialize
 * resets, reads, then copies the slots back into members and takes over nested objects and list
 * items. Nested objects come from ProtoFactory.create_instance and are handed back through
 * Dispose, which calls recycle_instance with the type's name.
 */
using System.Collections.Generic;

namespace msg
{
/// <summary>
/// Nine slots: the nested ActivityBase in slot 0, five ints in slots 1–5, then a PrizeItem, an
/// ActivityAwardList and a TopPrizeValue list in slots 6–8. Slot indices, not the order the members
/// are declared in, decide where each member goes. reset, Serialize and Deserialize must all use
/// the same index for a member, or values land in the wrong slot.
/// </summary>
public class ActivityJianbao : ProtoMessage, System.IDisposable, IObjectInPool
{
    public int type = default;
    public int gold = default;
    public int freeGold = default;
    public int luckyValue = default;
    public int maxLuckyValue = default;
    /// <summary>
    /// Field initializers run before the constructor body, so this instance already exists when
    /// reset first runs, and reset only calls its reset instead of creating a second one.
    /// </summary>
    public ActivityBase baseInfo = ProtoFactory.Instance().create_instance("ActivityBase") as ActivityBase;
    public PrizeItem topPrize = ProtoFactory.Instance().create_instance("PrizeItem") as PrizeItem;
    public ActivityAwardList prizeList = ProtoFactory.Instance().create_instance("ActivityAwardList") as ActivityAwardList;
    /// <summary>
    /// Owned list of pooled items. reset disposes every element before clearing, so an item placed
    /// here must not also sit in another message's list, or it would be recycled while still in use
    /// there.
    /// </summary>
    public List<TopPrizeValue> topPrizeValue = new List<TopPrizeValue>();

    public ActivityJianbao()
    {
        // The count is set before init_fields runs and must stay equal to the nine indices (0–8)
        // that reset, Serialize and Deserialize address.
        m_field_size = 9;
        init_fields();
        // reset comes after init_fields so every slot exists when reset tags it and attaches
        // object values.
        reset();
    }

    /// <summary>
    /// Restores the empty state and re-tags every slot. A nested member is reset in place when
    /// present, or created through the factory when null, and its slot is pointed at it. Ints go to
    /// zero in both slot and member. Deserialize calls this first, so nothing left from an earlier
    /// message survives into the new one.
    /// </summary>
    public void reset()
    {
        ProtoField field = null;
        field = m_field_list[0];
        field.field_type = 8;
        field.field_type_name = "ActivityBase";
        // baseInfo can be null here after a Deserialize whose slot 0 held no ActivityBase. The
        // else branch recreates it, so the member is never null once reset returns.
        if (null != baseInfo)
        {
            baseInfo.reset();
        }
        else
        {
            baseInfo = ProtoFactory.Instance().create_instance("ActivityBase") as ActivityBase;
        }
        // The slot must reference the live member object, because Deserialize later disposes the
        // member and swaps in whatever the slot holds.
        field.object_value = baseInfo;
        field = m_field_list[1];
        field.field_type = 1;
        field.int32_value = default;
        type = default;
        field = m_field_list[2];
        field.field_type = 1;
        field.int32_value = default;
        gold = default;
        field = m_field_list[3];
        field.field_type = 1;
        field.int32_value = default;
        freeGold = default;
        field = m_field_list[4];
        field.field_type = 1;
        field.int32_value = default;
        luckyValue = default;
        field = m_field_list[5];
        field.field_type = 1;
        field.int32_value = default;
        maxLuckyValue = default;
        field = m_field_list[6];
        field.field_type = 8;
        field.field_type_name = "PrizeItem";
        if (null != topPrize)
        {
            topPrize.reset();
        }
        else
        {
            topPrize = ProtoFactory.Instance().create_instance("PrizeItem") as PrizeItem;
        }
        field.object_value = topPrize;
        field = m_field_list[7];
        field.field_type = 8;
        field.field_type_name = "ActivityAwardList";
        if (null != prizeList)
        {
            prizeList.reset();
        }
        else
        {
            prizeList = ProtoFactory.Instance().create_instance("ActivityAwardList") as ActivityAwardList;
        }
        field.object_value = prizeList;
        field = m_field_list[8];
        // List slots use tag 108 with the element type name. The single nested messages in slots
        // 0, 6 and 7 use tag 8 with their own type name.
        field.field_type = 108;
        field.field_type_name = "TopPrizeValue";
        // Clear only drops references, so each TopPrizeValue is first disposed back to the
        // factory. The null and Count checks skip the loop for a missing or empty list.
        if ((null != topPrizeValue) && (topPrizeValue.Count > 0))
        {
            for( int i = 0; i < topPrizeValue.Count; ++i )
            {
                topPrizeValue[i].Dispose();
            }

            topPrizeValue.Clear();
        }
        // When the slot still holds topPrizeValue itself, that list was just emptied and this
        // Clear changes nothing. When Deserialize has nulled the slot, the else branch is what
        // reattaches slot 8 to topPrizeValue.
        if (null != field.object_value)
        {
            (field.object_value as System.Collections.IList).Clear();
        }
        else
        {
            field.object_value = topPrizeValue;
        }
    }

    /// <summary>
    /// Hands this instance back to ProtoFactory under the name "ActivityJianbao". The nested
    /// members and list items it holds are not disposed by this method.
    /// </summary>
    public void Dispose()
    {
        ProtoFactory.Instance().recycle_instance<ActivityJianbao>("ActivityJianbao",this);
    }

    /// <summary>
    /// Every slot is refreshed from the members before serialize_stream runs. Deserialize leaves
    /// object slots null, and callers may replace members after reset. A missing line would hand
    /// serialize_stream a stale or null value for that slot.
    /// </summary>
    public override void Serialize(ProtoWriterStream stream)
    {
        m_field_list[0].object_value = baseInfo;
        m_field_list[1].int32_value = type;
        m_field_list[2].int32_value = gold;
        m_field_list[3].int32_value = freeGold;
        m_field_list[4].int32_value = luckyValue;
        m_field_list[5].int32_value = maxLuckyValue;
        m_field_list[6].object_value = topPrize;
        m_field_list[7].object_value = prizeList;
        m_field_list[8].object_value = topPrizeValue;
        serialize_stream(stream);
    }

    /// <summary>
    /// Works in three phases: reset clears all state, unserialize_stream fills the slots, then each
    /// slot is copied into its member. Object and list slots are set to null after copying, so only
    /// the members reference the decoded objects. The next reset reattaches the slots to the
    /// members.
    /// </summary>
    public override void Deserialize(ProtoReaderStream stream)
    {
        // Without this reset, list items from a previous Deserialize would stay in topPrizeValue,
        // and the decoded ones would be appended after them.
        reset();
        unserialize_stream(stream);
        ProtoField field = null;
        System.Collections.IList list = null;
        field = m_field_list[0];
        // The instance that reset just cleared is recycled before the decoded object from slot 0
        // replaces it. If the slot holds anything other than an ActivityBase, the as cast leaves
        // baseInfo null until the next reset.
        if (null != baseInfo)
        {
            baseInfo.Dispose();
        }
        baseInfo = field.object_value as ActivityBase;
        // Nulling the slot leaves baseInfo as the only reference held by this message to the
        // decoded object.
        field.object_value = null;
        field = m_field_list[1];
        type = field.int32_value;
        field = m_field_list[2];
        gold = field.int32_value;
        field = m_field_list[3];
        freeGold = field.int32_value;
        field = m_field_list[4];
        luckyValue = field.int32_value;
        field = m_field_list[5];
        maxLuckyValue = field.int32_value;
        field = m_field_list[6];
        // Same dispose-then-adopt step as baseInfo, here for the PrizeItem in slot 6.
        if (null != topPrize)
        {
            topPrize.Dispose();
        }
        topPrize = field.object_value as PrizeItem;
        field.object_value = null;
        field = m_field_list[7];
        if (null != prizeList)
        {
            prizeList.Dispose();
        }
        prizeList = field.object_value as ActivityAwardList;
        field.object_value = null;
        field = m_field_list[8];
        // The decoded list is read as a plain IList. Items are appended to topPrizeValue, which
        // reset already emptied. Each element is cast with as, so an entry of another type is
        // stored as null.
        list = field.object_value as System.Collections.IList;
        field.object_value = null;
        if (null != list)
        {
            for (int i = 0; i < list.Count; ++i)
            {
                topPrizeValue.Add(list[i] as TopPrizeValue);
            }
            // Clearing the decoded list after copying leaves topPrizeValue as the only list that
            // holds the items. The next reset disposes them from there.
            list.Clear();
        }
    }
}

/// <summary>
/// Two-slot reply holding an int code and a bool that travels in an int slot.
/// </summary>
public class JianbaoValue : ProtoMessage, System.IDisposable, IObjectInPool
{
    public int code = default;
    public bool topPrize = default;

    public JianbaoValue()
    {
        // Two slots, matching indices 0 and 1 below.
        m_field_size = 2;
        init_fields();
        reset();
    }

    public void reset()
    {
        ProtoField field = null;
        field = m_field_list[0];
        field.field_type = 1;
        field.int32_value = default;
        code = default;
        field = m_field_list[1];
        // The bool is kept in int32_value of a slot tagged 10, not in a separate bool value.
        field.field_type = 10;
        field.int32_value = default;
        topPrize = default;
    }

    public void Dispose()
    {
        ProtoFactory.Instance().recycle_instance<JianbaoValue>("JianbaoValue",this);
    }

    public override void Serialize(ProtoWriterStream stream)
    {
        m_field_list[0].int32_value = code;
        // true is written as 1 and false as 0.
        m_field_list[1].int32_value = ( topPrize ? 1 : 0 );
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
        // Any nonzero slot value reads as true. For example, 2 or -1 both give topPrize = true,
        // and only 0 gives false.
        topPrize = ( 0 == field.int32_value ) ? false : true;
    }
}

/// <summary>
/// Three int slots, code, curLuckyValue and curGold in that order. With no nested objects, reset
/// only zeroes values, and Deserialize has no objects to dispose or adopt.
/// </summary>
public class ActivityJianbaoValue : ProtoMessage, System.IDisposable, IObjectInPool
{
    public int code = default;
    public int curLuckyValue = default;
    public int curGold = default;

    public ActivityJianbaoValue()
    {
        // Three slots, matching indices 0–2.
        m_field_size = 3;
        init_fields();
        reset();
    }

    public void reset()
    {
        ProtoField field = null;
        field = m_field_list[0];
        field.field_type = 1;
        field.int32_value = default;
        code = default;
        field = m_field_list[1];
        field.field_type = 1;
        field.int32_value = default;
        curLuckyValue = default;
        field = m_field_list[2];
        field.field_type = 1;
        field.int32_value = default;
        curGold = default;
    }

    public void Dispose()
    {
        ProtoFactory.Instance().recycle_instance<ActivityJianbaoValue>("ActivityJianbaoValue",this);
    }

    public override void Serialize(ProtoWriterStream stream)
    {
        // All three slots are refreshed before writing, in slot order.
        m_field_list[0].int32_value = code;
        m_field_list[1].int32_value = curLuckyValue;
        m_field_list[2].int32_value = curGold;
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
        curLuckyValue = field.int32_value;
        field = m_field_list[2];
        curGold = field.int32_value;
    }
}

/// <summary>
/// Three slots: a string key followed by two ints. Instances appear as list elements of
/// ActivityHigh, slot 1.
/// </summary>
public class TaskHighPoint : ProtoMessage, System.IDisposable, IObjectInPool
{
    public string key = "";
    public int point = default;
    public int total = default;

    public TaskHighPoint()
    {
        m_field_size = 3;
        init_fields();
        reset();
    }

    public void reset()
    {
        ProtoField field = null;
        field = m_field_list[0];
        // Strings use string_value in a slot tagged 7. Both slot and member reset to the empty
        // string, not null.
        field.field_type = 7;
        field.string_value = "";
        key = "";
        field = m_field_list[1];
        field.field_type = 1;
        field.int32_value = default;
        point = default;
        field = m_field_list[2];
        field.field_type = 1;
        field.int32_value = default;
        total = default;
    }

    public void Dispose()
    {
        ProtoFactory.Instance().recycle_instance<TaskHighPoint>("TaskHighPoint",this);
    }

    public override void Serialize(ProtoWriterStream stream)
    {
        // key goes into string_value, not int32_value.
        m_field_list[0].string_value = key;
        m_field_list[1].int32_value = point;
        m_field_list[2].int32_value = total;
        serialize_stream(stream);
    }

    public override void Deserialize(ProtoReaderStream stream)
    {
        reset();
        unserialize_stream(stream);
        ProtoField field = null;
        field = m_field_list[0];
        key = field.string_value;
        field = m_field_list[1];
        point = field.int32_value;
        field = m_field_list[2];
        total = field.int32_value;
    }
}

/// <summary>
/// Same layout as TaskHighPoint, a string key then two ints. Instances appear as list elements of
/// ActivityHighValue, slot 1.
/// </summary>
public class TaskHighPointValue : ProtoMessage, System.IDisposable, IObjectInPool
{
    public string key = "";
    public int curCount = default;
    public int totalPoint = default;

    public TaskHighPointValue()
    {
        m_field_size = 3;
        init_fields();
        reset();
    }

    public void reset()
    {
        ProtoField field = null;
        field = m_field_list[0];
        // key resets to "" in both the slot and the member, like TaskHighPoint.key.
        field.field_type = 7;
        field.string_value = "";
        key = "";
        field = m_field_list[1];
        field.field_type = 1;
        field.int32_value = default;
        curCount = default;
        field = m_field_list[2];
        field.field_type = 1;
        field.int32_value = default;
        totalPoint = default;
    }

    public void Dispose()
    {
        ProtoFactory.Instance().recycle_instance<TaskHighPointValue>("TaskHighPointValue",this);
    }

    public override void Serialize(ProtoWriterStream stream)
    {
        m_field_list[0].string_value = key;
        m_field_list[1].int32_value = curCount;
        m_field_list[2].int32_value = totalPoint;
        serialize_stream(stream);
    }

    public override void Deserialize(ProtoReaderStream stream)
    {
        reset();
        unserialize_stream(stream);
        ProtoField field = null;
        field = m_field_list[0];
        key = field.string_value;
        field = m_field_list[1];
        curCount = field.int32_value;
        field = m_field_list[2];
        totalPoint = field.int32_value;
    }
}

/// <summary>
/// List element of ActivityHigh, slot 2: two ints plus one nested PrizeItem in slot 2. The
/// PrizeItem follows the same reset-in-place and dispose-then-adopt steps as ActivityJianbao's
/// nested members.
/// </summary>
public class ActivityHighItem : ProtoMessage, System.IDisposable, IObjectInPool
{
    public int index = default;
    public int value = default;
    /// <summary>
    /// This PrizeItem member is named prizeList but is a single object, not a list.
    /// </summary>
    public PrizeItem prizeList = ProtoFactory.Instance().create_instance("PrizeItem") as PrizeItem;

    public ActivityHighItem()
    {
        m_field_size = 3;
        init_fields();
        reset();
    }

    public void reset()
    {
        ProtoField field = null;
        field = m_field_list[0];
        field.field_type = 1;
        field.int32_value = default;
        index = default;
        field = m_field_list[1];
        field.field_type = 1;
        field.int32_value = default;
        value = default;
        field = m_field_list[2];
        field.field_type = 8;
        field.field_type_name = "PrizeItem";
        // A null prizeList, left by a Deserialize whose slot held no PrizeItem, is recreated here,
        // so reset always leaves a usable object.
        if (null != prizeList)
        {
            prizeList.reset();
        }
        else
        {
            prizeList = ProtoFactory.Instance().create_instance("PrizeItem") as PrizeItem;
        }
        field.object_value = prizeList;
    }

    public void Dispose()
    {
        ProtoFactory.Instance().recycle_instance<ActivityHighItem>("ActivityHighItem",this);
    }

    public override void Serialize(ProtoWriterStream stream)
    {
        m_field_list[0].int32_value = index;
        m_field_list[1].int32_value = value;
        // Slot 2 is re-pointed because Deserialize leaves it null.
        m_field_list[2].object_value = prizeList;
        serialize_stream(stream);
    }

    public override void Deserialize(ProtoReaderStream stream)
    {
        reset();
        unserialize_stream(stream);
        ProtoField field = null;
        field = m_field_list[0];
        index = field.int32_value;
        field = m_field_list[1];
        value = field.int32_value;
        field = m_field_list[2];
        // The PrizeItem prepared by reset is recycled and replaced with the decoded one. The slot
        // is then nulled, so only prizeList references it.
        if (null != prizeList)
        {
            prizeList.Dispose();
        }
        prizeList = field.object_value as PrizeItem;
        field.object_value = null;
    }
}

/// <summary>
/// An ActivityBase plus two owned lists: TaskHighPoint items in slot 1 and ActivityHighItem items
/// in slot 2. Both lists follow the same cycle. reset disposes and clears them and reattaches them
/// to their slots. Deserialize copies decoded items in and detaches the slots.
/// </summary>
public class ActivityHigh : ProtoMessage, System.IDisposable, IObjectInPool
{
    public ActivityBase baseInfo = ProtoFactory.Instance().create_instance("ActivityBase") as ActivityBase;
    public List<TaskHighPoint> taskHighPoint = new List<TaskHighPoint>();
    /// <summary>
    /// This member is named list, so Deserialize keeps the decoded IList in list_tmp to keep the
    /// two apart.
    /// </summary>
    public List<ActivityHighItem> list = new List<ActivityHighItem>();

    public ActivityHigh()
    {
        m_field_size = 3;
        init_fields();
        reset();
    }

    public void reset()
    {
        ProtoField field = null;
        field = m_field_list[0];
        field.field_type = 8;
        field.field_type_name = "ActivityBase";
        if (null != baseInfo)
        {
            baseInfo.reset();
        }
        else
        {
            baseInfo = ProtoFactory.Instance().create_instance("ActivityBase") as ActivityBase;
        }
        field.object_value = baseInfo;
        field = m_field_list[1];
        field.field_type = 108;
        field.field_type_name = "TaskHighPoint";
        // Each TaskHighPoint is disposed before Clear. With an empty or null list the loop is
        // skipped.
        if ((null != taskHighPoint) && (taskHighPoint.Count > 0))
        {
            for( int i = 0; i < taskHighPoint.Count; ++i )
            {
                taskHighPoint[i].Dispose();
            }

            taskHighPoint.Clear();
        }
        // When the slot already references taskHighPoint, the list is empty at this point and
        // Clear changes nothing. After Deserialize nulled the slot, the else branch reattaches it.
        if (null != field.object_value)
        {
            (field.object_value as System.Collections.IList).Clear();
        }
        else
        {
            field.object_value = taskHighPoint;
        }
        field = m_field_list[2];
        field.field_type = 108;
        field.field_type_name = "ActivityHighItem";
        // Same dispose-then-clear step for the ActivityHighItem list. Disposing an item hands back
        // the item itself; its nested PrizeItem is not disposed by ActivityHighItem.Dispose.
        if ((null != list) && (list.Count > 0))
        {
            for( int i = 0; i < list.Count; ++i )
            {
                list[i].Dispose();
            }

            list.Clear();
        }
        if (null != field.object_value)
        {
            (field.object_value as System.Collections.IList).Clear();
        }
        else
        {
            field.object_value = list;
        }
    }

    /// <summary>
    /// Only this object goes back to the factory. The two lists keep their items until the next
    /// reset disposes them.
    /// </summary>
    public void Dispose()
    {
        ProtoFactory.Instance().recycle_instance<ActivityHigh>("ActivityHigh",this);
    }

    public override void Serialize(ProtoWriterStream stream)
    {
        m_field_list[0].object_value = baseInfo;
        // Both list slots are pointed at the member lists, so items added by callers since reset
        // are included.
        m_field_list[1].object_value = taskHighPoint;
        m_field_list[2].object_value = list;
        serialize_stream(stream);
    }

    public override void Deserialize(ProtoReaderStream stream)
    {
        reset();
        unserialize_stream(stream);
        ProtoField field = null;
        System.Collections.IList list_tmp = null;
        field = m_field_list[0];
        if (null != baseInfo)
        {
            baseInfo.Dispose();
        }
        // The ActivityBase from reset is recycled before the decoded one from slot 0 is adopted. A
        // non-matching slot value leaves baseInfo null until reset recreates it.
        baseInfo = field.object_value as ActivityBase;
        field.object_value = null;
        field = m_field_list[1];
        // list_tmp is reused for both list slots. Each slot is nulled right after it is read, so
        // the decoded IList is no longer attached to this message.
        list_tmp = field.object_value as System.Collections.IList;
        field.object_value = null;
        if (null != list_tmp)
        {
            for (int i = 0; i < list_tmp.Count; ++i)
            {
                // The as cast stores null for any element that is not a TaskHighPoint.
                taskHighPoint.Add(list_tmp[i] as TaskHighPoint);
            }
            // After Clear, the decoded list no longer holds the items, and only taskHighPoint owns
            // them.
            list_tmp.Clear();
        }
        field = m_field_list[2];
        list_tmp = field.object_value as System.Collections.IList;
        field.object_value = null;
        if (null != list_tmp)
        {
            for (int i = 0; i < list_tmp.Count; ++i)
            {
                // Items are appended after reset emptied list, so repeated Deserialize calls on
                // one instance do not accumulate items.
                list.Add(list_tmp[i] as ActivityHighItem);
            }
            list_tmp.Clear();
        }
    }
}

/// <summary>
/// Index/value pair used as a list element of ActivityHighValue, slot 2. It has two int slots and
/// nothing nested to dispose.
/// </summary>
public class ActivityHighValueItem : ProtoMessage, System.IDisposable, IObjectInPool
{
    public int index = default;
    public int value = default;

    public ActivityHighValueItem()
    {
        // Two slots for index and value.
        m_field_size = 2;
        init_fields();
        reset();
    }

    public void reset()
    {
        ProtoField field = null;
        field = m_field_list[0];
        field.field_type = 1;
        field.int32_value = default;
        index = default;
        field = m_field_list[1];
        field.field_type = 1;
        field.int32_value = default;
        value = default;
    }

    public void Dispose()
    {
        ProtoFactory.Instance().recycle_instance<ActivityHighValueItem>("ActivityHighValueItem",this);
    }

    public override void Serialize(ProtoWriterStream stream)
    {
        m_field_list[0].int32_value = index;
        m_field_list[1].int32_value = value;
        serialize_stream(stream);
    }

    public override void Deserialize(ProtoReaderStream stream)
    {
        reset();
        unserialize_stream(stream);
        ProtoField field = null;
        field = m_field_list[0];
        index = field.int32_value;
        field = m_field_list[1];
        value = field.int32_value;
    }
}

/// <summary>
/// Reply form: an int code in slot 0, then a TaskHighPointValue list and an ActivityHighValueItem
/// list. It has no single nested objects, only list items to dispose.
/// </summary>
public class ActivityHighValue : ProtoMessage, System.IDisposable, IObjectInPool
{
    public int code = default;
    public List<TaskHighPointValue> taskHighPointValue = new List<TaskHighPointValue>();
    public List<ActivityHighValueItem> list = new List<ActivityHighValueItem>();

    public ActivityHighValue()
    {
        m_field_size = 3;
        init_fields();
        reset();
    }

    public void reset()
    {
        ProtoField field = null;
        field = m_field_list[0];
        field.field_type = 1;
        field.int32_value = default;
        code = default;
        field = m_field_list[1];
        field.field_type = 108;
        field.field_type_name = "TaskHighPointValue";
        // TaskHighPointValue items are disposed back to the factory before Clear drops them.
        if ((null != taskHighPointValue) && (taskHighPointValue.Count > 0))
        {
            for( int i = 0; i < taskHighPointValue.Count; ++i )
            {
                taskHighPointValue[i].Dispose();
            }

            taskHighPointValue.Clear();
        }
        // The slot is cleared if it still holds a list, or reattached to taskHighPointValue if
        // Deserialize left it null.
        if (null != field.object_value)
        {
            (field.object_value as System.Collections.IList).Clear();
        }
        else
        {
            field.object_value = taskHighPointValue;
        }
        field = m_field_list[2];
        field.field_type = 108;
        field.field_type_name = "ActivityHighValueItem";
        // Same handling for the ActivityHighValueItem list in slot 2.
        if ((null != list) && (list.Count > 0))
        {
            for( int i = 0; i < list.Count; ++i )
            {
                list[i].Dispose();
            }

            list.Clear();
        }
        if (null != field.object_value)
        {
            (field.object_value as System.Collections.IList).Clear();
        }
        else
        {
            field.object_value = list;
        }
    }

    public void Dispose()
    {
        ProtoFactory.Instance().recycle_instance<ActivityHighValue>("ActivityHighValue",this);
    }

    public override void Serialize(ProtoWriterStream stream)
    {
        m_field_list[0].int32_value = code;
        // Lists are handed over by reference, so whatever the member lists hold at this moment is
        // what serialize_stream receives.
        m_field_list[1].object_value = taskHighPointValue;
        m_field_list[2].object_value = list;
        serialize_stream(stream);
    }

    /// <summary>
    /// Decoded items are appended after reset has emptied both lists. A second Deserialize on the
    /// same instance first disposes the items from the first.
    /// </summary>
    public override void Deserialize(ProtoReaderStream stream)
    {
        reset();
        unserialize_stream(stream);
        ProtoField field = null;
        System.Collections.IList list_tmp = null;
        field = m_field_list[0];
        code = field.int32_value;
        field = m_field_list[1];
        // The code slot was copied above. From here on each list slot is detached, its elements
        // are copied into the member list, and the decoded list is cleared.
        list_tmp = field.object_value as System.Collections.IList;
        field.object_value = null;
        if (null != list_tmp)
        {
            for (int i = 0; i < list_tmp.Count; ++i)
            {
                taskHighPointValue.Add(list_tmp[i] as TaskHighPointValue);
            }
            list_tmp.Clear();
        }
        field = m_field_list[2];
        list_tmp = field.object_value as System.Collections.IList;
        field.object_value = null;
        if (null != list_tmp)
        {
            for (int i = 0; i < list_tmp.Count; ++i)
            {
                // Elements that are not ActivityHighValueItem come through the as cast as null.
                list.Add(list_tmp[i] as ActivityHighValueItem);
            }
            list_tmp.Clear();
        }
    }
}

/// <summary>
/// Five slots: ActivityBase in slot 0, gold and worldLevel ints in slots 1–2, yanhua as a double in
/// slot 3, and a single PrizeItem in slot 4.
/// </summary>
public class ActivityYanhua : ProtoMessage, System.IDisposable, IObjectInPool
{
    public int gold = default;
    public int worldLevel = default;
    /// <summary>
    /// The only double in this class. It travels in double_value, not int32_value.
    /// </summary>
    public double yanhua = default;
    public ActivityBase baseInfo = ProtoFactory.Instance().create_instance("ActivityBase") as ActivityBase;
    public PrizeItem prizeList = ProtoFactory.Instance().create_instance("PrizeItem") as PrizeItem;

    public ActivityYanhua()
    {
        m_field_size = 5;
        init_fields();
        reset();
    }

    public void reset()
    {
        ProtoField field = null;
        field = m_field_list[0];
        field.field_type = 8;
        field.field_type_name = "ActivityBase";
        // A null baseInfo, possible after a Deserialize that found no ActivityBase, is recreated
        // here.
        if (null != baseInfo)
        {
            baseInfo.reset();
        }
        else
        {
            baseInfo = ProtoFactory.Instance().create_instance("ActivityBase") as ActivityBase;
        }
        field.object_value = baseInfo;
        field = m_field_list[1];
        field.field_type = 1;
        field.int32_value = default;
        gold = default;
        field = m_field_list[2];
        field.field_type = 1;
        field.int32_value = default;
        worldLevel = default;
        field = m_field_list[3];
        // Doubles use double_value in a slot tagged 6. Both slot and member return to 0.0.
        field.field_type = 6;
        field.double_value = default;
        yanhua = default;
        field = m_field_list[4];
        field.field_type = 8;
        field.field_type_name = "PrizeItem";
        if (null != prizeList)
        {
            prizeList.reset();
        }
        else
        {
            prizeList = ProtoFactory.Instance().create_instance("PrizeItem") as PrizeItem;
        }
        field.object_value = prizeList;
    }

    public void Dispose()
    {
        ProtoFactory.Instance().recycle_instance<ActivityYanhua>("ActivityYanhua",this);
    }

    public override void Serialize(ProtoWriterStream stream)
    {
        m_field_list[0].object_value = baseInfo;
        m_field_list[1].int32_value = gold;
        m_field_list[2].int32_value = worldLevel;
        // yanhua must go into double_value. Writing it to int32_value would leave slot 3 at its
        // reset value.
        m_field_list[3].double_value = yanhua;
        m_field_list[4].object_value = prizeList;
        serialize_stream(stream);
    }

    public override void Deserialize(ProtoReaderStream stream)
    {
        reset();
        unserialize_stream(stream);
        ProtoField field = null;
        field = m_field_list[0];
        // The reset ActivityBase is recycled, then replaced by the object decoded into slot 0.
        if (null != baseInfo)
        {
            baseInfo.Dispose();
        }
        baseInfo = field.object_value as ActivityBase;
        field.object_value = null;
        field = m_field_list[1];
        gold = field.int32_value;
        field = m_field_list[2];
        worldLevel = field.int32_value;
        field = m_field_list[3];
        yanhua = field.double_value;
        field = m_field_list[4];
        // Same dispose-then-adopt step for the PrizeItem in slot 4. The slot is nulled afterwards
        // so only prizeList references the decoded object.
        if (null != prizeList)
        {
            prizeList.Dispose();
        }
        prizeList = field.object_value as PrizeItem;
        field.object_value = null;
    }
}

/// <summary>
/// Reply with an int code and one nested ActivityAward in slot 1.
/// </summary>
public class ActivityYanhuaValue : ProtoMessage, System.IDisposable, IObjectInPool
{
    public int code = default;
    public ActivityAward award = ProtoFactory.Instance().create_instance("ActivityAward") as ActivityAward;

    public ActivityYanhuaValue()
    {
        m_field_size = 2;
        init_fields();
        reset();
    }

    public void reset()
    {
        ProtoField field = null;
        field = m_field_list[0];
        field.field_type = 1;
        field.int32_value = default;
        code = default;
        field = m_field_list[1];
        field.field_type = 8;
        field.field_type_name = "ActivityAward";
        // award is reset in place when present. It is created only when an earlier Deserialize
        // left it null.
        if (null != award)
        {
            award.reset();
        }
        else
        {
            award = ProtoFactory.Instance().create_instance("ActivityAward") as ActivityAward;
        }
        field.object_value = award;
    }

    public void Dispose()
    {
        ProtoFactory.Instance().recycle_instance<ActivityYanhuaValue>("ActivityYanhuaValue",this);
    }

    public override void Serialize(ProtoWriterStream stream)
    {
        m_field_list[0].int32_value = code;
        // Slot 1 must be re-pointed because Deserialize leaves it null after adopting the decoded
        // award.
        m_field_list[1].object_value = award;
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
        // The award prepared by reset is recycled, then replaced by the decoded one. If slot 1
        // holds no ActivityAward, award stays null until the next reset.
        if (null != award)
        {
            award.Dispose();
        }
        award = field.object_value as ActivityAward;
        field.object_value = null;
    }
}

/// <summary>
/// List element of ActivityCost, slot 5: an int index and one nested PrizeItem.
/// </summary>
public class CostPrizeItem : ProtoMessage, System.IDisposable, IObjectInPool
{
    public int index = default;
    public PrizeItem prizeList = ProtoFactory.Instance().create_instance("PrizeItem") as PrizeItem;

    public CostPrizeItem()
    {
        m_field_size = 2;
        init_fields();
        reset();
    }

    public void reset()
    {
        ProtoField field = null;
        field = m_field_list[0];
        field.field_type = 1;
        field.int32_value = default;
        index = default;
        field = m_field_list[1];
        field.field_type = 8;
        field.field_type_name = "PrizeItem";
        // A missing prizeList is recreated so slot 1 always points at a live PrizeItem after
        // reset.
        if (null != prizeList)
        {
            prizeList.reset();
        }
        else
        {
            prizeList = ProtoFactory.Instance().create_instance("PrizeItem") as PrizeItem;
        }
        field.object_value = prizeList;
    }

    public void Dispose()
    {
        ProtoFactory.Instance().recycle_instance<CostPrizeItem>("CostPrizeItem",this);
    }

    public override void Serialize(ProtoWriterStream stream)
    {
        m_field_list[0].int32_value = index;
        m_field_list[1].object_value = prizeList;
        serialize_stream(stream);
    }

    public override void Deserialize(ProtoReaderStream stream)
    {
        reset();
        unserialize_stream(stream);
        ProtoField field = null;
        field = m_field_list[0];
        index = field.int32_value;
        field = m_field_list[1];
        // The existing PrizeItem is recycled before the decoded one is adopted and the slot is
        // detached.
        if (null != prizeList)
        {
            prizeList.Dispose();
        }
        prizeList = field.object_value as PrizeItem;
        field.object_value = null;
    }
}

/// <summary>
/// List element of ActivityCost, slot 6: an int index in slot 0 and a string name in slot 1.
/// </summary>
public class CostRanking : ProtoMessage, System.IDisposable, IObjectInPool
{
    public int index = default;
    public string name = "";

    public CostRanking()
    {
        m_field_size = 2;
        init_fields();
        reset();
    }

    public void reset()
    {
        ProtoField field = null;
        field = m_field_list[0];
        field.field_type = 1;
        field.int32_value = default;
        index = default;
        field = m_field_list[1];
        // name resets to "" in both slot and member, so a reset CostRanking never has a null name.
        field.field_type = 7;
        field.string_value = "";
        name = "";
    }

    public void Dispose()
    {
        ProtoFactory.Instance().recycle_instance<CostRanking>("CostRanking",this);
    }

    public override void Serialize(ProtoWriterStream stream)
    {
        m_field_list[0].int32_value = index;
        m_field_list[1].string_value = name;
        serialize_stream(stream);
    }

    public override void Deserialize(ProtoReaderStream stream)
    {
        reset();
        unserialize_stream(stream);
        ProtoField field = null;
        field = m_field_list[0];
        index = field.int32_value;
        field = m_field_list[1];
        name = field.string_value;
    }
}

/// <summary>
/// Seven slots covering every kind used here: a nested ActivityBase, ints minGold, state and
/// worldLevel, the double openPrizeTm, and two owned lists of CostPrizeItem and CostRanking. The
/// slot indices do not follow declaration order. baseInfo is slot 0, and openPrizeTm sits in slot 2
/// between the two int slots minGold and state.
/// </summary>
public class ActivityCost : ProtoMessage, System.IDisposable, IObjectInPool
{
    public int minGold = default;
    public double openPrizeTm = default;
    public int state = default;
    public int worldLevel = default;
    public ActivityBase baseInfo = ProtoFactory.Instance().create_instance("ActivityBase") as ActivityBase;
    /// <summary>
    /// Unlike the single PrizeItem members named prizeList in other classes, this is a list of
    /// CostPrizeItem.
    /// </summary>
    public List<CostPrizeItem> prizeList = new List<CostPrizeItem>();
    public List<CostRanking> rankList = new List<CostRanking>();

    public ActivityCost()
    {
        // Seven slots, matching indices 0–6.
        m_field_size = 7;
        init_fields();
        reset();
    }

    public void reset()
    {
        ProtoField field = null;
        field = m_field_list[0];
        field.field_type = 8;
        field.field_type_name = "ActivityBase";
        if (null != baseInfo)
        {
            baseInfo.reset();
        }
        else
        {
            baseInfo = ProtoFactory.Instance().create_instance("ActivityBase") as ActivityBase;
        }
        field.object_value = baseInfo;
        field = m_field_list[1];
        field.field_type = 1;
        field.int32_value = default;
        minGold = default;
        field = m_field_list[2];
        // openPrizeTm is the double slot, tagged 6, and resets to 0.0.
        field.field_type = 6;
        field.double_value = default;
        openPrizeTm = default;
        field = m_field_list[3];
        field.field_type = 1;
        field.int32_value = default;
        state = default;
        field = m_field_list[4];
        field.field_type = 1;
        field.int32_value = default;
        worldLevel = default;
        field = m_field_list[5];
        field.field_type = 108;
        field.field_type_name = "CostPrizeItem";
        // Each CostPrizeItem is disposed back to the factory before the list is cleared.
        if ((null != prizeList) && (prizeList.Count > 0))
        {
            for( int i = 0; i < prizeList.Count; ++i )
            {
                prizeList[i].Dispose();
            }

            prizeList.Clear();
        }
        if (null != field.object_value)
        {
            (field.object_value as System.Collections.IList).Clear();
        }
        else
        {
            field.object_value = prizeList;
        }
        field = m_field_list[6];
        field.field_type = 108;
        field.field_type_name = "CostRanking";
        // Each CostRanking is disposed before Clear. An empty list skips the loop.
        if ((null != rankList) && (rankList.Count > 0))
        {
            for( int i = 0; i < rankList.Count; ++i )
            {
                rankList[i].Dispose();
            }

            rankList.Clear();
        }
        // As with the other list slots, the slot is cleared if it still holds a list, or pointed
        // back at rankList once Deserialize has nulled it.
        if (null != field.object_value)
        {
            (field.object_value as System.Collections.IList).Clear();
        }
        else
        {
            field.object_value = rankList;
        }
    }

    public void Dispose()
    {
        ProtoFactory.Instance().recycle_instance<ActivityCost>("ActivityCost",this);
    }

    public override void Serialize(ProtoWriterStream stream)
    {
        // Every slot, including both lists and the double, is refreshed before serialize_stream.
        m_field_list[0].object_value = baseInfo;
        m_field_list[1].int32_value = minGold;
        m_field_list[2].double_value = openPrizeTm;
        m_field_list[3].int32_value = state;
        m_field_list[4].int32_value = worldLevel;
        m_field_list[5].object_value = prizeList;
        m_field_list[6].object_value = rankList;
        serialize_stream(stream);
    }

    public override void Deserialize(ProtoReaderStream stream)
    {
        reset();
        unserialize_stream(stream);
        ProtoField field = null;
        System.Collections.IList list_tmp = null;
        field = m_field_list[0];
        // The reset ActivityBase is recycled before the decoded one from slot 0 is adopted.
        if (null != baseInfo)
        {
            baseInfo.Dispose();
        }
        baseInfo = field.object_value as ActivityBase;
        field.object_value = null;
        field = m_field_list[1];
        minGold = field.int32_value;
        field = m_field_list[2];
        openPrizeTm = field.double_value;
        field = m_field_list[3];
        state = field.int32_value;
        field = m_field_list[4];
        worldLevel = field.int32_value;
        field = m_field_list[5];
        // Decoded CostPrizeItem elements are appended to the emptied prizeList. The slot and then
        // the decoded list are cleared so prizeList alone holds them.
        list_tmp = field.object_value as System.Collections.IList;
        field.object_value = null;
        if (null != list_tmp)
        {
            for (int i = 0; i < list_tmp.Count; ++i)
            {
                prizeList.Add(list_tmp[i] as CostPrizeItem);
            }
            list_tmp.Clear();
        }
        field = m_field_list[6];
        // The same steps apply to the CostRanking elements in slot 6, reusing list_tmp.
        list_tmp = field.object_value as System.Collections.IList;
        field.object_value = null;
        if (null != list_tmp)
        {
            for (int i = 0; i < list_tmp.Count; ++i)
            {
                rankList.Add(list_tmp[i] as CostRanking);
            }
            list_tmp.Clear();
        }
    }
}

/// <summary>
/// Reply with two int slots, code then gold, and nothing nested to dispose.
/// </summary>
public class ActivityCostValue : ProtoMessage, System.IDisposable, IObjectInPool
{
    public int code = default;
    public int gold = default;

    public ActivityCostValue()
    {
        m_field_size = 2;
        init_fields();
        reset();
    }

    public void reset()
    {
        ProtoField field = null;
        field = m_field_list[0];
        field.field_type = 1;
        field.int32_value = default;
        code = default;
        field = m_field_list[1];
        field.field_type = 1;
        field.int32_value = default;
        gold = default;
    }

    public void Dispose()
    {
        ProtoFactory.Instance().recycle_instance<ActivityCostValue>("ActivityCostValue",this);
    }

    public override void Serialize(ProtoWriterStream stream)
    {
        // Both slots are refreshed in slot order before serialize_stream.
        m_field_list[0].int32_value = code;
        m_field_list[1].int32_value = gold;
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
        gold = field.int32_value;
    }
}

/// <summary>
/// Three slots: index and eggCount ints plus a nested PrizeItem. It follows the same ownership
/// steps as ActivityHighItem.
/// </summary>
public class ActivityExtraReward : ProtoMessage, System.IDisposable, IObjectInPool
{
    public int index = default;
    public int eggCount = default;
    public PrizeItem prizeList = ProtoFactory.Instance().create_instance("PrizeItem") as PrizeItem;

    public ActivityExtraReward()
    {
        m_field_size = 3;
        init_fields();
        reset();
    }

    public void reset()
    {
        ProtoField field = null;
        field = m_field_list[0];
        field.field_type = 1;
        field.int32_value = default;
        index = default;
        field = m_field_list[1];
        field.field_type = 1;
        field.int32_value = default;
        eggCount = default;
        field = m_field_list[2];
        field.field_type = 8;
        field.field_type_name = "PrizeItem";
        // A prizeList left null by an earlier Deserialize is recreated, so slot 2 always gets a
        // live object.
        if (null != prizeList)
        {
            prizeList.reset();
        }
        else
        {
            prizeList = ProtoFactory.Instance().create_instance("PrizeItem") as PrizeItem;
        }
        field.object_value = prizeList;
    }

    public void Dispose()
    {
        ProtoFactory.Instance().recycle_instance<ActivityExtraReward>("ActivityExtraReward",this);
    }

    public override void Serialize(ProtoWriterStream stream)
    {
        m_field_list[0].int32_value = index;
        m_field_list[1].int32_value = eggCount;
        // Slot 2 is re-pointed at prizeList because Deserialize leaves it null.
        m_field_list[2].object_value = prizeList;
        serialize_stream(stream);
    }

    public override void Deserialize(ProtoReaderStream stream)
    {
        reset();
        unserialize_stream(stream);
        ProtoField field = null;
        field = m_field_list[0];
        index = field.int32_value;
        field = m_field_list[1];
        eggCount = field.int32_value;
        field = m_field_list[2];
        // The PrizeItem prepared by reset is recycled, then replaced by the decoded object from
        // slot 2.
        if (null != prizeList)
        {
            prizeList.Dispose();
        }
        prizeList = field.object_value as PrizeItem;
        // Nulling the slot leaves prizeList as the message's only reference to the decoded
        // PrizeItem.
        field.object_value = null;
    }
}

}
