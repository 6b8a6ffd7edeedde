/*
 * Defines pooled message types whose public fields map onto an ordered array of ProtoField slots
 * inherited from ProtoMessage, one slot per field. Each constructor sets the slot count, builds
 * the slots and calls reset. reset gives every slot its type code and zeroes both the slot and the
 * matching public field. Serialize copies the public fields into the slots and then calls
 * serialize_stream. Deserialize calls reset, then unserialize_stream, then copies slot values back
 * out. Nested lists and the single nested Attr are pooled objects, so reset and Deserialize return
 * the children they replace to ProtoFactory.
 */
namespace msg {
using System;
using System.Collections.Generic;

/// <summary>
/// Carries an int code and a list of TradeLog entries in two slots. The list slot holds a reference
/// to recordList itself, so adding to recordList changes what the slot points at without any copy.
/// </summary>
public class TradeLogList: ProtoMessage, IDisposable, IObjectInPool {
    /// <summary>
    /// Mirrors slot 0, but only Serialize and Deserialize move it into and out of the slot, so
    /// editing the slot directly is overwritten on the next Serialize.
    /// </summary>
    public int code;
    /// <summary>
    /// Entries are owned here: reset calls Dispose on each one, returning it to the pool, so
    /// callers must not keep references to entries past the next reset or Deserialize.
    /// </summary>
    public  List<TradeLog> recordList = new List<TradeLog>();

    /// <summary>
    /// The slot count is set before init_fields and reset and must cover every index reset touches,
    /// 0 and 1 here. reset then assigns the type codes that Serialize and Deserialize rely on.
    /// </summary>
    public TradeLogList () {
        this.m_field_size = 2;
        init_fields();
        reset();
    }

    /// <summary>
    /// Restores the empty state: slot 0 is typed 1 with value 0, slot 1 is typed 108 with element
    /// name TradeLog, and the list is emptied. Runs from the constructor and at the start of every
    /// Deserialize.
    /// </summary>
    public void reset() {
        ProtoField field = m_field_list[0];
        field.field_type = 1;
        field.int32_value = 0;
        this.code = 0;
        field = m_field_list[1];
        field.field_type = 108;
        field.field_type_name = "TradeLog";
        // Each pooled TradeLog is disposed before the list is cleared; clearing alone would drop
        // the entries without passing them back to the factory.
        if(this.recordList != null && this.recordList.Count > 0){
            for(int i=0; i < this.recordList.Count; ++i) {
                (this.recordList[i]).Dispose();
            }
            this.recordList.Clear();
        }
        // After a Deserialize the slot is null, so this re-points it at recordList; otherwise it
        // clears whatever list the slot already references.
        if(field.object_value == null) {
            field.object_value = this.recordList;
        } else {
            (field.object_value as System.Collections.IList).Clear();
        }
    }

    /// <summary>
    /// Hands only this instance back to the pool under the TradeLogList name. It does not call
    /// reset, so recordList keeps its entries until the next reset.
    /// </summary>
    public void Dispose() {
        ProtoFactory.Instance().recycle_instance<TradeLogList>("TradeLogList", this);
    }

    /// <summary>
    /// The public values are copied in right before writing, so whatever code and recordList hold
    /// at the moment of this call is what gets written.
    /// </summary>
    public override void Serialize(ProtoWriterStream stream) {
        m_field_list[0].int32_value = this.code;
        m_field_list[1].object_value = this.recordList;
        serialize_stream(stream);
    }

    /// <summary>
    /// Order matters: reset clears earlier state and types the slots before unserialize_stream
    /// fills them, and values are read out only afterwards.
    /// </summary>
    public override void Deserialize(ProtoReaderStream stream) {
        reset();
        unserialize_stream(stream);
        ProtoField field = null;
        System.Collections.IList field_list = null;

        field = m_field_list[0];
        this.code = field.int32_value;
        field = m_field_list[1];
        // Takes whatever list the slot holds after reading and detaches it by nulling the slot.
        // The next reset therefore re-attaches recordList instead of clearing the decoded list.
        field_list  = field.object_value as System.Collections.IList;
        field.object_value = null;
        if(field_list != null ) {
            for(int i=0; i < field_list.Count; ++i) {
                // Each item goes through an as cast, so an element that is not a TradeLog is
                // appended as null rather than throwing.
                this.recordList.Add(field_list[i] as TradeLog);
            }
            // Empties the decoded list once its items are in recordList, so that list no longer
            // holds references to them.
            field_list.Clear();
        }
    }

}

/// <summary>
/// Four scalar slots: objId is a double in slot 0 (type 6, double_value), uuid is a string in slot
/// 1 (type 7, string_value), and count and price are ints in slots 2 and 3.
/// </summary>
public class TradeRequestItem: ProtoMessage, IDisposable, IObjectInPool {
    public double objId;
    /// <summary>
    /// Starts as an empty string rather than null; reset sets it back to empty, and Deserialize
    /// replaces it with the slot's string.
    /// </summary>
    public string uuid = "";
    public int count;
    public int price;

    public TradeRequestItem () {
        this.m_field_size = 4;
        init_fields();
        reset();
    }

