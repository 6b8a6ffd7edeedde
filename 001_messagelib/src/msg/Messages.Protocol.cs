/*
 * Defines pooled message types that keep their values in public fields and move them through a
 * slot list, m_field_list, inherited from ProtoMessage. Each constructor sets m_field_size, calls
 * init_fields and then reset, which gives every slot its type code and a zero, empty or pooled
 * default. Serialize copies the public fields into the slots before serialize_stream writes them,
 * and Deserialize resets, lets unserialize_stream fill the slots, then copies the slots back into
 * the fields. Nested messages and list elements are taken from and handed back to
 * ProtoFactory.Instance() by type name, so resetting or reading a parent also returns its children
 * to the factory. ShenhunInfo and RedPointInfo sit at the top of their nesting, holding the grid,
 * bag, combat and equip messages.
 */
namespace msg {
    using System;
    using System.Collections.Generic;
    using System.Collections;

    /// <summary>
    /// Two-slot message: slot 0 carries uuid as a string and slot 1 carries index as an int32. The
    /// same slot order is used in reset, Serialize and Deserialize, and a change to one of them has
    /// to be made in all three.
    /// </summary>
    public class InlayShenhun : ProtoMessage, IDisposable, IObjectInPool {
        public int index;
        public string uuid = "";

        public InlayShenhun() {
            // m_field_size equals the highest slot index used plus one; here slots 0 and 1 give 2.
            // reset runs last because it reads m_field_list[0] and m_field_list[1], which have to
            // exist once init_fields returns.
            m_field_size = 2uL;
            this.init_fields();
            this.reset();
        }

        /// <summary>
        /// Sets each slot's type code and empty value and clears the matching public field. A
        /// pooled instance therefore carries no values from an earlier use, and Deserialize calls
        /// this first for the same reason.
        /// </summary>
        public void reset() {
            ProtoField t_field = this.m_field_list[0];
            t_field.field_type = 7uL;
            t_field.string_value = "";
            this.uuid = "";
            t_field = this.m_field_list[1];
            t_field.field_type = 1uL;
            t_field.int32_value = 0;
            this.index = 0;
        }

        /// <summary>
        /// Hands this instance back to ProtoFactory under the name "InlayShenhun" instead of
        /// releasing anything; the public fields keep their values until reset runs again.
        /// </summary>
        public void Dispose() {
            ProtoFactory.Instance().recycle_instance<InlayShenhun>("InlayShenhun", this);
        }

        /// <summary>
        /// The public fields are the only source of values between calls. They are copied into the
        /// slots just here, so changing uuid or index after a Serialize does not reach the slots
        /// until the next Serialize.
        /// </summary>
        public override void Serialize(ProtoWriterStream stream) {
            this.m_field_list[0].string_value = this.uuid;
            this.m_field_list[1].int32_value = this.index;
            this.serialize_stream(stream);
        }

        /// <summary>
        /// reset comes first so any slot that unserialize_stream does not set reads back as its
        /// default. For example, if only uuid arrives, index stays 0 rather than keeping a number
        /// from the previous message held by this pooled instance.
        /// </summary>
        public override void Deserialize(ProtoReaderStream stream) {
            this.reset();
            this.unserialize_stream(stream);
            ProtoField t_field = null;
            t_field = this.m_field_list[0];
            this.uuid = t_field.string_value;
            t_field = this.m_field_list[1];
            this.index = t_field.int32_value;
        }
    }

    /// <summary>
    /// One-slot message whose slot carries the uuids list of strings.
    /// </summary>
    public class ResolveShenhun : ProtoMessage, IDisposable, IObjectInPool {
        public List<string> uuids = new List<string>();

        public ResolveShenhun() {
            m_field_size = 1uL;
            this.init_fields();
            this.reset();
        }

        /// <summary>
        /// After the first reset, the slot and uuids refer to the same list. If the slot is empty,
        /// uuids is attached to it. Otherwise, whatever list the slot holds is cleared in place.
        /// </summary>
        public void reset() {
            ProtoField t_field = this.m_field_list[0];
            // The list slot gets its type code here but, unlike the message lists below, no
            // field_type_name.
            t_field.field_type = 107uL;
            this.uuids.Clear();
            if (t_field.object_value == null) {
                t_field.object_value = this.uuids;
            }
            else {
                (t_field.object_value as IList).Clear();
            }
        }

        public void Dispose() {
            ProtoFactory.Instance().recycle_instance<ResolveShenhun>("ResolveShenhun", this);
        }

        /// <summary>
        /// uuids is reattached on every write because Deserialize leaves the slot null, and a
        /// caller may have assigned a new list to uuids.
        /// </summary>
        public override void Serialize(ProtoWriterStream stream) {
            this.m_field_list[0].object_value = this.uuids;
            this.serialize_stream(stream);
        }

        /// <summary>
        /// Unlike the message-list types below, this adopts the list object left in the slot as
        /// uuids instead of copying its elements out. If that object is not a List&lt;string&gt;,
        /// the as cast leaves uuids null.
        /// </summary>
        public override void Deserialize(ProtoReaderStream stream) {
            this.reset();
            this.unserialize_stream(stream);
            ProtoField t_field = null;
            t_field = this.m_field_list[0];
            this.uuids = t_field.object_value as List<string>;
            // Detaching leaves uuids as the only holder of the list just read. The next reset then
            // finds the slot null and attaches uuids again.
            t_field.object_value = null;
        }
    }

    /// <summary>
    /// Two-slot message: type as an int32 in slot 0 and exp as a double in slot 1.
    /// </summary>
    public class ResolveShenhunRet : ProtoMessage, IDisposable, IObjectInPool {
        public int type;
        public double exp;

        public ResolveShenhunRet() {
            m_field_size = 2uL;
            this.init_fields();
            this.reset();
        }

        /// <summary>
        /// Zeroes both slots and both fields; exp is reset to 0 through a double slot, so
        /// fractional values survive a round trip through the slots unchanged.
        /// </summary>
        public void reset() {
            ProtoField t_field = this.m_field_list[0];
            t_field.field_type = 1uL;
            t_field.int32_value = 0;
            this.type = 0;
            t_field = this.m_field_list[1];
            t_field.field_type = 6uL;
            t_field.double_value = 0;
            this.exp = 0;
        }

