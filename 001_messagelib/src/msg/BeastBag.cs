/*
 * Wraps a single list of BSingleItem entries as a pooled message with one ProtoField slot. reset
 * disposes the held items and re-links the slot to the list. Serialize points the slot at itemList
 * before serialize_stream. Deserialize resets, calls unserialize_stream and appends the decoded
 * items to itemList, and Dispose returns the instance to ProtoFactory under "BeastBag".
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace msg
{
    public class BeastBag : ProtoMessage, IDisposable, IObjectInPool
    {
        public List<BSingleItem> itemList = new List<BSingleItem>();

        public BeastBag()
        {
            m_field_size = 1;
            init_fields();
            reset();
        }

        public void reset()
        {
            ProtoField field = null;
            field = m_field_list[0];
            field.field_type = (ulong)(FieldType.TYPE_VECTOR);
            field.field_type_name = "BSingleItem";
            // Items are disposed before Clear, so each goes to the factory. An empty list skips
            // the loop.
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
            ProtoFactory.Instance().recycle_instance<BeastBag>("BeastBag", this);
        }

        public override void Serialize(ProtoWriterStream stream)
        {
            m_field_list[0].object_value = this.itemList;
            serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            reset();
            unserialize_stream(stream);
            ProtoField field = null;
            IList vector = null;
            field = m_field_list[0];
            // Takes the decoded list out of the slot. For example, two decoded items end up as
            // itemList[0] and itemList[1], and the temporary list is then emptied.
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
