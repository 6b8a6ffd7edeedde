/*
 * Defines PaiBaseInfo and two small two-int records. PaiBaseInfo nests an ActivityBase and holds
 * lists of ActivityAward, PaiState and PaiCount. PaiState holds index and state, and PaiCount
 * holds index and count. PaiState is also the element type of the state lists in BossBaseInfo and
 * XianMengBaseInfo. Each type mirrors its members into inherited ProtoField slots: Serialize fills
 * the slots and calls serialize_stream, and Deserialize calls reset, then unserialize_stream, then
 * copies the slot contents back. Pooled objects move through ProtoFactory: reset disposes list
 * elements, and Deserialize disposes the reset ActivityBase before taking the decoded one.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace msg
{
    /// <summary>
    /// Slots: 0 baseInfo, 1 awardList, 2 stateList, 3 countList. reset, Serialize and Deserialize
    /// must keep this mapping identical.
    /// </summary>
    public class PaiBaseInfo : ProtoMessage, IDisposable, IObjectInPool
    {
        /// <summary>
        /// Initialized before the constructor body runs, so reset finds the object and resets it in
        /// place.
        /// </summary>
        public ActivityBase baseInfo = ProtoFactory.Instance().create_instance("ActivityBase") as ActivityBase;
        public List<ActivityAward> awardList = new List<ActivityAward>();
        public List<PaiState> stateList = new List<PaiState>();
        public List<PaiCount> countList = new List<PaiCount>();

        public PaiBaseInfo()
        {
            // Must be set before init_fields and equal to the four slots used below.
            m_field_size = (UInt64)(4);
            init_fields();
            reset();
        }
        public void reset()
        {
            ProtoField proto_field;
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
            // Disposing returns each award to ProtoFactory. Clearing afterwards leaves the list
            // empty but still owned by this message.
            if (awardList != null && awardList.Count > 0)
            {
                int fields_vector_size = awardList.Count;
                for (int i = 0; i < fields_vector_size; i++)
                {
                    awardList[i].Dispose();
                }
                awardList.Clear();
            }
            // If Deserialize already detached the decoded list, the slot is null and is pointed
            // back at awardList; otherwise the slot's list is emptied.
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
            proto_field.field_type_name = "PaiState";
            // PaiState entries are disposed and cleared in the same order as the awards.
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
            proto_field = m_field_list[3];
            proto_field.field_type = (UInt64)(SERIALIZE_FIELD_TYPE.VECTOR);
            proto_field.field_type_name = "PaiCount";
            // Same dispose-then-clear order for the PaiCount records in countList.
            if (countList != null && countList.Count > 0)
            {
                int fields_vector_size = countList.Count;
                for (int i = 0; i < fields_vector_size; i++)
                {
                    countList[i].Dispose();
                }
                countList.Clear();
            }
            if (proto_field.object_value == null)
            {
                proto_field.object_value = countList;
            }
            else
            {
                IList vector_list = proto_field.object_value as IList;
                vector_list.Clear();
            }
        }

        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance("PaiBaseInfo", this);
        }

        public override void Serialize(ProtoWriterStream stream)
        {
            // All four slots are re-pointed because Deserialize nulls them and callers may swap
            // the member references.
            m_field_list[0].object_value = baseInfo;
            m_field_list[1].object_value = awardList;
            m_field_list[2].object_value = stateList;
            m_field_list[3].object_value = countList;
            serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            // reset first empties every list, so after decoding each list holds only the decoded
            // entries.
            reset();
            unserialize_stream(stream);
            ProtoField proto_field = null;
            IList vector_list = null;
            proto_field = m_field_list[0];
            // The reset baseInfo is disposed and replaced. A slot without an ActivityBase leaves
            // baseInfo null until the next reset creates one.
            if (baseInfo != null)
            {
                baseInfo.Dispose();
            }
            baseInfo = proto_field.object_value as ActivityBase;
            proto_field.object_value = null;
            proto_field = m_field_list[1];
            vector_list = proto_field.object_value as IList;
            proto_field.object_value = null;
            if (vector_list != null)
            {
                int fields_vector_size = vector_list.Count;
                for (int i = 0; i < fields_vector_size; i++)
                {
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
                    // Appended in decoded order; an element of another type becomes null through
                    // the as-cast. The decoded list is emptied after copying.
                    stateList.Add(vector_list[i] as PaiState);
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
                    // Each decoded PaiCount is moved into countList the same way, and the slot is
                    // left null for the next reset to re-attach.
                    countList.Add(vector_list[i] as PaiCount);
                }
                vector_list.Clear();
            }
        }
    }
    /// <summary>
    /// Two-int record used by the state lists of PaiBaseInfo, BossBaseInfo and XianMengBaseInfo;
    /// slot 0 is index and slot 1 is state.
    /// </summary>
    public class PaiState : ProtoMessage, IDisposable, IObjectInPool
    {
        public int index;
        public int state;

        public PaiState()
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
            proto_field.field_type = (UInt64)(SERIALIZE_FIELD_TYPE.INT32);
            proto_field.int32_value = 0;
            state = 0;
        }

        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance("PaiState", this);
        }

        public override void Serialize(ProtoWriterStream stream)
        {
            m_field_list[0].int32_value = index;
            m_field_list[1].int32_value = state;
            serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            // reset zeroes index and state first, so a slot that unserialize_stream does not fill
            // reads back as 0.
            reset();
            unserialize_stream(stream);
            ProtoField proto_field = null;
            proto_field = m_field_list[0];
            index = proto_field.int32_value;
            proto_field = m_field_list[1];
            state = proto_field.int32_value;
        }
    }
    /// <summary>
    /// Two-int record for PaiBaseInfo.countList; slot 0 is index and slot 1 is count.
    /// </summary>
    public class PaiCount : ProtoMessage, IDisposable, IObjectInPool
    {
        public int index;
        public int count;

        public PaiCount()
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
            proto_field.field_type = (UInt64)(SERIALIZE_FIELD_TYPE.INT32);
            proto_field.int32_value = 0;
            count = 0;
        }

        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance("PaiCount", this);
        }

        public override void Serialize(ProtoWriterStream stream)
        {
            m_field_list[0].int32_value = index;
            m_field_list[1].int32_value = count;
            serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            // Resetting first zeroes both values, so a field absent from the decoded slots comes
            // back as 0.
            reset();
            unserialize_stream(stream);
            ProtoField proto_field = null;
            proto_field = m_field_list[0];
            index = proto_field.int32_value;
            proto_field = m_field_list[1];
            count = proto_field.int32_value;
        }
    }
}
