/*
 * BagMsg is a pooled message for one bag: id, owned and maximum slot counts, a SingleItem list, a
 * GoldStrong list and one nested Xilians message, stored in six indexed slots. Serialize copies
 * the members into the slots and then calls serialize_stream. Deserialize resets, decodes with
 * unserialize_stream, moves the decoded list entries into the member lists and takes the decoded
 * Xilians in place of the one it held. reset disposes the list entries it holds and resets xilians
 * in place, or creates it again if it is null, so this object keeps reusing its own nested
 * instance between decodes.
 */
using System;
using System.Collections.Generic;

namespace msg
{
    /***
     * 背包消息
     * */
    public class BagMsg : ProtoMessage, IDisposable, IObjectInPool
    {
        //背包Id
        public int bagId;
        //背包已拥有格子数量
        public int bagSize;
        //背包能容纳的最大格子数量
        public int bagMaxSize;
        //物品列表
        public List<SingleItem> itemList = new List<SingleItem>();
        //金印列表
        public List<GoldStrong> strongList = new List<GoldStrong>();
        //洗炼属性
        public Xilians xilians = ProtoFactory.Instance().create_instance("Xilians") as Xilians;

        public BagMsg()
        {
            // Slot order is 0 bagId, 1 bagSize, 2 bagMaxSize, 3 itemList, 4 strongList, 5 xilians;
            // the constructor must set this count before init_fields.
            m_field_size = 6;
            init_fields();
            reset();
        }

        public void reset()
        {
            ProtoField field = m_field_list[0];
            field.field_type = ProtoWriterStream.WIRETYPE_VARINT;
            field.int32_value = 0;
            bagId = 0;
            field = m_field_list[1];
            field.field_type = ProtoWriterStream.WIRETYPE_VARINT;
            field.int32_value = 0;
            bagSize = 0;
            field = m_field_list[2];
            field.field_type = ProtoWriterStream.WIRETYPE_VARINT;
            field.int32_value = 0;
            bagMaxSize = 0;
            field = m_field_list[3];
            field.field_type = 108;
            field.field_type_name = "SingleItem";
            // Entries go back to the pool before the list is cleared; strongList gets the same
            // treatment below.
            if (itemList != null && itemList.Count > 0)
            {
                for (int i = 0; i < itemList.Count; ++i)
                {
                    itemList[i].Dispose();
                }
                itemList.Clear();
            }
            // The slot is null after a Deserialize, and this binds it back to the member list;
            // otherwise it already refers to that list.
            if (field.object_value == null)
            {
                field.object_value = itemList;
            }
            else
            {
                (field.object_value as System.Collections.IList).Clear();
            }
            field = m_field_list[4];
            field.field_type = 108;
            field.field_type_name = "GoldStrong";
            if (strongList != null && strongList.Count > 0)
            {
                for (int i = 0; i < strongList.Count; ++i)
                {
                    strongList[i].Dispose();
                }
                strongList.Clear();
            }
            if (field.object_value == null)
            {
                field.object_value = strongList;
            }
            else
            {
                (field.object_value as System.Collections.IList).Clear();
            }
            field = m_field_list[5];
            // Code 8 with a type name marks the single nested-message slot, unlike the 108 used
            // for the two lists above.
            field.field_type = 8;
            field.field_type_name = "Xilians";
            // An existing Xilians is reset in place; the factory is called only when a previous
            // decode left xilians null. Either way the slot ends up pointing at the member.
            if (xilians != null)
            {
                xilians.reset();
            }
            else
            {
                xilians = ProtoFactory.Instance().create_instance("Xilians") as Xilians;
            }
            field.object_value = xilians;
        }

        public void Dispose()
        {
            // Recycles only this message; the list entries and xilians stay attached until the
            // next reset.
            ProtoFactory.Instance().recycle_instance<BagMsg>("BagMsg", this);
        }

        public override void Serialize(ProtoWriterStream stream)
        {
            m_field_list[0].int32_value = bagId;
            m_field_list[1].int32_value = bagSize;
            m_field_list[2].int32_value = bagMaxSize;
            m_field_list[3].object_value = itemList;
            m_field_list[4].object_value = strongList;
            m_field_list[5].object_value = xilians;
            serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            // This disposes the SingleItem and GoldStrong entries of any earlier decode, so
            // references kept from it become pooled objects.
            reset();
            unserialize_stream(stream);
            ProtoField field = null;
            System.Collections.IList fieldArray = null;
            field = m_field_list[0];
            bagId = field.int32_value;
            field = m_field_list[1];
            bagSize = field.int32_value;
            field = m_field_list[2];
            bagMaxSize = field.int32_value;
            field = m_field_list[3];
            // The decoded entries move into itemList and the decoded list is cleared, so, for
            // example, five decoded SingleItem end up only in the member list.
            fieldArray = field.object_value as System.Collections.IList;
            field.object_value = null;
            if (fieldArray != null)
            {
                for (int i = 0; i < fieldArray.Count; ++i)
                {
                    itemList.Add(fieldArray[i] as SingleItem);
                }
                fieldArray.Clear();
            }
            field = m_field_list[4];
            fieldArray = field.object_value as System.Collections.IList;
            field.object_value = null;
            if (fieldArray != null)
            {
                for (int i = 0; i < fieldArray.Count; ++i)
                {
                    strongList.Add(fieldArray[i] as GoldStrong);
                }
                fieldArray.Clear();
            }
            field = m_field_list[5];
            // The Xilians that reset prepared is disposed and replaced by the decoded one. Setting
            // the slot to null lets the next reset attach whatever xilians then holds.
            if (xilians != null)
            {
                xilians.Dispose();
            }
            xilians = field.object_value as Xilians;
            field.object_value = null;
        }
    }
}
