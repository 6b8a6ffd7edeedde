/*
 * Carries five Int32 values and a repeated SignInDay list. Fields 1 to 4 are code, index, tDay and
 * sDay, field 5 is array and field 6 is curDay. Serialize copies the members into the slots and
 * encodes them in slot order. Deserialize zeroes everything, decodes, and copies the values back,
 * moving the decoded SignInDay objects into array. The list's elements belong to this object and
 * are disposed on reset.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace msg
{
    public class SignInInfo : ProtoMessage, IDisposable, IObjectInPool
    {
        public Int32 code;
        public Int32 index;
        public Int32 tDay;
        public Int32 sDay;
        public List<SignInDay> array = new List<SignInDay>();
        public Int32 curDay;


        public SignInInfo()
        {
            m_field_size = 6;
            init_fields();
            reset();
        }
        
        public void reset()
        {
            ProtoField field = m_field_list[0];
            field.field_type = ProtoField.TYPE_INT32;
            field.int32_value = 0;
            code = 0;
            field = m_field_list[1];
            field.field_type = ProtoField.TYPE_INT32;
            field.int32_value = 0;
            index = 0;
            field = m_field_list[2];
            field.field_type = ProtoField.TYPE_INT32;
            field.int32_value = 0;
            tDay = 0;
            field = m_field_list[3];
            field.field_type = ProtoField.TYPE_INT32;
            field.int32_value = 0;
            sDay = 0;
            field = m_field_list[4];
            // read_message_value passes field_type_name to create_instance to build each decoded
            // element, so it has to name SignInDay.
            field.field_type = ProtoField.TYPE_ARRAY_MSG;
            field.field_type_name = @"SignInDay";
            if (array != null && array.Count > 0){
                for(int i = 0; i < array.Count; ++i){
                    SignInDay msg = array[i];
                    msg.Dispose();
                }
                array.Clear();
            }
            // On first use the slot is bound to array. Later, when Deserialize has left the slot
            // null, it is bound again; otherwise the list it holds is emptied.
            if(field.object_value == null){
                field.object_value = array;
            }else{
                IList msgs = field.object_value as IList;
                msgs.Clear();
            }
            field = m_field_list[5];
            field.field_type = ProtoField.TYPE_INT32;
            field.int32_value = 0;
            curDay = 0;
        }

        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance<SignInInfo>("SignInInfo", this);
        }

        public override void Serialize(ProtoWriterStream stream)
        {
            m_field_list[0].int32_value = code;
            m_field_list[1].int32_value = index;
            m_field_list[2].int32_value = tDay;
            m_field_list[3].int32_value = sDay;
            m_field_list[4].object_value = array;
            m_field_list[5].int32_value = curDay;
            serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            this.reset();
            unserialize_stream(stream);
            ProtoField field = null;
            IList  msgs = null;
            field = m_field_list[0];
            code = field.int32_value;
            field = m_field_list[1];
            index = field.int32_value;
            field = m_field_list[2];
            tDay = field.int32_value;
            field = m_field_list[3];
            sDay = field.int32_value;
            field = m_field_list[4];
            // Decoded elements arrive in an ArrayList that read_message_value creates, because
            // array is not an ArrayList. If, say, three days are received, three SignInDay objects
            // are appended here and the ArrayList is cleared, so only array holds them.
            msgs = field.object_value as System.Collections.IList;
            field.object_value = null;
            if (msgs != null){
                for(int i = 0; i < msgs.Count; ++i){
                    array.Add(msgs[i] as SignInDay);
                }
                msgs.Clear();
            }
            field = m_field_list[5];
            curDay = field.int32_value;
        }   
    }
}
