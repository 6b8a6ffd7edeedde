/*
 * Defines pooled message classes: entry classes each carry a Human object, an int index and one or
 * two more values, and list classes each hold entries of a single entry type. Every class keeps
 * its data twice, in its public fields and in the m_field_list slots it inherits from
 * ProtoMessage. Serialize copies the fields into the slots and then calls serialize_stream.
 * Deserialize calls reset, lets unserialize_stream fill the slots, then moves the slot values back
 * into the fields and clears the slots that held objects. Instances are created and returned
 * through ProtoFactory by a type-name string, and a list's reset disposes every entry it holds.
 */
using System;
using System.Collections.Generic;

namespace msg
{
    // 充值Rank
    public class RankRecharge : ProtoMessage, IDisposable, IObjectInPool 
    {
        /// <summary>
        /// Builds an entry with three slots: slot 0 for human, and slots 1 and 2 for index and
        /// recharge. The human field initializer has already run when this body starts, so reset
        /// usually finds a Human to reset in place rather than create. m_field_size is set before
        /// init_fields is called and equals the number of slots reset and Serialize touch.
        /// </summary>
        public RankRecharge() 
        {
            m_field_size = 3;
            init_fields();
            reset();
        }

        /// <summary>
        /// Created through the factory by its type-name string. The as cast leaves the field null
        /// if the factory returns anything that is not a Human; reset handles that case by asking
        /// the factory again.
        /// </summary>
        public Human human = ProtoFactory.Instance().create_instance("Human") as Human;
        public int index;
        public int recharge;

        #region override functions
        /// <summary>
        /// Restores each slot's type code and name and zeroes every value, so a reused instance
        /// starts from the same state as a new one. Deserialize calls this first, so the Human it
        /// later disposes is the one that was just reset.
        /// </summary>
        public void reset() 
        {
            ProtoField field = m_field_list[0];
            field.field_type = 8;
            field.field_type_name = "Human";

            // A Human kept from earlier use is reset in place, so reuse does not ask the factory
            // for a new one. Only a null human, for example after Deserialize adopted a slot that
            // held no Human, takes the create path.
            if (human != null)
            {
                human.reset();
            }
            else
            {
                human = ProtoFactory.Instance().create_instance("Human") as Human;
            }

            // Slot 0 refers to the same object as the human field, so changes to that Human's
            // contents are visible through the slot without a copy.
            field.object_value = human;

            // Each int value lives in both the slot and the public field, and both are zeroed
            // here. Otherwise a slot could still hold a value from an earlier message when the
            // next one is read.
            field = m_field_list[1];
            field.field_type = 1;
            field.int32_value = 0;
            index = 0;

            field = m_field_list[2];
            field.field_type = 1;
            field.int32_value = 0;
            recharge = 0;
        }

        /// <summary>
        /// Returns this instance to the factory's pool under the name "RankRecharge". It neither
        /// calls reset nor disposes human, so the held Human stays attached until reset or
        /// Deserialize next runs.
        /// </summary>
        public void Dispose() 
        {
            ProtoFactory.Instance().recycle_instance<RankRecharge>("RankRecharge", this);
        }
        /// <summary>
        /// Callers edit the public fields, so those are copied into the slots here just before
        /// serialize_stream writes them. A value written straight into a slot would be overwritten
        /// by this copy.
        /// </summary>
        public override void Serialize(ProtoWriterStream stream) 
        {
            m_field_list[0].object_value = human;
            m_field_list[1].int32_value = index;
            m_field_list[2].int32_value = recharge;
            serialize_stream(stream);
        }
        /// <summary>
        /// Reads in three steps: reset to defaults, let unserialize_stream fill the slots, then
        /// move the slot values into the fields. For example, if slot 1 holds 4 and slot 2 holds
        /// 300 after the read, index ends as 4 and recharge as 300.
        /// </summary>
        public override void Deserialize(ProtoReaderStream stream)
        {
            reset();
            unserialize_stream(stream);
            ProtoField field = null;

            field = m_field_list[0];
            // The Human held before reading is sent back to the pool, and the field then takes
            // whatever object slot 0 holds after the read. If that object is not a Human, the as
            // cast leaves human null until the next reset creates one.
            if (human != null)
            {
                human.Dispose();
            }
            human = field.object_value as Human; 
            // Nulling the slot leaves the human field as this message's only reference to the
            // adopted Human. Serialize and reset each put it back into slot 0.
            field.object_value = null;

            field = m_field_list[1];
            index = field.int32_value;

            field = m_field_list[2];
            recharge = field.int32_value;
        }
        #endregion

    };
    public class RankRechargeList : ProtoMessage, IDisposable, IObjectInPool 
    {
        /// <summary>
        /// A one-slot message whose slot 0 carries the entries of list. The reset call links that
        /// slot to list when the slot is still empty.
        /// </summary>
        public RankRechargeList() 
        {
            m_field_size = 1;
            init_fields();
            reset();
        }

        /// <summary>
        /// Owns its entries. reset, and therefore Deserialize, disposes every element before
        /// clearing the list, so a caller must not keep an entry past the next reset or read.
        /// </summary>
        public List<RankRecharge> list = new List<RankRecharge>();

        #region override functions
        /// <summary>
        /// Unlike the entry classes, slot 0 here gets type code 108 and the element class name
        /// rather than "Human", and its value is a list rather than a single object.
        /// </summary>
        public void reset() 
        {
            ProtoField field = m_field_list[0];
            field.field_type = 108;
            field.field_type_name = "RankRecharge";

            // Each entry is returned to the pool before the list is cleared. With three entries,
            // three Dispose calls run and Count drops to 0. An empty list skips the loop.
            if (list != null && list.Count > 0)
            {
                for (int index = 0; index < list.Count; index++) 
                {
                    list[index].Dispose();
                }
                list.Clear();
            }

            // After Deserialize the slot is null, so this branch relinks it to list. Otherwise
            // whatever IList the slot holds is cleared, which changes nothing when that IList is
            // list itself, since list was already emptied above.
            if (field.object_value == null)
            {
                field.object_value = list;
            }
            else 
            {
                (field.object_value as System.Collections.IList).Clear();
            }
        }