    /// <summary>
    /// Each slot's type code pairs with the value member Serialize and Deserialize use for it: 6
    /// with double_value, 7 with string_value, 1 with int32_value.
    /// </summary>
    public void reset() {
        ProtoField field = m_field_list[0];
        field.field_type = 6;
        field.double_value = 0;
        this.objId = 0;
        field = m_field_list[1];
        field.field_type = 7;
        field.string_value = "";
        this.uuid = "";
        field = m_field_list[2];
        field.field_type = 1;
        field.int32_value = 0;
        this.count = 0;
        field = m_field_list[3];
        field.field_type = 1;
        field.int32_value = 0;
        this.price = 0;
    }

    public void Dispose() {
        ProtoFactory.Instance().recycle_instance<TradeRequestItem>("TradeRequestItem", this);
    }

    public override void Serialize(ProtoWriterStream stream) {
        m_field_list[0].double_value = this.objId;
        m_field_list[1].string_value = this.uuid;
        m_field_list[2].int32_value = this.count;
        m_field_list[3].int32_value = this.price;
        serialize_stream(stream);
    }

    /// <summary>
    /// A slot that unserialize_stream leaves untouched reads back as its reset value, for example
    /// price stays 0 and uuid stays empty.
    /// </summary>
    public override void Deserialize(ProtoReaderStream stream) {
        reset();
        unserialize_stream(stream);
        ProtoField field = null;

        field = m_field_list[0];
        this.objId = field.double_value;
        field = m_field_list[1];
        this.uuid = field.string_value;
        field = m_field_list[2];
        this.count = field.int32_value;
        field = m_field_list[3];
        this.price = field.int32_value;
    }

}

/// <summary>
/// Eight slots in the order mainMenu, childMenu, sortColumn, sort, page, lastUuid, color, grade.
/// Only lastUuid in slot 5 is a string; the rest are int32.
/// </summary>
public class TradeCondition: ProtoMessage, IDisposable, IObjectInPool {
    public int mainMenu;
    public int childMenu;
    public int sortColumn;
    public int sort;
    public int page;
    /// <summary>
    /// Initialized to empty, and reset restores it to empty rather than null.
    /// </summary>
    public string lastUuid = "";
    public int color;
    public int grade;

    public TradeCondition () {
        // Eight slots, indexes 0 to 7, and reset types each of them before use.
        this.m_field_size = 8;
        init_fields();
        reset();
    }

    /// <summary>
    /// The index order here must match Serialize and Deserialize exactly. Changing an index in one
    /// method but not the others would move values between fields, for example sort into page.
    /// </summary>
    public void reset() {
        ProtoField field = m_field_list[0];
        field.field_type = 1;
        field.int32_value = 0;
        this.mainMenu = 0;
        field = m_field_list[1];
        field.field_type = 1;
        field.int32_value = 0;
        this.childMenu = 0;
        field = m_field_list[2];
        field.field_type = 1;
        field.int32_value = 0;
        this.sortColumn = 0;
        field = m_field_list[3];
        field.field_type = 1;
        field.int32_value = 0;
        this.sort = 0;
        field = m_field_list[4];
        field.field_type = 1;
        field.int32_value = 0;
        this.page = 0;
        field = m_field_list[5];
        field.field_type = 7;
        field.string_value = "";
        this.lastUuid = "";
        field = m_field_list[6];
        field.field_type = 1;
        field.int32_value = 0;
        this.color = 0;
        field = m_field_list[7];
        field.field_type = 1;
        field.int32_value = 0;
        this.grade = 0;
    }

    public void Dispose() {
        ProtoFactory.Instance().recycle_instance<TradeCondition>("TradeCondition", this);
    }

    /// <summary>
    /// All eight values are copied in, zeros included, before serialize_stream runs; no range
    /// checks are applied.
    /// </summary>
    public override void Serialize(ProtoWriterStream stream) {
        m_field_list[0].int32_value = this.mainMenu;
        m_field_list[1].int32_value = this.childMenu;
        m_field_list[2].int32_value = this.sortColumn;
        m_field_list[3].int32_value = this.sort;
        m_field_list[4].int32_value = this.page;
        m_field_list[5].string_value = this.lastUuid;
        m_field_list[6].int32_value = this.color;
        m_field_list[7].int32_value = this.grade;
        serialize_stream(stream);
    }

    public override void Deserialize(ProtoReaderStream stream) {
        reset();
        unserialize_stream(stream);
        ProtoField field = null;

        field = m_field_list[0];
        this.mainMenu = field.int32_value;
        field = m_field_list[1];
        this.childMenu = field.int32_value;
        field = m_field_list[2];
        this.sortColumn = field.int32_value;
        field = m_field_list[3];
        this.sort = field.int32_value;
        field = m_field_list[4];
        this.page = field.int32_value;
        field = m_field_list[5];
        this.lastUuid = field.string_value;
        field = m_field_list[6];
        this.color = field.int32_value;
        field = m_field_list[7];
        this.grade = field.int32_value;
    }

}

/// <summary>
/// Two slots: a string key in slot 0 and an int page in slot 1.
/// </summary>
public class TradeConditionString: ProtoMessage, IDisposable, IObjectInPool {
    public string key = "";
    public int page;

    public TradeConditionString () {
        this.m_field_size = 2;
        init_fields();
        reset();
    }

    public void reset() {
        ProtoField field = m_field_list[0];
        field.field_type = 7;
        field.string_value = "";
        this.key = "";
        field = m_field_list[1];
        field.field_type = 1;
        field.int32_value = 0;
        this.page = 0;
    }