        public void Dispose() {
            ProtoFactory.Instance().recycle_instance<ResolveShenhunRet>("ResolveShenhunRet", this);
        }

        /// <summary>
        /// Copies type and exp into their slots in slot order before serialize_stream runs.
        /// </summary>
        public override void Serialize(ProtoWriterStream stream) {
            this.m_field_list[0].int32_value = this.type;
            this.m_field_list[1].double_value = this.exp;
            this.serialize_stream(stream);
        }

        /// <summary>
        /// Resets, reads, then copies slot 0 into type and slot 1 into exp; values the stream
        /// leaves unset come back as 0.
        /// </summary>
        public override void Deserialize(ProtoReaderStream stream) {
            this.reset();
            this.unserialize_stream(stream);
            ProtoField t_field = null;
            t_field = this.m_field_list[0];
            this.type = t_field.int32_value;
            t_field = this.m_field_list[1];
            this.exp = t_field.double_value;
        }
    }

    /// <summary>
    /// Six-slot element message: id, level and index in int32 slots 0 to 2, levelExp and totalExp
    /// in double slots 3 and 4, and uuid in string slot 5. ShenhunGrids and ShenhunBag hold lists
    /// of it, and UpdateSItemByUuid holds one as item.
    /// </summary>
    public class Shenhun : ProtoMessage, IDisposable, IObjectInPool {
        public int id;
        public int level;
        public int index;
        public double levelExp;
        public double totalExp;
        public string uuid = "";

        public Shenhun() {
            // Six slots, matching indexes 0 through 5 used by reset, Serialize and Deserialize.
            m_field_size = 6uL;
            this.init_fields();
            this.reset();
        }

        /// <summary>
        /// Clears all six slots and fields. The list owners call Dispose on each Shenhun during
        /// their own reset, and UpdateSItemByUuid calls this reset directly on its item.
        /// </summary>
        public void reset() {
            ProtoField t_field = this.m_field_list[0];
            t_field.field_type = 1uL;
            t_field.int32_value = 0;
            this.id = 0;
            t_field = this.m_field_list[1];
            t_field.field_type = 1uL;
            t_field.int32_value = 0;
            this.level = 0;
            t_field = this.m_field_list[2];
            t_field.field_type = 1uL;
            t_field.int32_value = 0;
            this.index = 0;
            t_field = this.m_field_list[3];
            t_field.field_type = 6uL;
            t_field.double_value = 0;
            this.levelExp = 0;
            t_field = this.m_field_list[4];
            t_field.field_type = 6uL;
            t_field.double_value = 0;
            this.totalExp = 0;
            t_field = this.m_field_list[5];
            t_field.field_type = 7uL;
            t_field.string_value = "";
            this.uuid = "";
        }

        /// <summary>
        /// Recycles under "Shenhun"; the list owners and UpdateSItemByUuid call this when they drop
        /// an element or replace their item.
        /// </summary>
        public void Dispose() {
            ProtoFactory.Instance().recycle_instance<Shenhun>("Shenhun", this);
        }

        /// <summary>
        /// Slot indexes follow field order: id 0, level 1, index 2, levelExp 3, totalExp 4, uuid 5.
        /// </summary>
        public override void Serialize(ProtoWriterStream stream) {
            this.m_field_list[0].int32_value = this.id;
            this.m_field_list[1].int32_value = this.level;
            this.m_field_list[2].int32_value = this.index;
            this.m_field_list[3].double_value = this.levelExp;
            this.m_field_list[4].double_value = this.totalExp;
            this.m_field_list[5].string_value = this.uuid;
            this.serialize_stream(stream);
        }

        /// <summary>
        /// Reads back in the same slot order Serialize writes, after reset has cleared every field
        /// to 0 or the empty string.
        /// </summary>
        public override void Deserialize(ProtoReaderStream stream) {
            this.reset();
            this.unserialize_stream(stream);
            ProtoField t_field = null;
            t_field = this.m_field_list[0];
            this.id = t_field.int32_value;
            t_field = this.m_field_list[1];
            this.level = t_field.int32_value;
            t_field = this.m_field_list[2];
            this.index = t_field.int32_value;
            t_field = this.m_field_list[3];
            this.levelExp = t_field.double_value;
            t_field = this.m_field_list[4];
            this.totalExp = t_field.double_value;
            t_field = this.m_field_list[5];
            this.uuid = t_field.string_value;
        }
    }

    /// <summary>
    /// Holds maxSize in an int32 slot and a list of pooled Shenhun messages in slot 1. Its list
    /// handling is the same as ShenhunBag's.
    /// </summary>
    public class ShenhunGrids : ProtoMessage, IDisposable, IObjectInPool {
        public int maxSize;
        public List<Shenhun> shenhuns = new List<Shenhun>();

        public ShenhunGrids() {
            m_field_size = 2uL;
            this.init_fields();
            this.reset();
        }

        /// <summary>
        /// Returns the list to an empty state. Each held Shenhun is disposed before the list is
        /// cleared, so the elements go back to ProtoFactory rather than just dropping out of the
        /// list.
        /// </summary>
        public void reset() {
            ProtoField t_field = this.m_field_list[0];
            t_field.field_type = 1uL;
            t_field.int32_value = 0;
            this.maxSize = 0;
            t_field = this.m_field_list[1];
            // Unlike the plain slots, the list slot gets both a type code and field_type_name,
            // which names the element type as "Shenhun".
            t_field.field_type = 108uL;
            t_field.field_type_name = "Shenhun";
            // The Count check skips the loop for an empty list, and the null check covers a caller
            // having set the public shenhuns field to null.
            if (this.shenhuns != null && this.shenhuns.Count > 0) {
                int i = 0;
                for (; i < this.shenhuns.Count; i++) {
                    this.shenhuns[i].Dispose();
                }
                this.shenhuns.Clear();
            }
            // On the first reset, from the constructor, the slot is empty and shenhuns is
            // attached. Later, if the slot still holds a list, for instance after Serialize, that
            // list is cleared in place. When it is shenhuns itself, the clearing already happened
            // above.
            if (t_field.object_value == null) {
                t_field.object_value = this.shenhuns;
            }
            else {
                (t_field.object_value as IList).Clear();
            }
        }

