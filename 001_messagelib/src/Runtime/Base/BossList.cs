/*
 * Defines pooled message types for boss lists, boss damage ranks and rewards, boss drops, treasure
 * digging and map state, and level and combat-power ranking lists. Each type keeps its public
 * fields mirrored into the positional ProtoField slots of m_field_list. A constructor sets
 * m_field_size, calls init_fields and then reset, which writes each slot's type code and zero
 * value and zeroes the matching public field. Serialize copies every public field into its slot
 * before calling serialize_stream. Deserialize resets, calls unserialize_stream, copies the slots
 * back and takes nested objects and lists out of their slots, while Dispose hands the message to
 * ProtoFactory.recycle_instance by type name.
 */
using System;
using ProtoBuf = msg;
using System.Collections.Generic;

namespace msg{
/*
*boss列表
*/
public class BossList: ProtoBuf.ProtoMessage, System.IDisposable, ProtoBuf.IObjectInPool
{
  /// <summary>
  /// Eight slots back this message. Slots 0 to 4 are the unsigned counters in declaration order,
  /// slot 5 is bossList, slot 6 is lingShou and slot 7 is tickets. reset, Serialize and Deserialize
  /// all use these fixed indices, so reordering the fields without changing every index would pair
  /// values with the wrong slot.
  /// </summary>
  public uint type;
  public uint bossTimes;
  public uint bossTotal;
  public uint evilTimes;
  public uint evilTotal;
  public int tickets;
  /// <summary>
  /// Owned by this message. reset calls Dispose on every element and clears the list, and
  /// Deserialize refills it, so element references taken from it do not stay valid across a reset
  /// or a new Deserialize.
  /// </summary>
  public System.Collections.Generic.List<BossItem> bossList = new System.Collections.Generic.List<BossItem>();
  /// <summary>
  /// Field initializers run before the constructor body, so this factory instance already exists
  /// when the constructor calls reset, and reset takes its lingShou.reset() branch instead of
  /// creating a second one. The as cast gives null if the factory returns another type.
  /// </summary>
  public BossLingShouExtra lingShou = ProtoBuf.ProtoFactory.Instance().create_instance("BossLingShouExtra") as BossLingShouExtra;

  public BossList()
  {
    // reset indexes m_field_list[0] through [7], so the slot list must hold eight entries before
    // reset is reached. Adding a field means raising this count and adding matching blocks in
    // reset, Serialize and Deserialize.
    m_field_size = 8u;
    init_fields();
    reset();
  }

  public void reset()
  {
    // Each block sets the slot's type code, clears the slot's value and zeroes the public field
    // together, so a freshly reset message matches its slots before any Serialize.
    ProtoBuf.ProtoField tmpFIELD0 = (ProtoBuf.ProtoField)m_field_list[0];
    tmpFIELD0.field_type = (uint)3;
    tmpFIELD0.uint32_value = (uint)0u;
    type = (uint)0u;

    ProtoBuf.ProtoField tmpFIELD1 = (ProtoBuf.ProtoField)m_field_list[1];
    tmpFIELD1.field_type = (uint)3;
    tmpFIELD1.uint32_value = (uint)0u;
    bossTimes = (uint)0u;

    ProtoBuf.ProtoField tmpFIELD2 = (ProtoBuf.ProtoField)m_field_list[2];
    tmpFIELD2.field_type = (uint)3;
    tmpFIELD2.uint32_value = (uint)0u;
    bossTotal = (uint)0u;

    ProtoBuf.ProtoField tmpFIELD3 = (ProtoBuf.ProtoField)m_field_list[3];
    tmpFIELD3.field_type = (uint)3;
    tmpFIELD3.uint32_value = (uint)0u;
    evilTimes = (uint)0u;

    ProtoBuf.ProtoField tmpFIELD4 = (ProtoBuf.ProtoField)m_field_list[4];
    tmpFIELD4.field_type = (uint)3;
    tmpFIELD4.uint32_value = (uint)0u;
    evilTotal = (uint)0u;

    ProtoBuf.ProtoField tmpFIELD5 = (ProtoBuf.ProtoField)m_field_list[5];
    tmpFIELD5.field_type = (uint)108;
    tmpFIELD5.field_type_name = (string)"BossItem";
    // Old items are disposed before the list is cleared, and the same List object is kept. For
    // example, a list of 5 items gets 5 Dispose calls and ends with Count 0.
    if(bossList != null && bossList.Count > 0)
    {
       for(int i = 0 ; i < bossList.Count; i++)
       {
	       bossList[i].Dispose();
       }
       bossList.Clear();
    }

    // After Deserialize this slot holds null, so this branch reattaches bossList. Otherwise the
    // list already in the slot is emptied in place. On a fresh message that list is bossList
    // itself.
    if (tmpFIELD5.object_value == null)
       tmpFIELD5.object_value = bossList;
    else
       (tmpFIELD5.object_value as System.Collections.IList).Clear();

    ProtoBuf.ProtoField tmpFIELD6 = (ProtoBuf.ProtoField)m_field_list[6];
    tmpFIELD6.field_type = (uint)8;
    tmpFIELD6.field_type_name = (string)"BossLingShouExtra";
    // A surviving lingShou is reset and reused. If an earlier Deserialize left it null, a new one
    // is taken from the factory, so it is non-null after reset unless the factory gives back null
    // or another type.
    if(lingShou != null)
      lingShou.reset();
    else
    lingShou = ProtoBuf.ProtoFactory.Instance().create_instance("BossLingShouExtra") as BossLingShouExtra;;
    // The slot is repointed at whichever lingShou survives the branch above, whether the reused
    // one or the newly fetched one.
    tmpFIELD6.object_value = lingShou;

    ProtoBuf.ProtoField tmpFIELD7 = (ProtoBuf.ProtoField)m_field_list[7];
    tmpFIELD7.field_type = (uint)1;
    tmpFIELD7.int32_value = (int)0;
    tickets = (int)0;

  }

  public void Dispose() {
    // Only returns this instance to the factory under the name BossList. It does not call reset
    // here, so bossList items and lingShou are released when reset next runs on this instance.
    ProtoBuf.ProtoFactory.Instance().recycle_instance<BossList>("BossList", this);
  }

  /// <summary>
  /// Between calls the public fields are the source of truth. Every slot is overwritten from them
  /// just before writing, so direct edits to the fields since the last reset or Deserialize are
  /// what go out. bossList and lingShou are handed to their slots by reference.
  /// </summary>
  public override void Serialize(ProtoBuf.ProtoWriterStream stream)
  {
     //msg序列化之前，先序列化字段的嵌套结构
     ((ProtoBuf.ProtoField)m_field_list[0]).uint32_value = (uint)type;
     ((ProtoBuf.ProtoField)m_field_list[1]).uint32_value = (uint)bossTimes;
     ((ProtoBuf.ProtoField)m_field_list[2]).uint32_value = (uint)bossTotal;
     ((ProtoBuf.ProtoField)m_field_list[3]).uint32_value = (uint)evilTimes;
     ((ProtoBuf.ProtoField)m_field_list[4]).uint32_value = (uint)evilTotal;
     ((ProtoBuf.ProtoField)m_field_list[5]).object_value = bossList;
     ((ProtoBuf.ProtoField)m_field_list[6]).object_value = lingShou;
     ((ProtoBuf.ProtoField)m_field_list[7]).int32_value = (int)tickets;
     // Called only after all eight slots are refreshed, so whatever it takes from m_field_list
     // matches the public fields.
     serialize_stream(stream);
  }

