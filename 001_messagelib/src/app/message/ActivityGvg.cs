/*
 * Defines three pooled message types: BossBaseInfo, plus the two small records FristKill (two
 * ints) and SkillBossOcc (an int and a double). BossBaseInfo nests an ActivityBase and holds four
 * lists: awards, SkillBossOcc entries, PaiState entries and FristKill entries. Each type mirrors
 * its public members into ProtoField slots inherited from ProtoMessage. Serialize copies the
 * members into the slots and then calls serialize_stream. Deserialize calls reset, then
 * unserialize_stream, then moves what the slots hold back into the members. Instances are created
 * by and handed back to ProtoFactory by type name, so reset returns nested list elements before a
 * message is reused.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace msg
{
    /// <summary>
    /// Slot mapping shared by reset, Serialize and Deserialize is 0 baseInfo, 1 awardList, 2
    /// occList, 3 stateList, 4 kill. If a member moves to another slot in one of these methods but
    /// not the others, it is read back into the wrong member.
    /// </summary>
    public class BossBaseInfo : ProtoMessage, IDisposable, IObjectInPool
    {
        /// <summary>
        /// Field initializers run before the constructor body, so reset finds baseInfo non-null and
        /// resets it in place instead of asking the factory again.
        /// </summary>
        public ActivityBase baseInfo = ProtoFactory.Instance().create_instance("ActivityBase") as ActivityBase;
        public List<ActivityAward> awardList = new List<ActivityAward>();
        public List<SkillBossOcc> occList = new List<SkillBossOcc>();
        public List<PaiState> stateList = new List<PaiState>();
        public List<FristKill> kill = new List<FristKill>();

        public BossBaseInfo()
        {
            // Set before init_fields. The value 5 matches slots 0 to 4, which reset, Serialize and
            // Deserialize index, so adding a member means raising this count as well.
            m_field_size = (UInt64)(5);
            init_fields();
            reset();
        }
        public void reset()
        {
            ProtoField proto_field;
            // Message slot: it is marked as a nested ActivityBase and pointed at the reset member
            // object, so serialize_stream sees the live instance.
            proto_field = m_field_list[0];
            proto_field.field_type = (UInt64)(SERIALIZE_FIELD_TYPE.MESSAGE);
            proto_field.field_type_name = "ActivityBase";
            if (baseInfo != null)
            {
                baseInfo.reset();
            }
            else
            {
                baseInfo = ProtoFactory.Instance().create_instance("ActivityBase") as ActivityBase;
            }
            proto_field.object_value = baseInfo;
            proto_field = m_field_list[1];
            proto_field.field_type = (UInt64)(SERIALIZE_FIELD_TYPE.VECTOR);
            proto_field.field_type_name = "ActivityAward";
            // Each element is disposed, which hands it to ProtoFactory, before the list is
            // emptied. Code still holding an element taken from this list must not use it after
            // reset.
            if (awardList != null && awardList.Count > 0)
            {
                int fields_vector_size = awardList.Count;
                for (int i = 0; i < fields_vector_size; i++)
                {
                    awardList[i].Dispose();
                }
                awardList.Clear();
            }
            // Deserialize leaves this slot null after taking its decoded list, so this branch
            // points the slot back at awardList; otherwise the list the slot holds is emptied.
            // Example: after three awards are decoded the slot is null, so the next reset disposes
            // those three, empties awardList and attaches it to the slot again.
            if (proto_field.object_value == null)
            {
                proto_field.object_value = awardList;
            }
            else
            {
                IList vector_list = proto_field.object_value as IList;
                vector_list.Clear();
            }
            proto_field = m_field_list[2];
            proto_field.field_type = (UInt64)(SERIALIZE_FIELD_TYPE.VECTOR);
            proto_field.field_type_name = "SkillBossOcc";
            // Same dispose-then-clear order as awardList, applied to the SkillBossOcc entries.
            if (occList != null && occList.Count > 0)
            {
                int fields_vector_size = occList.Count;
                for (int i = 0; i < fields_vector_size; i++)
                {
                    occList[i].Dispose();
                }
                occList.Clear();
            }
            if (proto_field.object_value == null)
            {
                proto_field.object_value = occList;
            }
            else
            {
                IList vector_list = proto_field.object_value as IList;
                vector_list.Clear();
            }
            proto_field = m_field_list[3];
            proto_field.field_type = (UInt64)(SERIALIZE_FIELD_TYPE.VECTOR);
            proto_field.field_type_name = "PaiState";
            // stateList holds PaiState records, the type defined alongside PaiBaseInfo; they are
            // returned to the factory the same way.
            if (stateList != null && stateList.Count > 0)
            {
                int fields_vector_size = stateList.Count;
                for (int i = 0; i < fields_vector_size; i++)
                {
                    stateList[i].Dispose();
                }
                stateList.Clear();
            }
            if (proto_field.object_value == null)
            {
                proto_field.object_value = stateList;
            }
            else
            {
                IList vector_list = proto_field.object_value as IList;
                vector_list.Clear();
            }
            proto_field = m_field_list[4];
            proto_field.field_type = (UInt64)(SERIALIZE_FIELD_TYPE.VECTOR);
            proto_field.field_type_name = "FristKill";
            // The FristKill entries in kill are disposed and cleared like the other lists.
            if (kill != null && kill.Count > 0)
            {
                int fields_vector_size = kill.Count;
                for (int i = 0; i < fields_vector_size; i++)
                {
                    kill[i].Dispose();
                }
                kill.Clear();
            }
            if (proto_field.object_value == null)
            {
                proto_field.object_value = kill;
            }
            else
            {
                IList vector_list = proto_field.object_value as IList;
                vector_list.Clear();
            }
        }

        /// <summary>
        /// Hands this instance to ProtoFactory under its own class name; nothing here resets it or
        /// disposes baseInfo or the list elements.
        /// </summary>
        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance("BossBaseInfo", this);
        }

        public override void Serialize(ProtoWriterStream stream)
        {
            // Slots are re-pointed at the current members on every call, because Deserialize nulls
            // them and callers may replace baseInfo or a list reference between calls.
            m_field_list[0].object_value = baseInfo;
            m_field_list[1].object_value = awardList;
            m_field_list[2].object_value = occList;
            m_field_list[3].object_value = stateList;
            m_field_list[4].object_value = kill;
            serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            // reset must run first: it disposes and empties the old list elements, so the decoded
            // elements appended below end up as the only ones in each list.
            reset();
            unserialize_stream(stream);
            ProtoField proto_field = null;
            IList vector_list = null;
            proto_field = m_field_list[0];
            // The reset baseInfo is disposed and replaced by the decoded object. If the slot holds
            // nothing of type ActivityBase, baseInfo becomes null until the next reset creates one
            // through the factory.
            if (baseInfo != null)
            {
                baseInfo.Dispose();
            }
            baseInfo = proto_field.object_value as ActivityBase;
            proto_field.object_value = null;
            proto_field = m_field_list[1];
            vector_list = proto_field.object_value as IList;
            // Nulling the slot takes the decoded list out of the field table, which is why the
            // next reset re-attaches awardList to this slot.
            proto_field.object_value = null;
            if (vector_list != null)
            {
                int fields_vector_size = vector_list.Count;
                for (int i = 0; i < fields_vector_size; i++)
                {
                    // Elements are appended in decoded order through an as-cast, so an element of
                    // another type becomes a null entry. The decoded list is then emptied, and the
                    // element objects belong to awardList.
                    awardList.Add(vector_list[i] as ActivityAward);
                }
                vector_list.Clear();
            }
            proto_field = m_field_list[2];
            vector_list = proto_field.object_value as IList;
            proto_field.object_value = null;
            if (vector_list != null)
            {
                int fields_vector_size = vector_list.Count;
                for (int i = 0; i < fields_vector_size; i++)
                {
                    occList.Add(vector_list[i] as SkillBossOcc);
                }
                vector_list.Clear();
            }
            proto_field = m_field_list[3];
            vector_list = proto_field.object_value as IList;
            proto_field.object_value = null;
            if (vector_list != null)
            {
                int fields_vector_size = vector_list.Count;
                for (int i = 0; i < fields_vector_size; i++)
                {
                    stateList.Add(vector_list[i] as PaiState);
                }
                vector_list.Clear();
            }
            proto_field = m_field_list[4];
            vector_list = proto_field.object_value as IList;
            proto_field.object_value = null;
            if (vector_list != null)
            {
                int fields_vector_size = vector_list.Count;
                for (int i = 0; i < fields_vector_size; i++)
                {
                    kill.Add(vector_list[i] as FristKill);
                }
                vector_list.Clear();
            }
        }
    }
    /// <summary>
    /// Two-int record used as the element type of BossBaseInfo.kill; slot 0 holds index and slot 1
    /// holds isKil.
    /// </summary>
    public class FristKill : ProtoMessage, IDisposable, IObjectInPool
    {
        public int index;
        public int isKil;

        public FristKill()
        {
            // Two slots, one per int member, set before init_fields as in the other types.
            m_field_size = (UInt64)(2);
            init_fields();
            reset();
        }
        public void reset()
        {
            ProtoField proto_field;
            proto_field = m_field_list[0];
            proto_field.field_type = (UInt64)(SERIALIZE_FIELD_TYPE.INT32);
            proto_field.int32_value = 0;
            index = 0;
            proto_field = m_field_list[1];
            proto_field.field_type = (UInt64)(SERIALIZE_FIELD_TYPE.INT32);
            proto_field.int32_value = 0;
            isKil = 0;
        }

        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance("FristKill", this);
        }

        public override void Serialize(ProtoWriterStream stream)
        {
            m_field_list[0].int32_value = index;
            m_field_list[1].int32_value = isKil;
            serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            // reset zeroes both members and slots first, so a slot that unserialize_stream leaves
            // untouched reads back as 0.
            reset();
            unserialize_stream(stream);
            ProtoField proto_field = null;
            proto_field = m_field_list[0];
            index = proto_field.int32_value;
            proto_field = m_field_list[1];
            isKil = proto_field.int32_value;
        }
    }
    /// <summary>
    /// Element of BossBaseInfo.occList pairing an int index with a double occ. Slot 1 is typed
    /// DOUBLE, so reset, Serialize and Deserialize all go through double_value for it.
    /// </summary>
    public class SkillBossOcc : ProtoMessage, IDisposable, IObjectInPool
    {
        public int index;
        public double occ;

        public SkillBossOcc()
        {
            m_field_size = (UInt64)(2);
            init_fields();
            reset();
        }
        public void reset()
        {
            ProtoField proto_field;
            proto_field = m_field_list[0];
            proto_field.field_type = (UInt64)(SERIALIZE_FIELD_TYPE.INT32);
            proto_field.int32_value = 0;
            index = 0;
            proto_field = m_field_list[1];
            proto_field.field_type = (UInt64)(SERIALIZE_FIELD_TYPE.DOUBLE);
            proto_field.double_value = 0;
            occ = 0;
        }

        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance("SkillBossOcc", this);
        }

        public override void Serialize(ProtoWriterStream stream)
        {
            m_field_list[0].int32_value = index;
            m_field_list[1].double_value = occ;
            serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            reset();
            unserialize_stream(stream);
            ProtoField proto_field = null;
            proto_field = m_field_list[0];
            index = proto_field.int32_value;
            proto_field = m_field_list[1];
            occ = proto_field.double_value;
        }
    }
}
