/*
 * Defines pooled wire messages: a position pair, a result code with a list of positions, a
 * progress panel of integer counters with one double, a list of plain integers, and a drop record
 * with two doubles, a position and a list of Items messages. Each class follows the same slot
 * cycle. reset clears the ProtoField slots and the fields, Serialize copies the fields into the
 * slots before serialize_stream, and Deserialize resets, reads the stream, then copies the slots
 * back. Lists of messages own their elements and dispose them on reset. The integer list is only
 * cleared, and on decode it is replaced outright.
 */
using System;
using System.Collections.Generic;
namespace msg{
    /// <summary>
    /// Two slots, posX at index 0 and posY at index 1. Instances usually live inside the pos list
    /// of the build info message, which disposes them.
    /// </summary>
    public class GuardBuildPos : ProtoMessage, System.IDisposable, IObjectInPool{
        public int posX;
        public int posY;

        public GuardBuildPos()
        {
            this.m_field_size = 2;
            init_fields();
            reset();
        }

        public void reset()
        {
            ProtoField o1 = m_field_list[0];
            o1.field_type = 1;
            o1.int32_value = 0;
            this.posX = 0;

            o1 = m_field_list[1];
            o1.field_type = 1;
            o1.int32_value = 0;
            this.posY = 0;
        }
        //回收
        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance<GuardBuildPos>("GuardBuildPos", this);
        }
    