        public void Dispose() 
        {
            ProtoFactory.Instance().recycle_instance<RankRechargeList>("RankRechargeList", this);
        }
        /// <summary>
        /// Slot 0 is pointed at list again because Deserialize leaves it null. Without this step, a
        /// Serialize right after a read would find no list in the slot.
        /// </summary>
        public override void Serialize(ProtoWriterStream stream) 
        {
            m_field_list[0].object_value = list;

            serialize_stream(stream);
        }
        /// <summary>
        /// After reset empties list, the IList that slot 0 holds once unserialize_stream returns is
        /// copied into list. The slot is then nulled and the source IList cleared, so within this
        /// message each entry is referenced only from list.
        /// </summary>
        public override void Deserialize(ProtoReaderStream stream)
        {
            reset();
            unserialize_stream(stream);
            ProtoField field = null;
            System.Collections.IList field_list = null;

            field = m_field_list[0];
            field_list = field.object_value as System.Collections.IList;
            field.object_value = null;
            // A null slot, or a slot value that is not an IList, leaves list empty. Each element
            // is cast with as, so an element of another type is added as null rather than skipped.
            // Two read entries give list.Count of 2.
            if (field_list != null)
            {
                for (int index = 0; index < field_list.Count; index++) 
                {
                    list.Add(field_list[index] as RankRecharge);
                }
                field_list.Clear();
            }
        }
        #endregion

    };

    // 坐骑Rank
    public class RankRide : ProtoMessage, IDisposable, IObjectInPool 
    {
        /// <summary>
        /// Same flow as RankRecharge but with four slots: human in slot 0, then index, grade and
        /// lvl in slots 1 to 3, which is why m_field_size is 4.
        /// </summary>
        public RankRide() 
        {
            m_field_size = 4;
            init_fields();
            reset();
        }

        /// <summary>
        /// Field initializers run before the constructor body, so the reset call in the constructor
        /// normally finds this Human and resets it in place.
        /// </summary>
        public Human human = ProtoFactory.Instance().create_instance("Human") as Human;
        public int index;
        public int grade;
        public int lvl;

        #region override functions
        /// <summary>
        /// Zeroes index, grade and lvl together with their slots. Serialize and Deserialize address
        /// the slots by position, so this order must match theirs.
        /// </summary>
        public void reset() 
        {
            ProtoField field = m_field_list[0];
            field.field_type = 8;
            field.field_type_name = "Human";

            if (human != null)
            {
                human.reset();
            }
            else
            {
                human = ProtoFactory.Instance().create_instance("Human") as Human;
            }

            field.object_value = human;

            field = m_field_list[1];
            field.field_type = 1;
            field.int32_value = 0;
            index = 0;

            field = m_field_list[2];
            field.field_type = 1;
            field.int32_value = 0;
            grade = 0;

            // Slot 3 is the fourth slot and the reason m_field_size is 4 rather than 3.
            field = m_field_list[3];
            field.field_type = 1;
            field.int32_value = 0;
            lvl = 0;
        }

        /// <summary>
        /// Returns the instance to the pool under "RankRide". The held human is not disposed here.
        /// </summary>
        public void Dispose() 
        {
            ProtoFactory.Instance().recycle_instance<RankRide>("RankRide", this);
        }
        /// <summary>
        /// Copies human, index, grade and lvl into slots 0 to 3 before writing, so the slots hold
        /// the field values as they are at call time.
        /// </summary>
        public override void Serialize(ProtoWriterStream stream) 
        {
            m_field_list[0].object_value = human;
            m_field_list[1].int32_value = index;
            m_field_list[2].int32_value = grade;
            m_field_list[3].int32_value = lvl;
            serialize_stream(stream);
        }
        /// <summary>
        /// Slot values 2, 5 and 30 in slots 1 to 3 after the read give index 2, grade 5 and lvl 30.
        /// The Human held before the read is disposed and replaced by slot 0's object.
        /// </summary>
        public override void Deserialize(ProtoReaderStream stream)
        {
            reset();
            unserialize_stream(stream);
            ProtoField field = null;

            field = m_field_list[0];
            if (human != null)
            {
                human.Dispose();
            }
            // If slot 0 held no Human, human is null at this point, and code that reads human's
            // members straight after Deserialize has to allow for that.
            human = field.object_value as Human; 
            field.object_value = null;

            field = m_field_list[1];
            index = field.int32_value;

            field = m_field_list[2];
            grade = field.int32_value;

            field = m_field_list[3];
            lvl = field.int32_value;
        }
        #endregion

    };
    /// <summary>
    /// Holds RankRide entries and follows the same flow as RankRechargeList, with "RankRide" as the
    /// element type name in slot 0.
    /// </summary>
    public class RankRideList : ProtoMessage, IDisposable, IObjectInPool 
    {
        public RankRideList() 
        {
            m_field_size = 1;
            init_fields();
            reset();
        }

        public List<RankRide> list = new List<RankRide>();

        #region override functions
        /// <summary>
        /// Held entries are disposed before the list is cleared, so a RankRide taken from this list
        /// is back in the pool after the next reset.
        /// </summary>
        public void reset() 
        {
            ProtoField field = m_field_list[0];
            field.field_type = 108;
            field.field_type_name = "RankRide";

            if (list != null && list.Count > 0)
            {
                for (int index = 0; index < list.Count; index++) 
                {
                    list[index].Dispose();
                }
                list.Clear();
            }

            if (field.object_value == null)
            {
                field.object_value = list;
            }
            else 
            {
                (field.object_value as System.Collections.IList).Clear();
            }
        }