    public void Dispose() {
        ProtoFactory.Instance().recycle_instance<TradeConditionString>("TradeConditionString", this);
    }

    public override void Serialize(ProtoWriterStream stream) {
        m_field_list[0].string_value = this.key;
        m_field_list[1].int32_value = this.page;
        serialize_stream(stream);
    }

    /// <summary>
    /// reset runs first, so a key left over from an earlier message becomes empty before the new
    /// values are read.
    /// </summary>
    public override void Deserialize(ProtoReaderStream stream) {
        reset();
        unserialize_stream(stream);
        ProtoField field = null;

        field = m_field_list[0];
        this.key = field.string_value;
        field = m_field_list[1];
        this.page = field.int32_value;
    }

}

/// <summary>
/// Seven int32 slots holding code, occ, next, num, state, schedule and step, in that index order.
/// </summary>
public class ChangeOccInfo: ProtoMessage, IDisposable, IObjectInPool {
    public int code;
    public int occ;
    public int next;
    public int num;
    public int state;
    public int schedule;
    public int step;

    public ChangeOccInfo () {
        this.m_field_size = 7;
        init_fields();
        reset();
    }

    /// <summary>
    /// Every slot uses type 1, so all seven values go through int32_value.
    /// </summary>
    public void reset() {
        ProtoField field = m_field_list[0];
        field.field_type = 1;
        field.int32_value = 0;
        this.code = 0;
        field = m_field_list[1];
        field.field_type = 1;
        field.int32_value = 0;
        this.occ = 0;
        field = m_field_list[2];
        field.field_type = 1;
        field.int32_value = 0;
        this.next = 0;
        field = m_field_list[3];
        field.field_type = 1;
        field.int32_value = 0;
        this.num = 0;
        field = m_field_list[4];
        field.field_type = 1;
        field.int32_value = 0;
        this.state = 0;
        field = m_field_list[5];
        field.field_type = 1;
        field.int32_value = 0;
        this.schedule = 0;
        field = m_field_list[6];
        field.field_type = 1;
        field.int32_value = 0;
        this.step = 0;
    }

    public void Dispose() {
        ProtoFactory.Instance().recycle_instance<ChangeOccInfo>("ChangeOccInfo", this);
    }

    public override void Serialize(ProtoWriterStream stream) {
        m_field_list[0].int32_value = this.code;
        m_field_list[1].int32_value = this.occ;
        m_field_list[2].int32_value = this.next;
        m_field_list[3].int32_value = this.num;
        m_field_list[4].int32_value = this.state;
        m_field_list[5].int32_value = this.schedule;
        m_field_list[6].int32_value = this.step;
        serialize_stream(stream);
    }

    /// <summary>
    /// Values are matched strictly by slot index; the field names play no part.
    /// </summary>
    public override void Deserialize(ProtoReaderStream stream) {
        reset();
        unserialize_stream(stream);
        ProtoField field = null;

        field = m_field_list[0];
        this.code = field.int32_value;
        field = m_field_list[1];
        this.occ = field.int32_value;
        field = m_field_list[2];
        this.next = field.int32_value;
        field = m_field_list[3];
        this.num = field.int32_value;
        field = m_field_list[4];
        this.state = field.int32_value;
        field = m_field_list[5];
        this.schedule = field.int32_value;
        field = m_field_list[6];
        this.step = field.int32_value;
    }

}

/// <summary>
/// A pair of int32 slots, index and level, used as the element type of ChangeOccAttrInfo.list.
/// </summary>
public class ChangeOccSkill: ProtoMessage, IDisposable, IObjectInPool {
    public int index;
    public int level;

    public ChangeOccSkill () {
        this.m_field_size = 2;
        init_fields();
        reset();
    }

    public void reset() {
        ProtoField field = m_field_list[0];
        field.field_type = 1;
        field.int32_value = 0;
        this.index = 0;
        field = m_field_list[1];
        field.field_type = 1;
        field.int32_value = 0;
        this.level = 0;
    }

    public void Dispose() {
        ProtoFactory.Instance().recycle_instance<ChangeOccSkill>("ChangeOccSkill", this);
    }

    public override void Serialize(ProtoWriterStream stream) {
        m_field_list[0].int32_value = this.index;
        m_field_list[1].int32_value = this.level;
        serialize_stream(stream);
    }

    public override void Deserialize(ProtoReaderStream stream) {
        reset();
        unserialize_stream(stream);
        ProtoField field = null;

        field = m_field_list[0];
        this.index = field.int32_value;
        field = m_field_list[1];
        this.level = field.int32_value;
    }

}

/// <summary>
/// Three int32 slots followed by a list slot with element name ChangeOccSkill. The list follows the
/// same reset, detach and move steps as TradeLogList.
/// </summary>
public class ChangeOccAttrInfo: ProtoMessage, IDisposable, IObjectInPool {
    public int code;
    public int num;
    public int pointNum;
    /// <summary>
    /// Entries are disposed back to the pool by reset, so they stay valid only until the next reset
    /// or Deserialize of this object.
    /// </summary>
    public  List<ChangeOccSkill> list = new List<ChangeOccSkill>();

    public ChangeOccAttrInfo () {
        this.m_field_size = 4;
        init_fields();
        reset();
    }