        public override void Serialize(ProtoWriterStream stream)
        {
            this.m_field_list[0].int32_value = this.posX;
            this.m_field_list[1].int32_value = this.posY;

            this.serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            this.reset();
            this.unserialize_stream(stream);
            ProtoField o1 = null;

            o1 = this.m_field_list[0];
            this.posX = o1.int32_value;

            o1 = this.m_field_list[1];
            this.posY = o1.int32_value;

            }
    }

    public class GuardBuildInfo : ProtoMessage, System.IDisposable, IObjectInPool{
        public int code;
        /// <summary>
        /// pos owns its position messages: reset disposes each one, so positions added by a caller
        /// are handed over to this message.
        /// </summary>
        public List<GuardBuildPos> pos = new List<GuardBuildPos>();

        public GuardBuildInfo()
        {
            this.m_field_size = 2;
            init_fields();
            reset();
        }

        public void reset()
        {
            ProtoField o1 = m_field_list[0];
            o1.field_type = 1;
            o1.int32_value = 0;
            this.code = 0;

            o1 = m_field_list[1];
            o1.field_type = 108;
            o1.field_type_name = "GuardBuildPos";
            // Every position goes back to the pool before the list is emptied, so decoding into
            // the same message again does not leave the old positions unreleased.
            if (this.pos != null && this.pos.Count > 0) {int il1 = this.pos.Count; for (int i1 = 0; i1 < il1; i1 ++){this.pos[i1].Dispose();}this.pos.Clear();}
            // The slot is linked to pos on the first reset. Afterwards an existing list in the
            // slot is cleared rather than replaced.
            if (o1.object_value == null)
            {
                o1.object_value = this.pos;
            } else {
                (o1.object_value as System.Collections.IList).Clear();
            }
        }
        //回收
        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance<GuardBuildInfo>("GuardBuildInfo", this);
        }
    

        public override void Serialize(ProtoWriterStream stream)
        {
            this.m_field_list[0].int32_value = this.code;

            // The slot is re-pointed at pos before sending, because Deserialize leaves it null and
            // pos may have been reassigned.
            this.m_field_list[1].object_value = this.pos;

            this.serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            this.reset();
            this.unserialize_stream(stream);
            ProtoField o1 = null;
            System.Collections.IList o2 = null;

            o1 = this.m_field_list[0];
            this.code = o1.int32_value;

            o1 = this.m_field_list[1];
            // The decoded list is detached from the slot, its items are appended to pos, and then
            // it is cleared. For example, a stream with two positions gives il2 = 2 and pos ends
            // with two entries. An element of another type becomes a null entry through the as
            // cast.
            o2 = o1.object_value as System.Collections.IList;
            o1.object_value = null;
            if (o2 != null) {
                int il2 = o2.Count;
                for (int i2 = 0; i2 < il2; i2 ++){
                    this.pos.Add(o2[i2] as GuardBuildPos);
                }
            o2.Clear();
            }

            }
    }

    /// <summary>
    /// Seven slots, in declaration order. Only exp in slot 3 uses a double slot; the other six are
    /// integers read through int32_value.
    /// </summary>
    public class GuardPanelInfo : ProtoMessage, System.IDisposable, IObjectInPool{
        public int step;
        public int maxStep;
        public int restMonster;
        public double exp;
        public int restGuard;
        public int bossFlag;
        public int bossAuto;

        public GuardPanelInfo()
        {
            this.m_field_size = 7;
            init_fields();
            reset();
        }

        public void reset()
        {
            ProtoField o1 = m_field_list[0];
            o1.field_type = 1;
            o1.int32_value = 0;
            this.step = 0;

            o1 = m_field_list[1];
            o1.field_type = 1;
            o1.int32_value = 0;
            this.maxStep = 0;

            o1 = m_field_list[2];
            o1.field_type = 1;
            o1.int32_value = 0;
            this.restMonster = 0;

            // Slot 3 is written and read through double_value, so exp is not limited to the int
            // range that the other counters have.
            o1 = m_field_list[3];
            o1.field_type = 6;
            o1.double_value = 0;
            this.exp = 0;

            o1 = m_field_list[4];
            o1.field_type = 1;
            o1.int32_value = 0;
            this.restGuard = 0;

            o1 = m_field_list[5];
            o1.field_type = 1;
            o1.int32_value = 0;
            this.bossFlag = 0;

            o1 = m_field_list[6];
            o1.field_type = 1;
            o1.int32_value = 0;
            this.bossAuto = 0;
        }
        //回收
        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance<GuardPanelInfo>("GuardPanelInfo", this);
        }
    

        public override void Serialize(ProtoWriterStream stream)
        {
            this.m_field_list[0].int32_value = this.step;
            this.m_field_list[1].int32_value = this.maxStep;
            this.m_field_list[2].int32_value = this.restMonster;
            this.m_field_list[3].double_value = this.exp;
            this.m_field_list[4].int32_value = this.restGuard;
            this.m_field_list[5].int32_value = this.bossFlag;
            this.m_field_list[6].int32_value = this.bossAuto;
            this.serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            this.reset();
            this.unserialize_stream(stream);
            ProtoField o1 = null;

            o1 = this.m_field_list[0];
            this.step = o1.int32_value;

            o1 = this.m_field_list[1];
            this.maxStep = o1.int32_value;

            o1 = this.m_field_list[2];
            this.restMonster = o1.int32_value;

            o1 = this.m_field_list[3];
            this.exp = o1.double_value;

            o1 = this.m_field_list[4];
            this.restGuard = o1.int32_value;

            o1 = this.m_field_list[5];
            this.bossFlag = o1.int32_value;

            o1 = this.m_field_list[6];
            this.bossAuto = o1.int32_value;

            }
    }

    public class GuardDrop : ProtoMessage, System.IDisposable, IObjectInPool{
        /// <summary>
        /// A list of plain ints rather than messages, so it needs no Dispose of its elements and is
        /// handled differently from the message lists.
        /// </summary>
        public List<int> dropTotal = new List<int>();

        public GuardDrop()
        {
            this.m_field_size = 1;
            init_fields();
            reset();
        }

        public void reset()
        {
            ProtoField o1 = m_field_list[0];
            o1.field_type = 101;
            // Integers hold nothing pooled, so the list is only cleared, with no Dispose loop.
            this.dropTotal.Clear();
            // Links the slot to dropTotal when it is empty, otherwise clears whatever list the
            // slot already holds.
            if (o1.object_value == null)
            {
                o1.object_value = this.dropTotal;
            } else {
                (o1.object_value as System.Collections.IList).Clear();
            }
        }
        //回收
        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance<GuardDrop>("GuardDrop", this);
        }
    

        public override void Serialize(ProtoWriterStream stream)
        {
            // The slot is pointed at the current list before sending, since Deserialize nulls it
            // and may have swapped dropTotal for another list.
            this.m_field_list[0].object_value = this.dropTotal;

            this.serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            this.reset();
            this.unserialize_stream(stream);
            ProtoField o1 = null;

            o1 = this.m_field_list[0];
            // Unlike the message lists, the decoded list object itself becomes dropTotal, so after
            // each decode dropTotal is a different List, and any reference taken earlier still
            // shows the old one. The as cast yields null when the slot does not hold a List<int>.
            this.dropTotal = o1.object_value as System.Collections.Generic.List<int>; o1.object_value = null;

            }
    }

    /// <summary>
    /// Five slots: occ and objId as doubles in 0 and 1, posX and posY as ints in 2 and 3, and the
    /// drop list in 4.
    /// </summary>
    public class GuardItems : ProtoMessage, System.IDisposable, IObjectInPool{
        public double occ;
        public double objId;
        public int posX;
        public int posY;
        public List<Items> drop = new List<Items>();

        public GuardItems()
        {
            this.m_field_size = 5;
            init_fields();
            reset();
        }

        public void reset()
        {
            ProtoField o1 = m_field_list[0];
            o1.field_type = 6;
            o1.double_value = 0;
            this.occ = 0;

            o1 = m_field_list[1];
            o1.field_type = 6;
            o1.double_value = 0;
            this.objId = 0;

            o1 = m_field_list[2];
            o1.field_type = 1;
            o1.int32_value = 0;
            this.posX = 0;

            o1 = m_field_list[3];
            o1.field_type = 1;
            o1.int32_value = 0;
            this.posY = 0;

            o1 = m_field_list[4];
            o1.field_type = 108;
            o1.field_type_name = "Items";
            // drop owns its Items messages. Each one is disposed back to the pool before the list
            // is cleared.
            if (this.drop != null && this.drop.Count > 0) {int il4 = this.drop.Count; for (int i4 = 0; i4 < il4; i4 ++){this.drop[i4].Dispose();}this.drop.Clear();}
            if (o1.object_value == null)
            {
                o1.object_value = this.drop;
            } else {
                (o1.object_value as System.Collections.IList).Clear();
            }
        }
        //回收
        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance<GuardItems>("GuardItems", this);
        }
    

        public override void Serialize(ProtoWriterStream stream)
        {
            this.m_field_list[0].double_value = this.occ;
            this.m_field_list[1].double_value = this.objId;
            this.m_field_list[2].int32_value = this.posX;
            this.m_field_list[3].int32_value = this.posY;

            this.m_field_list[4].object_value = this.drop;

            this.serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            this.reset();
            this.unserialize_stream(stream);
            ProtoField o1 = null;
            System.Collections.IList o2 = null;

            o1 = this.m_field_list[0];
            this.occ = o1.double_value;

            o1 = this.m_field_list[1];
            this.objId = o1.double_value;

            o1 = this.m_field_list[2];
            this.posX = o1.int32_value;

            o1 = this.m_field_list[3];
            this.posY = o1.int32_value;

            // Decoded Items are moved from the slot's list into drop, then the slot is nulled and
            // the list cleared. With no list in the slot, drop stays empty after reset.
            o1 = this.m_field_list[4];
            o2 = o1.object_value as System.Collections.IList;
            o1.object_value = null;
            if (o2 != null) {
                int il5 = o2.Count;
                for (int i5 = 0; i5 < il5; i5 ++){
                    this.drop.Add(o2[i5] as Items);
                }
            o2.Clear();
            }

            }
    }

}