        public void Dispose() 
        {
            ProtoFactory.Instance().recycle_instance<RankRideList>("RankRideList", this);
        }
        public override void Serialize(ProtoWriterStream stream) 
        {
            m_field_list[0].object_value = list;

            serialize_stream(stream);
        }
        /// <summary>
        /// Entries read into slot 0 are moved into list in their read order. field_list is cleared
        /// afterwards so it no longer holds them.
        /// </summary>
        public override void Deserialize(ProtoReaderStream stream)
        {
            reset();
            unserialize_stream(stream);
            ProtoField field = null;
            System.Collections.IList field_list = null;

            field = m_field_list[0];
            field_list = field.object_value as System.Collections.IList;
            field.object_value = null;
            if (field_list != null)
            {
                for (int index = 0; index < field_list.Count; index++) 
                {
                    // A slot element that is not a RankRide becomes a null entry here.
                    list.Add(field_list[index] as RankRide);
                }
                field_list.Clear();
            }
        }
        #endregion

    };

    // 灵兽Rank
    public class RankPet : ProtoMessage, IDisposable, IObjectInPool 
    {
        /// <summary>
        /// Three slots: human in slot 0, index in slot 1, ack in slot 2.
        /// </summary>
        public RankPet() 
        {
            m_field_size = 3;
            init_fields();
            reset();
        }

        public Human human = ProtoFactory.Instance().create_instance("Human") as Human;
        public int index;
        public int ack;

        #region override functions
        /// <summary>
        /// Resets human in place or creates one if it is null, then zeroes index and ack along with
        /// their slots.
        /// </summary>
        public void reset() 
        {
            ProtoField field = m_field_list[0];
            field.field_type = 8;
            field.field_type_name = "Human";

            if (human != null)
            {
                human.reset();
            }
            else
            {
                human = ProtoFactory.Instance().create_instance("Human") as Human;
            }

            field.object_value = human;

            field = m_field_list[1];
            field.field_type = 1;
            field.int32_value = 0;
            index = 0;

            field = m_field_list[2];
            field.field_type = 1;
            field.int32_value = 0;
            ack = 0;
        }

        /// <summary>
        /// Dispose does not call reset, so a pooled RankPet keeps its last values until reset runs
        /// on it.
        /// </summary>
        public void Dispose() 
        {
            ProtoFactory.Instance().recycle_instance<RankPet>("RankPet", this);
        }
        public override void Serialize(ProtoWriterStream stream) 
        {
            m_field_list[0].object_value = human;
            m_field_list[1].int32_value = index;
            m_field_list[2].int32_value = ack;
            serialize_stream(stream);
        }
        /// <summary>
        /// reset runs before unserialize_stream, so any slot the read leaves untouched yields its
        /// reset value of zero rather than a value from an earlier message.
        /// </summary>
        public override void Deserialize(ProtoReaderStream stream)
        {
            reset();
            unserialize_stream(stream);
            ProtoField field = null;

            field = m_field_list[0];
            if (human != null)
            {
                // The Human held before the read is returned to the pool before the field is
                // overwritten, so it is not simply dropped.
                human.Dispose();
            }
            human = field.object_value as Human; 
            field.object_value = null;

            field = m_field_list[1];
            index = field.int32_value;

            field = m_field_list[2];
            ack = field.int32_value;
        }
        #endregion

    };
    /// <summary>
    /// Holds RankPet entries in slot 0, with "RankPet" as the element type name.
    /// </summary>
    public class RankPetList : ProtoMessage, IDisposable, IObjectInPool 
    {
        public RankPetList() 
        {
            m_field_size = 1;
            init_fields();
            reset();
        }

        public List<RankPet> list = new List<RankPet>();

        #region override functions
        /// <summary>
        /// Called from the constructor and at the start of Deserialize. In both cases it leaves
        /// list empty and slot 0 referring either to list or to an emptied IList.
        /// </summary>
        public void reset() 
        {
            ProtoField field = m_field_list[0];
            field.field_type = 108;
            field.field_type_name = "RankPet";

            if (list != null && list.Count > 0)
            {
                for (int index = 0; index < list.Count; index++) 
                {
                    list[index].Dispose();
                }
                list.Clear();
            }

            if (field.object_value == null)
            {
                field.object_value = list;
            }
            else 
            {
                (field.object_value as System.Collections.IList).Clear();
            }
        }

        public void Dispose() 
        {
            ProtoFactory.Instance().recycle_instance<RankPetList>("RankPetList", this);
        }
        public override void Serialize(ProtoWriterStream stream) 
        {
            m_field_list[0].object_value = list;

            serialize_stream(stream);
        }
        /// <summary>
        /// Copies the read RankPet entries into list after reset has disposed the previous ones,
        /// then drops the slot's reference.
        /// </summary>
        public override void Deserialize(ProtoReaderStream stream)
        {
            reset();
            unserialize_stream(stream);
            ProtoField field = null;
            System.Collections.IList field_list = null;

            field = m_field_list[0];
            field_list = field.object_value as System.Collections.IList;
            field.object_value = null;
            if (field_list != null)
            {
                // The loop bound is field_list.Count, and entries are appended in read order.
                for (int index = 0; index < field_list.Count; index++) 
                {
                    list.Add(field_list[index] as RankPet);
                }
                field_list.Clear();
            }
        }
        #endregion

    };

    // 离线Rank
    public class RankOffline : ProtoMessage, IDisposable, IObjectInPool 
    {
        /// <summary>
        /// Differs from the other entry classes in its third slot: exp is a double, stored in
        /// double_value under type code 6 instead of in int32_value under type code 1.
        /// </summary>
        public RankOffline() 
        {
            m_field_size = 3;
            init_fields();
            reset();
        }

        public Human human = ProtoFactory.Instance().create_instance("Human") as Human;
        public int index;
        /// <summary>
        /// The only non-int value among the entry classes in this file.
        /// </summary>
        public double exp;