    public void reset() {
        ProtoField field = m_field_list[0];
        field.field_type = 1;
        field.int32_value = 0;
        this.code = 0;
        field = m_field_list[1];
        field.field_type = 1;
        field.int32_value = 0;
        this.num = 0;
        field = m_field_list[2];
        field.field_type = 1;
        field.int32_value = 0;
        this.pointNum = 0;
        field = m_field_list[3];
        field.field_type = 108;
        // This name matches the cast applied to each item in Deserialize.
        field.field_type_name = "ChangeOccSkill";
        if(this.list != null && this.list.Count > 0){
            for(int i=0; i < this.list.Count; ++i) {
                (this.list[i]).Dispose();
            }
            this.list.Clear();
        }
        if(field.object_value == null) {
            field.object_value = this.list;
        } else {
            (field.object_value as System.Collections.IList).Clear();
        }
    }

    /// <summary>
    /// Recycles only this object; the ChangeOccSkill items in list are released only when reset
    /// runs.
    /// </summary>
    public void Dispose() {
        ProtoFactory.Instance().recycle_instance<ChangeOccAttrInfo>("ChangeOccAttrInfo", this);
    }

    /// <summary>
    /// The slot receives a reference to list itself, so serialize_stream sees its current contents.
    /// </summary>
    public override void Serialize(ProtoWriterStream stream) {
        m_field_list[0].int32_value = this.code;
        m_field_list[1].int32_value = this.num;
        m_field_list[2].int32_value = this.pointNum;
        m_field_list[3].object_value = this.list;
        serialize_stream(stream);
    }

    public override void Deserialize(ProtoReaderStream stream) {
        reset();
        unserialize_stream(stream);
        ProtoField field = null;
        System.Collections.IList field_list = null;

        field = m_field_list[0];
        this.code = field.int32_value;
        field = m_field_list[1];
        this.num = field.int32_value;
        field = m_field_list[2];
        this.pointNum = field.int32_value;
        field = m_field_list[3];
        // The list is detached from slot 3 before its items are moved; the slot points back at
        // list only when reset next runs.
        field_list  = field.object_value as System.Collections.IList;
        field.object_value = null;
        if(field_list != null ) {
            for(int i=0; i < field_list.Count; ++i) {
                // An item of any other type becomes a null entry through the as cast.
                this.list.Add(field_list[i] as ChangeOccSkill);
            }
            field_list.Clear();
        }
    }

}

/// <summary>
/// Two int32 slots, index and pointNum, used as the element type of addSkillPointList.
/// </summary>
public class addSkillPointInfo: ProtoMessage, IDisposable, IObjectInPool {
    public int index;
    public int pointNum;

    public addSkillPointInfo () {
        this.m_field_size = 2;
        init_fields();
        reset();
    }

    public void reset() {
        ProtoField field = m_field_list[0];
        field.field_type = 1;
        field.int32_value = 0;
        this.index = 0;
        field = m_field_list[1];
        field.field_type = 1;
        field.int32_value = 0;
        this.pointNum = 0;
    }

    public void Dispose() {
        ProtoFactory.Instance().recycle_instance<addSkillPointInfo>("addSkillPointInfo", this);
    }

    public override void Serialize(ProtoWriterStream stream) {
        m_field_list[0].int32_value = this.index;
        m_field_list[1].int32_value = this.pointNum;
        serialize_stream(stream);
    }

    public override void Deserialize(ProtoReaderStream stream) {
        reset();
        unserialize_stream(stream);
        ProtoField field = null;

        field = m_field_list[0];
        this.index = field.int32_value;
        field = m_field_list[1];
        this.pointNum = field.int32_value;
    }

}

/// <summary>
/// A single list slot of addSkillPointInfo items and nothing else, so an empty message is just an
/// empty list.
/// </summary>
public class addSkillPointList: ProtoMessage, IDisposable, IObjectInPool {
    public  List<addSkillPointInfo> list = new List<addSkillPointInfo>();

    public addSkillPointList () {
        this.m_field_size = 1;
        init_fields();
        reset();
    }

    /// <summary>
    /// With only slot 0, reset consists of releasing the pooled items and then re-attaching or
    /// clearing the slot's list.
    /// </summary>
    public void reset() {
        ProtoField field = m_field_list[0];
        field.field_type = 108;
        field.field_type_name = "addSkillPointInfo";
        if(this.list != null && this.list.Count > 0){
            for(int i=0; i < this.list.Count; ++i) {
                (this.list[i]).Dispose();
            }
            this.list.Clear();
        }
        if(field.object_value == null) {
            field.object_value = this.list;
        } else {
            (field.object_value as System.Collections.IList).Clear();
        }
    }

    public void Dispose() {
        ProtoFactory.Instance().recycle_instance<addSkillPointList>("addSkillPointList", this);
    }

    public override void Serialize(ProtoWriterStream stream) {
        m_field_list[0].object_value = this.list;
        serialize_stream(stream);
    }

    /// <summary>
    /// Example: if the decoded list holds three items, list ends up with those three in the same
    /// order and the decoded list is cleared.
    /// </summary>
    public override void Deserialize(ProtoReaderStream stream) {
        reset();
        unserialize_stream(stream);
        ProtoField field = null;
        System.Collections.IList field_list = null;

        field = m_field_list[0];
        field_list  = field.object_value as System.Collections.IList;
        field.object_value = null;
        if(field_list != null ) {
            for(int i=0; i < field_list.Count; ++i) {
                this.list.Add(field_list[i] as addSkillPointInfo);
            }
            field_list.Clear();
        }
    }

}

/// <summary>
/// Three int32 slots (id, state, time) plus isNew, a bool carried in an int32 slot with type code
/// 10.
/// </summary>
public class Designation: ProtoMessage, IDisposable, IObjectInPool {
    public int id;
    public int state;
    public int time;
    public bool isNew;

