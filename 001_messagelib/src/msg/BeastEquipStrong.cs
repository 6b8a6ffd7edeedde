/*
 * Carries a pooled request of two integers, a flag and a nested EquipUuidList in four ProtoField
 * slots. The slot order differs from declaration order: slot 2 holds gold and slot 3 holds list,
 * and reset, Serialize and Deserialize all use that order. Serialize copies the members into the
 * slots before serialize_stream. Deserialize resets, reads the slots after unserialize_stream and
 * adopts the decoded EquipUuidList, and Dispose returns the instance to ProtoFactory under
 * "BeastEquipStrong".
 */
using System;

namespace msg
{
    public class BeastEquipStrong : ProtoMessage, IDisposable, IObjectInPool
    {
        public int index = 0;
        public int part = 0;
        public EquipUuidList list = ProtoFactory.Instance().create_instance("EquipUuidList") as EquipUuidList;
        public bool gold = false;

        public BeastEquipStrong()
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
            this.part = 0;
            field = m_field_list[2];
            // The bool slot stores its value in int32_value, cleared to 0 for false.
            field.field_type = (ulong)(FieldType.TYPE_BOOL);
            field.int32_value = 0;
            this.gold = false;
            field = m_field_list[3];
            field.field_type = (ulong)(FieldType.TYPE_MESSAGE);
            field.field_type_name = "EquipUuidList";
            if (this.list != null)
            {
                this.list.reset();
            }
            else
            {
                this.list = ProtoFactory.Instance().create_instance("EquipUuidList") as EquipUuidList;
            }
            field.object_value = this.list;
        }

        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance<BeastEquipStrong>("BeastEquipStrong", this);
        }

        public override void Serialize(ProtoWriterStream stream)
        {
            m_field_list[0].int32_value = this.index;
            m_field_list[1].int32_value = this.part;
            // true is written as 1 and false as 0.
            m_field_list[2].int32_value = this.gold == true ? 1 : 0;
            m_field_list[3].object_value = this.list;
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
            this.part = field.int32_value;
            field = m_field_list[2];
            // Any nonzero value reads as true, so 1 and 5 both give true and only 0 gives false.
            this.gold = field.int32_value == 0 ? false : true;
            field = m_field_list[3];
            // The current list is passed to the factory and replaced by the decoded one. A missing
            // or differently typed slot value leaves list null until the next reset.
            if (this.list != null)
            {
                this.list.Dispose();
            }
            this.list = field.object_value as EquipUuidList;
            field.object_value = null;
        }
    }
}
