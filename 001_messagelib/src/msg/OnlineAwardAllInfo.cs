/*
 * Carries award status as a pooled message of six ProtoField slots: four integers, one double and
 * a list of OnlineAwardDetail entries, with code stored last in slot 5. reset types every slot and
 * empties the members, disposing each held detail. Serialize copies the members into the slots
 * before serialize_stream. Deserialize resets, runs unserialize_stream and reads every slot back,
 * moving decoded details into infos, and Dispose returns the instance to ProtoFactory under
 * "OnlineAwardAllInfo".
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace msg
{
    public class OnlineAwardAllInfo : ProtoMessage, IDisposable, IObjectInPool
    {
        public int curAwardId = 0;
        /// <summary>
        /// Stored in a TYPE_DOUBLE slot rather than an integer one.
        /// </summary>
        public double endTime = 0;
        public int state = 0;
        public int level = 0;
        public List<OnlineAwardDetail> infos = new List<OnlineAwardDetail>();
        public int code = 0;

        public OnlineAwardAllInfo()
        {
            m_field_size = 6;
            init_fields();
            reset();
        }

        public void reset()
        {
            ProtoField field = null;
            field = m_field_list[0];
            field.field_type = (ulong)(FieldType.TYPE_INT32);
            field.int32_value = 0;
            this.curAwardId = 0;
            field = m_field_list[1];
            field.field_type = (ulong)(FieldType.TYPE_DOUBLE);
            field.double_value = 0;
            this.endTime = 0;
            field = m_field_list[2];
            field.field_type = (ulong)(FieldType.TYPE_INT32);
            field.int32_value = 0;
            this.state = 0;
            field = m_field_list[3];
            field.field_type = (ulong)(FieldType.TYPE_INT32);
            field.int32_value = 0;
            this.level = 0;
            field = m_field_list[4];
            field.field_type = (ulong)(FieldType.TYPE_VECTOR);
            field.field_type_name = "OnlineAwardDetail";
            // Details are disposed before Clear, so each goes back through the factory. Empty or
            // null lists skip this.
            if (this.infos != null)
            {
                if (this.infos.Count > 0)
                {
                    for (int i = 0; i < this.infos.Count; i++)
                    {
                        this.infos[i].Dispose();
                    }
                    this.infos.Clear();
                }
            }
            // Re-links slot 4 to infos after Deserialize nulled it. Otherwise it clears the list
            // the slot refers to.
            if (field.object_value == null)
            {
                field.object_value = this.infos;
            }
            else
            {
                (field.object_value as IList).Clear();
            }
            // code comes after the list in slot order, so Serialize and Deserialize also handle it
            // after infos.
            field = m_field_list[5];
            field.field_type = (ulong)(FieldType.TYPE_INT32);
            field.int32_value = 0;
            this.code = 0;
        }

        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance<OnlineAwardAllInfo>("OnlineAwardAllInfo", this);
        }

        public override void Serialize(ProtoWriterStream stream)
        {
            m_field_list[0].int32_value = this.curAwardId;
            m_field_list[1].double_value = this.endTime;
            m_field_list[2].int32_value = this.state;
            m_field_list[3].int32_value = this.level;
            m_field_list[4].object_value = this.infos;
            m_field_list[5].int32_value = this.code;
            serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            reset();
            unserialize_stream(stream);
            ProtoField field = null;
            IList vector = null;
            field = m_field_list[0];
            this.curAwardId = field.int32_value;
            field = m_field_list[1];
            this.endTime = field.double_value;
            field = m_field_list[2];
            this.state = field.int32_value;
            field = m_field_list[3];
            this.level = field.int32_value;
            field = m_field_list[4];
            // Takes the decoded list, appends each OnlineAwardDetail to infos and empties the
            // decoded list; three decoded details give infos.Count of 3.
            vector = field.object_value as IList;
            field.object_value = null;
            if (vector != null)
            {
                for (int i = 0; i < vector.Count; i++)
                {
                    this.infos.Add(vector[i] as OnlineAwardDetail);
                }
                vector.Clear();
            }
            field = m_field_list[5];
            this.code = field.int32_value;
        }
    }
}