        public void Dispose() {
            ProtoFactory.Instance().recycle_instance<ShenhunGrids>("ShenhunGrids", this);
        }

        /// <summary>
        /// Attaches shenhuns to slot 1 again, since Deserialize leaves that slot null.
        /// </summary>
        public override void Serialize(ProtoWriterStream stream) {
            this.m_field_list[0].int32_value = this.maxSize;
            this.m_field_list[1].object_value = this.shenhuns;
            this.serialize_stream(stream);
        }

        /// <summary>
        /// Worked case: if unserialize_stream leaves a list of three Shenhun in slot 1, maxSize is
        /// read from slot 0, the three elements are appended to shenhuns, and the slot is left null
        /// until the next reset or Serialize.
        /// </summary>
        public override void Deserialize(ProtoReaderStream stream) {
            this.reset();
            this.unserialize_stream(stream);
            ProtoField t_field = null;
            IList t_element_list = null;
            t_field = this.m_field_list[0];
            this.maxSize = t_field.int32_value;
            t_field = this.m_field_list[1];
            // The slot is detached before the copy, so the slot stops pointing at the read list
            // and the next reset attaches shenhuns again.
            t_element_list = (t_field.object_value as IList);
            t_field.object_value = null;
            if (t_element_list != null) {
                int i = 0;
                for (; i < t_element_list.Count; i++) {
                    // The as cast adds a null entry for any element that is not a Shenhun, so
                    // Count always equals the read list's Count.
                    this.shenhuns.Add(t_element_list[i] as Shenhun);
                }
                // The read list is emptied after the copy, so the elements are then referenced
                // only from shenhuns.
                t_element_list.Clear();
            }
        }
    }

    /// <summary>
    /// Three-slot message: optFlag as int32, item as a nested Shenhun message, and source as int32,
    /// in that slot order.
    /// </summary>
    public class UpdateSItemByUuid : ProtoMessage, IDisposable, IObjectInPool {
        public int optFlag;
        /// <summary>
        /// The initializer takes a Shenhun from the factory when the object is built. The
        /// constructor's reset then finds item set and resets it instead of creating a second one.
        /// </summary>
        public Shenhun item = ProtoFactory.Instance().create_instance("Shenhun") as Shenhun;
        public int source;
        public UpdateSItemByUuid() {
            m_field_size = 3uL;
            this.init_fields();
            this.reset();
        }

        public void reset() {
            ProtoField t_field = this.m_field_list[0];
            t_field.field_type = 1uL;
            t_field.int32_value = 0;
            this.optFlag = 0;
            t_field = this.m_field_list[1];
            // A nested message slot gets a type code and a field_type_name, "Shenhun", naming the
            // message it holds.
            t_field.field_type = 8uL;
            t_field.field_type_name = "Shenhun";
            // An existing item is reused and cleared; a fresh one is requested from the factory
            // only when item is null, which happens after Deserialize finds no Shenhun in the
            // slot.
            if (this.item != null) {
                this.item.reset();
            }
            else {
                this.item = (ProtoFactory.Instance().create_instance("Shenhun") as Shenhun);
            }
            // The slot points at the same object as item, so serialize_stream writes whatever the
            // caller put in item.
            t_field.object_value = this.item;
            t_field = this.m_field_list[2];
            t_field.field_type = 1uL;
            t_field.int32_value = 0;
            this.source = 0;
        }

        public void Dispose() {
            ProtoFactory.Instance().recycle_instance<UpdateSItemByUuid>("UpdateSItemByUuid", this);
        }

        public override void Serialize(ProtoWriterStream stream) {
            this.m_field_list[0].int32_value = this.optFlag;
            // item is reattached because Deserialize leaves slot 1 null and a caller may have
            // replaced item.
            this.m_field_list[1].object_value = this.item;
            this.m_field_list[2].int32_value = this.source;
            this.serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream) {
            this.reset();
            this.unserialize_stream(stream);
            ProtoField t_field = null;
            t_field = this.m_field_list[0];
            this.optFlag = t_field.int32_value;
            t_field = this.m_field_list[1];
            // The Shenhun held before the read is handed back to the factory, and item then takes
            // whatever Shenhun slot 1 holds. If the slot holds none, item becomes null until the
            // next reset fetches a new one.
            if (this.item != null) {
                this.item.Dispose();
            }
            this.item = (t_field.object_value as Shenhun);
            // Detaching gives item sole ownership of the object read, so the next reset attaches
            // item rather than whatever the slot held.
            t_field.object_value = null;
            t_field = this.m_field_list[2];
            this.source = t_field.int32_value;
        }
    }

    /// <summary>
    /// One-slot message holding a list of UpdateSItemByUuid entries, using the same attach, dispose
    /// and copy handling as ShenhunGrids.
    /// </summary>
    public class UpdateSItemByUuids : ProtoMessage, IDisposable, IObjectInPool {
        public List<UpdateSItemByUuid> updateSItemByUuid = new List<UpdateSItemByUuid>();

        public UpdateSItemByUuids() {
            m_field_size = 1uL;
            this.init_fields();
            this.reset();
        }

        /// <summary>
        /// Disposes each entry before clearing. UpdateSItemByUuid.Dispose only recycles the entry
        /// itself, so its item stays referenced by that recycled entry.
        /// </summary>
        public void reset() {
            ProtoField t_field = this.m_field_list[0];
            t_field.field_type = 108uL;
            // The element type name here is "UpdateSItemByUuid", so the list slot names the
            // wrapper message, not Shenhun.
            t_field.field_type_name = "UpdateSItemByUuid";
            if (this.updateSItemByUuid != null && this.updateSItemByUuid.Count > 0) {
                int i = 0;
                for (; i < this.updateSItemByUuid.Count; i++) {
                    this.updateSItemByUuid[i].Dispose();
                }
                this.updateSItemByUuid.Clear();
            }
            if (t_field.object_value == null) {
                t_field.object_value = this.updateSItemByUuid;
            }
            else {
                (t_field.object_value as IList).Clear();
            }
        }