        #region override functions
        public void reset() 
        {
            ProtoField field = m_field_list[0];
            field.field_type = 8;
            field.field_type_name = "Human";

            if (human != null)
            {
                human.reset();
            }
            else
            {
                human = ProtoFactory.Instance().create_instance("Human") as Human;
            }

            field.object_value = human;

            field = m_field_list[1];
            field.field_type = 1;
            field.int32_value = 0;
            index = 0;

            // Type code 6 and double_value go together here, and Serialize and Deserialize also
            // use double_value for slot 2. Changing exp's type means changing all three places.
            field = m_field_list[2];
            field.field_type = 6;
            field.double_value = 0.0;
            exp = 0.0D;
        }

        public void Dispose() 
        {
            ProtoFactory.Instance().recycle_instance<RankOffline>("RankOffline", this);
        }
        public override void Serialize(ProtoWriterStream stream) 
        {
            m_field_list[0].object_value = human;
            m_field_list[1].int32_value = index;
            // exp goes into double_value, not int32_value, matching the slot set up by reset.
            m_field_list[2].double_value = exp;
            serialize_stream(stream);
        }
        /// <summary>
        /// Slot 2's double_value becomes exp. For example, 1250.5 in the slot gives exp 1250.5.
        /// index still comes from the int slot 1.
        /// </summary>
        public override void Deserialize(ProtoReaderStream stream)
        {
            reset();
            unserialize_stream(stream);
            ProtoField field = null;

            field = m_field_list[0];
            if (human != null)
            {
                human.Dispose();
            }
            human = field.object_value as Human; 
            field.object_value = null;

            field = m_field_list[1];
            index = field.int32_value;

            field = m_field_list[2];
            exp = field.double_value;
        }
        #endregion

    };
    /// <summary>
    /// Holds RankOffline entries, with "RankOffline" as the element type name in slot 0.
    /// </summary>
    public class RankOfflineList : ProtoMessage, IDisposable, IObjectInPool 
    {
        public RankOfflineList() 
        {
            m_field_size = 1;
            init_fields();
            reset();
        }

        public List<RankOffline> list = new List<RankOffline>();

        #region override functions
        /// <summary>
        /// Disposes each held RankOffline before clearing, then relinks or clears slot 0 as in the
        /// other list classes.
        /// </summary>
        public void reset() 
        {
            ProtoField field = m_field_list[0];
            field.field_type = 108;
            field.field_type_name = "RankOffline";

            if (list != null && list.Count > 0)
            {
                for (int index = 0; index < list.Count; index++) 
                {
                    list[index].Dispose();
                }
                list.Clear();
            }

            if (field.object_value == null)
            {
                field.object_value = list;
            }
            else 
            {
                (field.object_value as System.Collections.IList).Clear();
            }
        }

        public void Dispose() 
        {
            ProtoFactory.Instance().recycle_instance<RankOfflineList>("RankOfflineList", this);
        }
        public override void Serialize(ProtoWriterStream stream) 
        {
            m_field_list[0].object_value = list;

            serialize_stream(stream);
        }
        /// <summary>
        /// Moves read entries from slot 0 into list and nulls the slot. Serialize relinks the slot
        /// before the next write.
        /// </summary>
        public override void Deserialize(ProtoReaderStream stream)
        {
            reset();
            unserialize_stream(stream);
            ProtoField field = null;
            System.Collections.IList field_list = null;

            field = m_field_list[0];
            field_list = field.object_value as System.Collections.IList;
            field.object_value = null;
            if (field_list != null)
            {
                for (int index = 0; index < field_list.Count; index++) 
                {
                    // An element that is not a RankOffline is added as null.
                    list.Add(field_list[index] as RankOffline);
                }
                field_list.Clear();
            }
        }
        #endregion

    };

    // 法阵Rank
    public class RankFayin : ProtoMessage, IDisposable, IObjectInPool 
    {
        /// <summary>
        /// Four slots: human in slot 0, then index, tower and layer in slots 1 to 3.
        /// </summary>
        public RankFayin() 
        {
            m_field_size = 4;
            init_fields();
            reset();
        }

        public Human human = ProtoFactory.Instance().create_instance("Human") as Human;
        public int index;
        public int tower;
        public int layer;

        #region override functions
        /// <summary>
        /// Zeroes index, tower and layer with their slots. Slot positions must agree with Serialize
        /// and Deserialize.
        /// </summary>
        public void reset() 
        {
            ProtoField field = m_field_list[0];
            field.field_type = 8;
            field.field_type_name = "Human";

            if (human != null)
            {
                human.reset();
            }
            else
            {
                human = ProtoFactory.Instance().create_instance("Human") as Human;
            }

            field.object_value = human;

            field = m_field_list[1];
            field.field_type = 1;
            field.int32_value = 0;
            index = 0;

            field = m_field_list[2];
            field.field_type = 1;
            field.int32_value = 0;
            tower = 0;

            field = m_field_list[3];
            field.field_type = 1;
            field.int32_value = 0;
            layer = 0;
        }

        /// <summary>
        /// Returns the instance to the pool under "RankFayin" without resetting it.
        /// </summary>
        public void Dispose() 
        {
            ProtoFactory.Instance().recycle_instance<RankFayin>("RankFayin", this);
        }
        /// <summary>
        /// Copies the four fields into slots 0 to 3 before serialize_stream runs.
        /// </summary>
        public override void Serialize(ProtoWriterStream stream) 
        {
            m_field_list[0].object_value = human;
            m_field_list[1].int32_value = index;
            m_field_list[2].int32_value = tower;
            m_field_list[3].int32_value = layer;
            serialize_stream(stream);
        }
        /// <summary>
        /// After reset and the read, slots 1 to 3 fill index, tower and layer in that order. For
        /// example, slot values 1, 3 and 12 give index 1, tower 3 and layer 12.
        /// </summary>
        public override void Deserialize(ProtoReaderStream stream)
        {
            reset();
            unserialize_stream(stream);
            ProtoField field = null;

            field = m_field_list[0];
            if (human != null)
            {
                human.Dispose();
            }
            human = field.object_value as Human; 
            field.object_value = null;

            field = m_field_list[1];
            index = field.int32_value;

            field = m_field_list[2];
            tower = field.int32_value;

            field = m_field_list[3];
            layer = field.int32_value;
        }
        #endregion

    };
    /// <summary>
    /// Holds RankFayin entries, with "RankFayin" as the element type name in slot 0.
    /// </summary>
    public class RankFayinList : ProtoMessage, IDisposable, IObjectInPool 
    {
        public RankFayinList() 
        {
            m_field_size = 1;
            init_fields();
            reset();
        }

