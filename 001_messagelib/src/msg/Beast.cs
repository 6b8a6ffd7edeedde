/*
 * Holds one pooled record with two integers, a nested Attr, a score and a list of BSingleItem
 * entries, in five ProtoField slots. reset types the slots and empties the members. Serialize
 * copies the members into the slots, then calls serialize_stream. Deserialize resets, calls
 * unserialize_stream and moves the slot contents back, taking ownership of the decoded Attr and of
 * each decoded item. Slot indices must stay the same across the three methods, and Dispose hands
 * the instance to ProtoFactory under "Beast".
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace msg
{
    public class Beast : ProtoMessage, IDisposable, IObjectInPool
    {
        public int index = 0;
        public int state = 0;
        public Attr combatAttr = ProtoFactory.Instance().create_instance("Attr") as Attr;
        public int score = 0;
        /// <summary>
        /// Owns its BSingleItem elements; reset disposes each one before clearing the list.
        /// </summary>
        public List<BSingleItem> itemList = new List<BSingleItem>();

        public Beast()
        {
            // Set before init_fields, so five slots exist for indices 0 to 4.
            m_field_size = 5;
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
            this.state = 0;
            field = m_field_list[2];
            field.field_type = (ulong)(FieldType.TYPE_MESSAGE);
            field.field_type_name = "Attr";
            if (this.combatAttr != null)
            {
                this.combatAttr.reset();
            }
            else
            {
                this.combatAttr = ProtoFactory.Instance().create_instance("Attr") as Attr;
            }
            field.object_value = this.combatAttr;
            field = m_field_list[3];
            field.field_type = (ulong)(FieldType.TYPE_INT32);
            field.int32_value = 0;
            this.score = 0;
            field = m_field_list[4];
            field.field_type = (ulong)(FieldType.TYPE_VECTOR);
            field.field_type_name = "BSingleItem";
            // Disposing each item passes it to the factory before the list is emptied.
            if (this.itemList != null)
            {
                if (this.itemList.Count > 0)
                {
                    for (int i = 0; i < this.itemList.Count; i++)
                    {
                        this.itemList[i].Dispose();
                    }
                    this.itemList.Clear();
                }
            }
            // Links the slot back to itemList when Deserialize left it null. Otherwise it clears
            // whatever list the slot holds.
            if (field.object_value == null)
            {
                field.object_value = this.itemList;
            }
            else
            {
                (field.object_value as IList).Clear();
            }
        }

        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance<Beast>("Beast", this);
        }

        public override void Serialize(ProtoWriterStream stream)
        {
            m_field_list[0].int32_value = this.index;
            m_field_list[1].int32_value = this.state;
            m_field_list[2].object_value = this.combatAttr;
            m_field_list[3].int32_value = this.score;
            m_field_list[4].object_value = this.itemList;
            serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            reset();
            unserialize_stream(stream);
            ProtoField field = null;
            IList vector = null;
            field = m_field_list[0];
            this.index = field.int32_value;
            field = m_field_list[1];
            this.state = field.int32_value;
            field = m_field_list[2];
            // Disposes the reset Attr, adopts the decoded one from slot 2 and then clears the
            // slot.
            if (this.combatAttr != null)
            {
                this.combatAttr.Dispose();
            }
            this.combatAttr = field.object_value as Attr;
            field.object_value = null;
            field = m_field_list[3];
            this.score = field.int32_value;
            field = m_field_list[4];
            // Each decoded element is appended to itemList, which reset has emptied. A slot
            // without a list leaves itemList empty.
            vector = field.object_value as IList;
            field.object_value = null;
            if (vector != null)
            {
                for (int i = 0; i < vector.Count; i++)
                {
                    this.itemList.Add(vector[i] as BSingleItem);
                }
                vector.Clear();
            }
        }
    }
}
