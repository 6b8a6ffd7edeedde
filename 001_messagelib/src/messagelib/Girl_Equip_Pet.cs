/*
 * Defines pooled messages for GirlGod, with its GirlGodBase and GirlGodHuanXing entries, and for
 * PetRideInfo, with its PetRide entries. Each class keeps its data in public fields and mirrors
 * them into numbered ProtoField slots of m_field_list. Serialize copies the fields into the slots
 * and then calls serialize_stream. Deserialize runs reset, then unserialize_stream, then moves the
 * slot values back into the fields. reset restores each slot's type tag and disposes child list
 * elements back to ProtoFactory, so a pooled instance can be filled again.
 */
namespace msg {

using System;
using System.Collections.Generic;

/// <summary>
/// Holds a GirlGodBase, two message lists and a Bool, each in its own slot, plus showId as an int32
/// in slot 4.
/// </summary>
public class GirlGod : ProtoMessage, System.IDisposable, IObjectInPool {
  public int showId;
  /// <summary>
  /// Field initializers run before the constructor body, so the first reset finds this non-null and
  /// resets it rather than fetching another.
  /// </summary>
  public GirlGodBase girlGodBase=ProtoFactory.Instance().create_instance("GirlGodBase") as GirlGodBase;
  public List<Items> xianDanList=new List<Items>();
  public List<GirlGodHuanXing> huanXingList=new List<GirlGodHuanXing>();
  public Bool isShowId=ProtoFactory.Instance().create_instance("Bool") as Bool;

  /// <summary>
  /// m_field_size is set first because reset, called last, indexes slots 0 to 4, so m_field_list
  /// must already hold five entries by then.
  /// </summary>
  public GirlGod() {
    m_field_size=5;
    init_fields();
    reset();
  }

  public void reset() {
    ProtoField field=m_field_list[0];
    field.field_type=8;
    field.field_type_name="GirlGodBase";
    // A GirlGodBase already held is reset in place and reused; only a null one is fetched from
    // ProtoFactory, for example after Deserialize found none in its slot.
    if (girlGodBase!=null) {
      girlGodBase.reset();
    } else {
      girlGodBase=ProtoFactory.Instance().create_instance("GirlGodBase") as GirlGodBase;
    }
    field.object_value=girlGodBase;

    field=m_field_list[1];
    field.field_type=108;
    field.field_type_name="Items";
    // Each element is Disposed, which hands it to ProtoFactory through recycle_instance, before
    // the list is cleared, so a reset parent returns its elements to the pool instead of just
    // dropping them.
    if (xianDanList!=null&&xianDanList.Count>0) {
      for(int i=0;i<xianDanList.Count;i++) {
        xianDanList[i].Dispose();
      }
      xianDanList.Clear();
    }
    // An empty slot is pointed at xianDanList; a slot that still holds a list is only emptied and
    // keeps that list object.
    if (field.object_value==null) {
      field.object_value=xianDanList;
    } else {
      (field.object_value as System.Collections.IList).Clear();
    }

    field=m_field_list[2];
    field.field_type=108;
    field.field_type_name="GirlGodHuanXing";
    if (huanXingList!=null&&huanXingList.Count>0) {
      for(int i=0;i<huanXingList.Count;i++) {
        huanXingList[i].Dispose();
      }
      huanXingList.Clear();
    }
    if (field.object_value==null) {
      field.object_value=huanXingList;
    } else {
      (field.object_value as System.Collections.IList).Clear();
    }

    field=m_field_list[3];
    field.field_type=8;
    field.field_type_name="Bool";
    if (isShowId!=null) {
      isShowId.reset();
    } else {
      isShowId=ProtoFactory.Instance().create_instance("Bool") as Bool;
    }
    field.object_value=isShowId;

    // showId is declared first but lives in slot 4; the slot index, not the declaration order, is
    // what Serialize and Deserialize pair up.
    field=m_field_list[4];
    field.field_type=1;
    field.int32_value=0;
    this.showId=0;

  }

  /// <summary>
  /// Only returns this instance to ProtoFactory under the name GirlGod; fields and children stay as
  /// they are until reset runs, as it does in the constructor and in Deserialize.
  /// </summary>
  public void Dispose() {
    ProtoFactory.Instance().recycle_instance("GirlGod",this);
  }