  public override void Deserialize(ProtoBuf.ProtoReaderStream stream)
  {
     // reset comes first so that old items are disposed and counters zeroed. Any slot that
     // unserialize_stream leaves untouched keeps the zero or empty value set there, instead of a
     // value from this pooled instance's previous use.
     reset();
     //反序列化msg自身的字段。
     unserialize_stream(stream);
     //反序列化msg嵌套的字段。
     ProtoBuf.ProtoField field = null;
     System.Collections.IList list = null;
     //解析基础类型type的值
     field = (ProtoBuf.ProtoField)m_field_list[0];
     // Scalars are copied back in slot order, and each cast matches the field's declared type.
     type = (uint)field.uint32_value;
     //解析基础类型bossTimes的值
     field = (ProtoBuf.ProtoField)m_field_list[1];
     bossTimes = (uint)field.uint32_value;
     //解析基础类型bossTotal的值
     field = (ProtoBuf.ProtoField)m_field_list[2];
     bossTotal = (uint)field.uint32_value;
     //解析基础类型evilTimes的值
     field = (ProtoBuf.ProtoField)m_field_list[3];
     evilTimes = (uint)field.uint32_value;
     //解析基础类型evilTotal的值
     field = (ProtoBuf.ProtoField)m_field_list[4];
     evilTotal = (uint)field.uint32_value;
     //解析嵌套类型列表bossList的值
     field = (ProtoBuf.ProtoField)m_field_list[5];
     // The decoded list is read from slot 5 and the slot is then set to null, so the slot no
     // longer shares it. The next reset sees that null and reattaches bossList.
     list = field.object_value as System.Collections.IList;
     field.object_value = null;
     if (list != null)
     {
        for (int i = 0; i < list.Count; i++)
        {
            // Entries go into bossList, which reset has just emptied. An entry that is not a
            // BossItem becomes a null element through the as cast. For example, three decoded
            // items give bossList.Count 3.
            bossList.Add(list[i] as BossItem);
        }
        // The decoded list is cleared without disposing anything, because bossList now holds those
        // items. In the example above its Count drops from 3 to 0.
        list.Clear();
     }
     //解析嵌套类型lingShou的值
     field = (ProtoBuf.ProtoField)m_field_list[6];
     // The lingShou that reset just prepared is recycled and replaced by the decoded object. If
     // the slot held no BossLingShouExtra, lingShou stays null until the next reset fetches a new
     // one.
     if(lingShou != null)
       lingShou.Dispose();
     lingShou = field.object_value as BossLingShouExtra;
     // Detaching the slot leaves lingShou as the only reference this message holds to the decoded
     // object.
     field.object_value = null;
     //解析基础类型tickets的值
     field = (ProtoBuf.ProtoField)m_field_list[7];
     tickets = (int)field.int32_value;
  }
}


/*
*兑奖信息
*/
public class RewardItem: ProtoBuf.ProtoMessage, System.IDisposable, ProtoBuf.IObjectInPool
{
  /// <summary>
  /// Two scalar slots: itemId in slot 0 as a double and count in slot 1 as an unsigned value. There
  /// are no nested members, so every method here only copies values.
  /// </summary>
  public double itemId;
  public uint count;

  public RewardItem()
  {
    // The highest index used below is m_field_list[1], so the count is 2.
    m_field_size = 2u;
    init_fields();
    reset();
  }

  public void reset()
  {
    ProtoBuf.ProtoField tmpFIELD0 = (ProtoBuf.ProtoField)m_field_list[0];
    tmpFIELD0.field_type = (uint)6;
    tmpFIELD0.double_value = (double)0;
    itemId = (double)0;

    ProtoBuf.ProtoField tmpFIELD1 = (ProtoBuf.ProtoField)m_field_list[1];
    tmpFIELD1.field_type = (uint)3;
    tmpFIELD1.uint32_value = (uint)0u;
    count = (uint)0u;

  }

  public void Dispose() {
    // Only recycles this instance under the name RewardItem, the same string BossRankItem puts in
    // field_type_name for its reward slot.
    ProtoBuf.ProtoFactory.Instance().recycle_instance<RewardItem>("RewardItem", this);
  }

  /// <summary>
  /// Both slots are refreshed from the public fields before writing.
  /// </summary>
  public override void Serialize(ProtoBuf.ProtoWriterStream stream)
  {
     //msg序列化之前，先序列化字段的嵌套结构
     ((ProtoBuf.ProtoField)m_field_list[0]).double_value = (double)itemId;
     ((ProtoBuf.ProtoField)m_field_list[1]).uint32_value = (uint)count;
     serialize_stream(stream);
  }

  public override void Deserialize(ProtoBuf.ProtoReaderStream stream)
  {
     // Resetting first means an itemId or count that the stream does not fill reads back as 0, not
     // as a value left from an earlier use of the pooled instance.
     reset();
     //反序列化msg自身的字段。
     unserialize_stream(stream);
     //反序列化msg嵌套的字段。
     ProtoBuf.ProtoField field = null;
     //解析基础类型itemId的值
     field = (ProtoBuf.ProtoField)m_field_list[0];
     itemId = (double)field.double_value;
     //解析基础类型count的值
     field = (ProtoBuf.ProtoField)m_field_list[1];
     count = (uint)field.uint32_value;
  }
}


/*
*BOSS伤害信息
*/
public class BossRankItem: ProtoBuf.ProtoMessage, System.IDisposable, ProtoBuf.IObjectInPool
{
  /// <summary>
  /// Seven slots in declaration order: rank, flag, objId, name, damage, owner, and the reward list
  /// at index 6.
  /// </summary>
  public int rank;
  public int flag;
  public double objId;
  /// <summary>
  /// Starts as an empty string, and reset restores "" so that name and its slot are non-null after
  /// every reset.
  /// </summary>
  public string name = "";
  public double damage;
  public int owner;
  /// <summary>
  /// Owned list. reset disposes its RewardItems, and Deserialize refills it from slot 6.
  /// </summary>
  public System.Collections.Generic.List<RewardItem> reward = new System.Collections.Generic.List<RewardItem>();

  public BossRankItem()
  {
    // Slot count 7 covers indices 0 to 6.
    m_field_size = 7u;
    init_fields();
    reset();
  }

  public void reset()
  {
    ProtoBuf.ProtoField tmpFIELD0 = (ProtoBuf.ProtoField)m_field_list[0];
    tmpFIELD0.field_type = (uint)1;
    tmpFIELD0.int32_value = (int)0;
    rank = (int)0;

    ProtoBuf.ProtoField tmpFIELD1 = (ProtoBuf.ProtoField)m_field_list[1];
    tmpFIELD1.field_type = (uint)1;
    tmpFIELD1.int32_value = (int)0;
    flag = (int)0;

    ProtoBuf.ProtoField tmpFIELD2 = (ProtoBuf.ProtoField)m_field_list[2];
    tmpFIELD2.field_type = (uint)6;
    tmpFIELD2.double_value = (double)0;
    objId = (double)0;

    ProtoBuf.ProtoField tmpFIELD3 = (ProtoBuf.ProtoField)m_field_list[3];
    // The string slot is cleared to "" alongside name, so serializing a reset message sends an
    // empty name.
    tmpFIELD3.field_type = (uint)7;
    tmpFIELD3.string_value = "";
    name = "";

    ProtoBuf.ProtoField tmpFIELD4 = (ProtoBuf.ProtoField)m_field_list[4];
    tmpFIELD4.field_type = (uint)6;
    tmpFIELD4.double_value = (double)0;
    damage = (double)0;

    ProtoBuf.ProtoField tmpFIELD5 = (ProtoBuf.ProtoField)m_field_list[5];
    tmpFIELD5.field_type = (uint)1;
    tmpFIELD5.int32_value = (int)0;
    owner = (int)0;

    ProtoBuf.ProtoField tmpFIELD6 = (ProtoBuf.ProtoField)m_field_list[6];
    tmpFIELD6.field_type = (uint)108;
    tmpFIELD6.field_type_name = (string)"RewardItem";
    // RewardItem.Dispose above only recycles the item, so old rewards go back to the pool here.
    // Four rewards mean four recycle calls and a final Count of 0.
    if(reward != null && reward.Count > 0)
    {
       for(int i = 0 ; i < reward.Count; i++)
       {
	       reward[i].Dispose();
       }
       reward.Clear();
    }

    // Same rule as in BossList: a null slot gets reward attached, and any list already in the slot
    // is emptied in place.
    if (tmpFIELD6.object_value == null)
       tmpFIELD6.object_value = reward;
    else
       (tmpFIELD6.object_value as System.Collections.IList).Clear();

  }

  public void Dispose() {
    // Recycles only this object. Its rewards are released when reset runs on it.
    ProtoBuf.ProtoFactory.Instance().recycle_instance<BossRankItem>("BossRankItem", this);
  }

  /// <summary>
  /// Scalars and the reward list are pushed into slots 0 to 6 before writing, with reward passed by
  /// reference.
  /// </summary>
  public override void Serialize(ProtoBuf.ProtoWriterStream stream)
  {
     //msg序列化之前，先序列化字段的嵌套结构
     ((ProtoBuf.ProtoField)m_field_list[0]).int32_value = (int)rank;
     ((ProtoBuf.ProtoField)m_field_list[1]).int32_value = (int)flag;
     ((ProtoBuf.ProtoField)m_field_list[2]).double_value = (double)objId;
     ((ProtoBuf.ProtoField)m_field_list[3]).string_value = (string)name;
     ((ProtoBuf.ProtoField)m_field_list[4]).double_value = (double)damage;
     ((ProtoBuf.ProtoField)m_field_list[5]).int32_value = (int)owner;
     ((ProtoBuf.ProtoField)m_field_list[6]).object_value = reward;
     serialize_stream(stream);
  }

