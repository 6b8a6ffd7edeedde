/*
 * IMsg is a pooled equipment-info message with eight slots: two int scores, a nested EquipAttr,
 * three double values, a hole count and a list of JingcuiAttr. Serialize copies the members into
 * the slots before serialize_stream. Deserialize resets, decodes, swaps in the decoded EquipAttr
 * and moves the decoded JingcuiAttr entries into jingcuiAttr. SingleItem embeds one IMsg in its
 * own slot 3, so resetting or decoding a SingleItem passes through this class.
 */
using System;
using System.Collections.Generic;

namespace msg
{
    /***
     * 装备信息
     * */
    public class IMsg : ProtoMessage, IDisposable, IObjectInPool
    {
        //火魂分数
        public int score;
        //历史火魂值
        public int totalScore;
        //属性信息
        public EquipAttr equipAttr = ProtoFactory.Instance().create_instance("EquipAttr") as EquipAttr;
        //创建时间
        public double createTm;
        //可领取精萃剩余有效时间
        public double remainValidTm;
        //fight
        public double fight;
        //精萃孔总数
        public int JingcuiHoleCount;
        //精萃属性
        public List<JingcuiAttr> jingcuiAttr = new List<JingcuiAttr>();
        
        public IMsg()
        {
            // Slot order is 0 score, 1 totalScore, 2 equipAttr, 3 createTm, 4 remainValidTm, 5
            // fight, 6 JingcuiHoleCount, 7 jingcuiAttr.
            m_field_size = 8;
            init_fields();
            reset();
        }

        public void reset()
        {
            ProtoField field = m_field_list[0];
            field.field_type = ProtoWriterStream.WIRETYPE_VARINT;
            field.int32_value = 0;
            score = 0;
            field = m_field_list[1];
            field.field_type = ProtoWriterStream.WIRETYPE_VARINT;
            field.int32_value = 0;
            totalScore = 0;
            field = m_field_list[2];
            // Code 8 marks the single nested message and 108 marks the list further down.
            field.field_type = 8;
            field.field_type_name = "EquipAttr";
            // An existing EquipAttr is reset in place; a new one comes from the factory only if a
            // previous decode left the member null.
            if (equipAttr != null)
            {
                equipAttr.reset();
            }
            else
            {
                equipAttr = ProtoFactory.Instance().create_instance("EquipAttr") as EquipAttr;
            }
            field.object_value = equipAttr;
            field = m_field_list[3];
            // The three time and fight values go into double slots.
            field.field_type = ProtoWriterStream.WIRETYPE_VARINT_DOUBLE;
            field.double_value = 0;
            createTm = 0;
            field = m_field_list[4];
            field.field_type = ProtoWriterStream.WIRETYPE_VARINT_DOUBLE;
            field.double_value = 0;
            remainValidTm = 0;
            field = m_field_list[5];
            field.field_type = ProtoWriterStream.WIRETYPE_VARINT_DOUBLE;
            field.double_value = 0;
            fight = 0;
            field = m_field_list[6];
            field.field_type = ProtoWriterStream.WIRETYPE_VARINT;
            field.int32_value = 0;
            JingcuiHoleCount = 0;
            field = m_field_list[7];
            field.field_type = 108;
            field.field_type_name = "JingcuiAttr";
            // Entries go back to the pool before clearing, so references kept from an earlier
            // decode become recycled objects.
            if (jingcuiAttr != null && jingcuiAttr.Count > 0)
            {
                for (int i = 0; i < jingcuiAttr.Count; ++i)
                {
                    jingcuiAttr[i].Dispose();
                }
                jingcuiAttr.Clear();
            }
            // A null slot, as left by Deserialize, is bound back to jingcuiAttr.
            if (field.object_value == null)
            {
                field.object_value = jingcuiAttr;
            }
            else
            {
                (field.object_value as System.Collections.IList).Clear();
            }
        }

        public void Dispose()
        {
            // Only the IMsg itself is recycled; equipAttr and the list entries stay attached until
            // the next reset.
            ProtoFactory.Instance().recycle_instance<IMsg>("IMsg", this);
        }

        public override void Serialize(ProtoWriterStream stream)
        {
            m_field_list[0].int32_value = score;
            m_field_list[1].int32_value = totalScore;
            m_field_list[2].object_value = equipAttr;
            m_field_list[3].double_value = createTm;
            m_field_list[4].double_value = remainValidTm;
            m_field_list[5].double_value = fight;
            m_field_list[6].int32_value = JingcuiHoleCount;
            m_field_list[7].object_value = jingcuiAttr;
            serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            // reset runs first, so any field missing from the stream keeps its zero value.
            reset();
            unserialize_stream(stream);
            ProtoField field = null;
            System.Collections.IList fieldArray = null;
            field = m_field_list[0];
            score = field.int32_value;
            field = m_field_list[1];
            totalScore = field.int32_value;
            field = m_field_list[2];
            // The EquipAttr that reset just prepared is disposed and the decoded one is taken. The
            // slot is set to null so the next reset reattaches whatever equipAttr then holds.
            if (equipAttr != null)
            {
                equipAttr.Dispose();
            }
            equipAttr = field.object_value as EquipAttr;
            field.object_value = null;
            field = m_field_list[3];
            createTm = field.double_value;
            field = m_field_list[4];
            remainValidTm = field.double_value;
            field = m_field_list[5];
            fight = field.double_value;
            field = m_field_list[6];
            JingcuiHoleCount = field.int32_value;
            field = m_field_list[7];
            // The decoded entries are moved into jingcuiAttr and the decoded list is cleared. For
            // example, three decoded JingcuiAttr end up only in the member list.
            fieldArray = field.object_value as System.Collections.IList;
            field.object_value = null;
            if (fieldArray != null)
            {
                for (int i = 0; i < fieldArray.Count; ++i)
                {
                    jingcuiAttr.Add(fieldArray[i] as JingcuiAttr);
                }
                fieldArray.Clear();
            }
        }
    }
}
