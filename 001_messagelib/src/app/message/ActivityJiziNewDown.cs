/*
 * Defines two pooled types. JiziExchangeList is a record with an int index, a nested Items
 * awardId, a list of Items and an int state. ActivityJiziNewDown nests an ActivityBase and a list
 * of JiziExchangeList records. Both map their members to inherited ProtoField slots: Serialize
 * copies the members in and calls serialize_stream, and Deserialize calls reset, then
 * unserialize_stream, then moves the slot contents back into the members. Nested objects and list
 * elements come from ProtoFactory. reset returns list elements to it, and Deserialize disposes
 * each reset nested object before taking the decoded one.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace msg
{
    /// <summary>
    /// Slot layout is 0 index, 1 awardId, 2 itemIdList, 3 state. Slots 1 and 2 both carry the type
    /// name Items, one as a single message and one as a vector.
    /// </summary>
    public class JiziExchangeList : ProtoMessage, IDisposable, IObjectInPool
    {
        public int index;
        /// <summary>
        /// Created before the constructor body runs, so reset resets this instance in place rather
        /// than asking the factory.
        /// </summary>
        public Items awardId = ProtoFactory.Instance().create_instance("Items") as Items;
        public List<Items> itemIdList = new List<Items>();
        public int state;

        public JiziExchangeList()
        {
            // Four slots, matching indexes 0 to 3 used by reset, Serialize and Deserialize.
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
            index = 0;
            proto_field = m_field_list[1];
            proto_field.field_type = (UInt64)(SERIALIZE_FIELD_TYPE.MESSAGE);
            proto_field.field_type_name = "Items";
            // awardId is reset, not disposed, here; in this class it is disposed only in
            // Deserialize, when the decoded Items replaces it.
            if (awardId != null)
            {
                awardId.reset();
            }
            else
            {
                awardId = ProtoFactory.Instance().create_instance("Items") as Items;
            }
            proto_field.object_value = awardId;
            proto_field = m_field_list[2];
            proto_field.field_type = (UInt64)(SERIALIZE_FIELD_TYPE.VECTOR);
            proto_field.field_type_name = "Items";
            // Elements go back to ProtoFactory before Clear, so a reference to one of them kept
            // elsewhere is stale after reset.
            if (itemIdList != null && itemIdList.Count > 0)
            {
                int fields_vector_size = itemIdList.Count;
                for (int i = 0; i < fields_vector_size; i++)
                {
                    itemIdList[i].Dispose();
                }
                itemIdList.Clear();
            }
            // Null here means Deserialize already took the decoded list, so the slot is
            // re-attached to itemIdList.
            if (proto_field.object_value == null)
            {
                proto_field.object_value = itemIdList;
            }
            else
            {
                IList vector_list = proto_field.object_value as IList;
                vector_list.Clear();
            }
            proto_field = m_field_list[3];
            proto_field.field_type = (UInt64)(SERIALIZE_FIELD_TYPE.INT32);
            proto_field.int32_value = 0;
            state = 0;
        }

        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance("JiziExchangeList", this);
        }

        public override void Serialize(ProtoWriterStream stream)
        {
            m_field_list[0].int32_value = index;
            // Object slots are re-pointed on each call because Deserialize nulls them.
            m_field_list[1].object_value = awardId;
            m_field_list[2].object_value = itemIdList;
            m_field_list[3].int32_value = state;
            serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            // Resetting before decoding disposes the old itemIdList elements and zeroes index and
            // state, so int slots that unserialize_stream does not fill read back as 0.
            reset();
            unserialize_stream(stream);
            ProtoField proto_field = null;
            IList vector_list = null;
            proto_field = m_field_list[0];
            index = proto_field.int32_value;
            proto_field = m_field_list[1];
            // The reset awardId is disposed and replaced by the decoded object. If the slot holds
            // no Items, awardId stays null until the next reset builds one.
            if (awardId != null)
            {
                awardId.Dispose();
            }
            awardId = proto_field.object_value as Items;
            proto_field.object_value = null;
            proto_field = m_field_list[2];
            vector_list = proto_field.object_value as IList;
            proto_field.object_value = null;
            if (vector_list != null)
            {
                int fields_vector_size = vector_list.Count;
                for (int i = 0; i < fields_vector_size; i++)
                {
                    // Appended in decoded order. The decoded list is emptied afterwards, so only
                    // itemIdList refers to the elements.
                    itemIdList.Add(vector_list[i] as Items);
                }
                vector_list.Clear();
            }
            proto_field = m_field_list[3];
            state = proto_field.int32_value;
        }
    }
    /// <summary>
    /// Top-level holder: slot 0 is the nested ActivityBase and slot 1 is the vector of
    /// JiziExchangeList records.
    /// </summary>
    public class ActivityJiziNewDown : ProtoMessage, IDisposable, IObjectInPool
    {
        public ActivityBase baseInfo = ProtoFactory.Instance().create_instance("ActivityBase") as ActivityBase;
        public List<JiziExchangeList> exchangeList = new List<JiziExchangeList>();

        public ActivityJiziNewDown()
        {
            m_field_size = (UInt64)(2);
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
            proto_field.field_type_name = "JiziExchangeList";
            // Disposing each JiziExchangeList hands it to ProtoFactory; that call does not touch
            // the entry's own awardId or itemIdList.
            if (exchangeList != null && exchangeList.Count > 0)
            {
                int fields_vector_size = exchangeList.Count;
                for (int i = 0; i < fields_vector_size; i++)
                {
                    exchangeList[i].Dispose();
                }
                exchangeList.Clear();
            }
            // Points the slot back at exchangeList when Deserialize has left it null; otherwise
            // the slot's list is emptied.
            if (proto_field.object_value == null)
            {
                proto_field.object_value = exchangeList;
            }
            else
            {
                IList vector_list = proto_field.object_value as IList;
                vector_list.Clear();
            }
        }

        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance("ActivityJiziNewDown", this);
        }

        public override void Serialize(ProtoWriterStream stream)
        {
            m_field_list[0].object_value = baseInfo;
            // Both slots are re-pointed here because Deserialize nulls them after taking their
            // contents.
            m_field_list[1].object_value = exchangeList;
            serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            reset();
            unserialize_stream(stream);
            ProtoField proto_field = null;
            IList vector_list = null;
            proto_field = m_field_list[0];
            // The reset baseInfo is disposed and swapped for the decoded one, which is null if the
            // slot holds no ActivityBase.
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
                    // The as-cast yields null for an element of another type. Once the elements
                    // are copied, the decoded list is cleared.
                    exchangeList.Add(vector_list[i] as JiziExchangeList);
                }
                vector_list.Clear();
            }
        }
    }
}
