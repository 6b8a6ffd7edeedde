/*
 * Defines ActivityLoginCommon, a pooled message with an int id, an int state, a double time and a
 * list of ActivityAward, mapped to slots 0 to 3 in that order. reset zeroes the scalars and
 * disposes the award elements. Serialize copies the members into the slots and calls
 * serialize_stream. Deserialize resets, calls unserialize_stream and copies the slots back, taking
 * the decoded award elements into awardList.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace msg
{
    public class ActivityLoginCommon : ProtoMessage, IDisposable, IObjectInPool
    {
        public int id;
        public int state;
        public double time;
        public List<ActivityAward> awardList = new List<ActivityAward>();

        public ActivityLoginCommon()
        {
            // Four slots, set before init_fields; the count matches indexes 0 to 3 used in every
            // method below.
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
            id = 0;
            proto_field = m_field_list[1];
            proto_field.field_type = (UInt64)(SERIALIZE_FIELD_TYPE.INT32);
            proto_field.int32_value = 0;
            state = 0;
            // Slot 2 is typed DOUBLE, so time travels in double_value, not int32_value.
            proto_field = m_field_list[2];
            proto_field.field_type = (UInt64)(SERIALIZE_FIELD_TYPE.DOUBLE);
            proto_field.double_value = 0;
            time = 0;
            proto_field = m_field_list[3];
            proto_field.field_type = (UInt64)(SERIALIZE_FIELD_TYPE.VECTOR);
            proto_field.field_type_name = "ActivityAward";
            // Each award goes back to ProtoFactory before the list is cleared; references to those
            // awards held elsewhere are stale afterwards.
            if (awardList != null && awardList.Count > 0)
            {
                int fields_vector_size = awardList.Count;
                for (int i = 0; i < fields_vector_size; i++)
                {
                    awardList[i].Dispose();
                }
                awardList.Clear();
            }
            // Deserialize nulls this slot after taking the decoded list, so this re-attaches
            // awardList; otherwise the slot's list is emptied.
            if (proto_field.object_value == null)
            {
                proto_field.object_value = awardList;
            }
            else
            {
                IList vector_list = proto_field.object_value as IList;
                vector_list.Clear();
            }
        }

        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance("ActivityLoginCommon", this);
        }

        public override void Serialize(ProtoWriterStream stream)
        {
            m_field_list[0].int32_value = id;
            m_field_list[1].int32_value = state;
            m_field_list[2].double_value = time;
            // Re-pointed on each call because Deserialize leaves the slot null.
            m_field_list[3].object_value = awardList;
            serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            reset();
            unserialize_stream(stream);
            ProtoField proto_field = null;
            IList vector_list = null;
            proto_field = m_field_list[0];
            id = proto_field.int32_value;
            proto_field = m_field_list[1];
            state = proto_field.int32_value;
            proto_field = m_field_list[2];
            time = proto_field.double_value;
            proto_field = m_field_list[3];
            // Slot 3's decoded list is detached, its elements appended to awardList in order, and
            // then emptied. For example, two decoded awards leave awardList.Count at 2, because
            // reset emptied the list first.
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
        }
    }
}