        public void Dispose() {
            ProtoFactory.Instance().recycle_instance<UpdateSItemByUuids>("UpdateSItemByUuids", this);
        }

        /// <summary>
        /// Reattaches the entry list to the slot before writing, since Deserialize leaves the slot
        /// null.
        /// </summary>
        public override void Serialize(ProtoWriterStream stream) {
            this.m_field_list[0].object_value = this.updateSItemByUuid;
            this.serialize_stream(stream);
        }

        /// <summary>
        /// Worked case: a read list of two entries adds two to updateSItemByUuid, which reset has
        /// already emptied. The slot is left null and the read list is cleared.
        /// </summary>
        public override void Deserialize(ProtoReaderStream stream) {
            this.reset();
            this.unserialize_stream(stream);
            ProtoField t_field = null;
            IList t_element_list = null;
            t_field = this.m_field_list[0];
            t_element_list = (t_field.object_value as IList);
            t_field.object_value = null;
            if (t_element_list != null) {
                int i = 0;
                for (; i < t_element_list.Count; i++) {
                    // Entries of any other type are added as null by the as cast.
                    this.updateSItemByUuid.Add(t_element_list[i] as UpdateSItemByUuid);
                }
                t_element_list.Clear();
            }
        }
    }

    /// <summary>
    /// Same layout and list handling as ShenhunGrids: maxSize in int32 slot 0 and a Shenhun list in
    /// slot 1. It is recycled under its own name, "ShenhunBag".
    /// </summary>
    public class ShenhunBag : ProtoMessage, IDisposable, IObjectInPool {
        public int maxSize;
        public List<Shenhun> shenhuns = new List<Shenhun>();

        public ShenhunBag() {
            m_field_size = 2uL;
            this.init_fields();
            this.reset();
        }

        /// <summary>
        /// Disposes each Shenhun in the bag before clearing, then attaches shenhuns to slot 1 or
        /// clears whatever list the slot holds.
        /// </summary>
        public void reset() {
            ProtoField t_field = this.m_field_list[0];
            t_field.field_type = 1uL;
            t_field.int32_value = 0;
            this.maxSize = 0;
            t_field = this.m_field_list[1];
            t_field.field_type = 108uL;
            t_field.field_type_name = "Shenhun";
            if (this.shenhuns != null && this.shenhuns.Count > 0) {
                int i = 0;
                for (; i < this.shenhuns.Count; i++) {
                    this.shenhuns[i].Dispose();
                }
                this.shenhuns.Clear();
            }
            if (t_field.object_value == null) {
                t_field.object_value = this.shenhuns;
            }
            else {
                (t_field.object_value as IList).Clear();
            }
        }

        public void Dispose() {
            ProtoFactory.Instance().recycle_instance<ShenhunBag>("ShenhunBag", this);
        }

        public override void Serialize(ProtoWriterStream stream) {
            this.m_field_list[0].int32_value = this.maxSize;
            this.m_field_list[1].object_value = this.shenhuns;
            this.serialize_stream(stream);
        }

        /// <summary>
        /// Reads maxSize, then moves the elements of the slot's list into shenhuns and empties that
        /// list. Worked case: five read elements give shenhuns.Count of 5 after a reset to empty.
        /// </summary>
        public override void Deserialize(ProtoReaderStream stream) {
            this.reset();
            this.unserialize_stream(stream);
            ProtoField t_field = null;
            IList t_element_list = null;
            t_field = this.m_field_list[0];
            this.maxSize = t_field.int32_value;
            t_field = this.m_field_list[1];
            t_element_list = (t_field.object_value as IList);
            t_field.object_value = null;
            if (t_element_list != null) {
                int i = 0;
                for (; i < t_element_list.Count; i++) {
                    this.shenhuns.Add(t_element_list[i] as Shenhun);
                }
                t_element_list.Clear();
            }
        }
    }

    /// <summary>
    /// Two-slot message made of two nested messages, an Attr in slot 0 and a CombatRoleAttr in slot
    /// 1, both taken from the factory by name.
    /// </summary>
    public class ShenhunCombatAttr : ProtoMessage, IDisposable, IObjectInPool {
        public Attr attr = ProtoFactory.Instance().create_instance("Attr") as Attr;
        public CombatRoleAttr roleAttr = ProtoFactory.Instance().create_instance("CombatRoleAttr") as CombatRoleAttr;
        public ShenhunCombatAttr() {
            m_field_size = 2uL;
            this.init_fields();
            this.reset();
        }

        /// <summary>
        /// Each nested message is reset in place if present, or fetched from the factory if null,
        /// and then attached to its slot so both slots always point at the current fields after
        /// reset.
        /// </summary>
        public void reset() {
            ProtoField t_field = this.m_field_list[0];
            t_field.field_type = 8uL;
            t_field.field_type_name = "Attr";
            if (this.attr != null) {
                this.attr.reset();
            }
            else {
                this.attr = (ProtoFactory.Instance().create_instance("Attr") as Attr);
            }
            t_field.object_value = this.attr;
            t_field = this.m_field_list[1];
            t_field.field_type = 8uL;
            t_field.field_type_name = "CombatRoleAttr";
            if (this.roleAttr != null) {
                this.roleAttr.reset();
            }
            else {
                this.roleAttr = (ProtoFactory.Instance().create_instance("CombatRoleAttr") as CombatRoleAttr);
            }
            t_field.object_value = this.roleAttr;
        }

        public void Dispose() {
            ProtoFactory.Instance().recycle_instance<ShenhunCombatAttr>("ShenhunCombatAttr", this);
        }

        /// <summary>
        /// Reattaches both nested messages, as Deserialize leaves both slots null.
        /// </summary>
        public override void Serialize(ProtoWriterStream stream) {
            this.m_field_list[0].object_value = this.attr;
            this.m_field_list[1].object_value = this.roleAttr;
            this.serialize_stream(stream);
        }