        public List<RankFayin> list = new List<RankFayin>();

        #region override functions
        /// <summary>
        /// Returns each held RankFayin to the pool before clearing the list.
        /// </summary>
        public void reset() 
        {
            ProtoField field = m_field_list[0];
            field.field_type = 108;
            field.field_type_name = "RankFayin";

            if (list != null && list.Count > 0)
            {
                for (int index = 0; index < list.Count; index++) 
                {
                    list[index].Dispose();
                }
                list.Clear();
            }

            if (field.object_value == null)
            {
                field.object_value = list;
            }
            else 
            {
                (field.object_value as System.Collections.IList).Clear();
            }
        }

        public void Dispose() 
        {
            ProtoFactory.Instance().recycle_instance<RankFayinList>("RankFayinList", this);
        }
        public override void Serialize(ProtoWriterStream stream) 
        {
            m_field_list[0].object_value = list;

            serialize_stream(stream);
        }
        /// <summary>
        /// Empties list through reset, reads, and then takes the read entries into list. A null
        /// slot after the read leaves list empty.
        /// </summary>
        public override void Deserialize(ProtoReaderStream stream)
        {
            reset();
            unserialize_stream(stream);
            ProtoField field = null;
            System.Collections.IList field_list = null;

            field = m_field_list[0];
            field_list = field.object_value as System.Collections.IList;
            field.object_value = null;
            if (field_list != null)
            {
                for (int index = 0; index < field_list.Count; index++) 
                {
                    list.Add(field_list[index] as RankFayin);
                }
                field_list.Clear();
            }
        }
        #endregion

    };

    // 成就Rank
    public class RankCJ : ProtoMessage, IDisposable, IObjectInPool 
    {
        /// <summary>
        /// Three slots: human in slot 0, index in slot 1 and cj in slot 2.
        /// </summary>
        public RankCJ() 
        {
            m_field_size = 3;
            init_fields();
            reset();
        }

        public Human human = ProtoFactory.Instance().create_instance("Human") as Human;
        public int index;
        public int cj;

        #region override functions
        /// <summary>
        /// Resets human in place, then zeroes index and cj with their slots.
        /// </summary>
        public void reset() 
        {
            ProtoField field = m_field_list[0];
            field.field_type = 8;
            field.field_type_name = "Human";

            if (human != null)
            {
                human.reset();
            }
            else
            {
                human = ProtoFactory.Instance().create_instance("Human") as Human;
            }

            field.object_value = human;

            field = m_field_list[1];
            field.field_type = 1;
            field.int32_value = 0;
            index = 0;

            field = m_field_list[2];
            field.field_type = 1;
            field.int32_value = 0;
            cj = 0;
        }

        public void Dispose() 
        {
            ProtoFactory.Instance().recycle_instance<RankCJ>("RankCJ", this);
        }
        public override void Serialize(ProtoWriterStream stream) 
        {
            m_field_list[0].object_value = human;
            m_field_list[1].int32_value = index;
            m_field_list[2].int32_value = cj;
            serialize_stream(stream);
        }
        /// <summary>
        /// Disposes the previous Human, adopts slot 0's object, and fills index and cj from slots 1
        /// and 2.
        /// </summary>
        public override void Deserialize(ProtoReaderStream stream)
        {
            reset();
            unserialize_stream(stream);
            ProtoField field = null;

            field = m_field_list[0];
            if (human != null)
            {
                human.Dispose();
            }
            human = field.object_value as Human; 
            field.object_value = null;

            field = m_field_list[1];
            index = field.int32_value;

            field = m_field_list[2];
            cj = field.int32_value;
        }
        #endregion

    };
    /// <summary>
    /// Holds RankCJ entries, with "RankCJ" as the element type name in slot 0.
    /// </summary>
    public class RankCJList : ProtoMessage, IDisposable, IObjectInPool 
    {
        public RankCJList() 
        {
            m_field_size = 1;
            init_fields();
            reset();
        }

        public List<RankCJ> list = new List<RankCJ>();

        #region override functions
        /// <summary>
        /// Disposes held RankCJ entries before clearing. An already empty list skips the loop and
        /// only relinks or clears the slot.
        /// </summary>
        public void reset() 
        {
            ProtoField field = m_field_list[0];
            field.field_type = 108;
            field.field_type_name = "RankCJ";

            if (list != null && list.Count > 0)
            {
                for (int index = 0; index < list.Count; index++) 
                {
                    list[index].Dispose();
                }
                list.Clear();
            }

            if (field.object_value == null)
            {
                field.object_value = list;
            }
            else 
            {
                (field.object_value as System.Collections.IList).Clear();
            }
        }

        public void Dispose() 
        {
            ProtoFactory.Instance().recycle_instance<RankCJList>("RankCJList", this);
        }
        public override void Serialize(ProtoWriterStream stream) 
        {
            m_field_list[0].object_value = list;

            serialize_stream(stream);
        }
        /// <summary>
        /// Copies entries from the slot's IList into list, then nulls the slot and clears that
        /// IList.
        /// </summary>
        public override void Deserialize(ProtoReaderStream stream)
        {
            reset();
            unserialize_stream(stream);
            ProtoField field = null;
            System.Collections.IList field_list = null;

            field = m_field_list[0];
            field_list = field.object_value as System.Collections.IList;
            field.object_value = null;
            if (field_list != null)
            {
                for (int index = 0; index < field_list.Count; index++) 
                {
                    list.Add(field_list[index] as RankCJ);
                }
                field_list.Clear();
            }
        }
        #endregion

    };

