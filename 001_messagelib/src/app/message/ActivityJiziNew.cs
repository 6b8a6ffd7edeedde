/*
 * Defines two pooled types: JiziDropStateList, a message whose single vector slot carries
 * JiziDropState records, and JiziDropState itself, which holds three ints (code, state and index)
 * in slots 0 to 2. reset clears the slots and members. Serialize copies the members into the slots
 * before calling serialize_stream. Deserialize resets, runs unserialize_stream and copies the
 * slots back. The list type owns its elements: reset disposes each one back to ProtoFactory, and
 * Deserialize takes the decoded elements into list.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace msg
{
    /// <summary>
    /// Holds JiziDropState records in its only slot, slot 0, typed as a vector.
    /// </summary>
    public class JiziDropStateList : ProtoMessage, IDisposable, IObjectInPool
    {
        public List<JiziDropState> list = new List<JiziDropState>();

        public JiziDropStateList()
        {
            m_field_size = (UInt64)(1);
            init_fields();
            reset();
        }
        public void reset()
        {
            ProtoField proto_field;
            proto_field = m_field_list[0];
            proto_field.field_type = (UInt64)(SERIALIZE_FIELD_TYPE.VECTOR);
            proto_field.field_type_name = "JiziDropState";
            // Elements are returned to the factory before Clear, so any outside reference to an
            // element of list is stale after reset.
            if (list != null && list.Count > 0)
            {
                int fields_vector_size = list.Count;
                for (int i = 0; i < fields_vector_size; i++)
                {
                    list[i].Dispose();
                }
                list.Clear();
            }
            // A null slot means Deserialize already took the decoded list out, so the slot is
            // pointed back at list; otherwise the list in the slot is emptied.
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
            ProtoFactory.Instance().recycle_instance("JiziDropStateList", this);
        }

        public override void Serialize(ProtoWriterStream stream)
        {
            // Re-pointed on every call because Deserialize leaves this slot null.
            m_field_list[0].object_value = list;
            serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            reset();
            unserialize_stream(stream);
            ProtoField proto_field = null;
            IList vector_list = null;
            proto_field = m_field_list[0];
            vector_list = proto_field.object_value as IList;
            proto_field.object_value = null;
            if (vector_list != null)
            {
                int fields_vector_size = vector_list.Count;
                for (int i = 0; i < fields_vector_size; i++)
                {
                    // The as-cast turns a non-JiziDropState element into a null entry. After
                    // copying, the decoded list is emptied and list owns the elements.
                    list.Add(vector_list[i] as JiziDropState);
                }
                vector_list.Clear();
            }
        }
    }
    public class JiziDropState : ProtoMessage, IDisposable, IObjectInPool
    {
        public int code;
        public int state;
        public int index;

        public JiziDropState()
        {
            // Three slots: 0 code, 1 state, 2 index. Serialize and Deserialize use the same
            // mapping.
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
            code = 0;
            proto_field = m_field_list[1];
            proto_field.field_type = (UInt64)(SERIALIZE_FIELD_TYPE.INT32);
            proto_field.int32_value = 0;
            state = 0;
            proto_field = m_field_list[2];
            proto_field.field_type = (UInt64)(SERIALIZE_FIELD_TYPE.INT32);
            proto_field.int32_value = 0;
            index = 0;
        }

        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance("JiziDropState", this);
        }

        public override void Serialize(ProtoWriterStream stream)
        {
            m_field_list[0].int32_value = code;
            m_field_list[1].int32_value = state;
            m_field_list[2].int32_value = index;
            serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            // reset zeroes all three ints first, so any slot not filled by unserialize_stream
            // yields 0.
            reset();
            unserialize_stream(stream);
            ProtoField proto_field = null;
            proto_field = m_field_list[0];
            code = proto_field.int32_value;
            proto_field = m_field_list[1];
            state = proto_field.int32_value;
            proto_field = m_field_list[2];
            index = proto_field.int32_value;
        }
    }
}
