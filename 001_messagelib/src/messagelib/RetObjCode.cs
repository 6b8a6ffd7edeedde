/*
 * Defines three pooled messages: RetObjCode pairs an int32 code with a double objId, Flag holds
 * three int32 values, and FlagList holds a list of Flag. Each copies its fields into ProtoField
 * slots for serialize_stream and reads them back after unserialize_stream, with reset run first in
 * Deserialize. FlagList's reset disposes every Flag back to ProtoFactory before the list is
 * refilled.
 */
namespace msg {

using System;
using System.Collections.Generic;

public class RetObjCode : ProtoMessage, System.IDisposable, IObjectInPool {
  public int code;
  public double objId;

  public RetObjCode() {
    m_field_size=2;
    init_fields();
    reset();
  }

  public void reset() {
    ProtoField field=m_field_list[0];
    field.field_type=1;
    field.int32_value=0;
    this.code=0;

    // objId uses a type-6 slot through double_value, so whole ids are exact only up to 2^53.
    field=m_field_list[1];
    field.field_type=6;
    field.double_value=0d;
    this.objId=0d;

  }

  public void Dispose() {
    ProtoFactory.Instance().recycle_instance("RetObjCode",this);
  }

  public override void Serialize(ProtoWriterStream stream) {
    m_field_list[0].int32_value=code;
    m_field_list[1].double_value=objId;
    serialize_stream(stream);
  }

  public override void Deserialize(ProtoReaderStream stream) {
    // reset zeroes both slots first, so a missing value reads back as code 0 or objId 0d.
    this.reset();
    unserialize_stream(stream);

    ProtoField field=null;

    field=m_field_list[0];
    code=field.int32_value;

    field=m_field_list[1];
    objId=field.double_value;

  }

}

/// <summary>
/// Three int32 slots in order: key, flag and resetT.
/// </summary>
public class Flag : ProtoMessage, System.IDisposable, IObjectInPool {
  public int key;
  public int flag;
  public int resetT;

  public Flag() {
    m_field_size=3;
    init_fields();
    reset();
  }

  public void reset() {
    ProtoField field=m_field_list[0];
    field.field_type=1;
    field.int32_value=0;
    this.key=0;

    field=m_field_list[1];
    field.field_type=1;
    field.int32_value=0;
    this.flag=0;

    field=m_field_list[2];
    field.field_type=1;
    field.int32_value=0;
    this.resetT=0;

  }

  public void Dispose() {
    ProtoFactory.Instance().recycle_instance("Flag",this);
  }

  public override void Serialize(ProtoWriterStream stream) {
    m_field_list[0].int32_value=key;
    m_field_list[1].int32_value=flag;
    m_field_list[2].int32_value=resetT;
    serialize_stream(stream);
  }

  public override void Deserialize(ProtoReaderStream stream) {
    this.reset();
    unserialize_stream(stream);

    ProtoField field=null;

    field=m_field_list[0];
    key=field.int32_value;

    field=m_field_list[1];
    flag=field.int32_value;

    field=m_field_list[2];
    resetT=field.int32_value;

  }

}

public class FlagList : ProtoMessage, System.IDisposable, IObjectInPool {
  public List<Flag> flagList=new List<Flag>();

  public FlagList() {
    m_field_size=1;
    init_fields();
    reset();
  }

  public void reset() {
    ProtoField field=m_field_list[0];
    field.field_type=108;
    field.field_type_name="Flag";
    // Each Flag is Disposed back to ProtoFactory before the list is cleared, so a reset FlagList
    // holds none of its old entries.
    if (flagList!=null&&flagList.Count>0) {
      for(int i=0;i<flagList.Count;i++) {
        flagList[i].Dispose();
      }
      flagList.Clear();
    }
    if (field.object_value==null) {
      field.object_value=flagList;
    } else {
      (field.object_value as System.Collections.IList).Clear();
    }

  }

  public void Dispose() {
    ProtoFactory.Instance().recycle_instance("FlagList",this);
  }

  public override void Serialize(ProtoWriterStream stream) {
    m_field_list[0].object_value=flagList;
    serialize_stream(stream);
  }

  public override void Deserialize(ProtoReaderStream stream) {
    this.reset();
    unserialize_stream(stream);

    ProtoField field=null;
    System.Collections.IList __tempList=null;

    field=m_field_list[0];
    // Flags are appended from the slot's list into flagList, which reset has emptied; an entry
    // that is not a Flag is added as null.
    __tempList=field.object_value as System.Collections.IList;
    // Nulling the slot makes the next reset point it back at flagList instead of only clearing the
    // list read here.
    field.object_value=null;
    if (__tempList!=null) {
      for(int i=0;i<__tempList.Count;i++) {
        flagList.Add(__tempList[i] as Flag);
      }
      __tempList.Clear();
    }

  }

}
}
