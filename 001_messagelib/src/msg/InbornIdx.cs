/*
 * Pairs an index with a list of InbornSkill entries in a pooled message of two ProtoField slots.
 * reset disposes every held skill and re-links slot 1 to skills. Serialize points the slots at the
 * members before serialize_stream. Deserialize resets, calls unserialize_stream and appends the
 * decoded skills to the emptied list, and Dispose returns the instance to ProtoFactory under
 * "InbornIdx".
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace msg
{
    public class InbornIdx : ProtoMessage, IDisposable, IObjectInPool
    {
        public int index = 0;
        public List<InbornSkill> skills = new List<InbornSkill>();

        public InbornIdx()
        {
            m_field_size = 2;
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
            field.field_type = (ulong)(FieldType.TYPE_VECTOR);
            field.field_type_name = "InbornSkill";
            // Each skill is disposed before Clear, which hands it to the factory. An empty list
            // skips both steps.
            if (this.skills != null)
            {
                if (this.skills.Count > 0)
                {
                    for (int i = 0; i < this.skills.Count; i++)
                    {
                        this.skills[i].Dispose();
                    }
                    this.skills.Clear();
                }
            }
            // The slot is null after a Deserialize, so it is pointed back at skills; otherwise the
            // list it refers to is cleared.
            if (field.object_value == null)
            {
                field.object_value = this.skills;
            }
            else
            {
                (field.object_value as IList).Clear();
            }
        }

        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance<InbornIdx>("InbornIdx", this);
        }

        public override void Serialize(ProtoWriterStream stream)
        {
            m_field_list[0].int32_value = this.index;
            m_field_list[1].object_value = this.skills;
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
            // Decoded skills move into skills in the decoded list's order, so two entries become
            // skills[0] and skills[1]. The slot is then nulled and the decoded list emptied.
            vector = field.object_value as IList;
            field.object_value = null;
            if (vector != null)
            {
                for (int i = 0; i < vector.Count; i++)
                {
                    this.skills.Add(vector[i] as InbornSkill);
                }
                vector.Clear();
            }
        }
    }
}
