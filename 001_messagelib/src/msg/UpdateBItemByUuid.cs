/*
 * Carries one item update: an index, an option flag, a nested BSingleItem and a source value, in
 * four ProtoField slots of a pooled message. reset resets the held item in place and creates one
 * only if the member is null. Serialize copies the members into the slots before serialize_stream.
 * Deserialize resets, runs unserialize_stream, reads the integers and adopts the decoded
 * BSingleItem, and Dispose hands the instance to ProtoFactory under "UpdateBItemByUuid".
 */
using System;

namespace msg
{
    public class UpdateBItemByUuid : ProtoMessage, IDisposable, IObjectInPool
    {
        public int index = 0;
        public int optFlag = 0;
        public BSingleItem item = ProtoFactory.Instance().create_instance("BSingleItem") as BSingleItem;
        public int source = 0;

        public UpdateBItemByUuid()
        {
            m_field_size = 4;
            init_fields();
            reset();
        }

        public void reset()
        {
            ProtoField field = null;
            field = m_field_list[0];
            field.field_type = (ulong)(FieldType.TYPE_INT32);
            field.int32_value = 0;
            this.index = 0;
            field = m_field_list[1];
            field.field_type = (ulong)(FieldType.TYPE_INT32);
            field.int32_value = 0;
            this.optFlag = 0;
            field = m_field_list[2];
            field.field_type = (ulong)(FieldType.TYPE_MESSAGE);
            field.field_type_name = "BSingleItem";
            // Resetting the held BSingleItem also resets its nested BIMsg through
            // BSingleItem.reset.
            if (this.item != null)
            {
                this.item.reset();
            }
            else
            {
                this.item = ProtoFactory.Instance().create_instance("BSingleItem") as BSingleItem;
            }
            field.object_value = this.item;
            field = m_field_list[3];
            field.field_type = (ulong)(FieldType.TYPE_INT32);
            field.int32_value = 0;
            this.source = 0;
        }

        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance<UpdateBItemByUuid>("UpdateBItemByUuid", this);
        }

        public override void Serialize(ProtoWriterStream stream)
        {
            m_field_list[0].int32_value = this.index;
            m_field_list[1].int32_value = this.optFlag;
            m_field_list[2].object_value = this.item;
            m_field_list[3].int32_value = this.source;
            serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            reset();
            unserialize_stream(stream);
            ProtoField field = null;
            field = m_field_list[0];
            this.index = field.int32_value;
            field = m_field_list[1];
            this.optFlag = field.int32_value;
            field = m_field_list[2];
            // Disposes the reset item and takes the decoded one from slot 2. If the slot holds no
            // BSingleItem, item is null until the next reset creates one.
            if (this.item != null)
            {
                this.item.Dispose();
            }
            this.item = field.object_value as BSingleItem;
            // Clearing the slot leaves item as this message's only reference to the adopted
            // object.
            field.object_value = null;
            field = m_field_list[3];
            this.source = field.int32_value;
        }
    }
}