  public override void Deserialize(ProtoBuf.ProtoReaderStream stream)
  {
     // Clears the previous rewards and scalars before any decoded value is read.
     reset();
     //反序列化msg自身的字段。
     unserialize_stream(stream);
     //反序列化msg嵌套的字段。
     ProtoBuf.ProtoField field = null;
     System.Collections.IList list = null;
     //解析基础类型rank的值
     field = (ProtoBuf.ProtoField)m_field_list[0];
     rank = (int)field.int32_value;
     //解析基础类型flag的值
     field = (ProtoBuf.ProtoField)m_field_list[1];
     flag = (int)field.int32_value;
     //解析基础类型objId的值
     field = (ProtoBuf.ProtoField)m_field_list[2];
     objId = (double)field.double_value;
     //解析基础类型name的值
     field = (ProtoBuf.ProtoField)m_field_list[3];
     // The copy takes whatever the slot holds after decoding, so the "" from reset only lasts
     // until here.
     name = (string)field.string_value;
     //解析基础类型damage的值
     field = (ProtoBuf.ProtoField)m_field_list[4];
     damage = (double)field.double_value;
     //解析基础类型owner的值
     field = (ProtoBuf.ProtoField)m_field_list[5];
     owner = (int)field.int32_value;
     //解析嵌套类型列表reward的值
     field = (ProtoBuf.ProtoField)m_field_list[6];
     // The decoded reward list is detached from slot 6 before its entries are moved into reward.
     list = field.object_value as System.Collections.IList;
     field.object_value = null;
     if (list != null)
     {
        for (int i = 0; i < list.Count; i++)
        {
            // Non-RewardItem entries become nulls because of the as cast.
            reward.Add(list[i] as RewardItem);
        }
        // Once emptied, the decoded list no longer references the rewards, leaving reward as their
        // holder.
        list.Clear();
     }
  }
}


/*
*伤害信息
*/
public class BossRankInfo: ProtoBuf.ProtoMessage, System.IDisposable, ProtoBuf.IObjectInPool
{
  /// <summary>
  /// Slots 0 to 5 hold occ, rank, flag and three doubles, and slot 6 holds rankList, whose
  /// BossRankItem entries each carry their own reward list.
  /// </summary>
  public uint occ;
  public int rank;
  public int flag;
  public double damage;
  public double difDamage;
  public double maxHp;
  /// <summary>
  /// Owned list of BossRankItem entries, released by reset and refilled by Deserialize.
  /// </summary>
  public System.Collections.Generic.List<BossRankItem> rankList = new System.Collections.Generic.List<BossRankItem>();

  public BossRankInfo()
  {
    // Seven slots, indices 0 to 6.
    m_field_size = 7u;
    init_fields();
    reset();
  }

  public void reset()
  {
    ProtoBuf.ProtoField tmpFIELD0 = (ProtoBuf.ProtoField)m_field_list[0];
    tmpFIELD0.field_type = (uint)3;
    tmpFIELD0.uint32_value = (uint)0u;
    occ = (uint)0u;

    ProtoBuf.ProtoField tmpFIELD1 = (ProtoBuf.ProtoField)m_field_list[1];
    tmpFIELD1.field_type = (uint)1;
    tmpFIELD1.int32_value = (int)0;
    rank = (int)0;

    ProtoBuf.ProtoField tmpFIELD2 = (ProtoBuf.ProtoField)m_field_list[2];
    tmpFIELD2.field_type = (uint)1;
    tmpFIELD2.int32_value = (int)0;
    flag = (int)0;

    ProtoBuf.ProtoField tmpFIELD3 = (ProtoBuf.ProtoField)m_field_list[3];
    tmpFIELD3.field_type = (uint)6;
    tmpFIELD3.double_value = (double)0;
    damage = (double)0;

    ProtoBuf.ProtoField tmpFIELD4 = (ProtoBuf.ProtoField)m_field_list[4];
    tmpFIELD4.field_type = (uint)6;
    tmpFIELD4.double_value = (double)0;
    difDamage = (double)0;

    ProtoBuf.ProtoField tmpFIELD5 = (ProtoBuf.ProtoField)m_field_list[5];
    tmpFIELD5.field_type = (uint)6;
    tmpFIELD5.double_value = (double)0;
    maxHp = (double)0;

    ProtoBuf.ProtoField tmpFIELD6 = (ProtoBuf.ProtoField)m_field_list[6];
    tmpFIELD6.field_type = (uint)108;
    tmpFIELD6.field_type_name = (string)"BossRankItem";
    // BossRankItem.Dispose above only recycles the entry. Each entry's reward list is cleared only
    // when that entry's own reset runs, not by this loop.
    if(rankList != null && rankList.Count > 0)
    {
       for(int i = 0 ; i < rankList.Count; i++)
       {
	       rankList[i].Dispose();
       }
       rankList.Clear();
    }

    // Reattaches rankList after a Deserialize has nulled the slot, or otherwise empties the list
    // already there.
    if (tmpFIELD6.object_value == null)
       tmpFIELD6.object_value = rankList;
    else
       (tmpFIELD6.object_value as System.Collections.IList).Clear();

  }

  public void Dispose() {
    // Recycles only this object. rankList entries are released on its next reset.
    ProtoBuf.ProtoFactory.Instance().recycle_instance<BossRankInfo>("BossRankInfo", this);
  }

  /// <summary>
  /// The three doubles keep their full value in their double slots, and rankList is handed over by
  /// reference.
  /// </summary>
  public override void Serialize(ProtoBuf.ProtoWriterStream stream)
  {
     //msg序列化之前，先序列化字段的嵌套结构
     ((ProtoBuf.ProtoField)m_field_list[0]).uint32_value = (uint)occ;
     ((ProtoBuf.ProtoField)m_field_list[1]).int32_value = (int)rank;
     ((ProtoBuf.ProtoField)m_field_list[2]).int32_value = (int)flag;
     ((ProtoBuf.ProtoField)m_field_list[3]).double_value = (double)damage;
     ((ProtoBuf.ProtoField)m_field_list[4]).double_value = (double)difDamage;
     ((ProtoBuf.ProtoField)m_field_list[5]).double_value = (double)maxHp;
     ((ProtoBuf.ProtoField)m_field_list[6]).object_value = rankList;
     // Runs only after all seven slots are refreshed from the public fields.
     serialize_stream(stream);
  }

  public override void Deserialize(ProtoBuf.ProtoReaderStream stream)
  {
     // Prior entries are disposed before the stream is read, so entries never accumulate across
     // two decodes.
     reset();
     //反序列化msg自身的字段。
     unserialize_stream(stream);
     //反序列化msg嵌套的字段。
     ProtoBuf.ProtoField field = null;
     System.Collections.IList list = null;
     //解析基础类型occ的值
     field = (ProtoBuf.ProtoField)m_field_list[0];
     occ = (uint)field.uint32_value;
     //解析基础类型rank的值
     field = (ProtoBuf.ProtoField)m_field_list[1];
     rank = (int)field.int32_value;
     //解析基础类型flag的值
     field = (ProtoBuf.ProtoField)m_field_list[2];
     flag = (int)field.int32_value;
     //解析基础类型damage的值
     field = (ProtoBuf.ProtoField)m_field_list[3];
     damage = (double)field.double_value;
     //解析基础类型difDamage的值
     field = (ProtoBuf.ProtoField)m_field_list[4];
     difDamage = (double)field.double_value;
     //解析基础类型maxHp的值
     field = (ProtoBuf.ProtoField)m_field_list[5];
     maxHp = (double)field.double_value;
     //解析嵌套类型列表rankList的值
     field = (ProtoBuf.ProtoField)m_field_list[6];
     // The decoded list is read from slot 6 and the slot is nulled, so the next reset can reattach
     // rankList.
     list = field.object_value as System.Collections.IList;
     field.object_value = null;
     if (list != null)
     {
        for (int i = 0; i < list.Count; i++)
        {
            // For example, 10 decoded rank items give rankList.Count 10, and any entry of another
            // type is stored as null.
            rankList.Add(list[i] as BossRankItem);
        }
        // The decoded list is emptied after the move, so only rankList holds the entries.
        list.Clear();
     }
  }
}


/*
*请求设置关注BOSS列表
*/
public class FocusBoss: ProtoBuf.ProtoMessage, System.IDisposable, ProtoBuf.IObjectInPool
{
  /// <summary>
  /// Three scalar slots: type and opType as unsigned values, and occ as a double.
  /// </summary>
  public uint type;
  public uint opType;
  public double occ;

  public FocusBoss()
  {
    // Indices 0 to 2 are used below, so the count is 3.
    m_field_size = 3u;
    init_fields();
    reset();
  }

  public void reset()
  {
    ProtoBuf.ProtoField tmpFIELD0 = (ProtoBuf.ProtoField)m_field_list[0];
    tmpFIELD0.field_type = (uint)3;
    tmpFIELD0.uint32_value = (uint)0u;
    type = (uint)0u;

    ProtoBuf.ProtoField tmpFIELD1 = (ProtoBuf.ProtoField)m_field_list[1];
    tmpFIELD1.field_type = (uint)3;
    tmpFIELD1.uint32_value = (uint)0u;
    opType = (uint)0u;

    ProtoBuf.ProtoField tmpFIELD2 = (ProtoBuf.ProtoField)m_field_list[2];
    tmpFIELD2.field_type = (uint)6;
    tmpFIELD2.double_value = (double)0;
    occ = (double)0;

  }

