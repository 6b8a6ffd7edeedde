/*
 * AddItemList and AddItemListEx are pooled messages that each carry an int copper, a uint source,
 * a list of Items and two more scalars, stored in five indexed slots of m_field_list. Serialize
 * copies the public members into those slots and then calls serialize_stream. Deserialize calls
 * reset, decodes into the slots with unserialize_stream, and copies the slots back into the
 * members, moving the decoded Items into the member itemList. reset zeroes the members and the
 * slots and disposes any Items still held. Dispose hands the message back to ProtoFactory under
 * its class-name key.
 */
using System;
using System.Collections.Generic;

namespace msg
{

    /// <summary>
    /// Slot order is 0 copper, 1 itemList, 2 source, 3 occ, 4 bindDiamond, which is not the order
    /// the fields are declared in; reset, Serialize and Deserialize must all use the same index for
    /// each member.
    /// </summary>
    public class AddItemList:ProtoMessage,IDisposable,IObjectInPool
    {
        //铜币
        public int copper;
        //道具的来源
        public uint source;
        //道具列表
        public List<Items> itemList = new List<Items>();
        /// <summary>
        /// Carried in slot 3 as a double.
        /// </summary>
        public double occ;
        //绑钻
        public int bindDiamond;

        public AddItemList()
        {
            // This must be set before init_fields, because reset indexes m_field_list[0] through
            // [4] right afterwards.
            m_field_size=5;
            init_fields();
            reset();
        }

        public void reset()
        {
            // Every slot gets its wire type and a zero value, together with its member, so a new
            // or reused instance serializes as all zeros until members are assigned.
            ProtoField field = m_field_list[0];
            field.field_type = ProtoWriterStream.WIRETYPE_VARINT;
            field.int32_value = 0;
            copper = 0;
            field = m_field_list[1];
            // The code 108 with an element type name is the form every List-of-message slot in
            // these files uses.
            field.field_type = 108;
            field.field_type_name = "Items";
            // Each entry goes back to the pool before the list is emptied, so any Items a caller
            // kept from an earlier decode is by now a recycled object.
            if(itemList!=null&&itemList.Count>0){
                for(int i=0;i<itemList.Count;++i)
                {
                    itemList[i].Dispose();
                }
                itemList.Clear();
            }
            // After Deserialize the slot is null, and this branch binds it back to itemList; after
            // Serialize it already points at itemList, and the else branch clears that same,
            // already empty, list.
            if(field.object_value==null)
            {
            field.object_value = itemList;
            }else{
            (field.object_value as System.Collections.IList).Clear();
            }
            field = m_field_list[2];
            field.field_type = 3;
            field.uint32_value = 0;
            source = 0;
            field = m_field_list[3];
            field.field_type = ProtoWriterStream.WIRETYPE_VARINT_DOUBLE;
            field.double_value = 0;
            occ = 0;
            field = m_field_list[4];
            field.field_type = ProtoWriterStream.WIRETYPE_VARINT;
            field.int32_value = 0;
            bindDiamond = 0;
        }

        public void Dispose()
        {
            // Only the message is recycled here; its itemList entries are disposed by the next
            // reset, not by this call.
            ProtoFactory.Instance().recycle_instance<AddItemList>("AddItemList",this);
        }

        public override void Serialize(ProtoWriterStream stream)
        {
            // The members are copied in just before writing, so the values sent are whatever they
            // hold at this moment.
            m_field_list[0].int32_value = copper;
            m_field_list[1].object_value = itemList;
            m_field_list[2].uint32_value = source;
            m_field_list[3].double_value = occ;
            m_field_list[4].int32_value = bindDiamond;
            serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            // reset disposes the Items from any earlier decode before the new data is read.
            reset();
            unserialize_stream(stream);
            ProtoField field = null;
            System.Collections.IList fieldArray = null;
            field = m_field_list[0];
            copper = field.int32_value;
            field = m_field_list[1];
            // The decoded list is taken out of the slot and the slot is set to null. Its entries
            // move into itemList and then the decoded list is cleared. For example, three decoded
            // Items end up only in itemList, and the next reset binds the slot back to itemList.
            fieldArray = field.object_value as System.Collections.IList;
            field.object_value = null;
            if(fieldArray!=null){
                for(int i=0;i<fieldArray.Count;++i)
                {
                    itemList.Add(fieldArray[i] as Items);
                }
                fieldArray.Clear();
            }
            field = m_field_list[2];
            source = field.uint32_value;
            field = m_field_list[3];
            occ = field.double_value;
            field = m_field_list[4];
            bindDiamond = field.int32_value;
        }
    }
    /***
     * 增加道具列表（客户端用）
     * */
    public class AddItemListEx : ProtoMessage, IDisposable, IObjectInPool
    {
        //铜币
        public int copper;
        //钻石
        public int bindDiamond;
        //道具列表
        public List<Items> itemList = new List<Items>();
        //道具的来源
        public uint source;
        //成就点
        public int honor;

        /// <summary>
        /// The slots hold 0 copper, 1 bindDiamond, 2 itemList, 3 source, 4 honor, so copper is the
        /// only member that has the same index as in AddItemList.
        /// </summary>
        public AddItemListEx()
        {
            m_field_size = 5;
            init_fields();
            reset();
        }

        public void reset()
        {
            ProtoField field = m_field_list[0];
            field.field_type = ProtoWriterStream.WIRETYPE_VARINT;
            field.int32_value = 0;
            copper = 0;
            field = m_field_list[1];
            field.field_type = ProtoWriterStream.WIRETYPE_VARINT;
            field.int32_value = 0;
            bindDiamond = 0;
            field = m_field_list[2];
            field.field_type = 108;
            field.field_type_name = "Items";
            if (itemList != null && itemList.Count > 0)
            {
                for (int i = 0; i < itemList.Count; ++i)
                {
                    itemList[i].Dispose();
                }
                itemList.Clear();
            }
            if (field.object_value == null)
            {
                field.object_value = itemList;
            }
            else
            {
                (field.object_value as System.Collections.IList).Clear();
            }
            field = m_field_list[3];
            field.field_type = 3;
            field.uint32_value = 0;
            source = 0;
            field = m_field_list[4];
            field.field_type = ProtoWriterStream.WIRETYPE_VARINT;
            field.int32_value = 0;
            honor = 0;
        }

        public void Dispose()
        {
            // Recycled under its own key, "AddItemListEx", not "AddItemList".
            ProtoFactory.Instance().recycle_instance<AddItemListEx>("AddItemListEx", this);
        }

        public override void Serialize(ProtoWriterStream stream)
        {
            m_field_list[0].int32_value = copper;
            m_field_list[1].int32_value = bindDiamond;
            m_field_list[2].object_value = itemList;
            m_field_list[3].uint32_value = source;
            m_field_list[4].int32_value = honor;
            serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            reset();
            unserialize_stream(stream);
            ProtoField field = null;
            System.Collections.IList fieldArray = null;
            field = m_field_list[0];
            copper = field.int32_value;
            field = m_field_list[1];
            bindDiamond = field.int32_value;
            field = m_field_list[2];
            // The same move-out pattern as AddItemList, taken from slot 2 here.
            fieldArray = field.object_value as System.Collections.IList;
            field.object_value = null;
            if (fieldArray != null)
            {
                for (int i = 0; i < fieldArray.Count; ++i)
                {
                    itemList.Add(fieldArray[i] as Items);
                }
                fieldArray.Clear();
            }
            field = m_field_list[3];
            source = field.uint32_value;
            field = m_field_list[4];
            honor = field.int32_value;
        }
    }
}
