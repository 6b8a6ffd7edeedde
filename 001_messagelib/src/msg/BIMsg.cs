/*
 * Holds one pooled message of five numeric values, three nested Attr messages and two LegendAttr
 * lists, mapped onto ten ProtoField slots indexed 0 to 9. The constructor sizes and types the
 * slots through reset. Serialize copies each public member into its slot and lets serialize_stream
 * write them. Deserialize clears everything with reset, lets unserialize_stream fill the slots and
 * then moves values and nested objects back into the members. Only the index ties a member to its
 * slot, so the slot order in reset, Serialize and Deserialize must match. Dispose hands the
 * instance back to ProtoFactory under the name "BIMsg".
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace msg
{
    public class BIMsg : ProtoMessage, IDisposable, IObjectInPool
    {
        public float random = 0f;
        public int star = 0;
        public int level = 0;
        public int score = 0;
        public int totalScore = 0;
        /// <summary>
        /// Nested messages come from the factory at construction. Field initializers run before the
        /// constructor body, so the later reset call finds them non-null and resets them in place
        /// instead of creating new ones.
        /// </summary>
        public Attr baseAttr = ProtoFactory.Instance().create_instance("Attr") as Attr;
        public Attr strongAttr = ProtoFactory.Instance().create_instance("Attr") as Attr;
        public Attr nextStrongAttr = ProtoFactory.Instance().create_instance("Attr") as Attr;
        /// <summary>
        /// The lists own their LegendAttr elements: reset disposes each element before clearing the
        /// list.
        /// </summary>
        public List<LegendAttr> blueAttr = new List<LegendAttr>();
        public List<LegendAttr> purpleAttr = new List<LegendAttr>();

        public BIMsg()
        {
            // Must be set before init_fields, which builds m_field_list from it; ten matches the
            // indices 0 to 9 used below.
            m_field_size = 10;
            init_fields();
            reset();
        }

        /// <summary>
        /// Puts every slot back to its declared type and zero value and brings the members to the
        /// same state. It runs on construction and at the start of each Deserialize, so a reused
        /// instance carries nothing over.
        /// </summary>
        public void reset()
        {
            ProtoField field = null;
            field = m_field_list[0];
            field.field_type = (ulong)(FieldType.TYPE_FLOAT);
            field.float_value = 0;
            this.random = 0;
            field = m_field_list[1];
            field.field_type = (ulong)(FieldType.TYPE_INT32);
            field.int32_value = 0;
            this.star = 0;
            field = m_field_list[2];
            field.field_type = (ulong)(FieldType.TYPE_INT32);
            field.int32_value = 0;
            this.level = 0;
            field = m_field_list[3];
            field.field_type = (ulong)(FieldType.TYPE_INT32);
            field.int32_value = 0;
            this.score = 0;
            field = m_field_list[4];
            field.field_type = (ulong)(FieldType.TYPE_INT32);
            field.int32_value = 0;
            this.totalScore = 0;
            field = m_field_list[5];
            field.field_type = (ulong)(FieldType.TYPE_MESSAGE);
            field.field_type_name = "Attr";
            // A null member, for example after Deserialize found no Attr in slot 5, gets a fresh
            // factory instance, so the member and the slot both refer to a usable object.
            if (this.baseAttr != null)
            {
                this.baseAttr.reset();
            }
            else
            {
                this.baseAttr = ProtoFactory.Instance().create_instance("Attr") as Attr;
            }
            field.object_value = this.baseAttr;
            field = m_field_list[6];
            field.field_type = (ulong)(FieldType.TYPE_MESSAGE);
            field.field_type_name = "Attr";
            if (this.strongAttr != null)
            {
                this.strongAttr.reset();
            }
            else
            {
                this.strongAttr = ProtoFactory.Instance().create_instance("Attr") as Attr;
            }
            field.object_value = this.strongAttr;
            field = m_field_list[7];
            field.field_type = (ulong)(FieldType.TYPE_MESSAGE);
            field.field_type_name = "Attr";
            if (this.nextStrongAttr != null)
            {
                this.nextStrongAttr.reset();
            }
            else
            {
                this.nextStrongAttr = ProtoFactory.Instance().create_instance("Attr") as Attr;
            }
            field.object_value = this.nextStrongAttr;
            field = m_field_list[8];
            field.field_type = (ulong)(FieldType.TYPE_VECTOR);
            field.field_type_name = "LegendAttr";
            // Elements are disposed one by one before Clear, which passes each to the factory. An
            // empty or null list skips this.
            if (this.blueAttr != null)
            {
                if (this.blueAttr.Count > 0)
                {
                    for (int i = 0; i < this.blueAttr.Count; i++)
                    {
                        this.blueAttr[i].Dispose();
                    }
                    this.blueAttr.Clear();
                }
            }
            // After Deserialize the slot is null, so it is re-linked to blueAttr here. If it still
            // refers to a list, that list is cleared, which changes nothing when it is blueAttr
            // itself.
            if (field.object_value == null)
            {
                field.object_value = this.blueAttr;
            }
            else
            {
                (field.object_value as IList).Clear();
            }
            field = m_field_list[9];
            field.field_type = (ulong)(FieldType.TYPE_VECTOR);
            field.field_type_name = "LegendAttr";
            if (this.purpleAttr != null)
            {
                if (this.purpleAttr.Count > 0)
                {
                    for (int j = 0; j < this.purpleAttr.Count; j++)
                    {
                        this.purpleAttr[j].Dispose();
                    }
                    this.purpleAttr.Clear();
                }
            }
            if (field.object_value == null)
            {
                field.object_value = this.purpleAttr;
            }
            else
            {
                (field.object_value as IList).Clear();
            }
        }

        /// <summary>
        /// Only hands this object to the factory. Nested members and list elements are disposed by
        /// the next reset, not here.
        /// </summary>
        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance<BIMsg>("BIMsg", this);
        }

        /// <summary>
        /// Members are copied into the slots just before serialize_stream, so the current values of
        /// the public fields are what gets written.
        /// </summary>
        public override void Serialize(ProtoWriterStream stream)
        {
            m_field_list[0].float_value = this.random;
            m_field_list[1].int32_value = this.star;
            m_field_list[2].int32_value = this.level;
            m_field_list[3].int32_value = this.score;
            m_field_list[4].int32_value = this.totalScore;
            m_field_list[5].object_value = this.baseAttr;
            m_field_list[6].object_value = this.strongAttr;
            m_field_list[7].object_value = this.nextStrongAttr;
            m_field_list[8].object_value = this.blueAttr;
            m_field_list[9].object_value = this.purpleAttr;
            serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            // Resetting first empties blueAttr and purpleAttr, so the loops below append to empty
            // lists rather than to earlier contents.
            reset();
            unserialize_stream(stream);
            ProtoField field = null;
            IList vector = null;
            field = m_field_list[0];
            this.random = field.float_value;
            field = m_field_list[1];
            this.star = field.int32_value;
            field = m_field_list[2];
            this.level = field.int32_value;
            field = m_field_list[3];
            this.score = field.int32_value;
            field = m_field_list[4];
            this.totalScore = field.int32_value;
            field = m_field_list[5];
            // The member's current Attr is disposed and replaced by whatever object the slot
            // holds. If the slot holds nothing or another type, the member is null until the next
            // reset recreates it.
            if (this.baseAttr != null)
            {
                this.baseAttr.Dispose();
            }
            this.baseAttr = field.object_value as Attr;
            // Clearing the slot means the adopted object is reached only through the member, not
            // also through the slot.
            field.object_value = null;
            field = m_field_list[6];
            if (this.strongAttr != null)
            {
                this.strongAttr.Dispose();
            }
            this.strongAttr = field.object_value as Attr;
            field.object_value = null;
            field = m_field_list[7];
            if (this.nextStrongAttr != null)
            {
                this.nextStrongAttr.Dispose();
            }
            this.nextStrongAttr = field.object_value as Attr;
            field.object_value = null;
            field = m_field_list[8];
            // The decoded list is taken out of the slot and its elements are appended to blueAttr
            // in order; for example, three decoded entries become blueAttr[0] to blueAttr[2].
            vector = field.object_value as IList;
            field.object_value = null;
            if (vector != null)
            {
                for (int i = 0; i < vector.Count; i++)
                {
                    this.blueAttr.Add(vector[i] as LegendAttr);
                }
                // Emptying the decoded list leaves blueAttr as the only list holding these
                // elements.
                vector.Clear();
            }
            field = m_field_list[9];
            vector = field.object_value as IList;
            field.object_value = null;
            if (vector != null)
            {
                for (int j = 0; j < vector.Count; j++)
                {
                    this.purpleAttr.Add(vector[j] as LegendAttr);
                }
                vector.Clear();
            }
        }
    }
}