  public void Dispose() {
    // Recycles this instance under the name FocusBoss.
    ProtoBuf.ProtoFactory.Instance().recycle_instance<FocusBoss>("FocusBoss", this);
  }

  /// <summary>
  /// All three values are copied into their slots before serialize_stream.
  /// </summary>
  public override void Serialize(ProtoBuf.ProtoWriterStream stream)
  {
     //msg序列化之前，先序列化字段的嵌套结构
     ((ProtoBuf.ProtoField)m_field_list[0]).uint32_value = (uint)type;
     ((ProtoBuf.ProtoField)m_field_list[1]).uint32_value = (uint)opType;
     ((ProtoBuf.ProtoField)m_field_list[2]).double_value = (double)occ;
     serialize_stream(stream);
  }

  public override void Deserialize(ProtoBuf.ProtoReaderStream stream)
  {
     // Zeroing first keeps values from an earlier use of this pooled instance out of fields the
     // stream leaves untouched.
     reset();
     //反序列化msg自身的字段。
     unserialize_stream(stream);
     //反序列化msg嵌套的字段。
     ProtoBuf.ProtoField field = null;
     //解析基础类型type的值
     field = (ProtoBuf.ProtoField)m_field_list[0];
     type = (uint)field.uint32_value;
     //解析基础类型opType的值
     field = (ProtoBuf.ProtoField)m_field_list[1];
     opType = (uint)field.uint32_value;
     //解析基础类型occ的值
     field = (ProtoBuf.ProtoField)m_field_list[2];
     occ = (double)field.double_value;
  }
}


/*
*boss掉落
*/
public class DropItem: ProtoBuf.ProtoMessage, System.IDisposable, ProtoBuf.IObjectInPool
{
  /// <summary>
  /// Seven slots: time, objId, name, map, occ and boss, then the nested SingleItem at index 6.
  /// </summary>
  public double time;
  public double objId;
  public string name = "";
  public string map = "";
  public double occ;
  public string boss = "";
  /// <summary>
  /// Created from the factory by the initializer before the constructor's reset runs, which then
  /// resets it in place instead of fetching another.
  /// </summary>
  public SingleItem item = ProtoBuf.ProtoFactory.Instance().create_instance("SingleItem") as SingleItem;

  public DropItem()
  {
    // Seven slots, indices 0 to 6.
    m_field_size = 7u;
    init_fields();
    reset();
  }

  public void reset()
  {
    ProtoBuf.ProtoField tmpFIELD0 = (ProtoBuf.ProtoField)m_field_list[0];
    tmpFIELD0.field_type = (uint)6;
    tmpFIELD0.double_value = (double)0;
    time = (double)0;

    ProtoBuf.ProtoField tmpFIELD1 = (ProtoBuf.ProtoField)m_field_list[1];
    tmpFIELD1.field_type = (uint)6;
    tmpFIELD1.double_value = (double)0;
    objId = (double)0;

    ProtoBuf.ProtoField tmpFIELD2 = (ProtoBuf.ProtoField)m_field_list[2];
    // Each of the three string slots is set to "" together with its field, so none of name, map or
    // boss is null after reset.
    tmpFIELD2.field_type = (uint)7;
    tmpFIELD2.string_value = "";
    name = "";

    ProtoBuf.ProtoField tmpFIELD3 = (ProtoBuf.ProtoField)m_field_list[3];
    tmpFIELD3.field_type = (uint)7;
    tmpFIELD3.string_value = "";
    map = "";

    ProtoBuf.ProtoField tmpFIELD4 = (ProtoBuf.ProtoField)m_field_list[4];
    tmpFIELD4.field_type = (uint)6;
    tmpFIELD4.double_value = (double)0;
    occ = (double)0;

    ProtoBuf.ProtoField tmpFIELD5 = (ProtoBuf.ProtoField)m_field_list[5];
    tmpFIELD5.field_type = (uint)7;
    tmpFIELD5.string_value = "";
    boss = "";

    ProtoBuf.ProtoField tmpFIELD6 = (ProtoBuf.ProtoField)m_field_list[6];
    tmpFIELD6.field_type = (uint)8;
    tmpFIELD6.field_type_name = (string)"SingleItem";
    // Same reuse rule as lingShou in BossList: reset in place if present, otherwise fetched from
    // the factory.
    if(item != null)
      item.reset();
    else
    item = ProtoBuf.ProtoFactory.Instance().create_instance("SingleItem") as SingleItem;;
    // The slot is repointed at the surviving item.
    tmpFIELD6.object_value = item;

  }

  public void Dispose() {
    // Recycles only the record. The SingleItem inside is not disposed here.
    ProtoBuf.ProtoFactory.Instance().recycle_instance<DropItem>("DropItem", this);
  }

  /// <summary>
  /// item is passed to slot 6 by reference, so changes made to it before this call are what get
  /// written.
  /// </summary>
  public override void Serialize(ProtoBuf.ProtoWriterStream stream)
  {
     //msg序列化之前，先序列化字段的嵌套结构
     ((ProtoBuf.ProtoField)m_field_list[0]).double_value = (double)time;
     ((ProtoBuf.ProtoField)m_field_list[1]).double_value = (double)objId;
     ((ProtoBuf.ProtoField)m_field_list[2]).string_value = (string)name;
     ((ProtoBuf.ProtoField)m_field_list[3]).string_value = (string)map;
     ((ProtoBuf.ProtoField)m_field_list[4]).double_value = (double)occ;
     ((ProtoBuf.ProtoField)m_field_list[5]).string_value = (string)boss;
     ((ProtoBuf.ProtoField)m_field_list[6]).object_value = item;
     serialize_stream(stream);
  }

  public override void Deserialize(ProtoBuf.ProtoReaderStream stream)
  {
     // Resets the SingleItem and every scalar before decoding.
     reset();
     //反序列化msg自身的字段。
     unserialize_stream(stream);
     //反序列化msg嵌套的字段。
     ProtoBuf.ProtoField field = null;
     //解析基础类型time的值
     field = (ProtoBuf.ProtoField)m_field_list[0];
     time = (double)field.double_value;
     //解析基础类型objId的值
     field = (ProtoBuf.ProtoField)m_field_list[1];
     objId = (double)field.double_value;
     //解析基础类型name的值
     field = (ProtoBuf.ProtoField)m_field_list[2];
     name = (string)field.string_value;
     //解析基础类型map的值
     field = (ProtoBuf.ProtoField)m_field_list[3];
     map = (string)field.string_value;
     //解析基础类型occ的值
     field = (ProtoBuf.ProtoField)m_field_list[4];
     occ = (double)field.double_value;
     //解析基础类型boss的值
     field = (ProtoBuf.ProtoField)m_field_list[5];
     boss = (string)field.string_value;
     //解析嵌套类型item的值
     field = (ProtoBuf.ProtoField)m_field_list[6];
     // The SingleItem prepared by reset is disposed and replaced by the decoded one. A slot
     // without a SingleItem leaves item null until the next reset.
     if(item != null)
       item.Dispose();
     item = field.object_value as SingleItem;
     // Nulling the slot leaves item as the only reference this message holds to the decoded
     // object.
     field.object_value = null;
  }
}


/*
*boss掉落记录列表
*/
public class DropList: ProtoBuf.ProtoMessage, System.IDisposable, ProtoBuf.IObjectInPool
{
  /// <summary>
  /// A single slot holding the list of DropItem records.
  /// </summary>
  public System.Collections.Generic.List<DropItem> dropList = new System.Collections.Generic.List<DropItem>();

  public DropList()
  {
    // One slot, index 0.
    m_field_size = 1u;
    init_fields();
    reset();
  }

  public void reset()
  {
    ProtoBuf.ProtoField tmpFIELD0 = (ProtoBuf.ProtoField)m_field_list[0];
    tmpFIELD0.field_type = (uint)108;
    tmpFIELD0.field_type_name = (string)"DropItem";
    // DropItem.Dispose above only recycles each record, so the SingleItem inside each record is
    // not disposed by this loop.
    if(dropList != null && dropList.Count > 0)
    {
       for(int i = 0 ; i < dropList.Count; i++)
       {
	       dropList[i].Dispose();
       }
       dropList.Clear();
    }

    // Reattaches dropList when the slot is null, otherwise empties the list found in it.
    if (tmpFIELD0.object_value == null)
       tmpFIELD0.object_value = dropList;
    else
       (tmpFIELD0.object_value as System.Collections.IList).Clear();

  }

  public void Dispose() {
    // Recycles only this list object. Its records are released on the next reset.
    ProtoBuf.ProtoFactory.Instance().recycle_instance<DropList>("DropList", this);
  }

  /// <summary>
  /// The list is handed to slot 0 by reference before writing.
  /// </summary>
  public override void Serialize(ProtoBuf.ProtoWriterStream stream)
  {
     //msg序列化之前，先序列化字段的嵌套结构
     ((ProtoBuf.ProtoField)m_field_list[0]).object_value = dropList;
     serialize_stream(stream);
  }

