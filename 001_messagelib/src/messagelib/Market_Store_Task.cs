/*
 * Defines pooled messages: HonorGoods entries gathered in HonorStore, the two-value BuyHonorGoods,
 * and HonorTask entries gathered in HonorTaskList. Each class mirrors its fields into numbered
 * ProtoField slots. Serialize copies the fields into the slots and then calls serialize_stream;
 * Deserialize runs reset, calls unserialize_stream and copies the slots back. Both list holders
 * dispose their elements to ProtoFactory in reset, then refill their list from the list that
 * unserialize_stream leaves in the slot.
 */
namespace msg {

using System;
using System.Collections.Generic;

/// <summary>
/// Seven slots in declaration order; itemId alone travels as a double in a type-6 slot through
/// double_value, and the rest as int32.
/// </summary>
public class HonorGoods : ProtoMessage, System.IDisposable, IObjectInPool {
  public int goodsId;
  /// <summary>
  /// Held as a double, so whole numbers stay exact only up to 2^53.
  /// </summary>
  public double itemId;
  public int moneyType;
  public int money;
  public int limitBuyCount;
  public int buyCount;
  public int type;

  /// <summary>
  /// reset touches slots 0 to 6, so m_field_list needs at least seven entries when it runs.
  /// </summary>
  public HonorGoods() {
    m_field_size=7;
    init_fields();
    reset();
  }

  public void reset() {
    ProtoField field=m_field_list[0];
    field.field_type=1;
    field.int32_value=0;
    this.goodsId=0;

    field=m_field_list[1];
    field.field_type=6;
    field.double_value=0d;
    this.itemId=0d;

    field=m_field_list[2];
    field.field_type=1;
    field.int32_value=0;
    this.moneyType=0;

    field=m_field_list[3];
    field.field_type=1;
    field.int32_value=0;
    this.money=0;

    field=m_field_list[4];
    field.field_type=1;
    field.int32_value=0;
    this.limitBuyCount=0;

    field=m_field_list[5];
    field.field_type=1;
    field.int32_value=0;
    this.buyCount=0;

    field=m_field_list[6];
    field.field_type=1;
    field.int32_value=0;
    this.type=0;

  }

  public void Dispose() {
    ProtoFactory.Instance().recycle_instance("HonorGoods",this);
  }

  /// <summary>
  /// Every slot is overwritten from the current fields before serialize_stream, so the fields are
  /// the values that get written.
  /// </summary>
  public override void Serialize(ProtoWriterStream stream) {
    m_field_list[0].int32_value=goodsId;
    m_field_list[1].double_value=itemId;
    m_field_list[2].int32_value=moneyType;
    m_field_list[3].int32_value=money;
    m_field_list[4].int32_value=limitBuyCount;
    m_field_list[5].int32_value=buyCount;
    m_field_list[6].int32_value=type;
    serialize_stream(stream);
  }

  public override void Deserialize(ProtoReaderStream stream) {
    // reset first zeroes every slot, so any slot that unserialize_stream leaves untouched reads
    // back as 0, or 0d for itemId.
    this.reset();
    unserialize_stream(stream);

    ProtoField field=null;

    field=m_field_list[0];
    goodsId=field.int32_value;

    field=m_field_list[1];
    itemId=field.double_value;

    field=m_field_list[2];
    moneyType=field.int32_value;

    field=m_field_list[3];
    money=field.int32_value;

    field=m_field_list[4];
    limitBuyCount=field.int32_value;

    field=m_field_list[5];
    buyCount=field.int32_value;

    field=m_field_list[6];
    type=field.int32_value;

  }

}

/// <summary>
/// optType and honorPoint sit in int32 slots 0 and 1, and the HonorGoods list in slot 2.
/// </summary>
public class HonorStore : ProtoMessage, System.IDisposable, IObjectInPool {
  public int optType;
  public int honorPoint;
  public List<HonorGoods> itemList=new List<HonorGoods>();

  public HonorStore() {
    m_field_size=3;
    init_fields();
    reset();
  }

  public void reset() {
    ProtoField field=m_field_list[0];
    field.field_type=1;
    field.int32_value=0;
    this.optType=0;

    field=m_field_list[1];
    field.field_type=1;
    field.int32_value=0;
    this.honorPoint=0;

    field=m_field_list[2];
    field.field_type=108;
    field.field_type_name="HonorGoods";
    // Each HonorGoods is Disposed back to ProtoFactory before the list is cleared, so a reset
    // store no longer holds those entries.
    if (itemList!=null&&itemList.Count>0) {
      for(int i=0;i<itemList.Count;i++) {
        itemList[i].Dispose();
      }
      itemList.Clear();
    }
    // An empty slot is linked to itemList; a slot still holding a list is only emptied and keeps
    // that list object.
    if (field.object_value==null) {
      field.object_value=itemList;
    } else {
      (field.object_value as System.Collections.IList).Clear();
    }

  }

  public void Dispose() {
    ProtoFactory.Instance().recycle_instance("HonorStore",this);
  }

  public override void Serialize(ProtoWriterStream stream) {
    m_field_list[0].int32_value=optType;
    m_field_list[1].int32_value=honorPoint;
    m_field_list[2].object_value=itemList;
    serialize_stream(stream);
  }

