/*
 * Holds six scalar values mirrored into six ProtoField slots; positions 0 to 5 become wire field
 * numbers 1 to 6. Serialize copies the public members into the slots and encodes them. Deserialize
 * zeroes everything, decodes, then copies the slots back. Dispose hands the instance to the
 * factory pool under its type name.
 */
using System;

namespace msg
{
    public class CopperSupplicate : ProtoMessage, IDisposable, IObjectInPool
    {
        public Int32 num;
        public Int32 total;
        public Int32 gold;
        public Int32 copper;
        public double freeRemainTm;
        public Int32 freeCopper;


        public CopperSupplicate()
        {
            m_field_size = 6;
            init_fields();
            reset();
        }
        
        /// <summary>
        /// Sets each slot's declared type, which serialize_stream and unserialize_stream switch on
        /// to choose the encoder and decoder, and zeroes both the slot and its member.
        /// </summary>
        public void reset()
        {
            ProtoField field = m_field_list[0];
            field.field_type = ProtoField.TYPE_INT32;
            field.int32_value = 0;
            num = 0;
            field = m_field_list[1];
            field.field_type = ProtoField.TYPE_INT32;
            field.int32_value = 0;
            total = 0;
            field = m_field_list[2];
            field.field_type = ProtoField.TYPE_INT32;
            field.int32_value = 0;
            gold = 0;
            field = m_field_list[3];
            field.field_type = ProtoField.TYPE_INT32;
            field.int32_value = 0;
            copper = 0;
            field = m_field_list[4];
            // Slot 4 is a double; unlike a zero Int32, a zero double is still written by
            // write_double_value.
            field.field_type = ProtoField.TYPE_DOUBLE;
            field.double_value = 0;
            freeRemainTm = 0;
            field = m_field_list[5];
            field.field_type = ProtoField.TYPE_INT32;
            field.int32_value = 0;
            freeCopper = 0;
        }

        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance<CopperSupplicate>("CopperSupplicate", this);
        }

        public override void Serialize(ProtoWriterStream stream)
        {
            m_field_list[0].int32_value = num;
            m_field_list[1].int32_value = total;
            m_field_list[2].int32_value = gold;
            m_field_list[3].int32_value = copper;
            m_field_list[4].double_value = freeRemainTm;
            m_field_list[5].int32_value = freeCopper;
            serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            // Resetting first matters because the writer omits zero Int32 values: with num = 0 on
            // the sending side no field 1 arrives, and num must read back as 0 rather than keep an
            // earlier value.
            this.reset();
            unserialize_stream(stream);
            ProtoField field = null;
            field = m_field_list[0];
            num = field.int32_value;
            field = m_field_list[1];
            total = field.int32_value;
            field = m_field_list[2];
            gold = field.int32_value;
            field = m_field_list[3];
            copper = field.int32_value;
            field = m_field_list[4];
            freeRemainTm = field.double_value;
            field = m_field_list[5];
            freeCopper = field.int32_value;
        }   
    }
}