  public override void Deserialize(ProtoBuf.ProtoReaderStream stream)
  {
     // Old records are released before the stream is read.
     reset();
     //反序列化msg自身的字段。
     unserialize_stream(stream);
     //反序列化msg嵌套的字段。
     ProtoBuf.ProtoField field = null;
     System.Collections.IList list = null;
     //解析嵌套类型列表dropList的值
     field = (ProtoBuf.ProtoField)m_field_list[0];
     // The decoded list is taken from slot 0 and the slot is nulled, so the next reset reattaches
     // dropList.
     list = field.object_value as System.Collections.IList;
     field.object_value = null;
     if (list != null)
     {
        for (int i = 0; i < list.Count; i++)
        {
            // Entries that are not DropItem become null elements.
            dropList.Add(list[i] as DropItem);
        }
        // Emptying the decoded list leaves dropList as the only holder of the records.
        list.Clear();
     }
  }
}


/*
*烈焰boss通用模块
*/
public class GeneralInfo: ProtoBuf.ProtoMessage, System.IDisposable, ProtoBuf.IObjectInPool
{
  /// <summary>
  /// Three unsigned counters in slots 0 to 2, handled like BossList's counters.
  /// </summary>
  public uint bossTimes;
  public uint bigCrystalTimes;
  public uint lingShouBossTimes;

  public GeneralInfo()
  {
    // Three slots, indices 0 to 2.
    m_field_size = 3u;
    init_fields();
    reset();
  }

  public void reset()
  {
    ProtoBuf.ProtoField tmpFIELD0 = (ProtoBuf.ProtoField)m_field_list[0];
    tmpFIELD0.field_type = (uint)3;
    tmpFIELD0.uint32_value = (uint)0u;
    bossTimes = (uint)0u;

    ProtoBuf.ProtoField tmpFIELD1 = (ProtoBuf.ProtoField)m_field_list[1];
    tmpFIELD1.field_type = (uint)3;
    tmpFIELD1.uint32_value = (uint)0u;
    bigCrystalTimes = (uint)0u;

    ProtoBuf.ProtoField tmpFIELD2 = (ProtoBuf.ProtoField)m_field_list[2];
    tmpFIELD2.field_type = (uint)3;
    tmpFIELD2.uint32_value = (uint)0u;
    lingShouBossTimes = (uint)0u;

  }

  public void Dispose() {
    // Recycles this instance under the name GeneralInfo.
    ProtoBuf.ProtoFactory.Instance().recycle_instance<GeneralInfo>("GeneralInfo", this);
  }

  /// <summary>
  /// Counters are pushed into their slots in the same order as in reset.
  /// </summary>
  public override void Serialize(ProtoBuf.ProtoWriterStream stream)
  {
     //msg序列化之前，先序列化字段的嵌套结构
     ((ProtoBuf.ProtoField)m_field_list[0]).uint32_value = (uint)bossTimes;
     ((ProtoBuf.ProtoField)m_field_list[1]).uint32_value = (uint)bigCrystalTimes;
     ((ProtoBuf.ProtoField)m_field_list[2]).uint32_value = (uint)lingShouBossTimes;
     serialize_stream(stream);
  }

  public override void Deserialize(ProtoBuf.ProtoReaderStream stream)
  {
     // Clears all three counters before decoding.
     reset();
     //反序列化msg自身的字段。
     unserialize_stream(stream);
     //反序列化msg嵌套的字段。
     ProtoBuf.ProtoField field = null;
     //解析基础类型bossTimes的值
     field = (ProtoBuf.ProtoField)m_field_list[0];
     bossTimes = (uint)field.uint32_value;
     //解析基础类型bigCrystalTimes的值
     field = (ProtoBuf.ProtoField)m_field_list[1];
     bigCrystalTimes = (uint)field.uint32_value;
     //解析基础类型lingShouBossTimes的值
     field = (ProtoBuf.ProtoField)m_field_list[2];
     lingShouBossTimes = (uint)field.uint32_value;
  }
}


/*
*请求寻宝挖掘
*/
public class TreasureInfo: ProtoBuf.ProtoMessage, System.IDisposable, ProtoBuf.IObjectInPool
{
  /// <summary>
  /// code goes in slot 0 as a signed value and exp in slot 1 as a double.
  /// </summary>
  public int code;
  public double exp;

  public TreasureInfo()
  {
    // Two slots, indices 0 and 1.
    m_field_size = 2u;
    init_fields();
    reset();
  }

  public void reset()
  {
    ProtoBuf.ProtoField tmpFIELD0 = (ProtoBuf.ProtoField)m_field_list[0];
    tmpFIELD0.field_type = (uint)1;
    tmpFIELD0.int32_value = (int)0;
    code = (int)0;

    ProtoBuf.ProtoField tmpFIELD1 = (ProtoBuf.ProtoField)m_field_list[1];
    tmpFIELD1.field_type = (uint)6;
    tmpFIELD1.double_value = (double)0;
    exp = (double)0;

  }

  public void Dispose() {
    // Recycles this instance under the name TreasureInfo.
    ProtoBuf.ProtoFactory.Instance().recycle_instance<TreasureInfo>("TreasureInfo", this);
  }

  /// <summary>
  /// Both fields are copied into their slots before serialize_stream.
  /// </summary>
  public override void Serialize(ProtoBuf.ProtoWriterStream stream)
  {
     //msg序列化之前，先序列化字段的嵌套结构
     ((ProtoBuf.ProtoField)m_field_list[0]).int32_value = (int)code;
     ((ProtoBuf.ProtoField)m_field_list[1]).double_value = (double)exp;
     serialize_stream(stream);
  }

  public override void Deserialize(ProtoBuf.ProtoReaderStream stream)
  {
     // Zeroes code and exp before decoding.
     reset();
     //反序列化msg自身的字段。
     unserialize_stream(stream);
     //反序列化msg嵌套的字段。
     ProtoBuf.ProtoField field = null;
     //解析基础类型code的值
     field = (ProtoBuf.ProtoField)m_field_list[0];
     code = (int)field.int32_value;
     //解析基础类型exp的值
     field = (ProtoBuf.ProtoField)m_field_list[1];
     exp = (double)field.double_value;
  }
}


/*
*宝图状态信息
*/
public class TreasureMap: ProtoBuf.ProtoMessage, System.IDisposable, ProtoBuf.IObjectInPool
{
  /// <summary>
  /// Ten scalar slots, the most of any class here: state, entry, name, objId, occ, tm, x, y, hp and
  /// maxHp, in that order.
  /// </summary>
  public int state;
  public int entry;
  public string name = "";
  public double objId;
  public double occ;
  public double tm;
  public int x;
  public int y;
  public double hp;
  public double maxHp;

  public TreasureMap()
  {
    // Index 9 is the last slot that reset, Serialize and Deserialize touch, so the count is 10.
    m_field_size = 10u;
    init_fields();
    reset();
  }

  public void reset()
  {
    ProtoBuf.ProtoField tmpFIELD0 = (ProtoBuf.ProtoField)m_field_list[0];
    tmpFIELD0.field_type = (uint)1;
    tmpFIELD0.int32_value = (int)0;
    state = (int)0;

    ProtoBuf.ProtoField tmpFIELD1 = (ProtoBuf.ProtoField)m_field_list[1];
    tmpFIELD1.field_type = (uint)1;
    tmpFIELD1.int32_value = (int)0;
    entry = (int)0;

    ProtoBuf.ProtoField tmpFIELD2 = (ProtoBuf.ProtoField)m_field_list[2];
    // name is the only string slot here and is reset to "" together with the field.
    tmpFIELD2.field_type = (uint)7;
    tmpFIELD2.string_value = "";
    name = "";

    ProtoBuf.ProtoField tmpFIELD3 = (ProtoBuf.ProtoField)m_field_list[3];
    tmpFIELD3.field_type = (uint)6;
    tmpFIELD3.double_value = (double)0;
    objId = (double)0;

    ProtoBuf.ProtoField tmpFIELD4 = (ProtoBuf.ProtoField)m_field_list[4];
    tmpFIELD4.field_type = (uint)6;
    tmpFIELD4.double_value = (double)0;
    occ = (double)0;

    ProtoBuf.ProtoField tmpFIELD5 = (ProtoBuf.ProtoField)m_field_list[5];
    tmpFIELD5.field_type = (uint)6;
    tmpFIELD5.double_value = (double)0;
    tm = (double)0;

    ProtoBuf.ProtoField tmpFIELD6 = (ProtoBuf.ProtoField)m_field_list[6];
    tmpFIELD6.field_type = (uint)1;
    tmpFIELD6.int32_value = (int)0;
    x = (int)0;

    ProtoBuf.ProtoField tmpFIELD7 = (ProtoBuf.ProtoField)m_field_list[7];
    tmpFIELD7.field_type = (uint)1;
    tmpFIELD7.int32_value = (int)0;
    y = (int)0;

    ProtoBuf.ProtoField tmpFIELD8 = (ProtoBuf.ProtoField)m_field_list[8];
    tmpFIELD8.field_type = (uint)6;
    tmpFIELD8.double_value = (double)0;
    hp = (double)0;

    ProtoBuf.ProtoField tmpFIELD9 = (ProtoBuf.ProtoField)m_field_list[9];
    tmpFIELD9.field_type = (uint)6;
    tmpFIELD9.double_value = (double)0;
    maxHp = (double)0;

  }

