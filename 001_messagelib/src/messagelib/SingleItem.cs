/*
 * SingleItem is a pooled five-slot message for one inventory entry: a string uuid, an int count, a
 * double itemId, a nested IMsg and a uint cell number. Serialize copies the members into the slots
 * before serialize_stream. Deserialize resets, decodes, and takes the decoded IMsg in place of the
 * one it held. It appears as a list element in BagMsg, DelItemList and SampleItemList.
 */
using System;

namespace msg
{
    public class SingleItem:ProtoMessage,IDisposable,IObjectInPool
    {
        //物品ID
        public string uuid = "";
        //物品数量
        public int count;
        //物品类型ID
        public double itemId;
        //装备属性信息
        public IMsg iMsg = ProtoFactory.Instance().create_instance("IMsg") as IMsg;
        //背包格子索引
        public uint number;

        public SingleItem()
        {
            // Slot order is 0 uuid, 1 count, 2 itemId, 3 iMsg, 4 number.
            m_field_size=5;
            init_fields();
            reset();
        }

        public void reset()
        {
            ProtoField field = m_field_list[0];
            field.field_type = 7;
            field.string_value = "";
            uuid = "";
            field =m_field_list[1];
            field.field_type = ProtoWriterStream.WIRETYPE_VARINT;
            field.int32_value = 0;
            count = 0;
            field = m_field_list[2];
            field.field_type = ProtoWriterStream.WIRETYPE_VARINT_DOUBLE;
            field.double_value = 0;
            itemId = 0;
            field = m_field_list[3];
            // Code 8 with the name "IMsg" marks this as a single nested message.
            field.field_type = 8;
            field.field_type_name = "IMsg";
            // The existing IMsg is reset in place, which also resets its EquipAttr and JingcuiAttr
            // list; the factory is called only when a previous decode left iMsg null.
            if(iMsg!=null){
                iMsg.reset();
            }else{
                iMsg = ProtoFactory.Instance().create_instance("IMsg") as IMsg;
            }
            field.object_value = iMsg;
            field = m_field_list[4];
            // Code 3 is the unsigned-int form, also used for AddItemList.source.
            field.field_type = 3;
            field.uint32_value = 0;
            number = 0;
        }

        public void Dispose()
        {
            // The nested iMsg is not recycled here.
            ProtoFactory.Instance().recycle_instance<SingleItem>("SingleItem",this);
        }

        public override void Serialize(ProtoWriterStream stream)
        {
            m_field_list[0].string_value = uuid;
            m_field_list[1].int32_value = count;
            m_field_list[2].double_value = itemId;
            m_field_list[3].object_value = iMsg;
            m_field_list[4].uint32_value = number;
            serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            // reset runs first, so missing scalar fields decode as "" or 0.
            reset();
            unserialize_stream(stream);
            ProtoField field = null;
            field = m_field_list[0];
            uuid = field.string_value;
            field = m_field_list[1];
            count = field.int32_value;
            field = m_field_list[2];
            itemId = field.double_value;
            field = m_field_list[3];
            // The IMsg prepared by reset is disposed and the decoded one is taken. The slot is set
            // to null so the next reset reattaches whatever iMsg then holds.
            if(iMsg!=null){
                iMsg.Dispose();
            }
            iMsg = field.object_value as IMsg;
            field.object_value = null;
            field = m_field_list[4];
            number = field.uint32_value;
        }
    }
}