    public Designation () {
        this.m_field_size = 4;
        init_fields();
        reset();
    }

    public void reset() {
        ProtoField field = m_field_list[0];
        field.field_type = 1;
        field.int32_value = 0;
        this.id = 0;
        field = m_field_list[1];
        field.field_type = 1;
        field.int32_value = 0;
        this.state = 0;
        field = m_field_list[2];
        field.field_type = 1;
        field.int32_value = 0;
        this.time = 0;
        field = m_field_list[3];
        // isNew has its own type code but still stores its value in int32_value, matching the 1/0
        // conversion in Serialize and Deserialize.
        field.field_type = 10;
        field.int32_value = 0;
        this.isNew = false;
    }

    public void Dispose() {
        ProtoFactory.Instance().recycle_instance<Designation>("Designation", this);
    }

    public override void Serialize(ProtoWriterStream stream) {
        m_field_list[0].int32_value = this.id;
        m_field_list[1].int32_value = this.state;
        m_field_list[2].int32_value = this.time;
        // true is written as 1 and false as 0.
        m_field_list[3].int32_value = this.isNew ? 1 : 0;
        serialize_stream(stream);
    }

    public override void Deserialize(ProtoReaderStream stream) {
        reset();
        unserialize_stream(stream);
        ProtoField field = null;

        field = m_field_list[0];
        this.id = field.int32_value;
        field = m_field_list[1];
        this.state = field.int32_value;
        field = m_field_list[2];
        this.time = field.int32_value;
        field = m_field_list[3];
        // Any nonzero value decodes as true, for example 1 or 5; only 0 gives false.
        this.isNew = (field.int32_value == 0 ? false : true);
    }

}

/// <summary>
/// Four list slots of Designation, one per public list in the order acquireds, activitys, vips,
/// achievements. Each slot follows the same reset, detach and move steps.
/// </summary>
public class DesignationInfo: ProtoMessage, IDisposable, IObjectInPool {
    public  List<Designation> acquireds = new List<Designation>();
    public  List<Designation> activitys = new List<Designation>();
    public  List<Designation> vips = new List<Designation>();
    public  List<Designation> achievements = new List<Designation>();

    public DesignationInfo () {
        this.m_field_size = 4;
        init_fields();
        reset();
    }

    /// <summary>
    /// Each of the four blocks disposes its own list's items and then re-attaches or clears its own
    /// slot.
    /// </summary>
    public void reset() {
        ProtoField field = m_field_list[0];
        field.field_type = 108;
        field.field_type_name = "Designation";
        if(this.acquireds != null && this.acquireds.Count > 0){
            for(int i=0; i < this.acquireds.Count; ++i) {
                (this.acquireds[i]).Dispose();
            }
            this.acquireds.Clear();
        }
        if(field.object_value == null) {
            field.object_value = this.acquireds;
        } else {
            (field.object_value as System.Collections.IList).Clear();
        }
        // Same steps for slot 1 and activitys; the slot index must stay paired with the same list
        // in Serialize and Deserialize.
        field = m_field_list[1];
        field.field_type = 108;
        field.field_type_name = "Designation";
        if(this.activitys != null && this.activitys.Count > 0){
            for(int i=0; i < this.activitys.Count; ++i) {
                (this.activitys[i]).Dispose();
            }
            this.activitys.Clear();
        }
        if(field.object_value == null) {
            field.object_value = this.activitys;
        } else {
            (field.object_value as System.Collections.IList).Clear();
        }
        field = m_field_list[2];
        field.field_type = 108;
        field.field_type_name = "Designation";
        if(this.vips != null && this.vips.Count > 0){
            for(int i=0; i < this.vips.Count; ++i) {
                (this.vips[i]).Dispose();
            }
            this.vips.Clear();
        }
        if(field.object_value == null) {
            field.object_value = this.vips;
        } else {
            (field.object_value as System.Collections.IList).Clear();
        }
        field = m_field_list[3];
        field.field_type = 108;
        field.field_type_name = "Designation";
        if(this.achievements != null && this.achievements.Count > 0){
            for(int i=0; i < this.achievements.Count; ++i) {
                (this.achievements[i]).Dispose();
            }
            this.achievements.Clear();
        }
        if(field.object_value == null) {
            field.object_value = this.achievements;
        } else {
            (field.object_value as System.Collections.IList).Clear();
        }
    }

    /// <summary>
    /// Recycles only the container; the four lists keep their Designation items until reset
    /// disposes them.
    /// </summary>
    public void Dispose() {
        ProtoFactory.Instance().recycle_instance<DesignationInfo>("DesignationInfo", this);
    }

    /// <summary>
    /// The slots receive references to the four lists, not copies, so serialize_stream sees their
    /// contents as they are now.
    /// </summary>
    public override void Serialize(ProtoWriterStream stream) {
        m_field_list[0].object_value = this.acquireds;
        m_field_list[1].object_value = this.activitys;
        m_field_list[2].object_value = this.vips;
        m_field_list[3].object_value = this.achievements;
        serialize_stream(stream);
    }