  /// <summary>
  /// The slots are overwritten from the public fields on every call, so the fields are what gets
  /// written, whatever the slots held before.
  /// </summary>
  public override void Serialize(ProtoWriterStream stream) {
    m_field_list[0].object_value=girlGodBase;
    m_field_list[1].object_value=xianDanList;
    m_field_list[2].object_value=huanXingList;
    m_field_list[3].object_value=isShowId;
    m_field_list[4].int32_value=showId;
    serialize_stream(stream);
  }

  public override void Deserialize(ProtoReaderStream stream) {
    // reset must come first: it disposes the old elements and empties both lists, so the loops
    // below append only freshly read entries and never duplicates.
    this.reset();
    unserialize_stream(stream);

    ProtoField field=null;
    System.Collections.IList __tempList=null;

    field=m_field_list[0];
    // The previous GirlGodBase is recycled and replaced by the object that unserialize_stream left
    // in slot 0; if the slot holds no GirlGodBase, the field stays null until the next reset
    // creates one.
    if (girlGodBase!=null) {
      girlGodBase.Dispose();
    }
    girlGodBase=field.object_value as GirlGodBase;
    // Nulling the slot leaves the field as the holder, and the next reset links the slot to the
    // field again.
    field.object_value=null;

    field=m_field_list[1];
    // Entries are copied from the list in slot 1 into xianDanList, which reset has emptied; any
    // entry that is not an Items is added as null because of the as cast.
    __tempList=field.object_value as System.Collections.IList;
    // With the slot null, the next reset points it back at xianDanList instead of only clearing
    // the list read here.
    field.object_value=null;
    if (__tempList!=null) {
      for(int i=0;i<__tempList.Count;i++) {
        xianDanList.Add(__tempList[i] as Items);
      }
      // Emptying the source list leaves xianDanList as the only list holding these entries, so
      // reset disposes each of them exactly once.
      __tempList.Clear();
    }

    field=m_field_list[2];
    __tempList=field.object_value as System.Collections.IList;
    field.object_value=null;
    if (__tempList!=null) {
      for(int i=0;i<__tempList.Count;i++) {
        huanXingList.Add(__tempList[i] as GirlGodHuanXing);
      }
      __tempList.Clear();
    }

    field=m_field_list[3];
    if (isShowId!=null) {
      isShowId.Dispose();
    }
    isShowId=field.object_value as Bool;
    field.object_value=null;

    field=m_field_list[4];
    showId=field.int32_value;

  }

}

/// <summary>
/// level, exp and fight travel in int32 slots, activate in a type-10 slot as 1 or 0, and skillList
/// as a List&lt;int&gt; in slot 4.
/// </summary>
public class GirlGodBase : ProtoMessage, System.IDisposable, IObjectInPool {
  public int level;
  public int exp;
  public System.Boolean activate;
  public int fight;
  public List<int> skillList=new List<int>();

  public GirlGodBase() {
    m_field_size=5;
    init_fields();
    reset();
  }

  public void reset() {
    ProtoField field=m_field_list[0];
    field.field_type=1;
    field.int32_value=0;
    this.level=0;

    field=m_field_list[1];
    field.field_type=1;
    field.int32_value=0;
    this.exp=0;

    field=m_field_list[2];
    field.field_type=10;
    field.int32_value=0;
    this.activate=false;

    field=m_field_list[3];
    field.field_type=1;
    field.int32_value=0;
    this.fight=0;

    field=m_field_list[4];
    field.field_type=101;
    // Plain ints need no Dispose, so this list is only cleared, unlike the message lists in the
    // parent classes.
    skillList.Clear();
    if (field.object_value==null) {
      field.object_value=skillList;
    } else {
      (field.object_value as System.Collections.IList).Clear();
    }

  }

  public void Dispose() {
    ProtoFactory.Instance().recycle_instance("GirlGodBase",this);
  }

  public override void Serialize(ProtoWriterStream stream) {
    m_field_list[0].int32_value=level;
    m_field_list[1].int32_value=exp;
    // true is written as 1 and false as 0; Deserialize reads any nonzero value as true, so a
    // stored 2 also becomes true.
    m_field_list[2].int32_value=activate ? 1 : 0;
    m_field_list[3].int32_value=fight;
    m_field_list[4].object_value=skillList;
    serialize_stream(stream);
  }