    // 宝石Rank
    public class RankGem : ProtoMessage, IDisposable, IObjectInPool 
    {
        /// <summary>
        /// Three slots: human, index and level. RankStrong, RankFayinLevel and RankShenbingLevel
        /// use this same layout and differ only in the type name used with the factory.
        /// </summary>
        public RankGem() 
        {
            m_field_size = 3;
            init_fields();
            reset();
        }

        public Human human = ProtoFactory.Instance().create_instance("Human") as Human;
        public int index;
        public int level;

        #region override functions
        /// <summary>
        /// Resets human in place, then zeroes index and level with their slots.
        /// </summary>
        public void reset() 
        {
            ProtoField field = m_field_list[0];
            field.field_type = 8;
            field.field_type_name = "Human";

            if (human != null)
            {
                human.reset();
            }
            else
            {
                human = ProtoFactory.Instance().create_instance("Human") as Human;
            }

            field.object_value = human;

            field = m_field_list[1];
            field.field_type = 1;
            field.int32_value = 0;
            index = 0;

            field = m_field_list[2];
            field.field_type = 1;
            field.int32_value = 0;
            level = 0;
        }

        public void Dispose() 
        {
            ProtoFactory.Instance().recycle_instance<RankGem>("RankGem", this);
        }
        public override void Serialize(ProtoWriterStream stream) 
        {
            m_field_list[0].object_value = human;
            m_field_list[1].int32_value = index;
            m_field_list[2].int32_value = level;
            serialize_stream(stream);
        }
        /// <summary>
        /// Replaces the pre-read Human with slot 0's object and reads index and level from slots 1
        /// and 2.
        /// </summary>
        public override void Deserialize(ProtoReaderStream stream)
        {
            reset();
            unserialize_stream(stream);
            ProtoField field = null;

            field = m_field_list[0];
            if (human != null)
            {
                human.Dispose();
            }
            human = field.object_value as Human; 
            field.object_value = null;

            field = m_field_list[1];
            index = field.int32_value;

            field = m_field_list[2];
            level = field.int32_value;
        }
        #endregion

    };
    /// <summary>
    /// Holds RankGem entries, with "RankGem" as the element type name in slot 0.
    /// </summary>
    public class RankGemList : ProtoMessage, IDisposable, IObjectInPool 
    {
        public RankGemList() 
        {
            m_field_size = 1;
            init_fields();
            reset();
        }

        public List<RankGem> list = new List<RankGem>();

        #region override functions
        /// <summary>
        /// Disposes each held RankGem before clearing. Entries taken from this list earlier are
        /// back in the pool after this runs.
        /// </summary>
        public void reset() 
        {
            ProtoField field = m_field_list[0];
            field.field_type = 108;
            field.field_type_name = "RankGem";

            if (list != null && list.Count > 0)
            {
                for (int index = 0; index < list.Count; index++) 
                {
                    list[index].Dispose();
                }
                list.Clear();
            }

            if (field.object_value == null)
            {
                field.object_value = list;
            }
            else 
            {
                (field.object_value as System.Collections.IList).Clear();
            }
        }

        public void Dispose() 
        {
            ProtoFactory.Instance().recycle_instance<RankGemList>("RankGemList", this);
        }
        public override void Serialize(ProtoWriterStream stream) 
        {
            m_field_list[0].object_value = list;

            serialize_stream(stream);
        }
        /// <summary>
        /// After reset and the read, the entries in the slot's IList are appended to list in order
        /// and the slot is nulled.
        /// </summary>
        public override void Deserialize(ProtoReaderStream stream)
        {
            reset();
            unserialize_stream(stream);
            ProtoField field = null;
            System.Collections.IList field_list = null;

            field = m_field_list[0];
            field_list = field.object_value as System.Collections.IList;
            field.object_value = null;
            if (field_list != null)
            {
                for (int index = 0; index < field_list.Count; index++) 
                {
                    list.Add(field_list[index] as RankGem);
                }
                field_list.Clear();
            }
        }
        #endregion

    };

    // 钻石榜
    public class RankDiamond : ProtoMessage, IDisposable, IObjectInPool 
    {
        /// <summary>
        /// Three slots: human in slot 0, index in slot 1 and diamond in slot 2.
        /// </summary>
        public RankDiamond() 
        {
            m_field_size = 3;
            init_fields();
            reset();
        }

        public Human human = ProtoFactory.Instance().create_instance("Human") as Human;
        public int index;
        public int diamond;

        #region override functions
        /// <summary>
        /// Resets or recreates human, then zeroes index and diamond with their slots.
        /// </summary>
        public void reset() 
        {
            ProtoField field = m_field_list[0];
            field.field_type = 8;
            field.field_type_name = "Human";

            if (human != null)
            {
                human.reset();
            }
            else
            {
                human = ProtoFactory.Instance().create_instance("Human") as Human;
            }

            field.object_value = human;

            field = m_field_list[1];
            field.field_type = 1;
            field.int32_value = 0;
            index = 0;

            field = m_field_list[2];
            field.field_type = 1;
            field.int32_value = 0;
            diamond = 0;
        }

        public void Dispose() 
        {
            ProtoFactory.Instance().recycle_instance<RankDiamond>("RankDiamond", this);
        }
        public override void Serialize(ProtoWriterStream stream) 
        {
            m_field_list[0].object_value = human;
            m_field_list[1].int32_value = index;
            m_field_list[2].int32_value = diamond;
            serialize_stream(stream);
        }
        /// <summary>
        /// Disposes the previous Human, adopts slot 0's object, then reads index and diamond from
        /// slots 1 and 2.
        /// </summary>
        public override void Deserialize(ProtoReaderStream stream)
        {
            reset();
            unserialize_stream(stream);
            ProtoField field = null;

            field = m_field_list[0];
            if (human != null)
            {
                human.Dispose();
            }
            human = field.object_value as Human; 
            field.object_value = null;

            field = m_field_list[1];
            index = field.int32_value;

            field = m_field_list[2];
            diamond = field.int32_value;
        }
        #endregion

    };
    /// <summary>
    /// Holds RankDiamond entries, with "RankDiamond" as the element type name in slot 0.
    /// </summary>
    public class RankDiamondList : ProtoMessage, IDisposable, IObjectInPool 
    {
        public RankDiamondList() 
        {
            m_field_size = 1;
            init_fields();
            reset();
        }

