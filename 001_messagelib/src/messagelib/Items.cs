/*
 * Items is a pooled two-slot message pairing an itemId, carried as a double, with an int count. It
 * is the element type of the itemList fields in AddItemList and AddItemListEx.
 */
using System;

namespace msg
{
    public class Items:ProtoMessage,IDisposable,IObjectInPool
    {
        //物品Id
        public double itemId;
        //物品数量
        public int count;

        public Items()
        {
            // Slot order is 0 itemId, 1 count.
            m_field_size=2;
            init_fields();
            reset();
        }

        public void reset()
        {
            ProtoField field = m_field_list[0];
            // itemId goes through the double wire type, matching the double itemId used by
            // SingleItem and SampleItemIdList.
            field.field_type = ProtoWriterStream.WIRETYPE_VARINT_DOUBLE;
            field.double_value = 0;
            itemId = 0;
            field = m_field_list[1];
            field.field_type = ProtoWriterStream.WIRETYPE_VARINT;
            field.int32_value = 0;
            count = 0;
        }

        public void Dispose()
        {
            // Called for each entry when an AddItemList or AddItemListEx resets.
            ProtoFactory.Instance().recycle_instance<Items>("Items",this);
        }

        public override void Serialize(ProtoWriterStream stream)
        {
            m_field_list[0].double_value = itemId;
            m_field_list[1].int32_value = count;
            serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            // reset first, so a missing field decodes as 0.
            reset();
            unserialize_stream(stream);
            ProtoField field = null;
            field = m_field_list[0];
            itemId = field.double_value;
            field = m_field_list[1];
            count = field.int32_value;
        }
    }
}