    /// <summary>
    /// Each slot is detached and drained into its own list, so items read from slot 2 go only into
    /// vips, and so on.
    /// </summary>
    public override void Deserialize(ProtoReaderStream stream) {
        reset();
        unserialize_stream(stream);
        ProtoField field = null;
        System.Collections.IList field_list = null;

        field = m_field_list[0];
        field_list  = field.object_value as System.Collections.IList;
        field.object_value = null;
        if(field_list != null ) {
            for(int i=0; i < field_list.Count; ++i) {
                this.acquireds.Add(field_list[i] as Designation);
            }
            field_list.Clear();
        }
        field = m_field_list[1];
        field_list  = field.object_value as System.Collections.IList;
        field.object_value = null;
        if(field_list != null ) {
            for(int i=0; i < field_list.Count; ++i) {
                this.activitys.Add(field_list[i] as Designation);
            }
            field_list.Clear();
        }
        field = m_field_list[2];
        field_list  = field.object_value as System.Collections.IList;
        field.object_value = null;
        if(field_list != null ) {
            for(int i=0; i < field_list.Count; ++i) {
                this.vips.Add(field_list[i] as Designation);
            }
            field_list.Clear();
        }
        field = m_field_list[3];
        field_list  = field.object_value as System.Collections.IList;
        field.object_value = null;
        if(field_list != null ) {
            for(int i=0; i < field_list.Count; ++i) {
                this.achievements.Add(field_list[i] as Designation);
            }
            field_list.Clear();
        }
    }

}

/// <summary>
/// An int num plus one nested Attr message in slot 1 (type 8). Unlike the list types, the child is
/// a single pooled object that this instance replaces on every Deserialize.
/// </summary>
public class DesignationAttr: ProtoMessage, IDisposable, IObjectInPool {
    public int num;
    /// <summary>
    /// Taken from the factory at construction, so reset normally only resets it in place.
    /// </summary>
    public Attr attr = ProtoFactory.Instance().create_instance("Attr") as Attr;

    public DesignationAttr () {
        this.m_field_size = 2;
        init_fields();
        reset();
    }

    public void reset() {
        ProtoField field = m_field_list[0];
        field.field_type = 1;
        field.int32_value = 0;
        this.num = 0;
        field = m_field_list[1];
        field.field_type = 8;
        field.field_type_name = "Attr";
        // Reuses the existing Attr by resetting it and creates a new one only when attr is null,
        // which happens after a Deserialize that found no Attr in the slot.
        if(this.attr != null) {
            this.attr.reset();
        }else {
            this.attr = ProtoFactory.Instance().create_instance("Attr") as Attr;
        }
        // Slot 1 is pointed at the current attr on every reset, whereas list slots are re-pointed
        // only when null.
        field.object_value = this.attr;
    }

    /// <summary>
    /// Recycles this object only; attr stays attached and is reset or replaced on the next reset or
    /// Deserialize.
    /// </summary>
    public void Dispose() {
        ProtoFactory.Instance().recycle_instance<DesignationAttr>("DesignationAttr", this);
    }

    public override void Serialize(ProtoWriterStream stream) {
        m_field_list[0].int32_value = this.num;
        m_field_list[1].object_value = this.attr;
        serialize_stream(stream);
    }

    /// <summary>
    /// reset runs first, so the Attr in place before reading has already been reset by the time it
    /// is disposed below.
    /// </summary>
    public override void Deserialize(ProtoReaderStream stream) {
        reset();
        unserialize_stream(stream);
        ProtoField field = null;

        field = m_field_list[0];
        this.num = field.int32_value;
        field = m_field_list[1];
        // Returns the old Attr to the pool before replacing it with the decoded one.
        if(this.attr != null) {
            (this.attr).Dispose();
        }
        // The as cast leaves attr null if the slot does not hold an Attr; the next reset then
        // creates a fresh one.
        this.attr = field.object_value as Attr;
        // The slot is detached from the child here, and reset re-attaches attr the next time it
        // runs.
        field.object_value = null;
    }

}

/// <summary>
/// Four int32 slots: color, star, count and ce, in that index order.
/// </summary>
public class EquipStrengThen: ProtoMessage, IDisposable, IObjectInPool {
    public int color;
    public int star;
    public int count;
    public int ce;

    public EquipStrengThen () {
        this.m_field_size = 4;
        init_fields();
        reset();
    }

    public void reset() {
        ProtoField field = m_field_list[0];
        field.field_type = 1;
        field.int32_value = 0;
        this.color = 0;
        field = m_field_list[1];
        field.field_type = 1;
        field.int32_value = 0;
        this.star = 0;
        field = m_field_list[2];
        field.field_type = 1;
        field.int32_value = 0;
        this.count = 0;
        field = m_field_list[3];
        field.field_type = 1;
        field.int32_value = 0;
        this.ce = 0;
    }

    public void Dispose() {
        ProtoFactory.Instance().recycle_instance<EquipStrengThen>("EquipStrengThen", this);
    }

    /// <summary>
    /// No range checks are applied: any int, negatives included, is copied into its slot as is.
    /// </summary>
    public override void Serialize(ProtoWriterStream stream) {
        m_field_list[0].int32_value = this.color;
        m_field_list[1].int32_value = this.star;
        m_field_list[2].int32_value = this.count;
        m_field_list[3].int32_value = this.ce;
        serialize_stream(stream);
    }