        public List<RankDiamond> list = new List<RankDiamond>();

        #region override functions
        /// <summary>
        /// Returns each held RankDiamond to the pool before clearing, then relinks slot 0 if it is
        /// null.
        /// </summary>
        public void reset() 
        {
            ProtoField field = m_field_list[0];
            field.field_type = 108;
            field.field_type_name = "RankDiamond";

            if (list != null && list.Count > 0)
            {
                for (int index = 0; index < list.Count; index++) 
                {
                    list[index].Dispose();
                }
                list.Clear();
            }

            if (field.object_value == null)
            {
                field.object_value = list;
            }
            else 
            {
                (field.object_value as System.Collections.IList).Clear();
            }
        }

        public void Dispose() 
        {
            ProtoFactory.Instance().recycle_instance<RankDiamondList>("RankDiamondList", this);
        }
        public override void Serialize(ProtoWriterStream stream) 
        {
            m_field_list[0].object_value = list;

            serialize_stream(stream);
        }
        /// <summary>
        /// Fills list from the slot's IList. Elements of another type become null entries.
        /// </summary>
        public override void Deserialize(ProtoReaderStream stream)
        {
            reset();
            unserialize_stream(stream);
            ProtoField field = null;
            System.Collections.IList field_list = null;

            field = m_field_list[0];
            field_list = field.object_value as System.Collections.IList;
            field.object_value = null;
            if (field_list != null)
            {
                for (int index = 0; index < field_list.Count; index++) 
                {
                    list.Add(field_list[index] as RankDiamond);
                }
                field_list.Clear();
            }
        }
        #endregion

    };

    // 强化Rank
    public class RankStrong : ProtoMessage, IDisposable, IObjectInPool 
    {
        /// <summary>
        /// Same three-slot layout as RankGem: human, index and level, pooled under "RankStrong".
        /// </summary>
        public RankStrong() 
        {
            m_field_size = 3;
            init_fields();
            reset();
        }

        public Human human = ProtoFactory.Instance().create_instance("Human") as Human;
        public int index;
        public int level;

        #region override functions
        /// <summary>
        /// Resets human and zeroes index and level with their slots.
        /// </summary>
        public void reset() 
        {
            ProtoField field = m_field_list[0];
            field.field_type = 8;
            field.field_type_name = "Human";

            if (human != null)
            {
                human.reset();
            }
            else
            {
                human = ProtoFactory.Instance().create_instance("Human") as Human;
            }

            field.object_value = human;

            field = m_field_list[1];
            field.field_type = 1;
            field.int32_value = 0;
            index = 0;

            field = m_field_list[2];
            field.field_type = 1;
            field.int32_value = 0;
            level = 0;
        }

        public void Dispose() 
        {
            ProtoFactory.Instance().recycle_instance<RankStrong>("RankStrong", this);
        }
        public override void Serialize(ProtoWriterStream stream) 
        {
            m_field_list[0].object_value = human;
            m_field_list[1].int32_value = index;
            m_field_list[2].int32_value = level;
            serialize_stream(stream);
        }
        /// <summary>
        /// Reads index and level from slots 1 and 2 after swapping in the Human from slot 0.
        /// </summary>
        public override void Deserialize(ProtoReaderStream stream)
        {
            reset();
            unserialize_stream(stream);
            ProtoField field = null;

            field = m_field_list[0];
            if (human != null)
            {
                human.Dispose();
            }
            human = field.object_value as Human; 
            field.object_value = null;

            field = m_field_list[1];
            index = field.int32_value;

            field = m_field_list[2];
            level = field.int32_value;
        }
        #endregion

    };
    /// <summary>
    /// Holds RankStrong entries, with "RankStrong" as the element type name in slot 0.
    /// </summary>
    public class RankStrongList : ProtoMessage, IDisposable, IObjectInPool 
    {
        public RankStrongList() 
        {
            m_field_size = 1;
            init_fields();
            reset();
        }

        public List<RankStrong> list = new List<RankStrong>();

        #region override functions
        /// <summary>
        /// Disposes the held entries, then relinks or clears slot 0.
        /// </summary>
        public void reset() 
        {
            ProtoField field = m_field_list[0];
            field.field_type = 108;
            field.field_type_name = "RankStrong";

            if (list != null && list.Count > 0)
            {
                for (int index = 0; index < list.Count; index++) 
                {
                    list[index].Dispose();
                }
                list.Clear();
            }

            if (field.object_value == null)
            {
                field.object_value = list;
            }
            else 
            {
                (field.object_value as System.Collections.IList).Clear();
            }
        }

        public void Dispose() 
        {
            ProtoFactory.Instance().recycle_instance<RankStrongList>("RankStrongList", this);
        }
        public override void Serialize(ProtoWriterStream stream) 
        {
            m_field_list[0].object_value = list;

            serialize_stream(stream);
        }
        /// <summary>
        /// Empties list through reset, reads, and moves the read entries from slot 0 into list.
        /// </summary>
        public override void Deserialize(ProtoReaderStream stream)
        {
            reset();
            unserialize_stream(stream);
            ProtoField field = null;
            System.Collections.IList field_list = null;

            field = m_field_list[0];
            field_list = field.object_value as System.Collections.IList;
            field.object_value = null;
            if (field_list != null)
            {
                for (int index = 0; index < field_list.Count; index++) 
                {
                    list.Add(field_list[index] as RankStrong);
                }
                field_list.Clear();
            }
        }
        #endregion

    };

    // 法阵等级Rank
    public class RankFayinLevel : ProtoMessage, IDisposable, IObjectInPool 
    {
        /// <summary>
        /// Same three-slot layout as RankGem, pooled under "RankFayinLevel".
        /// </summary>
        public RankFayinLevel() 
        {
            m_field_size = 3;
            init_fields();
            reset();
        }