  public override void Deserialize(ProtoReaderStream stream) {
    this.reset();
    unserialize_stream(stream);

    ProtoField field=null;

    field=m_field_list[0];
    level=field.int32_value;

    field=m_field_list[1];
    exp=field.int32_value;

    field=m_field_list[2];
    activate=field.int32_value == 0 ? false : true;

    field=m_field_list[3];
    fight=field.int32_value;

    field=m_field_list[4];
    // skillList takes over the List<int> object held in the slot instead of copying its values,
    // and the slot is nulled so the next reset links it to that same list.
    skillList=field.object_value as List<int>;
    field.object_value=null;

  }

}

/// <summary>
/// Same pattern as GirlGodBase plus id in slot 0 and star in slot 2, for six slots in declaration
/// order.
/// </summary>
public class GirlGodHuanXing : ProtoMessage, System.IDisposable, IObjectInPool {
  public int id;
  public System.Boolean activate;
  public int star;
  public int exp;
  public int fight;
  public List<int> skillList=new List<int>();

  public GirlGodHuanXing() {
    m_field_size=6;
    init_fields();
    reset();
  }

  public void reset() {
    ProtoField field=m_field_list[0];
    field.field_type=1;
    field.int32_value=0;
    this.id=0;

    field=m_field_list[1];
    field.field_type=10;
    field.int32_value=0;
    this.activate=false;

    field=m_field_list[2];
    field.field_type=1;
    field.int32_value=0;
    this.star=0;

    field=m_field_list[3];
    field.field_type=1;
    field.int32_value=0;
    this.exp=0;

    field=m_field_list[4];
    field.field_type=1;
    field.int32_value=0;
    this.fight=0;

    field=m_field_list[5];
    field.field_type=101;
    skillList.Clear();
    if (field.object_value==null) {
      field.object_value=skillList;
    } else {
      (field.object_value as System.Collections.IList).Clear();
    }

  }

  public void Dispose() {
    ProtoFactory.Instance().recycle_instance("GirlGodHuanXing",this);
  }

  public override void Serialize(ProtoWriterStream stream) {
    m_field_list[0].int32_value=id;
    m_field_list[1].int32_value=activate ? 1 : 0;
    m_field_list[2].int32_value=star;
    m_field_list[3].int32_value=exp;
    m_field_list[4].int32_value=fight;
    m_field_list[5].object_value=skillList;
    serialize_stream(stream);
  }

  public override void Deserialize(ProtoReaderStream stream) {
    this.reset();
    unserialize_stream(stream);

    ProtoField field=null;

    field=m_field_list[0];
    id=field.int32_value;

    field=m_field_list[1];
    // Any nonzero int32 becomes true; only 0 reads as false.
    activate=field.int32_value == 0 ? false : true;

    field=m_field_list[2];
    star=field.int32_value;

    field=m_field_list[3];
    exp=field.int32_value;

    field=m_field_list[4];
    fight=field.int32_value;

    field=m_field_list[5];
    // As in GirlGodBase, the slot's List<int> object itself becomes skillList.
    skillList=field.object_value as List<int>;
    field.object_value=null;

  }

}

/// <summary>
/// rideState is declared after rideId but sits in slot 0, with rideId in slot 1, petRideList in
/// slot 2 and exp in slot 3.
/// </summary>
public class PetRideInfo : ProtoMessage, System.IDisposable, IObjectInPool {
  public int rideId;
  public int exp;
  public Bool rideState=ProtoFactory.Instance().create_instance("Bool") as Bool;
  public List<PetRide> petRideList=new List<PetRide>();

  public PetRideInfo() {
    m_field_size=4;
    init_fields();
    reset();
  }