        /// <summary>
        /// For each slot, the held message is disposed back to the factory and replaced by the
        /// object the read left there; a slot holding the wrong type leaves that field null until
        /// the next reset.
        /// </summary>
        public override void Deserialize(ProtoReaderStream stream) {
            this.reset();
            this.unserialize_stream(stream);
            ProtoField t_field = null;
            t_field = this.m_field_list[0];
            if (this.attr != null) {
                this.attr.Dispose();
            }
            this.attr = (t_field.object_value as Attr);
            t_field.object_value = null;
            t_field = this.m_field_list[1];
            if (this.roleAttr != null) {
                this.roleAttr.Dispose();
            }
            this.roleAttr = (t_field.object_value as CombatRoleAttr);
            t_field.object_value = null;
        }
    }

    /// <summary>
    /// Seven-slot message: code as int32, the ShenhunGrids and ShenhunBag messages, curExp, piece
    /// and strone as doubles, and a ShenhunCombatAttr. Resetting it cascades, because resetting the
    /// grids and bag disposes every Shenhun they hold.
    /// </summary>
    public class ShenhunInfo : ProtoMessage, IDisposable, IObjectInPool {
        public int code;
        /// <summary>
        /// All three nested messages are fetched from the factory when this object is built, so the
        /// constructor's reset finds them set and resets them rather than creating more.
        /// </summary>
        public ShenhunGrids shenhunGrids = ProtoFactory.Instance().create_instance("ShenhunGrids") as ShenhunGrids;
        public ShenhunBag shenhunBag = ProtoFactory.Instance().create_instance("ShenhunBag") as ShenhunBag;
        public double curExp;
        public double piece;
        public double strone;
        public ShenhunCombatAttr combatAttr = ProtoFactory.Instance().create_instance("ShenhunCombatAttr") as ShenhunCombatAttr;
        public ShenhunInfo() {
            m_field_size = 7uL;
            this.init_fields();
            this.reset();
        }

        /// <summary>
        /// Goes through the slots in order 0 to 6. Each nested slot gets its type name and its
        /// reset or freshly fetched message, and each plain slot gets 0.
        /// </summary>
        public void reset() {
            ProtoField t_field = this.m_field_list[0];
            t_field.field_type = 1uL;
            t_field.int32_value = 0;
            this.code = 0;
            t_field = this.m_field_list[1];
            t_field.field_type = 8uL;
            t_field.field_type_name = "ShenhunGrids";
            // Resetting the grids here disposes each Shenhun in shenhunGrids.shenhuns, so one
            // reset of ShenhunInfo returns all grid elements to the factory.
            if (this.shenhunGrids != null) {
                this.shenhunGrids.reset();
            }
            else {
                this.shenhunGrids = (ProtoFactory.Instance().create_instance("ShenhunGrids") as ShenhunGrids);
            }
            t_field.object_value = this.shenhunGrids;
            t_field = this.m_field_list[2];
            t_field.field_type = 8uL;
            t_field.field_type_name = "ShenhunBag";
            if (this.shenhunBag != null) {
                this.shenhunBag.reset();
            }
            else {
                this.shenhunBag = (ProtoFactory.Instance().create_instance("ShenhunBag") as ShenhunBag);
            }
            t_field.object_value = this.shenhunBag;
            t_field = this.m_field_list[3];
            t_field.field_type = 6uL;
            t_field.double_value = 0;
            this.curExp = 0;
            t_field = this.m_field_list[4];
            t_field.field_type = 6uL;
            t_field.double_value = 0;
            this.piece = 0;
            t_field = this.m_field_list[5];
            t_field.field_type = 6uL;
            t_field.double_value = 0;
            this.strone = 0;
            t_field = this.m_field_list[6];
            t_field.field_type = 8uL;
            t_field.field_type_name = "ShenhunCombatAttr";
            if (this.combatAttr != null) {
                this.combatAttr.reset();
            }
            else {
                this.combatAttr = (ProtoFactory.Instance().create_instance("ShenhunCombatAttr") as ShenhunCombatAttr);
            }
            t_field.object_value = this.combatAttr;
        }

        public void Dispose() {
            ProtoFactory.Instance().recycle_instance<ShenhunInfo>("ShenhunInfo", this);
        }

        /// <summary>
        /// Copies the three doubles and code into their slots and reattaches the three nested
        /// messages, which Deserialize leaves detached.
        /// </summary>
        public override void Serialize(ProtoWriterStream stream) {
            this.m_field_list[0].int32_value = this.code;
            this.m_field_list[1].object_value = this.shenhunGrids;
            this.m_field_list[2].object_value = this.shenhunBag;
            this.m_field_list[3].double_value = this.curExp;
            this.m_field_list[4].double_value = this.piece;
            this.m_field_list[5].double_value = this.strone;
            this.m_field_list[6].object_value = this.combatAttr;
            this.serialize_stream(stream);
        }

        /// <summary>
        /// Each nested message is disposed and replaced by the one the read put in its slot. Worked
        /// case: after a read, shenhunGrids, shenhunBag and combatAttr are the slot objects and
        /// slots 1, 2 and 6 are null.
        /// </summary>
        public override void Deserialize(ProtoReaderStream stream) {
            this.reset();
            this.unserialize_stream(stream);
            ProtoField t_field = null;
            t_field = this.m_field_list[0];
            this.code = t_field.int32_value;
            t_field = this.m_field_list[1];
            // The old grids object is disposed only after reset has already emptied its list, so
            // its elements went back to the factory first.
            if (this.shenhunGrids != null) {
                this.shenhunGrids.Dispose();
            }
            this.shenhunGrids = (t_field.object_value as ShenhunGrids);
            t_field.object_value = null;
            t_field = this.m_field_list[2];
            if (this.shenhunBag != null) {
                this.shenhunBag.Dispose();
            }
            this.shenhunBag = (t_field.object_value as ShenhunBag);
            t_field.object_value = null;
            t_field = this.m_field_list[3];
            this.curExp = t_field.double_value;
            t_field = this.m_field_list[4];
            this.piece = t_field.double_value;
            t_field = this.m_field_list[5];
            this.strone = t_field.double_value;
            t_field = this.m_field_list[6];
            if (this.combatAttr != null) {
                this.combatAttr.Dispose();
            }
            this.combatAttr = (t_field.object_value as ShenhunCombatAttr);
            t_field.object_value = null;
        }
    }

