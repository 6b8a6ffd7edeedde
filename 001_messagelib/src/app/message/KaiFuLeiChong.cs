/*
 * Defines two pooled types: KaiFuLeiChong, a three-int record (index, award, count), and
 * KaiFuLeiChongInfo, which carries int state, startTm and endTm plus a list of those records. Both
 * mirror their members into inherited ProtoField slots. Serialize copies the members in and calls
 * serialize_stream. Deserialize runs reset, then unserialize_stream, and then copies the slots
 * back. The info message owns its list elements: reset disposes them back to ProtoFactory, and
 * Deserialize takes in the decoded ones.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace msg
{
    /// <summary>
    /// Slots are 0 index, 1 award, 2 count, all INT32; reset, Serialize and Deserialize use the
    /// same order.
    /// </summary>
    public class KaiFuLeiChong : ProtoMessage, IDisposable, IObjectInPool
    {
        public int index;
        public int award;
        public int count;

        public KaiFuLeiChong()
        {
            // Three slots, set before init_fields so the field table covers indexes 0 to 2.
            m_field_size = (UInt64)(3);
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
            award = 0;
            proto_field = m_field_list[2];
            proto_field.field_type = (UInt64)(SERIALIZE_FIELD_TYPE.INT32);
            proto_field.int32_value = 0;
            count = 0;
        }

        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance("KaiFuLeiChong", this);
        }

        public override void Serialize(ProtoWriterStream stream)
        {
            m_field_list[0].int32_value = index;
            m_field_list[1].int32_value = award;
            m_field_list[2].int32_value = count;
            serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            // reset zeroes all three members and slots, so a slot that unserialize_stream leaves
            // alone reads back as 0.
            reset();
            unserialize_stream(stream);
            ProtoField proto_field = null;
            proto_field = m_field_list[0];
            index = proto_field.int32_value;
            proto_field = m_field_list[1];
            award = proto_field.int32_value;
            proto_field = m_field_list[2];
            count = proto_field.int32_value;
        }
    }
    /// <summary>
    /// Slots are 0 state, 1 startTm, 2 endTm, 3 list. startTm and endTm are plain 32-bit ints,
    /// copied through as they come.
    /// </summary>
    public class KaiFuLeiChongInfo : ProtoMessage, IDisposable, IObjectInPool
    {
        public int state;
        public int startTm;
        public int endTm;
        public List<KaiFuLeiChong> list = new List<KaiFuLeiChong>();

        public KaiFuLeiChongInfo()
        {
            m_field_size = (UInt64)(4);
            init_fields();
            reset();
        }
        public void reset()
        {
            ProtoField proto_field;
            proto_field = m_field_list[0];
            proto_field.field_type = (UInt64)(SERIALIZE_FIELD_TYPE.INT32);
            proto_field.int32_value = 0;
            state = 0;
            proto_field = m_field_list[1];
            proto_field.field_type = (UInt64)(SERIALIZE_FIELD_TYPE.INT32);
            proto_field.int32_value = 0;
            startTm = 0;
            proto_field = m_field_list[2];
            proto_field.field_type = (UInt64)(SERIALIZE_FIELD_TYPE.INT32);
            proto_field.int32_value = 0;
            endTm = 0;
            proto_field = m_field_list[3];
            proto_field.field_type = (UInt64)(SERIALIZE_FIELD_TYPE.VECTOR);
            proto_field.field_type_name = "KaiFuLeiChong";
            // Each record is disposed to ProtoFactory before Clear, so references to records kept
            // elsewhere are stale after reset.
            if (list != null && list.Count > 0)
            {
                int fields_vector_size = list.Count;
                for (int i = 0; i < fields_vector_size; i++)
                {
                    list[i].Dispose();
                }
                list.Clear();
            }
            // A null slot means Deserialize already took the decoded list, so the slot is pointed
            // back at list; otherwise the slot's list is emptied.
            if (proto_field.object_value == null)
            {
                proto_field.object_value = list;
            }
            else
            {
                IList vector_list = proto_field.object_value as IList;
                vector_list.Clear();
            }
        }

        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance("KaiFuLeiChongInfo", this);
        }

        public override void Serialize(ProtoWriterStream stream)
        {
            m_field_list[0].int32_value = state;
            m_field_list[1].int32_value = startTm;
            m_field_list[2].int32_value = endTm;
            // Re-pointed on every call, since Deserialize leaves this slot null.
            m_field_list[3].object_value = list;
            serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            reset();
            unserialize_stream(stream);
            ProtoField proto_field = null;
            IList vector_list = null;
            proto_field = m_field_list[0];
            state = proto_field.int32_value;
            proto_field = m_field_list[1];
            startTm = proto_field.int32_value;
            proto_field = m_field_list[2];
            endTm = proto_field.int32_value;
            proto_field = m_field_list[3];
            // The decoded list is detached from the slot, its records appended to list in order,
            // and then emptied. For example, three decoded records leave list.Count at 3, because
            // reset emptied list first.
            vector_list = proto_field.object_value as IList;
            proto_field.object_value = null;
            if (vector_list != null)
            {
                int fields_vector_size = vector_list.Count;
                for (int i = 0; i < fields_vector_size; i++)
                {
                    list.Add(vector_list[i] as KaiFuLeiChong);
                }
                vector_list.Clear();
            }
        }
    }
}
