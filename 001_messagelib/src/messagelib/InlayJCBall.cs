/*
 * InlayJCBall is a pooled three-slot request naming a ball uuid, a target equipment uuid and an
 * int number. Serialize copies the members into the slots, and Deserialize resets and then reads
 * them back.
 */
using System;

namespace msg
{
    public class InlayJCBall:ProtoMessage,IDisposable,IObjectInPool
    {
        //精萃球UUID
        public string balluuid = "";
        //要镶嵌进去的装备的UUID
        public string euqipuuid = "";
        //指定镶嵌的编号，-1则为没做指定，及顺序镶嵌，1，2，3按照编号指定
        public int number;

        public InlayJCBall()
        {
            // Slot order is 0 balluuid, 1 euqipuuid, 2 number.
            m_field_size=3;
            init_fields();
            reset();
        }

        public void reset()
        {
            ProtoField field = m_field_list[0];
            // Both uuid slots use the string code 7 and reset to "", so neither member is null
            // after reset.
            field.field_type = 7;
            field.string_value = "";
            balluuid = "";
            field = m_field_list[1];
            field.field_type = 7;
            field.string_value = "";
            euqipuuid = "";
            field = m_field_list[2];
            field.field_type = ProtoWriterStream.WIRETYPE_VARINT;
            field.int32_value = 0;
            // reset leaves number at 0, not -1, so a caller wanting the -1 behaviour described
            // above must set it.
            number = 0;
        }

        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance<InlayJCBall>("InlayJCBall",this);
        }

        public override void Serialize(ProtoWriterStream stream)
        {
            m_field_list[0].string_value = balluuid;
            m_field_list[1].string_value = euqipuuid;
            m_field_list[2].int32_value = number;
            serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            // reset before decoding means a field the stream leaves out reads as "" or 0.
            reset();
            unserialize_stream(stream);
            ProtoField field = null;
            field = m_field_list[0];
            balluuid = field.string_value;
            field = m_field_list[1];
            euqipuuid = field.string_value;
            field = m_field_list[2];
            number = field.int32_value;
        }
    }
}