    /// <summary>
    /// Ten-slot message of unsigned 32-bit values, using uint32_value rather than int32_value. Each
    /// field therefore ranges from 0 to 4294967295 and cannot hold a negative number.
    /// </summary>
    public class RedPointEquip : ProtoMessage, IDisposable, IObjectInPool {
        public uint index;
        public uint curValue;
        public uint curLevel;
        public uint maxLevel;
        public uint maxValue;
        public uint money;
        public uint freexilianCount;
        public uint xilianopenlv;
        public uint xiliancount;
        public uint tzType;
        public RedPointEquip() {
            // Ten slots, one per public field, in declaration order from index to tzType.
            m_field_size = 10uL;
            this.init_fields();
            this.reset();
        }

        /// <summary>
        /// Sets all ten slots to the same type code and 0 and zeroes the matching fields.
        /// </summary>
        public void reset() {
            ProtoField t_field = this.m_field_list[0];
            t_field.field_type = 3uL;
            t_field.uint32_value = 0;
            this.index = 0;
            t_field = this.m_field_list[1];
            t_field.field_type = 3uL;
            t_field.uint32_value = 0;
            this.curValue = 0;
            t_field = this.m_field_list[2];
            t_field.field_type = 3uL;
            t_field.uint32_value = 0;
            this.curLevel = 0;
            t_field = this.m_field_list[3];
            t_field.field_type = 3uL;
            t_field.uint32_value = 0;
            this.maxLevel = 0;
            t_field = this.m_field_list[4];
            t_field.field_type = 3uL;
            t_field.uint32_value = 0;
            this.maxValue = 0;
            t_field = this.m_field_list[5];
            t_field.field_type = 3uL;
            t_field.uint32_value = 0;
            this.money = 0;
            t_field = this.m_field_list[6];
            t_field.field_type = 3uL;
            t_field.uint32_value = 0;
            this.freexilianCount = 0;
            t_field = this.m_field_list[7];
            t_field.field_type = 3uL;
            t_field.uint32_value = 0;
            this.xilianopenlv = 0;
            t_field = this.m_field_list[8];
            t_field.field_type = 3uL;
            t_field.uint32_value = 0;
            this.xiliancount = 0;
            t_field = this.m_field_list[9];
            t_field.field_type = 3uL;
            t_field.uint32_value = 0;
            this.tzType = 0;
        }

        public void Dispose() {
            ProtoFactory.Instance().recycle_instance<RedPointEquip>("RedPointEquip", this);
        }

        /// <summary>
        /// Slot order is declaration order: index 0, curValue 1, curLevel 2, maxLevel 3, maxValue
        /// 4, money 5, freexilianCount 6, xilianopenlv 7, xiliancount 8, tzType 9.
        /// </summary>
        public override void Serialize(ProtoWriterStream stream) {
            this.m_field_list[0].uint32_value = this.index;
            this.m_field_list[1].uint32_value = this.curValue;
            this.m_field_list[2].uint32_value = this.curLevel;
            this.m_field_list[3].uint32_value = this.maxLevel;
            this.m_field_list[4].uint32_value = this.maxValue;
            this.m_field_list[5].uint32_value = this.money;
            this.m_field_list[6].uint32_value = this.freexilianCount;
            this.m_field_list[7].uint32_value = this.xilianopenlv;
            this.m_field_list[8].uint32_value = this.xiliancount;
            this.m_field_list[9].uint32_value = this.tzType;
            this.serialize_stream(stream);
        }

        /// <summary>
        /// Reads the ten slots back in the same order Serialize writes them; any slot left unset
        /// stays 0 from reset.
        /// </summary>
        public override void Deserialize(ProtoReaderStream stream) {
            this.reset();
            this.unserialize_stream(stream);
            ProtoField t_field = null;
            t_field = this.m_field_list[0];
            this.index = t_field.uint32_value;
            t_field = this.m_field_list[1];
            this.curValue = t_field.uint32_value;
            t_field = this.m_field_list[2];
            this.curLevel = t_field.uint32_value;
            t_field = this.m_field_list[3];
            this.maxLevel = t_field.uint32_value;
            t_field = this.m_field_list[4];
            this.maxValue = t_field.uint32_value;
            t_field = this.m_field_list[5];
            this.money = t_field.uint32_value;
            t_field = this.m_field_list[6];
            this.freexilianCount = t_field.uint32_value;
            t_field = this.m_field_list[7];
            this.xilianopenlv = t_field.uint32_value;
            t_field = this.m_field_list[8];
            this.xiliancount = t_field.uint32_value;
            t_field = this.m_field_list[9];
            this.tzType = t_field.uint32_value;
        }
    }

    /// <summary>
    /// One-slot message holding a list of RedPointEquip, with the same dispose-then-clear reset and
    /// copy-out read as the other message lists.
    /// </summary>
    public class RedPointEquipList : ProtoMessage, IDisposable, IObjectInPool {
        public List<RedPointEquip> equipList = new List<RedPointEquip>();

        public RedPointEquipList() {
            m_field_size = 1uL;
            this.init_fields();
            this.reset();
        }

        /// <summary>
        /// Each RedPointEquip is disposed back to the factory before the list is cleared, then
        /// equipList is attached to the slot or the slot's list is cleared.
        /// </summary>
        public void reset() {
            ProtoField t_field = this.m_field_list[0];
            t_field.field_type = 108uL;
            t_field.field_type_name = "RedPointEquip";
            if (this.equipList != null && this.equipList.Count > 0) {
                int i = 0;
                for (; i < this.equipList.Count; i++) {
                    this.equipList[i].Dispose();
                }
                this.equipList.Clear();
            }
            if (t_field.object_value == null) {
                t_field.object_value = this.equipList;
            }
            else {
                (t_field.object_value as IList).Clear();
            }
        }

        public void Dispose() {
            ProtoFactory.Instance().recycle_instance<RedPointEquipList>("RedPointEquipList", this);
        }