    public override void Deserialize(ProtoReaderStream stream) {
        reset();
        unserialize_stream(stream);
        ProtoField field = null;

        field = m_field_list[0];
        this.color = field.int32_value;
        field = m_field_list[1];
        this.star = field.int32_value;
        field = m_field_list[2];
        this.count = field.int32_value;
        field = m_field_list[3];
        this.ce = field.int32_value;
    }

}

/// <summary>
/// Two int32 slots, index and ce.
/// </summary>
public class WingStrengThen: ProtoMessage, IDisposable, IObjectInPool {
    public int index;
    public int ce;

    public WingStrengThen () {
        this.m_field_size = 2;
        init_fields();
        reset();
    }

    public void reset() {
        ProtoField field = m_field_list[0];
        field.field_type = 1;
        field.int32_value = 0;
        this.index = 0;
        field = m_field_list[1];
        field.field_type = 1;
        field.int32_value = 0;
        this.ce = 0;
    }

    public void Dispose() {
        ProtoFactory.Instance().recycle_instance<WingStrengThen>("WingStrengThen", this);
    }

    public override void Serialize(ProtoWriterStream stream) {
        m_field_list[0].int32_value = this.index;
        m_field_list[1].int32_value = this.ce;
        serialize_stream(stream);
    }

    public override void Deserialize(ProtoReaderStream stream) {
        reset();
        unserialize_stream(stream);
        ProtoField field = null;

        field = m_field_list[0];
        this.index = field.int32_value;
        field = m_field_list[1];
        this.ce = field.int32_value;
    }

}

/// <summary>
/// Three int32 slots: code, level and ce.
/// </summary>
public class StrongStrengthen: ProtoMessage, IDisposable, IObjectInPool {
    public int code;
    public int level;
    public int ce;

    public StrongStrengthen () {
        this.m_field_size = 3;
        init_fields();
        reset();
    }

    public void reset() {
        ProtoField field = m_field_list[0];
        field.field_type = 1;
        field.int32_value = 0;
        this.code = 0;
        field = m_field_list[1];
        field.field_type = 1;
        field.int32_value = 0;
        this.level = 0;
        field = m_field_list[2];
        field.field_type = 1;
        field.int32_value = 0;
        this.ce = 0;
    }

    public void Dispose() {
        ProtoFactory.Instance().recycle_instance<StrongStrengthen>("StrongStrengthen", this);
    }

    public override void Serialize(ProtoWriterStream stream) {
        m_field_list[0].int32_value = this.code;
        m_field_list[1].int32_value = this.level;
        m_field_list[2].int32_value = this.ce;
        serialize_stream(stream);
    }

    public override void Deserialize(ProtoReaderStream stream) {
        reset();
        unserialize_stream(stream);
        ProtoField field = null;

        field = m_field_list[0];
        this.code = field.int32_value;
        field = m_field_list[1];
        this.level = field.int32_value;
        field = m_field_list[2];
        this.ce = field.int32_value;
    }

}

/// <summary>
/// Three int32 slots: code, title and ce.
/// </summary>
public class TitleStrengThen: ProtoMessage, IDisposable, IObjectInPool {
    public int code;
    public int title;
    public int ce;

    public TitleStrengThen () {
        this.m_field_size = 3;
        init_fields();
        reset();
    }

    public void reset() {
        ProtoField field = m_field_list[0];
        field.field_type = 1;
        field.int32_value = 0;
        this.code = 0;
        field = m_field_list[1];
        field.field_type = 1;
        field.int32_value = 0;
        this.title = 0;
        field = m_field_list[2];
        field.field_type = 1;
        field.int32_value = 0;
        this.ce = 0;
    }

    public void Dispose() {
        ProtoFactory.Instance().recycle_instance<TitleStrengThen>("TitleStrengThen", this);
    }

    public override void Serialize(ProtoWriterStream stream) {
        m_field_list[0].int32_value = this.code;
        m_field_list[1].int32_value = this.title;
        m_field_list[2].int32_value = this.ce;
        serialize_stream(stream);
    }

    public override void Deserialize(ProtoReaderStream stream) {
        reset();
        unserialize_stream(stream);
        ProtoField field = null;

        field = m_field_list[0];
        this.code = field.int32_value;
        field = m_field_list[1];
        this.title = field.int32_value;
        field = m_field_list[2];
        this.ce = field.int32_value;
    }

}

/// <summary>
/// Four int32 slots: code, color, count and ce.
/// </summary>
public class FayinStrengThen: ProtoMessage, IDisposable, IObjectInPool {
    public int code;
    public int color;
    public int count;
    public int ce;

    public FayinStrengThen () {
        this.m_field_size = 4;
        init_fields();
        reset();
    }

    public void reset() {
        ProtoField field = m_field_list[0];
        field.field_type = 1;
        field.int32_value = 0;
        this.code = 0;
        field = m_field_list[1];
        field.field_type = 1;
        field.int32_value = 0;
        this.color = 0;
        field = m_field_list[2];
        field.field_type = 1;
        field.int32_value = 0;
        this.count = 0;
        field = m_field_list[3];
        field.field_type = 1;
        field.int32_value = 0;
        this.ce = 0;
    }

    public void Dispose() {
        ProtoFactory.Instance().recycle_instance<FayinStrengThen>("FayinStrengThen", this);
    }

