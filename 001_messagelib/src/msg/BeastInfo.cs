/*
 * Bundles a code, a count, a nested BeastBag and a list of Beast records into a pooled message
 * with four ProtoField slots. Nested objects are owned: reset resets the bag in place and disposes
 * every Beast before clearing the list. Deserialize disposes the old bag before adopting the
 * decoded one, and appends each decoded Beast. Serialize copies the members into the slots just
 * before serialize_stream, and Dispose returns the instance to ProtoFactory under "BeastInfo".
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace msg
{
    public class BeastInfo : ProtoMessage, IDisposable, IObjectInPool
    {
        public int code = 0;
        public int count = 0;
        /// <summary>
        /// Created at construction, so reset can reset it rather than allocate a new one.
        /// </summary>
        public BeastBag beastBag = ProtoFactory.Instance().create_instance("BeastBag") as BeastBag;
        public List<Beast> beasts = new List<Beast>();

        public BeastInfo()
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
            this.code = 0;
            field = m_field_list[1];
            field.field_type = (ulong)(FieldType.TYPE_INT32);
            field.int32_value = 0;
            this.count = 0;
            field = m_field_list[2];
            field.field_type = (ulong)(FieldType.TYPE_MESSAGE);
            field.field_type_name = "BeastBag";
            if (this.beastBag != null)
            {
                this.beastBag.reset();
            }
            else
            {
                this.beastBag = ProtoFactory.Instance().create_instance("BeastBag") as BeastBag;
            }
            field.object_value = this.beastBag;
            field = m_field_list[3];
            field.field_type = (ulong)(FieldType.TYPE_VECTOR);
            field.field_type_name = "Beast";
            // Disposing each Beast before Clear hands it to recycle_instance. Clearing the list
            // alone would drop the entries without passing them to the factory.
            if (this.beasts != null)
            {
                if (this.beasts.Count > 0)
                {
                    for (int i = 0; i < this.beasts.Count; i++)
                    {
                        this.beasts[i].Dispose();
                    }
                    this.beasts.Clear();
                }
            }
            // Re-links the slot to beasts after Deserialize nulled it. Otherwise it clears the
            // list the slot refers to.
            if (field.object_value == null)
            {
                field.object_value = this.beasts;
            }
            else
            {
                (field.object_value as IList).Clear();
            }
        }

        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance<BeastInfo>("BeastInfo", this);
        }

        public override void Serialize(ProtoWriterStream stream)
        {
            m_field_list[0].int32_value = this.code;
            m_field_list[1].int32_value = this.count;
            m_field_list[2].object_value = this.beastBag;
            m_field_list[3].object_value = this.beasts;
            serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            reset();
            unserialize_stream(stream);
            ProtoField field = null;
            IList vector = null;
            field = m_field_list[0];
            this.code = field.int32_value;
            field = m_field_list[1];
            this.count = field.int32_value;
            field = m_field_list[2];
            // Disposes the reset bag and adopts the decoded one. The slot is then cleared, so only
            // beastBag refers to it.
            if (this.beastBag != null)
            {
                this.beastBag.Dispose();
            }
            this.beastBag = field.object_value as BeastBag;
            field.object_value = null;
            field = m_field_list[3];
            // Appends each decoded Beast to beasts, which reset emptied, then empties the
            // temporary list; for example, four decoded records give beasts.Count of 4.
            vector = field.object_value as IList;
            field.object_value = null;
            if (vector != null)
            {
                for (int i = 0; i < vector.Count; i++)
                {
                    this.beasts.Add(vector[i] as Beast);
                }
                vector.Clear();
            }
        }
    }
}