        public override void Serialize(ProtoWriterStream stream) {
            this.m_field_list[0].object_value = this.equipList;
            this.serialize_stream(stream);
        }

        /// <summary>
        /// Moves the read elements into equipList, which reset has emptied, detaches the slot and
        /// clears the read list. Non-RedPointEquip elements become null entries.
        /// </summary>
        public override void Deserialize(ProtoReaderStream stream) {
            this.reset();
            this.unserialize_stream(stream);
            ProtoField t_field = null;
            IList t_element_list = null;
            t_field = this.m_field_list[0];
            t_element_list = (t_field.object_value as IList);
            t_field.object_value = null;
            if (t_element_list != null) {
                int i = 0;
                for (; i < t_element_list.Count; i++) {
                    this.equipList.Add(t_element_list[i] as RedPointEquip);
                }
                t_element_list.Clear();
            }
        }
    }

    /// <summary>
    /// One-slot wrapper around a nested RedPointEquipList. Resetting it empties equip.equipList and
    /// returns its RedPointEquip entries to the factory.
    /// </summary>
    public class RedPointInfo : ProtoMessage, IDisposable, IObjectInPool {
        public RedPointEquipList equip = ProtoFactory.Instance().create_instance("RedPointEquipList") as RedPointEquipList;

        public RedPointInfo() {
            m_field_size = 1uL;
            this.init_fields();
            this.reset();
        }

        /// <summary>
        /// Reuses equip after resetting it, or fetches a new one when Deserialize has left it null,
        /// and attaches it to the slot.
        /// </summary>
        public void reset() {
            ProtoField t_field = this.m_field_list[0];
            t_field.field_type = 8uL;
            t_field.field_type_name = "RedPointEquipList";
            if (this.equip != null) {
                this.equip.reset();
            }
            else {
                this.equip = (ProtoFactory.Instance().create_instance("RedPointEquipList") as RedPointEquipList);
            }
            t_field.object_value = this.equip;
        }

        public void Dispose() {
            ProtoFactory.Instance().recycle_instance<RedPointInfo>("RedPointInfo", this);
        }

        public override void Serialize(ProtoWriterStream stream) {
            this.m_field_list[0].object_value = this.equip;
            this.serialize_stream(stream);
        }

        /// <summary>
        /// Disposes the list held before the read and adopts the RedPointEquipList the read put in
        /// the slot, then detaches the slot.
        /// </summary>
        public override void Deserialize(ProtoReaderStream stream) {
            this.reset();
            this.unserialize_stream(stream);
            ProtoField t_field = null;
            t_field = this.m_field_list[0];
            if (this.equip != null) {
                this.equip.Dispose();
            }
            this.equip = (t_field.object_value as RedPointEquipList);
            t_field.object_value = null;
        }
    }

    /// <summary>
    /// Eight-slot message: code, step and rightCount as int32, copper and exp as doubles, then
    /// award1, award2 and time as int32.
    /// </summary>
    public class findDiffInfo : ProtoMessage, IDisposable, IObjectInPool {
        public int code;
        public int step;
        public int rightCount;
        public double copper;
        public double exp;
        public int award1;
        public int award2;
        public int time;
        public findDiffInfo() {
            m_field_size = 8uL;
            this.init_fields();
            this.reset();
        }

        /// <summary>
        /// Slots 3 and 4 are the double slots; the other six use int32 values, all zeroed along
        /// with their fields.
        /// </summary>
        public void reset() {
            ProtoField t_field = this.m_field_list[0];
            t_field.field_type = 1uL;
            t_field.int32_value = 0;
            this.code = 0;
            t_field = this.m_field_list[1];
            t_field.field_type = 1uL;
            t_field.int32_value = 0;
            this.step = 0;
            t_field = this.m_field_list[2];
            t_field.field_type = 1uL;
            t_field.int32_value = 0;
            this.rightCount = 0;
            t_field = this.m_field_list[3];
            t_field.field_type = 6uL;
            t_field.double_value = 0;
            this.copper = 0;
            t_field = this.m_field_list[4];
            t_field.field_type = 6uL;
            t_field.double_value = 0;
            this.exp = 0;
            t_field = this.m_field_list[5];
            t_field.field_type = 1uL;
            t_field.int32_value = 0;
            this.award1 = 0;
            t_field = this.m_field_list[6];
            t_field.field_type = 1uL;
            t_field.int32_value = 0;
            this.award2 = 0;
            t_field = this.m_field_list[7];
            t_field.field_type = 1uL;
            t_field.int32_value = 0;
            this.time = 0;
        }

        public void Dispose() {
            ProtoFactory.Instance().recycle_instance<findDiffInfo>("findDiffInfo", this);
        }

        /// <summary>
        /// Slot indexes follow declaration order, so copper is slot 3 here, while findDiffAward
        /// carries copper in slot 0.
        /// </summary>
        public override void Serialize(ProtoWriterStream stream) {
            this.m_field_list[0].int32_value = this.code;
            this.m_field_list[1].int32_value = this.step;
            this.m_field_list[2].int32_value = this.rightCount;
            this.m_field_list[3].double_value = this.copper;
            this.m_field_list[4].double_value = this.exp;
            this.m_field_list[5].int32_value = this.award1;
            this.m_field_list[6].int32_value = this.award2;
            this.m_field_list[7].int32_value = this.time;
            this.serialize_stream(stream);
        }

        /// <summary>
        /// Copies the eight slots back in declaration order after reset and the read; values the
        /// stream omits stay 0.
        /// </summary>
        public override void Deserialize(ProtoReaderStream stream) {
            this.reset();
            this.unserialize_stream(stream);
            ProtoField t_field = null;
            t_field = this.m_field_list[0];
            this.code = t_field.int32_value;
            t_field = this.m_field_list[1];
            this.step = t_field.int32_value;
            t_field = this.m_field_list[2];
            this.rightCount = t_field.int32_value;
            t_field = this.m_field_list[3];
            this.copper = t_field.double_value;
            t_field = this.m_field_list[4];
            this.exp = t_field.double_value;
            t_field = this.m_field_list[5];
            this.award1 = t_field.int32_value;
            t_field = this.m_field_list[6];
            this.award2 = t_field.int32_value;
            t_field = this.m_field_list[7];
            this.time = t_field.int32_value;
        }
    }