  public void reset() {
    ProtoField field=m_field_list[0];
    field.field_type=8;
    field.field_type_name="Bool";
    if (rideState!=null) {
      rideState.reset();
    } else {
      rideState=ProtoFactory.Instance().create_instance("Bool") as Bool;
    }
    field.object_value=rideState;

    field=m_field_list[1];
    field.field_type=1;
    field.int32_value=0;
    this.rideId=0;

    field=m_field_list[2];
    field.field_type=108;
    field.field_type_name="PetRide";
    // Each PetRide is Disposed back to ProtoFactory before the list is cleared.
    if (petRideList!=null&&petRideList.Count>0) {
      for(int i=0;i<petRideList.Count;i++) {
        petRideList[i].Dispose();
      }
      petRideList.Clear();
    }
    if (field.object_value==null) {
      field.object_value=petRideList;
    } else {
      (field.object_value as System.Collections.IList).Clear();
    }

    field=m_field_list[3];
    field.field_type=1;
    field.int32_value=0;
    this.exp=0;

  }

  public void Dispose() {
    ProtoFactory.Instance().recycle_instance("PetRideInfo",this);
  }

  public override void Serialize(ProtoWriterStream stream) {
    m_field_list[0].object_value=rideState;
    m_field_list[1].int32_value=rideId;
    m_field_list[2].object_value=petRideList;
    m_field_list[3].int32_value=exp;
    serialize_stream(stream);
  }

  public override void Deserialize(ProtoReaderStream stream) {
    this.reset();
    unserialize_stream(stream);

    ProtoField field=null;
    System.Collections.IList __tempList=null;

    field=m_field_list[0];
    // The old rideState is recycled and replaced by the Bool read into slot 0, or by null if the
    // slot holds none.
    if (rideState!=null) {
      rideState.Dispose();
    }
    rideState=field.object_value as Bool;
    field.object_value=null;

    field=m_field_list[1];
    rideId=field.int32_value;

    field=m_field_list[2];
    // PetRide entries are moved from the slot's list into petRideList, which reset has emptied,
    // and the slot is nulled so the next reset relinks petRideList.
    __tempList=field.object_value as System.Collections.IList;
    field.object_value=null;
    if (__tempList!=null) {
      for(int i=0;i<__tempList.Count;i++) {
        petRideList.Add(__tempList[i] as PetRide);
      }
      __tempList.Clear();
    }

    field=m_field_list[3];
    exp=field.int32_value;

  }

}

/// <summary>
/// Same layout as GirlGodBase, with grade in slot 2 where GirlGodBase has exp.
/// </summary>
public class PetRide : ProtoMessage, System.IDisposable, IObjectInPool {
  public int id;
  public System.Boolean activate;
  public int grade;
  public int fight;
  public List<int> skillList=new List<int>();

  public PetRide() {
    m_field_size=5;
    init_fields();
    reset();
  }

  public void reset() {
    ProtoField field=m_field_list[0];
    field.field_type=1;
    field.int32_value=0;
    this.id=0;

    field=m_field_list[1];
    field.field_type=10;
    field.int32_value=0;
    this.activate=false;

    field=m_field_list[2];
    field.field_type=1;
    field.int32_value=0;
    this.grade=0;

    field=m_field_list[3];
    field.field_type=1;
    field.int32_value=0;
    this.fight=0;

    field=m_field_list[4];
    field.field_type=101;
    skillList.Clear();
    if (field.object_value==null) {
      field.object_value=skillList;
    } else {
      (field.object_value as System.Collections.IList).Clear();
    }

  }

  public void Dispose() {
    ProtoFactory.Instance().recycle_instance("PetRide",this);
  }

  public override void Serialize(ProtoWriterStream stream) {
    m_field_list[0].int32_value=id;
    m_field_list[1].int32_value=activate ? 1 : 0;
    m_field_list[2].int32_value=grade;
    m_field_list[3].int32_value=fight;
    m_field_list[4].object_value=skillList;
    serialize_stream(stream);
  }

  public override void Deserialize(ProtoReaderStream stream) {
    this.reset();
    unserialize_stream(stream);

    ProtoField field=null;

    field=m_field_list[0];
    id=field.int32_value;

    field=m_field_list[1];
    // Nonzero reads as true, so only a stored 0 leaves activate false.
    activate=field.int32_value == 0 ? false : true;

    field=m_field_list[2];
    grade=field.int32_value;

    field=m_field_list[3];
    fight=field.int32_value;

    field=m_field_list[4];
    skillList=field.object_value as List<int>;
    field.object_value=null;

  }

}
}
