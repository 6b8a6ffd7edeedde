/*
 * Defines XianMengBaseInfo, a pooled message that nests an ActivityBase and holds a list of
 * ActivityAward and a list of PaiState records, in slots 0 to 2. reset resets the nested
 * ActivityBase in place and disposes the list elements back to ProtoFactory. Serialize points the
 * slots at the members and calls serialize_stream. Deserialize resets, calls unserialize_stream,
 * disposes the reset ActivityBase in favour of the decoded one, and moves the decoded elements
 * into the lists.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace msg
{
    public class XianMengBaseInfo : ProtoMessage, IDisposable, IObjectInPool
    {
        /// <summary>
        /// Created by the field initializer before the constructor body runs, so the first reset
        /// resets it in place.
        /// </summary>
        public ActivityBase baseInfo = ProtoFactory.Instance().create_instance("ActivityBase") as ActivityBase;
        public List<ActivityAward> awardList = new List<ActivityAward>();
        public List<PaiState> stateList = new List<PaiState>();

        public XianMengBaseInfo()
        {
            // Three slots, set before init_fields, matching indexes 0 to 2 used throughout.
            m_field_size = (UInt64)(3);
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
            // Each award is returned to ProtoFactory before Clear; outside references to those
            // awards are stale after reset.
            if (awardList != null && awardList.Count > 0)
            {
                int fields_vector_size = awardList.Count;
                for (int i = 0; i < fields_vector_size; i++)
                {
                    awardList[i].Dispose();
                }
                awardList.Clear();
            }
            // A null slot means Deserialize already took the decoded list, so awardList is
            // re-attached; otherwise the slot's list is emptied.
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
            // PaiState entries follow the same dispose-then-clear order as the awards.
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
        }

        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance("XianMengBaseInfo", this);
        }

        public override void Serialize(ProtoWriterStream stream)
        {
            // Slots are re-pointed on every call because Deserialize leaves them null.
            m_field_list[0].object_value = baseInfo;
            m_field_list[1].object_value = awardList;
            m_field_list[2].object_value = stateList;
            serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            reset();
            unserialize_stream(stream);
            ProtoField proto_field = null;
            IList vector_list = null;
            proto_field = m_field_list[0];
            // The reset baseInfo is disposed and replaced by the decoded one, which is null when
            // the slot holds no ActivityBase; the next reset then creates a fresh one.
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
                    // Decoded awards are appended in order through an as-cast, so an element of
                    // another type becomes null. The decoded list is then emptied.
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
                    // Decoded PaiState entries move into stateList the same way, which after reset
                    // holds only these entries.
                    stateList.Add(vector_list[i] as PaiState);
                }
                vector_list.Clear();
            }
        }
    }
}