    /// <summary>
    /// Two-slot message of int32 values, step in slot 0 and num in slot 1.
    /// </summary>
    public class answerDiff : ProtoMessage, IDisposable, IObjectInPool {
        public int step;
        public int num;
        public answerDiff() {
            m_field_size = 2uL;
            this.init_fields();
            this.reset();
        }

        public void reset() {
            ProtoField t_field = this.m_field_list[0];
            t_field.field_type = 1uL;
            t_field.int32_value = 0;
            this.step = 0;
            t_field = this.m_field_list[1];
            t_field.field_type = 1uL;
            t_field.int32_value = 0;
            this.num = 0;
        }

        public void Dispose() {
            ProtoFactory.Instance().recycle_instance<answerDiff>("answerDiff", this);
        }

        /// <summary>
        /// Copies step and num into slots 0 and 1 before writing.
        /// </summary>
        public override void Serialize(ProtoWriterStream stream) {
            this.m_field_list[0].int32_value = this.step;
            this.m_field_list[1].int32_value = this.num;
            this.serialize_stream(stream);
        }

        /// <summary>
        /// Reads step and num back after reset, so either one defaults to 0 if the stream leaves
        /// its slot unset.
        /// </summary>
        public override void Deserialize(ProtoReaderStream stream) {
            this.reset();
            this.unserialize_stream(stream);
            ProtoField t_field = null;
            t_field = this.m_field_list[0];
            this.step = t_field.int32_value;
            t_field = this.m_field_list[1];
            this.num = t_field.int32_value;
        }
    }

    /// <summary>
    /// Three-slot message of int32 values: code, step and tili in slots 0, 1 and 2.
    /// </summary>
    public class tiLiInfo : ProtoMessage, IDisposable, IObjectInPool {
        public int code;
        public int step;
        public int tili;
        public tiLiInfo() {
            m_field_size = 3uL;
            this.init_fields();
            this.reset();
        }

        public void reset() {
            ProtoField t_field = this.m_field_list[0];
            t_field.field_type = 1uL;
            t_field.int32_value = 0;
            this.code = 0;
            t_field = this.m_field_list[1];
            t_field.field_type = 1uL;
            t_field.int32_value = 0;
            this.step = 0;
            t_field = this.m_field_list[2];
            t_field.field_type = 1uL;
            t_field.int32_value = 0;
            this.tili = 0;
        }

        public void Dispose() {
            ProtoFactory.Instance().recycle_instance<tiLiInfo>("tiLiInfo", this);
        }

        public override void Serialize(ProtoWriterStream stream) {
            this.m_field_list[0].int32_value = this.code;
            this.m_field_list[1].int32_value = this.step;
            this.m_field_list[2].int32_value = this.tili;
            this.serialize_stream(stream);
        }

        /// <summary>
        /// Reads code, step and tili back in slot order after reset.
        /// </summary>
        public override void Deserialize(ProtoReaderStream stream) {
            this.reset();
            this.unserialize_stream(stream);
            ProtoField t_field = null;
            t_field = this.m_field_list[0];
            this.code = t_field.int32_value;
            t_field = this.m_field_list[1];
            this.step = t_field.int32_value;
            t_field = this.m_field_list[2];
            this.tili = t_field.int32_value;
        }
    }

    /// <summary>
    /// Five-slot message holding copper and exp as doubles in slots 0 and 1, then award1, award2
    /// and rightCount as int32 in slots 2 to 4. These fields also appear in findDiffInfo, but at
    /// different slot indexes.
    /// </summary>
    public class findDiffAward : ProtoMessage, IDisposable, IObjectInPool {
        public double copper;
        public double exp;
        public int award1;
        public int award2;
        public int rightCount;
        public findDiffAward() {
            m_field_size = 5uL;
            this.init_fields();
            this.reset();
        }

        /// <summary>
        /// Zeroes both double slots and the three int32 slots along with their fields.
        /// </summary>
        public void reset() {
            ProtoField t_field = this.m_field_list[0];
            t_field.field_type = 6uL;
            t_field.double_value = 0;
            this.copper = 0;
            t_field = this.m_field_list[1];
            t_field.field_type = 6uL;
            t_field.double_value = 0;
            this.exp = 0;
            t_field = this.m_field_list[2];
            t_field.field_type = 1uL;
            t_field.int32_value = 0;
            this.award1 = 0;
            t_field = this.m_field_list[3];
            t_field.field_type = 1uL;
            t_field.int32_value = 0;
            this.award2 = 0;
            t_field = this.m_field_list[4];
            t_field.field_type = 1uL;
            t_field.int32_value = 0;
            this.rightCount = 0;
        }

        public void Dispose() {
            ProtoFactory.Instance().recycle_instance<findDiffAward>("findDiffAward", this);
        }

        /// <summary>
        /// Copies the five fields into slots 0 to 4 in declaration order before serialize_stream
        /// runs.
        /// </summary>
        public override void Serialize(ProtoWriterStream stream) {
            this.m_field_list[0].double_value = this.copper;
            this.m_field_list[1].double_value = this.exp;
            this.m_field_list[2].int32_value = this.award1;
            this.m_field_list[3].int32_value = this.award2;
            this.m_field_list[4].int32_value = this.rightCount;
            this.serialize_stream(stream);
        }

        /// <summary>
        /// Reads slots 0 to 4 back into copper, exp, award1, award2 and rightCount after reset,
        /// leaving 0 for any slot the stream leaves unset.
        /// </summary>
        public override void Deserialize(ProtoReaderStream stream) {
            this.reset();
            this.unserialize_stream(stream);
            ProtoField t_field = null;
            t_field = this.m_field_list[0];
            this.copper = t_field.double_value;
            t_field = this.m_field_list[1];
            this.exp = t_field.double_value;
            t_field = this.m_field_list[2];
            this.award1 = t_field.int32_value;
            t_field = this.m_field_list[3];
            this.award2 = t_field.int32_value;
            t_field = this.m_field_list[4];
            this.rightCount = t_field.int32_value;
        }
    }
}
