/*
 * ExtractJCBall is a pooled three-slot request: a string uuid, a list of int numbers and an int
 * type. Serialize copies the members into the slots before serialize_stream. Deserialize resets,
 * decodes, and takes the decoded int list itself as numbers instead of copying its entries one by
 * one.
 */
using System;
using System.Collections.Generic;

namespace msg
{

    public class ExtractJCBall:ProtoMessage,IDisposable,IObjectInPool
    {
        //精萃球UUID
        public string uuid = "";
        /***
         * 指定提取的编号，如果是数字的话，如果都为1等同无，
         * 如果都不为-1表示需要每个编号指定，如果不为-1，则按照顺序来，
         * 如果只有一个非-1数字，则只提取此编号
         * */
        public List<int> numbers = new List<int>();
        /***
         * 选择提取的编号，如果是1的话，这3种都提取
         * 2的话指定提取生命、防御、攻击的一种
         * 3的话指定提取生命的一种
         * 4的话指定提取防御的一种
         * 5的话指定提取攻击的一种
         * 如果不为1的话则按照这参数来
         * 如果参数为0
         * 则参考指定提取的编号，如果都为-1，随机加一个生命、加一个防御、加一个攻击
         * */
        public int type;

        public ExtractJCBall()
        {
            // Slot order is 0 uuid, 1 numbers, 2 type.
            m_field_size=3;
            init_fields();
            reset();
        }

        public void reset()
        {
            ProtoField field = m_field_list[0];
            field.field_type = 7;
            field.string_value = "";
            uuid = "";
            field = m_field_list[1];
            // This is the plain-int array form, not the 108 object-list form, so it has no element
            // type name.
            field.field_type = ProtoWriterStream.WIRETYPE_ARRAY_INTEGER;
            // Ints need no disposal, so the list is only cleared.
            numbers.Clear();
            // The slot is bound to numbers when empty, which is the case after a Deserialize set
            // it to null.
            if(field.object_value==null)
            {
            field.object_value = numbers;
            }else{
            (field.object_value as System.Collections.IList).Clear();
            }
            field = m_field_list[2];
            field.field_type = ProtoWriterStream.WIRETYPE_VARINT;
            field.int32_value = 0;
            // reset leaves type at 0, the case described above as falling back to the numbers
            // list.
            type = 0;
        }

        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance<ExtractJCBall>("ExtractJCBall",this);
        }

        public override void Serialize(ProtoWriterStream stream)
        {
            m_field_list[0].string_value = uuid;
            m_field_list[1].object_value = numbers;
            m_field_list[2].int32_value = type;
            serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            reset();
            unserialize_stream(stream);
            ProtoField field = null;
            field = m_field_list[0];
            uuid = field.string_value;
            field = m_field_list[1];
            // Unlike the message lists, the decoded List<int> replaces numbers outright. With the
            // slot set to null, the next reset binds the slot to whatever numbers then refers to.
            numbers = field.object_value as System.Collections.Generic.List<int>;
            field.object_value = null;
            field = m_field_list[2];
            type = field.int32_value;
        }
    }
}