  public void Dispose() {
    // Recycles this instance under the name TreasureMap.
    ProtoBuf.ProtoFactory.Instance().recycle_instance<TreasureMap>("TreasureMap", this);
  }

  /// <summary>
  /// All ten slots are refreshed from the fields before writing.
  /// </summary>
  public override void Serialize(ProtoBuf.ProtoWriterStream stream)
  {
     //msg序列化之前，先序列化字段的嵌套结构
     ((ProtoBuf.ProtoField)m_field_list[0]).int32_value = (int)state;
     ((ProtoBuf.ProtoField)m_field_list[1]).int32_value = (int)entry;
     ((ProtoBuf.ProtoField)m_field_list[2]).string_value = (string)name;
     ((ProtoBuf.ProtoField)m_field_list[3]).double_value = (double)objId;
     ((ProtoBuf.ProtoField)m_field_list[4]).double_value = (double)occ;
     ((ProtoBuf.ProtoField)m_field_list[5]).double_value = (double)tm;
     ((ProtoBuf.ProtoField)m_field_list[6]).int32_value = (int)x;
     ((ProtoBuf.ProtoField)m_field_list[7]).int32_value = (int)y;
     ((ProtoBuf.ProtoField)m_field_list[8]).double_value = (double)hp;
     ((ProtoBuf.ProtoField)m_field_list[9]).double_value = (double)maxHp;
     // Runs only after index 9, maxHp, has been copied.
     serialize_stream(stream);
  }

  public override void Deserialize(ProtoBuf.ProtoReaderStream stream)
  {
     // Resetting first zeroes all ten fields, so any slot the stream leaves untouched reads back
     // as 0 or "".
     reset();
     //反序列化msg自身的字段。
     unserialize_stream(stream);
     //反序列化msg嵌套的字段。
     ProtoBuf.ProtoField field = null;
     //解析基础类型state的值
     field = (ProtoBuf.ProtoField)m_field_list[0];
     state = (int)field.int32_value;
     //解析基础类型entry的值
     field = (ProtoBuf.ProtoField)m_field_list[1];
     entry = (int)field.int32_value;
     //解析基础类型name的值
     field = (ProtoBuf.ProtoField)m_field_list[2];
     // name takes the decoded string_value, replacing the "" set by reset.
     name = (string)field.string_value;
     //解析基础类型objId的值
     field = (ProtoBuf.ProtoField)m_field_list[3];
     objId = (double)field.double_value;
     //解析基础类型occ的值
     field = (ProtoBuf.ProtoField)m_field_list[4];
     occ = (double)field.double_value;
     //解析基础类型tm的值
     field = (ProtoBuf.ProtoField)m_field_list[5];
     tm = (double)field.double_value;
     //解析基础类型x的值
     field = (ProtoBuf.ProtoField)m_field_list[6];
     x = (int)field.int32_value;
     //解析基础类型y的值
     field = (ProtoBuf.ProtoField)m_field_list[7];
     y = (int)field.int32_value;
     //解析基础类型hp的值
     field = (ProtoBuf.ProtoField)m_field_list[8];
     hp = (double)field.double_value;
     //解析基础类型maxHp的值
     field = (ProtoBuf.ProtoField)m_field_list[9];
     maxHp = (double)field.double_value;
  }
}


/*
*排行榜类型
*/
public class RankType: ProtoBuf.ProtoMessage, System.IDisposable, ProtoBuf.IObjectInPool
{
  /// <summary>
  /// One signed value, bit, in slot 0.
  /// </summary>
  public int bit;

  public RankType()
  {
    // One slot, index 0.
    m_field_size = 1u;
    init_fields();
    reset();
  }

  public void reset()
  {
    ProtoBuf.ProtoField tmpFIELD0 = (ProtoBuf.ProtoField)m_field_list[0];
    tmpFIELD0.field_type = (uint)1;
    tmpFIELD0.int32_value = (int)0;
    bit = (int)0;

  }

  public void Dispose() {
    // Recycles this instance under the name RankType.
    ProtoBuf.ProtoFactory.Instance().recycle_instance<RankType>("RankType", this);
  }

  /// <summary>
  /// bit is copied into slot 0 before writing.
  /// </summary>
  public override void Serialize(ProtoBuf.ProtoWriterStream stream)
  {
     //msg序列化之前，先序列化字段的嵌套结构
     ((ProtoBuf.ProtoField)m_field_list[0]).int32_value = (int)bit;
     serialize_stream(stream);
  }

  public override void Deserialize(ProtoBuf.ProtoReaderStream stream)
  {
     // bit reads back as 0 unless the stream fills slot 0.
     reset();
     //反序列化msg自身的字段。
     unserialize_stream(stream);
     //反序列化msg嵌套的字段。
     ProtoBuf.ProtoField field = null;
     //解析基础类型bit的值
     field = (ProtoBuf.ProtoField)m_field_list[0];
     bit = (int)field.int32_value;
  }
}


/*
*排行榜Human（在线）
*/
public class Human: ProtoBuf.ProtoMessage, System.IDisposable, ProtoBuf.IObjectInPool
{
  /// <summary>
  /// Four slots: objId, name, title and occ. RankLvl, RankCE and RankGirlGodCE each hold one of
  /// these as their nested member.
  /// </summary>
  public double objId;
  public string name = "";
  public int title;
  public int occ;

  public Human()
  {
    // Four slots, indices 0 to 3.
    m_field_size = 4u;
    init_fields();
    reset();
  }

  public void reset()
  {
    ProtoBuf.ProtoField tmpFIELD0 = (ProtoBuf.ProtoField)m_field_list[0];
    tmpFIELD0.field_type = (uint)6;
    tmpFIELD0.double_value = (double)0;
    objId = (double)0;

    ProtoBuf.ProtoField tmpFIELD1 = (ProtoBuf.ProtoField)m_field_list[1];
    tmpFIELD1.field_type = (uint)7;
    tmpFIELD1.string_value = "";
    name = "";

    ProtoBuf.ProtoField tmpFIELD2 = (ProtoBuf.ProtoField)m_field_list[2];
    tmpFIELD2.field_type = (uint)1;
    tmpFIELD2.int32_value = (int)0;
    title = (int)0;

    ProtoBuf.ProtoField tmpFIELD3 = (ProtoBuf.ProtoField)m_field_list[3];
    tmpFIELD3.field_type = (uint)1;
    tmpFIELD3.int32_value = (int)0;
    occ = (int)0;

  }

  public void Dispose() {
    // Only recycles. The rank entries that own a Human call this in Deserialize before swapping in
    // the decoded one.
    ProtoBuf.ProtoFactory.Instance().recycle_instance<Human>("Human", this);
  }

  /// <summary>
  /// Values are copied into slots 0 to 3 in declaration order.
  /// </summary>
  public override void Serialize(ProtoBuf.ProtoWriterStream stream)
  {
     //msg序列化之前，先序列化字段的嵌套结构
     ((ProtoBuf.ProtoField)m_field_list[0]).double_value = (double)objId;
     ((ProtoBuf.ProtoField)m_field_list[1]).string_value = (string)name;
     ((ProtoBuf.ProtoField)m_field_list[2]).int32_value = (int)title;
     ((ProtoBuf.ProtoField)m_field_list[3]).int32_value = (int)occ;
     serialize_stream(stream);
  }

  public override void Deserialize(ProtoBuf.ProtoReaderStream stream)
  {
     // Zeroes objId, title and occ and sets name to "" before decoding.
     reset();
     //反序列化msg自身的字段。
     unserialize_stream(stream);
     //反序列化msg嵌套的字段。
     ProtoBuf.ProtoField field = null;
     //解析基础类型objId的值
     field = (ProtoBuf.ProtoField)m_field_list[0];
     objId = (double)field.double_value;
     //解析基础类型name的值
     field = (ProtoBuf.ProtoField)m_field_list[1];
     name = (string)field.string_value;
     //解析基础类型title的值
     field = (ProtoBuf.ProtoField)m_field_list[2];
     title = (int)field.int32_value;
     //解析基础类型occ的值
     field = (ProtoBuf.ProtoField)m_field_list[3];
     occ = (int)field.int32_value;
  }
}


/*
*排行榜等级项
*/
public class RankLvl: ProtoBuf.ProtoMessage, System.IDisposable, ProtoBuf.IObjectInPool
{
  /// <summary>
  /// The nested Human is in slot 0, ahead of the two scalars, unlike earlier classes where the
  /// nested member comes last.
  /// </summary>
  public Human human = ProtoBuf.ProtoFactory.Instance().create_instance("Human") as Human;
  public int index;
  public int lvl;