    public override void Serialize(ProtoWriterStream stream) {
        m_field_list[0].int32_value = this.code;
        m_field_list[1].int32_value = this.color;
        m_field_list[2].int32_value = this.count;
        m_field_list[3].int32_value = this.ce;
        serialize_stream(stream);
    }

    public override void Deserialize(ProtoReaderStream stream) {
        reset();
        unserialize_stream(stream);
        ProtoField field = null;

        field = m_field_list[0];
        this.code = field.int32_value;
        field = m_field_list[1];
        this.color = field.int32_value;
        field = m_field_list[2];
        this.count = field.int32_value;
        field = m_field_list[3];
        this.ce = field.int32_value;
    }

}

/// <summary>
/// Four int32 slots: code, grade, star and ce.
/// </summary>
public class PetStrengThen: ProtoMessage, IDisposable, IObjectInPool {
    public int code;
    public int grade;
    public int star;
    public int ce;

    public PetStrengThen () {
        this.m_field_size = 4;
        init_fields();
        reset();
    }

    public void reset() {
        ProtoField field = m_field_list[0];
        field.field_type = 1;
        field.int32_value = 0;
        this.code = 0;
        field = m_field_list[1];
        field.field_type = 1;
        field.int32_value = 0;
        this.grade = 0;
        field = m_field_list[2];
        field.field_type = 1;
        field.int32_value = 0;
        this.star = 0;
        field = m_field_list[3];
        field.field_type = 1;
        field.int32_value = 0;
        this.ce = 0;
    }

    public void Dispose() {
        ProtoFactory.Instance().recycle_instance<PetStrengThen>("PetStrengThen", this);
    }

    public override void Serialize(ProtoWriterStream stream) {
        m_field_list[0].int32_value = this.code;
        m_field_list[1].int32_value = this.grade;
        m_field_list[2].int32_value = this.star;
        m_field_list[3].int32_value = this.ce;
        serialize_stream(stream);
    }

    public override void Deserialize(ProtoReaderStream stream) {
        reset();
        unserialize_stream(stream);
        ProtoField field = null;

        field = m_field_list[0];
        this.code = field.int32_value;
        field = m_field_list[1];
        this.grade = field.int32_value;
        field = m_field_list[2];
        this.star = field.int32_value;
        field = m_field_list[3];
        this.ce = field.int32_value;
    }

}

/// <summary>
/// Three int32 slots: code, level and ce.
/// </summary>
public class RideStrengThen: ProtoMessage, IDisposable, IObjectInPool {
    public int code;
    public int level;
    public int ce;

    public RideStrengThen () {
        this.m_field_size = 3;
        init_fields();
        reset();
    }

    public void reset() {
        ProtoField field = m_field_list[0];
        field.field_type = 1;
        field.int32_value = 0;
        this.code = 0;
        field = m_field_list[1];
        field.field_type = 1;
        field.int32_value = 0;
        this.level = 0;
        field = m_field_list[2];
        field.field_type = 1;
        field.int32_value = 0;
        this.ce = 0;
    }

    public void Dispose() {
        ProtoFactory.Instance().recycle_instance<RideStrengThen>("RideStrengThen", this);
    }

    public override void Serialize(ProtoWriterStream stream) {
        m_field_list[0].int32_value = this.code;
        m_field_list[1].int32_value = this.level;
        m_field_list[2].int32_value = this.ce;
        serialize_stream(stream);
    }

    public override void Deserialize(ProtoReaderStream stream) {
        reset();
        unserialize_stream(stream);
        ProtoField field = null;

        field = m_field_list[0];
        this.code = field.int32_value;
        field = m_field_list[1];
        this.level = field.int32_value;
        field = m_field_list[2];
        this.ce = field.int32_value;
    }

}

/// <summary>
/// Four int32 slots: code, type, level and ce.
/// </summary>
public class ShenbingStrengThen: ProtoMessage, IDisposable, IObjectInPool {
    public int code;
    public int type;
    public int level;
    public int ce;

    public ShenbingStrengThen () {
        this.m_field_size = 4;
        init_fields();
        reset();
    }

    public void reset() {
        ProtoField field = m_field_list[0];
        field.field_type = 1;
        field.int32_value = 0;
        this.code = 0;
        field = m_field_list[1];
        field.field_type = 1;
        field.int32_value = 0;
        this.type = 0;
        field = m_field_list[2];
        field.field_type = 1;
        field.int32_value = 0;
        this.level = 0;
        field = m_field_list[3];
        field.field_type = 1;
        field.int32_value = 0;
        this.ce = 0;
    }

    public void Dispose() {
        ProtoFactory.Instance().recycle_instance<ShenbingStrengThen>("ShenbingStrengThen", this);
    }

    public override void Serialize(ProtoWriterStream stream) {
        m_field_list[0].int32_value = this.code;
        m_field_list[1].int32_value = this.type;
        m_field_list[2].int32_value = this.level;
        m_field_list[3].int32_value = this.ce;
        serialize_stream(stream);
    }

    /// <summary>
    /// Reads the four slots back in the same index order Serialize wrote them.
    /// </summary>
    public override void Deserialize(ProtoReaderStream stream) {
        reset();
        unserialize_stream(stream);
        ProtoField field = null;

        field = m_field_list[0];
        this.code = field.int32_value;
        field = m_field_list[1];
        this.type = field.int32_value;
        field = m_field_list[2];
        this.level = field.int32_value;
        field = m_field_list[3];
        this.ce = field.int32_value;
    }

}

}
