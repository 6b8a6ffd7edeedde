/*
 * Carries one pooled item record: three double values, a string identifier and a nested BIMsg,
 * mapped onto five ProtoField slots. Serialize copies the members into the slots before
 * serialize_stream writes them. Deserialize resets, lets unserialize_stream fill the slots and
 * moves the values back, adopting the decoded BIMsg. Dispose returns the instance to ProtoFactory
 * under "BSingleItem".
 */
using System;

namespace msg
{
    public class BSingleItem : ProtoMessage, IDisposable, IObjectInPool
    {
        public double itemId = 0;
        public double curExp = 0;
        public double totalExp = 0;
        public string uuid = "";
        /// <summary>
        /// Created at construction, so the constructor's reset call resets it in place. reset
        /// creates a new one only when the member is null.
        /// </summary>
        public BIMsg iMsg = ProtoFactory.Instance().create_instance("BIMsg") as BIMsg;

        public BSingleItem()
        {
            m_field_size = 5;
            init_fields();
            reset();
        }

        /// <summary>
        /// Slot 3 is typed as a string and cleared to an empty string, matching uuid.
        /// </summary>
        public void reset()
        {
            ProtoField field = null;
            field = m_field_list[0];
            field.field_type = (ulong)(FieldType.TYPE_DOUBLE);
            field.double_value = 0;
            this.itemId = 0;
            field = m_field_list[1];
            field.field_type = (ulong)(FieldType.TYPE_DOUBLE);
            field.double_value = 0;
            this.curExp = 0;
            field = m_field_list[2];
            field.field_type = (ulong)(FieldType.TYPE_DOUBLE);
            field.double_value = 0;
            this.totalExp = 0;
            field = m_field_list[3];
            field.field_type = (ulong)(FieldType.TYPE_STRING);
            field.string_value = "";
            this.uuid = "";
            field = m_field_list[4];
            field.field_type = (ulong)(FieldType.TYPE_MESSAGE);
            field.field_type_name = "BIMsg";
            if (this.iMsg != null)
            {
                this.iMsg.reset();
            }
            else
            {
                this.iMsg = ProtoFactory.Instance().create_instance("BIMsg") as BIMsg;
            }
            field.object_value = this.iMsg;
        }

        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance<BSingleItem>("BSingleItem", this);
        }

        public override void Serialize(ProtoWriterStream stream)
        {
            m_field_list[0].double_value = this.itemId;
            m_field_list[1].double_value = this.curExp;
            m_field_list[2].double_value = this.totalExp;
            m_field_list[3].string_value = this.uuid;
            m_field_list[4].object_value = this.iMsg;
            serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            reset();
            unserialize_stream(stream);
            ProtoField field = null;
            field = m_field_list[0];
            this.itemId = field.double_value;
            field = m_field_list[1];
            this.curExp = field.double_value;
            field = m_field_list[2];
            this.totalExp = field.double_value;
            field = m_field_list[3];
            this.uuid = field.string_value;
            field = m_field_list[4];
            // The current BIMsg goes back to the factory before the member takes the decoded one.
            // If the slot holds no BIMsg, the member is null until the next reset recreates it.
            if (this.iMsg != null)
            {
                this.iMsg.Dispose();
            }
            this.iMsg = field.object_value as BIMsg;
            // Nulls the slot, so the adopted BIMsg is held only through iMsg.
            field.object_value = null;
        }
    }
}