  public RankLvl()
  {
    // Three slots: Human at 0, then index and lvl.
    m_field_size = 3u;
    init_fields();
    reset();
  }

  public void reset()
  {
    ProtoBuf.ProtoField tmpFIELD0 = (ProtoBuf.ProtoField)m_field_list[0];
    tmpFIELD0.field_type = (uint)8;
    tmpFIELD0.field_type_name = (string)"Human";
    // Reuses the Human created by the initializer, or one fetched again if a Deserialize left it
    // null.
    if(human != null)
      human.reset();
    else
    human = ProtoBuf.ProtoFactory.Instance().create_instance("Human") as Human;;
    // The slot is repointed at the surviving Human.
    tmpFIELD0.object_value = human;

    ProtoBuf.ProtoField tmpFIELD1 = (ProtoBuf.ProtoField)m_field_list[1];
    tmpFIELD1.field_type = (uint)1;
    tmpFIELD1.int32_value = (int)0;
    index = (int)0;

    ProtoBuf.ProtoField tmpFIELD2 = (ProtoBuf.ProtoField)m_field_list[2];
    tmpFIELD2.field_type = (uint)1;
    tmpFIELD2.int32_value = (int)0;
    lvl = (int)0;

  }

  public void Dispose() {
    // Recycles the entry only. Its Human stays attached to it.
    ProtoBuf.ProtoFactory.Instance().recycle_instance<RankLvl>("RankLvl", this);
  }

  /// <summary>
  /// human goes to slot 0 by reference, followed by the two scalars.
  /// </summary>
  public override void Serialize(ProtoBuf.ProtoWriterStream stream)
  {
     //msg序列化之前，先序列化字段的嵌套结构
     ((ProtoBuf.ProtoField)m_field_list[0]).object_value = human;
     ((ProtoBuf.ProtoField)m_field_list[1]).int32_value = (int)index;
     ((ProtoBuf.ProtoField)m_field_list[2]).int32_value = (int)lvl;
     serialize_stream(stream);
  }

  public override void Deserialize(ProtoBuf.ProtoReaderStream stream)
  {
     // Resets the Human and zeroes index and lvl before decoding.
     reset();
     //反序列化msg自身的字段。
     unserialize_stream(stream);
     //反序列化msg嵌套的字段。
     ProtoBuf.ProtoField field = null;
     //解析嵌套类型human的值
     field = (ProtoBuf.ProtoField)m_field_list[0];
     // The Human prepared by reset is recycled and replaced by the decoded one, or by null if slot
     // 0 holds no Human.
     if(human != null)
       human.Dispose();
     human = field.object_value as Human;
     // Detaching slot 0 leaves human as the only reference this entry holds.
     field.object_value = null;
     //解析基础类型index的值
     field = (ProtoBuf.ProtoField)m_field_list[1];
     index = (int)field.int32_value;
     //解析基础类型lvl的值
     field = (ProtoBuf.ProtoField)m_field_list[2];
     // lvl is the last slot, index 2.
     lvl = (int)field.int32_value;
  }
}


/*
*排行榜等级
*/
public class RankLvlList: ProtoBuf.ProtoMessage, System.IDisposable, ProtoBuf.IObjectInPool
{
  /// <summary>
  /// A single slot with the list of RankLvl entries.
  /// </summary>
  public System.Collections.Generic.List<RankLvl> list = new System.Collections.Generic.List<RankLvl>();

  public RankLvlList()
  {
    // One slot, index 0.
    m_field_size = 1u;
    init_fields();
    reset();
  }

  public void reset()
  {
    ProtoBuf.ProtoField tmpFIELD0 = (ProtoBuf.ProtoField)m_field_list[0];
    tmpFIELD0.field_type = (uint)108;
    tmpFIELD0.field_type_name = (string)"RankLvl";
    // Each RankLvl.Dispose only recycles the entry, so the Human inside it is not recycled by this
    // loop.
    if(list != null && list.Count > 0)
    {
       for(int i = 0 ; i < list.Count; i++)
       {
	       list[i].Dispose();
       }
       list.Clear();
    }

    // Reattaches the member list when the slot is null, otherwise empties whatever list is in it.
    if (tmpFIELD0.object_value == null)
       tmpFIELD0.object_value = list;
    else
       (tmpFIELD0.object_value as System.Collections.IList).Clear();

  }

  public void Dispose() {
    // Recycles only this container.
    ProtoBuf.ProtoFactory.Instance().recycle_instance<RankLvlList>("RankLvlList", this);
  }

  /// <summary>
  /// Hands the member list to slot 0 by reference.
  /// </summary>
  public override void Serialize(ProtoBuf.ProtoWriterStream stream)
  {
     //msg序列化之前，先序列化字段的嵌套结构
     ((ProtoBuf.ProtoField)m_field_list[0]).object_value = list;
     serialize_stream(stream);
  }

  public override void Deserialize(ProtoBuf.ProtoReaderStream stream)
  {
     // Old entries are disposed before decoding.
     reset();
     //反序列化msg自身的字段。
     unserialize_stream(stream);
     //反序列化msg嵌套的字段。
     ProtoBuf.ProtoField field = null;
     // This local named list shadows the member list, so the loop must write to this.list. Without
     // this., each Add would grow the decoded list and the loop would never end.
     System.Collections.IList list = null;
     //解析嵌套类型列表list的值
     field = (ProtoBuf.ProtoField)m_field_list[0];
     // Here list is the decoded list from slot 0, and the slot is nulled right after.
     list = field.object_value as System.Collections.IList;
     field.object_value = null;
     if (list != null)
     {
        for (int i = 0; i < list.Count; i++)
        {
            // For example, 20 decoded entries give this.list.Count 20. Entries of another type
            // become null.
            this.list.Add(list[i] as RankLvl);
        }
        // Clears the local decoded list, not the member list.
        list.Clear();
     }
  }
}


/*
*排行榜等级项
*/
public class RankCE: ProtoBuf.ProtoMessage, System.IDisposable, ProtoBuf.IObjectInPool
{
  /// <summary>
  /// Same layout as RankLvl, with ce instead of lvl: Human in slot 0, then index and ce.
  /// </summary>
  public Human human = ProtoBuf.ProtoFactory.Instance().create_instance("Human") as Human;
  public int index;
  public int ce;

  public RankCE()
  {
    // Three slots, indices 0 to 2.
    m_field_size = 3u;
    init_fields();
    reset();
  }

  public void reset()
  {
    ProtoBuf.ProtoField tmpFIELD0 = (ProtoBuf.ProtoField)m_field_list[0];
    tmpFIELD0.field_type = (uint)8;
    tmpFIELD0.field_type_name = (string)"Human";
    // Resets the existing Human, or fetches one if a Deserialize left it null.
    if(human != null)
      human.reset();
    else
    human = ProtoBuf.ProtoFactory.Instance().create_instance("Human") as Human;;
    tmpFIELD0.object_value = human;

    ProtoBuf.ProtoField tmpFIELD1 = (ProtoBuf.ProtoField)m_field_list[1];
    tmpFIELD1.field_type = (uint)1;
    tmpFIELD1.int32_value = (int)0;
    index = (int)0;

    ProtoBuf.ProtoField tmpFIELD2 = (ProtoBuf.ProtoField)m_field_list[2];
    tmpFIELD2.field_type = (uint)1;
    tmpFIELD2.int32_value = (int)0;
    ce = (int)0;

  }

  public void Dispose() {
    // Recycles only the entry. Its Human is not recycled here.
    ProtoBuf.ProtoFactory.Instance().recycle_instance<RankCE>("RankCE", this);
  }

  /// <summary>
  /// The nested Human is passed by reference, then the scalars are copied.
  /// </summary>
  public override void Serialize(ProtoBuf.ProtoWriterStream stream)
  {
     //msg序列化之前，先序列化字段的嵌套结构
     ((ProtoBuf.ProtoField)m_field_list[0]).object_value = human;
     ((ProtoBuf.ProtoField)m_field_list[1]).int32_value = (int)index;
     ((ProtoBuf.ProtoField)m_field_list[2]).int32_value = (int)ce;
     serialize_stream(stream);
  }