  public override void Deserialize(ProtoReaderStream stream) {
    this.reset();
    unserialize_stream(stream);

    ProtoField field=null;
    System.Collections.IList __tempList=null;

    field=m_field_list[0];
    optType=field.int32_value;

    field=m_field_list[1];
    honorPoint=field.int32_value;

    field=m_field_list[2];
    // Entries are appended to itemList, already emptied by reset, from the list in slot 2; an
    // entry that is not a HonorGoods is added as null.
    __tempList=field.object_value as System.Collections.IList;
    // Nulling the slot makes the next reset link it back to itemList.
    field.object_value=null;
    if (__tempList!=null) {
      for(int i=0;i<__tempList.Count;i++) {
        itemList.Add(__tempList[i] as HonorGoods);
      }
      // Clearing the source list leaves itemList as the only holder of these entries.
      __tempList.Clear();
    }

  }

}

/// <summary>
/// Two int32 slots: goodsId in slot 0, then count in slot 1.
/// </summary>
public class BuyHonorGoods : ProtoMessage, System.IDisposable, IObjectInPool {
  public int goodsId;
  public int count;

  public BuyHonorGoods() {
    m_field_size=2;
    init_fields();
    reset();
  }

  public void reset() {
    ProtoField field=m_field_list[0];
    field.field_type=1;
    field.int32_value=0;
    this.goodsId=0;

    field=m_field_list[1];
    field.field_type=1;
    field.int32_value=0;
    this.count=0;

  }

  public void Dispose() {
    ProtoFactory.Instance().recycle_instance("BuyHonorGoods",this);
  }

  public override void Serialize(ProtoWriterStream stream) {
    m_field_list[0].int32_value=goodsId;
    m_field_list[1].int32_value=count;
    serialize_stream(stream);
  }

  public override void Deserialize(ProtoReaderStream stream) {
    this.reset();
    unserialize_stream(stream);

    ProtoField field=null;

    field=m_field_list[0];
    goodsId=field.int32_value;

    field=m_field_list[1];
    count=field.int32_value;

  }

}

/// <summary>
/// Five int32 slots in declaration order, from taskId in slot 0 to state in slot 4.
/// </summary>
public class HonorTask : ProtoMessage, System.IDisposable, IObjectInPool {
  public int taskId;
  public int count;
  public int count2;
  public int hadReward;
  public int state;

  public HonorTask() {
    m_field_size=5;
    init_fields();
    reset();
  }

  public void reset() {
    ProtoField field=m_field_list[0];
    field.field_type=1;
    field.int32_value=0;
    this.taskId=0;

    field=m_field_list[1];
    field.field_type=1;
    field.int32_value=0;
    this.count=0;

    field=m_field_list[2];
    field.field_type=1;
    field.int32_value=0;
    this.count2=0;

    field=m_field_list[3];
    field.field_type=1;
    field.int32_value=0;
    this.hadReward=0;

    field=m_field_list[4];
    field.field_type=1;
    field.int32_value=0;
    this.state=0;

  }

  public void Dispose() {
    ProtoFactory.Instance().recycle_instance("HonorTask",this);
  }

  public override void Serialize(ProtoWriterStream stream) {
    m_field_list[0].int32_value=taskId;
    m_field_list[1].int32_value=count;
    m_field_list[2].int32_value=count2;
    m_field_list[3].int32_value=hadReward;
    m_field_list[4].int32_value=state;
    serialize_stream(stream);
  }

  public override void Deserialize(ProtoReaderStream stream) {
    // Running reset first zeroes every slot, so any value that unserialize_stream does not set
    // reads back as 0.
    this.reset();
    unserialize_stream(stream);

    ProtoField field=null;

    field=m_field_list[0];
    taskId=field.int32_value;

    field=m_field_list[1];
    count=field.int32_value;

    field=m_field_list[2];
    count2=field.int32_value;

    field=m_field_list[3];
    hadReward=field.int32_value;

    field=m_field_list[4];
    state=field.int32_value;

  }

}

/// <summary>
/// optType in slot 0 and a list of HonorTask in slot 1.
/// </summary>
public class HonorTaskList : ProtoMessage, System.IDisposable, IObjectInPool {
  public int optType;
  public List<HonorTask> list=new List<HonorTask>();

  public HonorTaskList() {
    m_field_size=2;
    init_fields();
    reset();
  }

  public void reset() {
    ProtoField field=m_field_list[0];
    field.field_type=1;
    field.int32_value=0;
    this.optType=0;

    field=m_field_list[1];
    field.field_type=108;
    field.field_type_name="HonorTask";
    // Each HonorTask is Disposed back to ProtoFactory before the list is cleared.
    if (list!=null&&list.Count>0) {
      for(int i=0;i<list.Count;i++) {
        list[i].Dispose();
      }
      list.Clear();
    }
    if (field.object_value==null) {
      field.object_value=list;
    } else {
      (field.object_value as System.Collections.IList).Clear();
    }

  }

  public void Dispose() {
    ProtoFactory.Instance().recycle_instance("HonorTaskList",this);
  }

  public override void Serialize(ProtoWriterStream stream) {
    m_field_list[0].int32_value=optType;
    m_field_list[1].object_value=list;
    serialize_stream(stream);
  }

  public override void Deserialize(ProtoReaderStream stream) {
    this.reset();
    unserialize_stream(stream);

    ProtoField field=null;
    System.Collections.IList __tempList=null;

    field=m_field_list[0];
    optType=field.int32_value;

    field=m_field_list[1];
    // Tasks are moved from the slot's list into list, which reset has emptied, and the slot is
    // nulled so the next reset relinks list.
    __tempList=field.object_value as System.Collections.IList;
    field.object_value=null;
    if (__tempList!=null) {
      for(int i=0;i<__tempList.Count;i++) {
        list.Add(__tempList[i] as HonorTask);
      }
      __tempList.Clear();
    }

  }

}
}
