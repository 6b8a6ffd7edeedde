/*
 * Wraps a list of UpdateBItemByUuid entries as a pooled message with one ProtoField slot, so
 * several item updates travel in one message. reset disposes each held entry and re-links the slot
 * to the list. Serialize points the slot at the list before serialize_stream. Deserialize resets,
 * runs unserialize_stream and appends the decoded entries, and Dispose hands the instance to
 * ProtoFactory under "UpdateBItemByUuids".
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace msg
{
    public class UpdateBItemByUuids : ProtoMessage, IDisposable, IObjectInPool
    {
        public List<UpdateBItemByUuid> updateBItemByUuids = new List<UpdateBItemByUuid>();

        public UpdateBItemByUuids()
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
            field.field_type_name = "UpdateBItemByUuid";
            // Each entry is disposed before Clear. An entry's own BSingleItem is handled by that
            // entry's reset, not here.
            if (this.updateBItemByUuids != null)
            {
                if (this.updateBItemByUuids.Count > 0)
                {
                    for (int i = 0; i < this.updateBItemByUuids.Count; i++)
                    {
                        this.updateBItemByUuids[i].Dispose();
                    }
                    this.updateBItemByUuids.Clear();
                }
            }
            // Points the slot back at the member list after Deserialize nulled it. Otherwise it
            // clears the list the slot holds.
            if (field.object_value == null)
            {
                field.object_value = this.updateBItemByUuids;
            }
            else
            {
                (field.object_value as IList).Clear();
            }
        }

        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance<UpdateBItemByUuids>("UpdateBItemByUuids", this);
        }

        public override void Serialize(ProtoWriterStream stream)
        {
            m_field_list[0].object_value = this.updateBItemByUuids;
            serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            reset();
            unserialize_stream(stream);
            ProtoField field = null;
            IList vector = null;
            field = m_field_list[0];
            // Decoded entries are appended in the decoded list's order, then the slot is nulled
            // and the decoded list emptied; two decoded updates leave updateBItemByUuids.Count at
            // 2.
            vector = field.object_value as IList;
            field.object_value = null;
            if (vector != null)
            {
                for (int i = 0; i < vector.Count; i++)
                {
                    this.updateBItemByUuids.Add(vector[i] as UpdateBItemByUuid);
                }
                vector.Clear();
            }
        }
    }
}