        public Human human = ProtoFactory.Instance().create_instance("Human") as Human;
        public int index;
        public int level;

        #region override functions
        /// <summary>
        /// Resets human in place, then zeroes index and level with their slots.
        /// </summary>
        public void reset() 
        {
            ProtoField field = m_field_list[0];
            field.field_type = 8;
            field.field_type_name = "Human";

            if (human != null)
            {
                human.reset();
            }
            else
            {
                human = ProtoFactory.Instance().create_instance("Human") as Human;
            }

            field.object_value = human;

            field = m_field_list[1];
            field.field_type = 1;
            field.int32_value = 0;
            index = 0;

            field = m_field_list[2];
            field.field_type = 1;
            field.int32_value = 0;
            level = 0;
        }

        public void Dispose() 
        {
            ProtoFactory.Instance().recycle_instance<RankFayinLevel>("RankFayinLevel", this);
        }
        public override void Serialize(ProtoWriterStream stream) 
        {
            m_field_list[0].object_value = human;
            m_field_list[1].int32_value = index;
            m_field_list[2].int32_value = level;
            serialize_stream(stream);
        }
        /// <summary>
        /// Swaps in the Human from slot 0 after disposing the old one, then reads index and level.
        /// </summary>
        public override void Deserialize(ProtoReaderStream stream)
        {
            reset();
            unserialize_stream(stream);
            ProtoField field = null;

            field = m_field_list[0];
            if (human != null)
            {
                human.Dispose();
            }
            human = field.object_value as Human; 
            field.object_value = null;

            field = m_field_list[1];
            index = field.int32_value;

            field = m_field_list[2];
            level = field.int32_value;
        }
        #endregion

    };
    /// <summary>
    /// Holds RankFayinLevel entries, with "RankFayinLevel" as the element type name in slot 0.
    /// </summary>
    public class RankFayinLevelList : ProtoMessage, IDisposable, IObjectInPool 
    {
        public RankFayinLevelList() 
        {
            m_field_size = 1;
            init_fields();
            reset();
        }

        public List<RankFayinLevel> list = new List<RankFayinLevel>();

        #region override functions
        /// <summary>
        /// Disposes each held RankFayinLevel before clearing. A later Deserialize depends on this
        /// leaving list empty before entries are appended.
        /// </summary>
        public void reset() 
        {
            ProtoField field = m_field_list[0];
            field.field_type = 108;
            field.field_type_name = "RankFayinLevel";

            if (list != null && list.Count > 0)
            {
                for (int index = 0; index < list.Count; index++) 
                {
                    list[index].Dispose();
                }
                list.Clear();
            }

            if (field.object_value == null)
            {
                field.object_value = list;
            }
            else 
            {
                (field.object_value as System.Collections.IList).Clear();
            }
        }

        public void Dispose() 
        {
            ProtoFactory.Instance().recycle_instance<RankFayinLevelList>("RankFayinLevelList", this);
        }
        public override void Serialize(ProtoWriterStream stream) 
        {
            m_field_list[0].object_value = list;

            serialize_stream(stream);
        }
        /// <summary>
        /// Appends the entries read into slot 0 to the emptied list, then nulls the slot and clears
        /// the read IList.
        /// </summary>
        public override void Deserialize(ProtoReaderStream stream)
        {
            reset();
            unserialize_stream(stream);
            ProtoField field = null;
            System.Collections.IList field_list = null;

            field = m_field_list[0];
            field_list = field.object_value as System.Collections.IList;
            field.object_value = null;
            if (field_list != null)
            {
                for (int index = 0; index < field_list.Count; index++) 
                {
                    list.Add(field_list[index] as RankFayinLevel);
                }
                field_list.Clear();
            }
        }
        #endregion

    };

    // 作用神兵等级Rank
    public class RankShenbingLevel : ProtoMessage, IDisposable, IObjectInPool 
    {
        /// <summary>
        /// Same three-slot layout as RankGem, pooled under "RankShenbingLevel".
        /// </summary>
        public RankShenbingLevel() 
        {
            m_field_size = 3;
            init_fields();
            reset();
        }

        public Human human = ProtoFactory.Instance().create_instance("Human") as Human;
        public int index;
        public int level;

        #region override functions
        /// <summary>
        /// Resets human in place, or creates one if it is null, and zeroes index and level with
        /// their slots.
        /// </summary>
        public void reset() 
        {
            ProtoField field = m_field_list[0];
            field.field_type = 8;
            field.field_type_name = "Human";

            if (human != null)
            {
                human.reset();
            }
            else
            {
                human = ProtoFactory.Instance().create_instance("Human") as Human;
            }

            field.object_value = human;

            field = m_field_list[1];
            field.field_type = 1;
            field.int32_value = 0;
            index = 0;

            field = m_field_list[2];
            field.field_type = 1;
            field.int32_value = 0;
            level = 0;
        }

        /// <summary>
        /// Returns the instance to the pool under "RankShenbingLevel" without resetting it or
        /// disposing human.
        /// </summary>
        public void Dispose() 
        {
            ProtoFactory.Instance().recycle_instance<RankShenbingLevel>("RankShenbingLevel", this);
        }
        public override void Serialize(ProtoWriterStream stream) 
        {
            m_field_list[0].object_value = human;
            m_field_list[1].int32_value = index;
            m_field_list[2].int32_value = level;
            serialize_stream(stream);
        }
        /// <summary>
        /// Resets, reads, disposes the pre-read Human and adopts slot 0's object. A slot that held
        /// no Human leaves human null until the next reset.
        /// </summary>
        public override void Deserialize(ProtoReaderStream stream)
        {
            reset();
            unserialize_stream(stream);
            ProtoField field = null;

            field = m_field_list[0];
            if (human != null)
            {
                human.Dispose();
            }
            human = field.object_value as Human; 
            field.object_value = null;

            field = m_field_list[1];
            index = field.int32_value;

            field = m_field_list[2];
            level = field.int32_value;
        }
        #endregion

    };
}
