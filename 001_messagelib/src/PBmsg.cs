/*
 * Defines pooled message classes that copy their public fields into a list of ProtoField slots and
 * back around stream encoding. Each constructor sets the slot count, calls init_fields and then
 * reset, which gives every slot its type code and zeroes both the slot and the matching public
 * field. Serialize copies the public fields into their slots in declaration order and then calls
 * serialize_stream. Deserialize resets, calls unserialize_stream, and copies the slots back.
 * Nested messages and lists are adopted from their slots, and those slots are then nulled. Dispose
 * hands the instance to ProtoFactory under its class name, and nested children are created through
 * the same factory.
 */
using System;
using System.Collections;
using System.Collections.Generic;
namespace msg
{
	/// <summary>
	/// Eight-slot message whose slot index follows field declaration order, from type at 0 to
	/// pickupType at 7. reset, Serialize and Deserialize must all use the same index for a given
	/// field, or values land in the wrong field.
	/// </summary>
	public class DropInfo : ProtoMessage, IDisposable, IObjectInPool
	{
		public int type = 0;
		public double itemId = 0;
		public int copper = 0;
		public int dropType = 0;
		public double protectedTm = 0;
		/// <summary>
		/// Repeated double values kept in slot 5. Deserialize replaces this reference with the list
		/// read from the stream, so an outside reference taken before a decode may no longer be the
		/// one the message uses.
		/// </summary>
		public List<double> owerId = new List<double>();
		public int displayType = 0;
		public int pickupType = 0;
		/// <summary>
		/// The slot count is assigned before init_fields, and reset then indexes slots 0 through 7,
		/// so this count and reset's indexes have to agree.
		/// </summary>
		public DropInfo(){
			m_field_size = 8;
			init_fields ();
			reset ();
		}
		/// <summary>
		/// Returns the object to its just-constructed state. Each slot gets its type code and a
		/// zero value and the public field is zeroed as well, so a pooled instance carries nothing
		/// from earlier use.
		/// </summary>
		public void reset(){
			ProtoField field = null;
			field = m_field_list[0];
			field.field_type = ProtoField.INT32;
			field.int32_value = 0;
			type = 0;
			field = m_field_list[1];
			field.field_type = ProtoField.DOUBLE;
			field.double_value = 0;
			itemId = 0;
			field = m_field_list[2];
			field.field_type = ProtoField.INT32;
			field.int32_value = 0;
			copper = 0;
			field = m_field_list[3];
			field.field_type = ProtoField.INT32;
			field.int32_value = 0;
			dropType = 0;
			field = m_field_list[4];
			field.field_type = ProtoField.DOUBLE;
			field.double_value = 0;
			protectedTm = 0;
			field = m_field_list[5];
			// Slot 5 is typed with a literal code rather than a named ProtoField constant;
			// SkillPlay uses the same literal for its repeated double list.
			field.field_type = 106;
			// owerId is emptied first. The slot is bound to it only when the slot is null, as it
			// is after Deserialize; otherwise the list already in the slot is cleared, which after
			// Serialize is owerId itself.
			owerId.Clear();
			if (field.object_value == null) {
				field.object_value = owerId;
			} else {
				(field.object_value as IList).Clear();
			}
			field = m_field_list[6];
			field.field_type = ProtoField.INT32;
			field.int32_value = 0;
			displayType = 0;
			field = m_field_list[7];
			field.field_type = ProtoField.INT32;
			field.int32_value = 0;
			pickupType = 0;
		}
		/// <summary>
		/// Hands this instance back to the factory under the key "DropInfo", the same key PkShowBox
		/// passes to create_instance for its child.
		/// </summary>
		public void Dispose(){
			ProtoFactory.Instance().recycle_instance("DropInfo",this);
		}
		/// <summary>
		/// The public fields are what gets encoded; they overwrite the slots right before
		/// serialize_stream, so values written straight into the slots beforehand are lost.
		/// </summary>
		public override void Serialize(ProtoWriterStream stream){
			m_field_list[0].int32_value = type;
			m_field_list[1].double_value = itemId;
			m_field_list[2].int32_value = copper;
			m_field_list[3].int32_value = dropType;
			m_field_list[4].double_value = protectedTm;
			m_field_list[5].object_value = owerId;
			m_field_list[6].int32_value = displayType;
			m_field_list[7].int32_value = pickupType;
			serialize_stream (stream);
		}
		/// <summary>
		/// reset runs before unserialize_stream, so any slot the stream does not set still holds
		/// reset's zero rather than a value left over from earlier use.
		/// </summary>
		public override void Deserialize(ProtoReaderStream stream){
			reset ();
			unserialize_stream (stream);
			ProtoField tempField = null;
			tempField = m_field_list[0];
			type = tempField.int32_value;
			tempField = m_field_list[1];
			itemId = tempField.double_value;
			tempField = m_field_list[2];
			copper = tempField.int32_value;
			tempField = m_field_list[3];
			dropType = tempField.int32_value;
			tempField = m_field_list[4];
			protectedTm = tempField.double_value;
			tempField = m_field_list[5];
			// The list the reader left in slot 5 becomes owerId, and the slot is nulled so it no
			// longer refers to it; the next reset then rebinds the slot to this list.
			owerId = tempField.object_value as List<double>;
			tempField.object_value = null;
			tempField = m_field_list[6];
			displayType = tempField.int32_value;
			tempField = m_field_list[7];
			pickupType = tempField.int32_value;
		}
	}
	/// <summary>
	/// Three-slot message made of two nested messages and a bool. The nested instances come from
	/// the factory and are reused by reset instead of being recreated.
	/// </summary>
	public class PkShowBox : ProtoMessage, IDisposable, IObjectInPool
	{
		/// <summary>
		/// Field initializers run before the constructor body, so the child already exists when the
		/// constructor's reset runs and takes the reset branch, not the create branch.
		/// </summary>
		public PkShowBase baseInfo = ProtoFactory.Instance().create_instance("PkShowBase") as PkShowBase;
		public DropInfo dropInfo = ProtoFactory.Instance().create_instance("DropInfo") as DropInfo;
		public bool firstShow = false;
		public PkShowBox(){
			m_field_size = 3;
			init_fields ();
			reset ();
		}
		public void reset(){
			ProtoField field = null;
			field = m_field_list[0];
			field.field_type = ProtoField.MESSAGE;
			field.field_type_name = "PkShowBase";
			// An existing child is reset in place, and a new one is fetched from the factory only
			// when the reference is null. Either way, the slot then points at the current child so
			// Serialize and the reader work on it.
			if (baseInfo != null) {
				baseInfo.reset ();
			} else {
				baseInfo = ProtoFactory.Instance().create_instance("PkShowBase") as PkShowBase;
			}
			field.object_value = baseInfo;
			field = m_field_list[1];
			field.field_type = ProtoField.MESSAGE;
			field.field_type_name = "DropInfo";
			if (dropInfo != null) {
				dropInfo.reset ();
			} else {
				dropInfo = ProtoFactory.Instance().create_instance("DropInfo") as DropInfo;
			}
			field.object_value = dropInfo;
			field = m_field_list[2];
			// The bool travels in int32_value under a literal type code rather than a named
			// constant.
			field.field_type = 10;
			field.int32_value = 0;
			firstShow = false;
		}
		public void Dispose(){
			ProtoFactory.Instance().recycle_instance("PkShowBox",this);
		}
		public override void Serialize(ProtoWriterStream stream){
			m_field_list[0].object_value = baseInfo;
			m_field_list[1].object_value = dropInfo;
			// Writes true as 1 and false as 0.
			m_field_list[2].int32_value = firstShow?1:0;
			serialize_stream (stream);
		}
		/// <summary>
		/// After the stream is read, each nested slot's previous child is recycled before the
		/// slot's object is adopted.
		/// </summary>
		public override void Deserialize(ProtoReaderStream stream){
			reset ();
			unserialize_stream (stream);
			ProtoField tempField = null;
			tempField = m_field_list[0];
			// The child held before decoding goes back to the pool, then the object the reader
			// left in slot 0 becomes baseInfo and the slot is nulled so only the field refers to
			// it.
			if (baseInfo != null) {
				baseInfo.Dispose();
			}
			baseInfo = tempField.object_value as PkShowBase;
			tempField.object_value = null;
			tempField = m_field_list[1];
			if (dropInfo != null) {
				dropInfo.Dispose();
			}
			dropInfo = tempField.object_value as DropInfo;
			tempField.object_value = null;
			tempField = m_field_list[2];
			// Any nonzero value reads back as true; a stored 2, for example, gives true and 0
			// gives false.
			firstShow = tempField.int32_value != 0;
		}
	}
	/// <summary>
	/// Four repeated lists of nested messages. Unlike the repeated number lists, their elements are
	/// pooled messages that reset disposes one by one.
	/// </summary>
	public class PkShowInfoArray : ProtoMessage, IDisposable, IObjectInPool
	{
		public List<PkShowHuman> human = new List<PkShowHuman>();
		public List<PkShowMonster> monster = new List<PkShowMonster>();
		public List<PkShowNpc> npc = new List<PkShowNpc>();
		public List<PkShowBox> box = new List<PkShowBox>();
		public PkShowInfoArray(){
			m_field_size = 4;
			init_fields ();
			reset ();
		}
		public void reset(){
			ProtoField field = null;
			field = m_field_list[0];
			// A repeated nested message combines MESSAGE with REPEATED_FLAG, and the element type
			// name is set alongside it.
			field.field_type = ProtoField.MESSAGE | ProtoField.REPEATED_FLAG;
			field.field_type_name = "PkShowHuman";
			// Every element is disposed back to the pool before the list is emptied; with three
			// entries, three Dispose calls run and Count then drops to 0.
			if (human != null && human.Count > 0) {
				for (int i = 0; i < human.Count; i++) {
					human[i].Dispose();
				}
				human.Clear();
			}
			// If the slot already holds a list, it is only cleared and not disposed, so elements
			// are recycled solely through the loop above.
			if (field.object_value == null) {
				field.object_value = human;
			} else {
				(field.object_value as IList).Clear();
			}
			field = m_field_list[1];
			field.field_type = ProtoField.MESSAGE | ProtoField.REPEATED_FLAG;
			field.field_type_name = "PkShowMonster";
			if (monster != null && monster.Count > 0) {
				for (int i = 0; i < monster.Count; i++) {
					monster[i].Dispose();
				}
				monster.Clear();
			}
			if (field.object_value == null) {
				field.object_value = monster;
			} else {
				(field.object_value as IList).Clear();
			}
			field = m_field_list[2];
			field.field_type = ProtoField.MESSAGE | ProtoField.REPEATED_FLAG;
			field.field_type_name = "PkShowNpc";
			if (npc != null && npc.Count > 0) {
				for (int i = 0; i < npc.Count; i++) {
					npc[i].Dispose();
				}
				npc.Clear();
			}
			if (field.object_value == null) {
				field.object_value = npc;
			} else {
				(field.object_value as IList).Clear();
			}
			field = m_field_list[3];
			field.field_type = ProtoField.MESSAGE | ProtoField.REPEATED_FLAG;
			field.field_type_name = "PkShowBox";
			if (box != null && box.Count > 0) {
				for (int i = 0; i < box.Count; i++) {
					box[i].Dispose();
				}
				box.Clear();
			}
			if (field.object_value == null) {
				field.object_value = box;
			} else {
				(field.object_value as IList).Clear();
			}
		}
		public void Dispose(){
			ProtoFactory.Instance().recycle_instance("PkShowInfoArray",this);
		}
		public override void Serialize(ProtoWriterStream stream){
			m_field_list[0].object_value = human;
			m_field_list[1].object_value = monster;
			m_field_list[2].object_value = npc;
			m_field_list[3].object_value = box;
			serialize_stream (stream);
		}
		public override void Deserialize(ProtoReaderStream stream){
			// reset empties all four member lists and recycles their old elements, so the elements
			// read below are the only ones present afterward.
			reset ();
			unserialize_stream (stream);
			ProtoField tempField = null;
			IList tempList = null;
			tempField = m_field_list[0];
			// Each repeated slot is taken out of its field and the field nulled. Its elements are
			// appended to the member list, and the reader's list is cleared so it no longer refers
			// to the adopted elements.
			tempList = tempField.object_value as IList;
			tempField.object_value = null;
			if (tempList != null) {
				for (int i = 0; i < tempList.Count; i++) {
					human.Add (tempList[i] as PkShowHuman);
				}
				tempList.Clear();
			}
			tempField = m_field_list[1];
			tempList = tempField.object_value as IList;
			tempField.object_value = null;
			if (tempList != null) {
				for (int i = 0; i < tempList.Count; i++) {
					monster.Add (tempList[i] as PkShowMonster);
				}
				tempList.Clear();
			}
			tempField = m_field_list[2];
			tempList = tempField.object_value as IList;
			tempField.object_value = null;
			if (tempList != null) {
				for (int i = 0; i < tempList.Count; i++) {
					npc.Add (tempList[i] as PkShowNpc);
				}
				tempList.Clear();
			}
			tempField = m_field_list[3];
			tempList = tempField.object_value as IList;
			tempField.object_value = null;
			if (tempList != null) {
				for (int i = 0; i < tempList.Count; i++) {
					box.Add (tempList[i] as PkShowBox);
				}
				tempList.Clear();
			}
		}
	}
	/// <summary>
	/// An int32 code plus three nested messages, one of which is the PkShowInfoArray container.
	/// Resetting this message cascades, because others.reset disposes every element of that
	/// container's four lists.
	/// </summary>
	public class PkEnterScene : ProtoMessage, IDisposable, IObjectInPool
	{
		public int code = 0;
		/// <summary>
		/// Like the other two children, it is created by the factory when the object is built and
		/// reused by reset afterward.
		/// </summary>
		public SceneInfo sceneInfo = ProtoFactory.Instance().create_instance("SceneInfo") as SceneInfo;
		public PkShowInfoArray others = ProtoFactory.Instance().create_instance("PkShowInfoArray") as PkShowInfoArray;
		public PkShowHuman self = ProtoFactory.Instance().create_instance("PkShowHuman") as PkShowHuman;
		public PkEnterScene(){
			m_field_size = 4;
			init_fields ();
			reset ();
		}
		/// <summary>
		/// Slot 0 is a plain int32; slots 1 to 3 follow the reuse-or-create pattern for nested
		/// children, and each slot is left pointing at its current child.
		/// </summary>
		public void reset(){
			ProtoField field = null;
			field = m_field_list[0];
			field.field_type = ProtoField.INT32;
			field.int32_value = 0;
			code = 0;
			field = m_field_list[1];
			field.field_type = ProtoField.MESSAGE;
			field.field_type_name = "SceneInfo";
			if (sceneInfo != null) {
				sceneInfo.reset ();
			} else {
				sceneInfo = ProtoFactory.Instance().create_instance("SceneInfo") as SceneInfo;
			}
			field.object_value = sceneInfo;
			field = m_field_list[2];
			field.field_type = ProtoField.MESSAGE;
			field.field_type_name = "PkShowInfoArray";
			if (others != null) {
				others.reset ();
			} else {
				others = ProtoFactory.Instance().create_instance("PkShowInfoArray") as PkShowInfoArray;
			}
			field.object_value = others;
			field = m_field_list[3];
			field.field_type = ProtoField.MESSAGE;
			field.field_type_name = "PkShowHuman";
			if (self != null) {
				self.reset ();
			} else {
				self = ProtoFactory.Instance().create_instance("PkShowHuman") as PkShowHuman;
			}
			field.object_value = self;
		}
		public void Dispose(){
			ProtoFactory.Instance().recycle_instance("PkEnterScene",this);
		}
		public override void Serialize(ProtoWriterStream stream){
			m_field_list[0].int32_value = code;
			m_field_list[1].object_value = sceneInfo;
			m_field_list[2].object_value = others;
			m_field_list[3].object_value = self;
			serialize_stream (stream);
		}
		public override void Deserialize(ProtoReaderStream stream){
			// Each nested slot follows the same order: recycle the previous child, adopt the
			// decoded object from the slot, null the slot.
			reset ();
			unserialize_stream (stream);
			ProtoField tempField = null;
			tempField = m_field_list[0];
			code = tempField.int32_value;
			tempField = m_field_list[1];
			if (sceneInfo != null) {
				sceneInfo.Dispose();
			}
			sceneInfo = tempField.object_value as SceneInfo;
			tempField.object_value = null;
			tempField = m_field_list[2];
			// The container is recycled as a whole here, and its lists are not reset at this
			// point.
			if (others != null) {
				others.Dispose();
			}
			others = tempField.object_value as PkShowInfoArray;
			tempField.object_value = null;
			tempField = m_field_list[3];
			if (self != null) {
				self.Dispose();
			}
			self = tempField.object_value as PkShowHuman;
			tempField.object_value = null;
		}
	}
	/// <summary>
	/// Two doubles in slots 0 and 1 with no nested objects, so Deserialize has no ownership
	/// transfer to handle.
	/// </summary>
	public class LeaveObj : ProtoMessage, IDisposable, IObjectInPool
	{
		public double objId = 0;
		public double pickupId = 0;
		public LeaveObj(){
			m_field_size = 2;
			init_fields ();
			reset ();
		}
		public void reset(){
			ProtoField field = null;
			field = m_field_list[0];
			field.field_type = ProtoField.DOUBLE;
			field.double_value = 0;
			objId = 0;
			field = m_field_list[1];
			field.field_type = ProtoField.DOUBLE;
			field.double_value = 0;
			pickupId = 0;
		}
		public void Dispose(){
			ProtoFactory.Instance().recycle_instance("LeaveObj",this);
		}
		public override void Serialize(ProtoWriterStream stream){
			m_field_list[0].double_value = objId;
			m_field_list[1].double_value = pickupId;
			serialize_stream (stream);
		}
		public override void Deserialize(ProtoReaderStream stream){
			reset ();
			unserialize_stream (stream);
			ProtoField tempField = null;
			tempField = m_field_list[0];
			objId = tempField.double_value;
			tempField = m_field_list[1];
			pickupId = tempField.double_value;
		}
	}
	/// <summary>
	/// One repeated list of LeaveObj, with the same dispose-then-clear reset and copy-out
	/// Deserialize as PkShowInfoArray.
	/// </summary>
	public class PkLeaveScreenInfoArray : ProtoMessage, IDisposable, IObjectInPool
	{
		public List<LeaveObj> objs = new List<LeaveObj>();
		public PkLeaveScreenInfoArray(){
			m_field_size = 1;
			init_fields ();
			reset ();
		}
		public void reset(){
			ProtoField field = null;
			field = m_field_list[0];
			field.field_type = ProtoField.MESSAGE | ProtoField.REPEATED_FLAG;
			field.field_type_name = "LeaveObj";
			// With two LeaveObj entries, both are recycled through Dispose before objs is cleared.
			if (objs != null && objs.Count > 0) {
				for (int i = 0; i < objs.Count; i++) {
					objs[i].Dispose();
				}
				objs.Clear();
			}
			if (field.object_value == null) {
				field.object_value = objs;
			} else {
				(field.object_value as IList).Clear();
			}
		}
		public void Dispose(){
			ProtoFactory.Instance().recycle_instance("PkLeaveScreenInfoArray",this);
		}
		public override void Serialize(ProtoWriterStream stream){
			m_field_list[0].object_value = objs;
			serialize_stream (stream);
		}
		public override void Deserialize(ProtoReaderStream stream){
			reset ();
			unserialize_stream (stream);
			ProtoField tempField = null;
			IList tempList = null;
			tempField = m_field_list[0];
			// The reader's list is detached from the slot before its elements move into objs, and
			// then it is cleared.
			tempList = tempField.object_value as IList;
			tempField.object_value = null;
			if (tempList != null) {
				for (int i = 0; i < tempList.Count; i++) {
					objs.Add (tempList[i] as LeaveObj);
				}
				tempList.Clear();
			}
		}
	}
	/// <summary>
	/// One repeated PkShowHuman list with the same ownership rules as the human list in
	/// PkShowInfoArray: elements are recycled on reset and adopted on Deserialize.
	/// </summary>
	public class NearbyHumanArry : ProtoMessage, IDisposable, IObjectInPool
	{
		public List<PkShowHuman> human = new List<PkShowHuman>();
		public NearbyHumanArry(){
			m_field_size = 1;
			init_fields ();
			reset ();
		}
		public void reset(){
			ProtoField field = null;
			field = m_field_list[0];
			field.field_type = ProtoField.MESSAGE | ProtoField.REPEATED_FLAG;
			field.field_type_name = "PkShowHuman";
			if (human != null && human.Count > 0) {
				for (int i = 0; i < human.Count; i++) {
					human[i].Dispose();
				}
				human.Clear();
			}
			if (field.object_value == null) {
				field.object_value = human;
			} else {
				(field.object_value as IList).Clear();
			}
		}
		public void Dispose(){
			ProtoFactory.Instance().recycle_instance("NearbyHumanArry",this);
		}
		public override void Serialize(ProtoWriterStream stream){
			m_field_list[0].object_value = human;
			serialize_stream (stream);
		}
		public override void Deserialize(ProtoReaderStream stream){
			reset ();
			unserialize_stream (stream);
			ProtoField tempField = null;
			IList tempList = null;
			tempField = m_field_list[0];
			tempList = tempField.object_value as IList;
			tempField.object_value = null;
			if (tempList != null) {
				for (int i = 0; i < tempList.Count; i++) {
					human.Add (tempList[i] as PkShowHuman);
				}
				tempList.Clear();
			}
		}
	}
	/// <summary>
	/// Repeated int32 values. Because they are plain numbers, reset clears mapIds without disposing
	/// anything, and Deserialize adopts the reader's list object whole instead of copying elements.
	/// </summary>
	public class SceneBranch : ProtoMessage, IDisposable, IObjectInPool
	{
		public List<int> mapIds = new List<int>();
		public SceneBranch(){
			m_field_size = 1;
			init_fields ();
			reset ();
		}
		public void reset(){
			ProtoField field = null;
			field = m_field_list[0];
			// This repeated number list combines INT32 with REPEATED_FLAG, whereas the repeated
			// double lists in this file use a literal type code.
			field.field_type = ProtoField.INT32 | ProtoField.REPEATED_FLAG;
			mapIds.Clear();
			if (field.object_value == null) {
				field.object_value = mapIds;
			} else {
				(field.object_value as IList).Clear();
			}
		}
		public void Dispose(){
			ProtoFactory.Instance().recycle_instance("SceneBranch",this);
		}
		public override void Serialize(ProtoWriterStream stream){
			m_field_list[0].object_value = mapIds;
			serialize_stream (stream);
		}
		public override void Deserialize(ProtoReaderStream stream){
			reset ();
			unserialize_stream (stream);
			ProtoField tempField = null;
			tempField = m_field_list[0];
			// mapIds becomes the list the reader produced, and the slot is nulled; the next reset
			// rebinds the slot to that list.
			mapIds = tempField.object_value as List<int>;
			tempField.object_value = null;
		}
	}
    /// <summary>
    /// Three scalar slots: a string followed by two int32 values.
    /// </summary>
    public class CompanionInfo : ProtoMessage, IDisposable, IObjectInPool
    {
        public string name = "";
        public int occ = 0;
        public int intimacy = 0;
        public CompanionInfo()
        {
            m_field_size = 3;
            init_fields();
            reset();
        }
        /// <summary>
        /// The string is reset to empty rather than null in both the slot and the public field, so
        /// readers of name after reset see "".
        /// </summary>
        public void reset()
        {
            ProtoField field = null;
            field = m_field_list[0];
            field.field_type = ProtoField.STRING;
            field.string_value = "";
            name = "";
            field = m_field_list[1];
            field.field_type = ProtoField.INT32;
            field.int32_value = 0;
            occ = 0;
            field = m_field_list[2];
            field.field_type = ProtoField.INT32;
            field.int32_value = 0;
            intimacy = 0;
        }
        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance("CompanionInfo", this);
        }
        public override void Serialize(ProtoWriterStream stream)
        {
            m_field_list[0].string_value = name;
            m_field_list[1].int32_value = occ;
            m_field_list[2].int32_value = intimacy;
            serialize_stream(stream);
        }
        public override void Deserialize(ProtoReaderStream stream)
        {
            reset();
            unserialize_stream(stream);
            ProtoField tempField = null;
            tempField = m_field_list[0];
            name = tempField.string_value;
            tempField = m_field_list[1];
            occ = tempField.int32_value;
            tempField = m_field_list[2];
            intimacy = tempField.int32_value;
        }
    }
    /// <summary>
    /// Ten scalar slots mixing double, uint32 and int32. Each public field's C# type matches the
    /// value property of its slot; for example, maxMp uses uint32_value. Changing a field's type
    /// means changing reset, Serialize and Deserialize together.
    /// </summary>
    public class CombatHp : ProtoMessage, IDisposable, IObjectInPool
	{
		public double objId = 0;
		public double maxHp = 0;
		public uint maxMp = 0;
		public double curHp = 0;
		public uint curMp = 0;
		public int hpType = 0;
		public int hp = 0;
		public int skillId = 0;
		public int section = 0;
		public double sourObjId = 0;
		public CombatHp(){
			m_field_size = 10;
			init_fields ();
			reset ();
		}
		public void reset(){
			ProtoField field = null;
			field = m_field_list[0];
			field.field_type = ProtoField.DOUBLE;
			field.double_value = 0;
			objId = 0;
			field = m_field_list[1];
			field.field_type = ProtoField.DOUBLE;
			field.double_value = 0;
			maxHp = 0;
			field = m_field_list[2];
			// Slots 2 and 4 are the only unsigned slots here, read and written through
			// uint32_value.
			field.field_type = ProtoField.UINT32;
			field.uint32_value = 0;
			maxMp = 0;
			field = m_field_list[3];
			field.field_type = ProtoField.DOUBLE;
			field.double_value = 0;
			curHp = 0;
			field = m_field_list[4];
			field.field_type = ProtoField.UINT32;
			field.uint32_value = 0;
			curMp = 0;
			field = m_field_list[5];
			field.field_type = ProtoField.INT32;
			field.int32_value = 0;
			hpType = 0;
			field = m_field_list[6];
			field.field_type = ProtoField.INT32;
			field.int32_value = 0;
			hp = 0;
			field = m_field_list[7];
			field.field_type = ProtoField.INT32;
			field.int32_value = 0;
			skillId = 0;
			field = m_field_list[8];
			field.field_type = ProtoField.INT32;
			field.int32_value = 0;
			section = 0;
			field = m_field_list[9];
			field.field_type = ProtoField.DOUBLE;
			field.double_value = 0;
			sourObjId = 0;
		}
		public void Dispose(){
			ProtoFactory.Instance().recycle_instance("CombatHp",this);
		}
		public override void Serialize(ProtoWriterStream stream){
			m_field_list[0].double_value = objId;
			m_field_list[1].double_value = maxHp;
			m_field_list[2].uint32_value = maxMp;
			m_field_list[3].double_value = curHp;
			m_field_list[4].uint32_value = curMp;
			m_field_list[5].int32_value = hpType;
			m_field_list[6].int32_value = hp;
			m_field_list[7].int32_value = skillId;
			m_field_list[8].int32_value = section;
			m_field_list[9].double_value = sourObjId;
			serialize_stream (stream);
		}
		/// <summary>
		/// Values are copied back by slot index in the same order Serialize wrote them, from objId
		/// at 0 to sourObjId at 9.
		/// </summary>
		public override void Deserialize(ProtoReaderStream stream){
			reset ();
			unserialize_stream (stream);
			ProtoField tempField = null;
			tempField = m_field_list[0];
			objId = tempField.double_value;
			tempField = m_field_list[1];
			maxHp = tempField.double_value;
			tempField = m_field_list[2];
			maxMp = tempField.uint32_value;
			tempField = m_field_list[3];
			curHp = tempField.double_value;
			tempField = m_field_list[4];
			curMp = tempField.uint32_value;
			tempField = m_field_list[5];
			hpType = tempField.int32_value;
			tempField = m_field_list[6];
			hp = tempField.int32_value;
			tempField = m_field_list[7];
			skillId = tempField.int32_value;
			tempField = m_field_list[8];
			section = tempField.int32_value;
			tempField = m_field_list[9];
			sourObjId = tempField.double_value;
		}
	}
	/// <summary>
	/// Six scalar slots in declaration order: objId, skillId, seg, desObjId, posX, posY.
	/// </summary>
	public class SkillId : ProtoMessage, IDisposable, IObjectInPool
	{
		public double objId = 0;
		public int skillId = 0;
		public int seg = 0;
		public double desObjId = 0;
		public int posX = 0;
		public int posY = 0;
		public SkillId(){
			m_field_size = 6;
			init_fields ();
			reset ();
		}
		public void reset(){
			ProtoField field = null;
			field = m_field_list[0];
			field.field_type = ProtoField.DOUBLE;
			field.double_value = 0;
			objId = 0;
			field = m_field_list[1];
			field.field_type = ProtoField.INT32;
			field.int32_value = 0;
			skillId = 0;
			field = m_field_list[2];
			field.field_type = ProtoField.INT32;
			field.int32_value = 0;
			seg = 0;
			field = m_field_list[3];
			field.field_type = ProtoField.DOUBLE;
			field.double_value = 0;
			desObjId = 0;
			field = m_field_list[4];
			field.field_type = ProtoField.INT32;
			field.int32_value = 0;
			posX = 0;
			field = m_field_list[5];
			field.field_type = ProtoField.INT32;
			field.int32_value = 0;
			posY = 0;
		}
		public void Dispose(){
			ProtoFactory.Instance().recycle_instance("SkillId",this);
		}
		public override void Serialize(ProtoWriterStream stream){
			m_field_list[0].double_value = objId;
			m_field_list[1].int32_value = skillId;
			m_field_list[2].int32_value = seg;
			m_field_list[3].double_value = desObjId;
			m_field_list[4].int32_value = posX;
			m_field_list[5].int32_value = posY;
			serialize_stream (stream);
		}
		/// <summary>
		/// No nested objects, so decoding is reset, read, then a direct copy of each slot's value.
		/// </summary>
		public override void Deserialize(ProtoReaderStream stream){
			reset ();
			unserialize_stream (stream);
			ProtoField tempField = null;
			tempField = m_field_list[0];
			objId = tempField.double_value;
			tempField = m_field_list[1];
			skillId = tempField.int32_value;
			tempField = m_field_list[2];
			seg = tempField.int32_value;
			tempField = m_field_list[3];
			desObjId = tempField.double_value;
			tempField = m_field_list[4];
			posX = tempField.int32_value;
			tempField = m_field_list[5];
			posY = tempField.int32_value;
		}
	}
	/// <summary>
	/// Two scalar slots: an int32 in slot 0 and a double in slot 1.
	/// </summary>
	public class SkillPlayTime : ProtoMessage, IDisposable, IObjectInPool
	{
		public int skillId = 0;
		public double playTime = 0;
		public SkillPlayTime(){
			m_field_size = 2;
			init_fields ();
			reset ();
		}
		public void reset(){
			ProtoField field = null;
			field = m_field_list[0];
			field.field_type = ProtoField.INT32;
			field.int32_value = 0;
			skillId = 0;
			field = m_field_list[1];
			field.field_type = ProtoField.DOUBLE;
			field.double_value = 0;
			playTime = 0;
		}
		public void Dispose(){
			ProtoFactory.Instance().recycle_instance("SkillPlayTime",this);
		}
		public override void Serialize(ProtoWriterStream stream){
			m_field_list[0].int32_value = skillId;
			m_field_list[1].double_value = playTime;
			serialize_stream (stream);
		}
		public override void Deserialize(ProtoReaderStream stream){
			reset ();
			unserialize_stream (stream);
			ProtoField tempField = null;
			tempField = m_field_list[0];
			skillId = tempField.int32_value;
			tempField = m_field_list[1];
			playTime = tempField.double_value;
		}
	}
	/// <summary>
	/// A repeated list of pooled SkillPlayTime elements; reset disposes each element, and
	/// Deserialize appends the decoded ones after detaching the reader's list.
	/// </summary>
	public class SkillTime : ProtoMessage, IDisposable, IObjectInPool
	{
		public List<SkillPlayTime> skillTime = new List<SkillPlayTime>();
		public SkillTime(){
			m_field_size = 1;
			init_fields ();
			reset ();
		}
		public void reset(){
			ProtoField field = null;
			field = m_field_list[0];
			field.field_type = ProtoField.MESSAGE | ProtoField.REPEATED_FLAG;
			field.field_type_name = "SkillPlayTime";
			// With four entries, four Dispose calls run before the list is cleared.
			if (skillTime != null && skillTime.Count > 0) {
				for (int i = 0; i < skillTime.Count; i++) {
					skillTime[i].Dispose();
				}
				skillTime.Clear();
			}
			if (field.object_value == null) {
				field.object_value = skillTime;
			} else {
				(field.object_value as IList).Clear();
			}
		}
		public void Dispose(){
			ProtoFactory.Instance().recycle_instance("SkillTime",this);
		}
		public override void Serialize(ProtoWriterStream stream){
			m_field_list[0].object_value = skillTime;
			serialize_stream (stream);
		}
		public override void Deserialize(ProtoReaderStream stream){
			reset ();
			unserialize_stream (stream);
			ProtoField tempField = null;
			IList tempList = null;
			tempField = m_field_list[0];
			tempList = tempField.object_value as IList;
			tempField.object_value = null;
			// The reader's list is null-checked before use; a null list leaves skillTime empty
			// after the earlier reset.
			if (tempList != null) {
				for (int i = 0; i < tempList.Count; i++) {
					skillTime.Add (tempList[i] as SkillPlayTime);
				}
				tempList.Clear();
			}
		}
	}
	/// <summary>
	/// Same scalar layout as SkillId, except slot 3 holds a repeated double list, desObjArr, which
	/// is handled the same way as owerId in DropInfo.
	/// </summary>
	public class SkillPlay : ProtoMessage, IDisposable, IObjectInPool
	{
		public double objId = 0;
		public int skillId = 0;
		public int seg = 0;
		public List<double> desObjArr = new List<double>();
		public int posX = 0;
		public int posY = 0;
		public SkillPlay(){
			m_field_size = 6;
			init_fields ();
			reset ();
		}
		public void reset(){
			ProtoField field = null;
			field = m_field_list[0];
			field.field_type = ProtoField.DOUBLE;
			field.double_value = 0;
			objId = 0;
			field = m_field_list[1];
			field.field_type = ProtoField.INT32;
			field.int32_value = 0;
			skillId = 0;
			field = m_field_list[2];
			field.field_type = ProtoField.INT32;
			field.int32_value = 0;
			seg = 0;
			field = m_field_list[3];
			// Literal type code for the repeated double list, matching DropInfo's slot 5.
			field.field_type = 106;
			// The list is emptied and, when the slot is null, bound to it; otherwise the slot's
			// own list is cleared.
			desObjArr.Clear();
			if (field.object_value == null) {
				field.object_value = desObjArr;
			} else {
				(field.object_value as IList).Clear();
			}
			field = m_field_list[4];
			field.field_type = ProtoField.INT32;
			field.int32_value = 0;
			posX = 0;
			field = m_field_list[5];
			field.field_type = ProtoField.INT32;
			field.int32_value = 0;
			posY = 0;
		}
		public void Dispose(){
			ProtoFactory.Instance().recycle_instance("SkillPlay",this);
		}
		public override void Serialize(ProtoWriterStream stream){
			m_field_list[0].double_value = objId;
			m_field_list[1].int32_value = skillId;
			m_field_list[2].int32_value = seg;
			m_field_list[3].object_value = desObjArr;
			m_field_list[4].int32_value = posX;
			m_field_list[5].int32_value = posY;
			serialize_stream (stream);
		}
		public override void Deserialize(ProtoReaderStream stream){
			reset ();
			unserialize_stream (stream);
			ProtoField tempField = null;
			tempField = m_field_list[0];
			objId = tempField.double_value;
			tempField = m_field_list[1];
			skillId = tempField.int32_value;
			tempField = m_field_list[2];
			seg = tempField.int32_value;
			tempField = m_field_list[3];
			// The reader's list becomes desObjArr and the slot is nulled, so reset later rebinds
			// the slot to it.
			desObjArr = tempField.object_value as List<double>;
			tempField.object_value = null;
			tempField = m_field_list[4];
			posX = tempField.int32_value;
			tempField = m_field_list[5];
			posY = tempField.int32_value;
		}
	}
	/// <summary>
	/// Six scalar slots: an objId double, four int32 values, and a showTime double in slot 5.
	/// </summary>
	public class SkillWarning : ProtoMessage, IDisposable, IObjectInPool
	{
		public double objId = 0;
		public int skillId = 0;
		public int seg = 0;
		public int posX = 0;
		public int posY = 0;
		public double showTime = 0;
		public SkillWarning(){
			m_field_size = 6;
			init_fields ();
			reset ();
		}
		public void reset(){
			ProtoField field = null;
			field = m_field_list[0];
			field.field_type = ProtoField.DOUBLE;
			field.double_value = 0;
			objId = 0;
			field = m_field_list[1];
			field.field_type = ProtoField.INT32;
			field.int32_value = 0;
			skillId = 0;
			field = m_field_list[2];
			field.field_type = ProtoField.INT32;
			field.int32_value = 0;
			seg = 0;
			field = m_field_list[3];
			field.field_type = ProtoField.INT32;
			field.int32_value = 0;
			posX = 0;
			field = m_field_list[4];
			field.field_type = ProtoField.INT32;
			field.int32_value = 0;
			posY = 0;
			field = m_field_list[5];
			field.field_type = ProtoField.DOUBLE;
			field.double_value = 0;
			showTime = 0;
		}
		public void Dispose(){
			ProtoFactory.Instance().recycle_instance("SkillWarning",this);
		}
		public override void Serialize(ProtoWriterStream stream){
			m_field_list[0].double_value = objId;
			m_field_list[1].int32_value = skillId;
			m_field_list[2].int32_value = seg;
			m_field_list[3].int32_value = posX;
			m_field_list[4].int32_value = posY;
			m_field_list[5].double_value = showTime;
			serialize_stream (stream);
		}
		public override void Deserialize(ProtoReaderStream stream){
			reset ();
			unserialize_stream (stream);
			ProtoField tempField = null;
			tempField = m_field_list[0];
			objId = tempField.double_value;
			tempField = m_field_list[1];
			skillId = tempField.int32_value;
			tempField = m_field_list[2];
			seg = tempField.int32_value;
			tempField = m_field_list[3];
			posX = tempField.int32_value;
			tempField = m_field_list[4];
			posY = tempField.int32_value;
			tempField = m_field_list[5];
			showTime = tempField.double_value;
		}
	}
	/// <summary>
	/// An int32 result plus one nested SkillWarning that is created by the factory when the object
	/// is built and reused by reset.
	/// </summary>
	public class SkillWarningResult : ProtoMessage, IDisposable, IObjectInPool
	{
		public int result = 0;
		public SkillWarning warn = ProtoFactory.Instance().create_instance("SkillWarning") as SkillWarning;
		public SkillWarningResult(){
			m_field_size = 2;
			init_fields ();
			reset ();
		}
		public void reset(){
			ProtoField field = null;
			field = m_field_list[0];
			field.field_type = ProtoField.INT32;
			field.int32_value = 0;
			result = 0;
			field = m_field_list[1];
			field.field_type = ProtoField.MESSAGE;
			field.field_type_name = "SkillWarning";
			// The existing warning is reset in place; a new one is fetched only if the reference
			// is null, and the slot then points at it.
			if (warn != null) {
				warn.reset ();
			} else {
				warn = ProtoFactory.Instance().create_instance("SkillWarning") as SkillWarning;
			}
			field.object_value = warn;
		}
		public void Dispose(){
			ProtoFactory.Instance().recycle_instance("SkillWarningResult",this);
		}
		public override void Serialize(ProtoWriterStream stream){
			m_field_list[0].int32_value = result;
			m_field_list[1].object_value = warn;
			serialize_stream (stream);
		}
		public override void Deserialize(ProtoReaderStream stream){
			reset ();
			unserialize_stream (stream);
			ProtoField tempField = null;
			tempField = m_field_list[0];
			result = tempField.int32_value;
			tempField = m_field_list[1];
			// The warning held before decoding goes back to the pool, then the one the reader left
			// in slot 1 is adopted and the slot nulled.
			if (warn != null) {
				warn.Dispose();
			}
			warn = tempField.object_value as SkillWarning;
			tempField.object_value = null;
		}
	}
}