  public override void Deserialize(ProtoBuf.ProtoReaderStream stream)
  {
     // Prepares a reset Human before decoding, and Deserialize then disposes it below.
     reset();
     //反序列化msg自身的字段。
     unserialize_stream(stream);
     //反序列化msg嵌套的字段。
     ProtoBuf.ProtoField field = null;
     //解析嵌套类型human的值
     field = (ProtoBuf.ProtoField)m_field_list[0];
     // The reset Human is recycled and the decoded one takes its place. A missing or mistyped
     // object leaves human null.
     if(human != null)
       human.Dispose();
     human = field.object_value as Human;
     // Slot 0 is nulled, so the next reset reattaches whatever human then is.
     field.object_value = null;
     //解析基础类型index的值
     field = (ProtoBuf.ProtoField)m_field_list[1];
     index = (int)field.int32_value;
     //解析基础类型ce的值
     field = (ProtoBuf.ProtoField)m_field_list[2];
     ce = (int)field.int32_value;
  }
}


/*
*排行榜等级
*/
public class RankCEList: ProtoBuf.ProtoMessage, System.IDisposable, ProtoBuf.IObjectInPool
{
  /// <summary>
  /// A single slot holding RankCE entries.
  /// </summary>
  public System.Collections.Generic.List<RankCE> list = new System.Collections.Generic.List<RankCE>();

  public RankCEList()
  {
    // One slot, index 0.
    m_field_size = 1u;
    init_fields();
    reset();
  }

  public void reset()
  {
    ProtoBuf.ProtoField tmpFIELD0 = (ProtoBuf.ProtoField)m_field_list[0];
    tmpFIELD0.field_type = (uint)108;
    tmpFIELD0.field_type_name = (string)"RankCE";
    // Recycles each RankCE through its Dispose, which leaves its Human with it.
    if(list != null && list.Count > 0)
    {
       for(int i = 0 ; i < list.Count; i++)
       {
	       list[i].Dispose();
       }
       list.Clear();
    }

    // Attaches the member list to a null slot, or empties the slot's current list.
    if (tmpFIELD0.object_value == null)
       tmpFIELD0.object_value = list;
    else
       (tmpFIELD0.object_value as System.Collections.IList).Clear();

  }

  public void Dispose() {
    // Recycles only this container.
    ProtoBuf.ProtoFactory.Instance().recycle_instance<RankCEList>("RankCEList", this);
  }

  /// <summary>
  /// Passes the member list to slot 0 by reference.
  /// </summary>
  public override void Serialize(ProtoBuf.ProtoWriterStream stream)
  {
     //msg序列化之前，先序列化字段的嵌套结构
     ((ProtoBuf.ProtoField)m_field_list[0]).object_value = list;
     serialize_stream(stream);
  }

  public override void Deserialize(ProtoBuf.ProtoReaderStream stream)
  {
     // Disposes old entries before decoding.
     reset();
     //反序列化msg自身的字段。
     unserialize_stream(stream);
     //反序列化msg嵌套的字段。
     ProtoBuf.ProtoField field = null;
     // The local list shadows the member, which is why the loop below writes to this.list.
     System.Collections.IList list = null;
     //解析嵌套类型列表list的值
     field = (ProtoBuf.ProtoField)m_field_list[0];
     list = field.object_value as System.Collections.IList;
     field.object_value = null;
     if (list != null)
     {
        for (int i = 0; i < list.Count; i++)
        {
            // Moves each decoded entry into the member list. Non-RankCE entries become null.
            this.list.Add(list[i] as RankCE);
        }
        list.Clear();
     }
  }
}


/*
*排行榜等级项
*/
public class RankGirlGodCE: ProtoBuf.ProtoMessage, System.IDisposable, ProtoBuf.IObjectInPool
{
  /// <summary>
  /// Same layout as RankCE: Human in slot 0, then index and ce.
  /// </summary>
  public Human human = ProtoBuf.ProtoFactory.Instance().create_instance("Human") as Human;
  public int index;
  public int ce;

  public RankGirlGodCE()
  {
    // Three slots, indices 0 to 2.
    m_field_size = 3u;
    init_fields();
    reset();
  }

  public void reset()
  {
    ProtoBuf.ProtoField tmpFIELD0 = (ProtoBuf.ProtoField)m_field_list[0];
    tmpFIELD0.field_type = (uint)8;
    tmpFIELD0.field_type_name = (string)"Human";
    // Keeps the Human from the initializer when present, otherwise fetches a new one.
    if(human != null)
      human.reset();
    else
    human = ProtoBuf.ProtoFactory.Instance().create_instance("Human") as Human;;
    tmpFIELD0.object_value = human;

    ProtoBuf.ProtoField tmpFIELD1 = (ProtoBuf.ProtoField)m_field_list[1];
    tmpFIELD1.field_type = (uint)1;
    tmpFIELD1.int32_value = (int)0;
    index = (int)0;

    ProtoBuf.ProtoField tmpFIELD2 = (ProtoBuf.ProtoField)m_field_list[2];
    tmpFIELD2.field_type = (uint)1;
    tmpFIELD2.int32_value = (int)0;
    ce = (int)0;

  }

  public void Dispose() {
    // Recycles this instance under the name RankGirlGodCE.
    ProtoBuf.ProtoFactory.Instance().recycle_instance<RankGirlGodCE>("RankGirlGodCE", this);
  }

  /// <summary>
  /// The Human is passed by reference, then index and ce are copied.
  /// </summary>
  public override void Serialize(ProtoBuf.ProtoWriterStream stream)
  {
     //msg序列化之前，先序列化字段的嵌套结构
     ((ProtoBuf.ProtoField)m_field_list[0]).object_value = human;
     ((ProtoBuf.ProtoField)m_field_list[1]).int32_value = (int)index;
     ((ProtoBuf.ProtoField)m_field_list[2]).int32_value = (int)ce;
     serialize_stream(stream);
  }

  public override void Deserialize(ProtoBuf.ProtoReaderStream stream)
  {
     // Resets the Human and the scalars before decoding.
     reset();
     //反序列化msg自身的字段。
     unserialize_stream(stream);
     //反序列化msg嵌套的字段。
     ProtoBuf.ProtoField field = null;
     //解析嵌套类型human的值
     field = (ProtoBuf.ProtoField)m_field_list[0];
     // The reset Human is recycled and replaced by the decoded one, or left null if slot 0 holds
     // no Human.
     if(human != null)
       human.Dispose();
     human = field.object_value as Human;
     // Detaching the slot leaves human as this entry's only reference to it.
     field.object_value = null;
     //解析基础类型index的值
     field = (ProtoBuf.ProtoField)m_field_list[1];
     index = (int)field.int32_value;
     //解析基础类型ce的值
     field = (ProtoBuf.ProtoField)m_field_list[2];
     ce = (int)field.int32_value;
  }
}


/*
*排行榜等级
*/
public class RankGirlGodCEList: ProtoBuf.ProtoMessage, System.IDisposable, ProtoBuf.IObjectInPool
{
  /// <summary>
  /// A single slot holding RankGirlGodCE entries.
  /// </summary>
  public System.Collections.Generic.List<RankGirlGodCE> list = new System.Collections.Generic.List<RankGirlGodCE>();

  public RankGirlGodCEList()
  {
    // One slot, index 0.
    m_field_size = 1u;
    init_fields();
    reset();
  }

  public void reset()
  {
    ProtoBuf.ProtoField tmpFIELD0 = (ProtoBuf.ProtoField)m_field_list[0];
    tmpFIELD0.field_type = (uint)108;
    tmpFIELD0.field_type_name = (string)"RankGirlGodCE";
    // Each entry's Dispose only recycles that entry.
    if(list != null && list.Count > 0)
    {
       for(int i = 0 ; i < list.Count; i++)
       {
	       list[i].Dispose();
       }
       list.Clear();
    }

    // Reattaches the member list when the slot is null, otherwise empties the slot's list.
    if (tmpFIELD0.object_value == null)
       tmpFIELD0.object_value = list;
    else
       (tmpFIELD0.object_value as System.Collections.IList).Clear();

  }

  public void Dispose() {
    // Recycles only this container.
    ProtoBuf.ProtoFactory.Instance().recycle_instance<RankGirlGodCEList>("RankGirlGodCEList", this);
  }

  /// <summary>
  /// Hands the member list to slot 0 by reference.
  /// </summary>
  public override void Serialize(ProtoBuf.ProtoWriterStream stream)
  {
     //msg序列化之前，先序列化字段的嵌套结构
     ((ProtoBuf.ProtoField)m_field_list[0]).object_value = list;
     serialize_stream(stream);
  }

  public override void Deserialize(ProtoBuf.ProtoReaderStream stream)
  {
     // Disposes previous entries before decoding.
     reset();
     //反序列化msg自身的字段。
     unserialize_stream(stream);
     //反序列化msg嵌套的字段。
     ProtoBuf.ProtoField field = null;
     // Shadows the member list, so the loop below has to use this.list.
     System.Collections.IList list = null;
     //解析嵌套类型列表list的值
     field = (ProtoBuf.ProtoField)m_field_list[0];
     list = field.object_value as System.Collections.IList;
     field.object_value = null;
     if (list != null)
     {
        for (int i = 0; i < list.Count; i++)
        {
            // Copies decoded entries into the member list. Entries of another type become null.
            this.list.Add(list[i] as RankGirlGodCE);
        }
        // Empties the local decoded list after the move, leaving the member list as the holder of
        // the entries.
        list.Clear();
     }
  }
}
} //end namespace msg
