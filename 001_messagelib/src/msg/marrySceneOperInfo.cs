/*
 * Two pooled messages built on indexed ProtoField slots: one carrying an int id, a string key, an
 * option, a double id, a name and a code, and one carrying a code with a double exp. Each mirrors
 * its fields into slots in declaration order, copying them in right before serialize_stream and
 * out right after unserialize_stream, and resets first so every slot and field starts from zero or
 * an empty string.
 */
using System;

namespace msg{
    /// <summary>
    /// Six slots: int serverId at 0, string uuid at 1, int opt at 2, double objId at 3, string name
    /// at 4 and int code at 5.
    /// </summary>
    public class marrySceneOperInfo : ProtoMessage,IDisposable,IObjectInPool{
       public int serverId;
       public string uuid = "";
       public int opt;
       public double objId;
       public string name = "";
       public int code;
    
        public marrySceneOperInfo()
        {
          // Must equal the six indices, 0 through 5, used by reset, Serialize and Deserialize.
          m_field_size = 6;
          init_fields();
          reset();
        }

        public void reset()
        {
             ProtoField field = m_field_list[0];
             field.field_type = ((ulong)1);
             field.int32_value = 0;
             serverId = 0;
             field = m_field_list[1];
             // String slots restart as "" rather than null, so uuid and name read as empty after
             // reset.
             field.field_type = ((ulong)7);
             field.string_value = "";
             uuid = "";
             field = m_field_list[2];
             field.field_type = ((ulong)1);
             field.int32_value = 0;
             opt = 0;
             field = m_field_list[3];
             field.field_type = ((ulong)6);
             field.double_value = 0.0;
             objId = 0.0;
             field = m_field_list[4];
             field.field_type = ((ulong)7);
             field.string_value = "";
             name = "";
             field = m_field_list[5];
             field.field_type = ((ulong)1);
             field.int32_value = 0;
             code = 0;
       }

       public void Dispose() 
       {
            // Returns this instance to the factory pool under its class name; reset is not called
            // here, so the instance must not be used afterwards.
            ProtoFactory.Instance().recycle_instance<global::msg.marrySceneOperInfo>("marrySceneOperInfo", this);
       }

       public override void Serialize(ProtoWriterStream stream)
       {
            m_field_list[0].int32_value = serverId;
            m_field_list[1].string_value = uuid;
            m_field_list[2].int32_value = opt;
            m_field_list[3].double_value = objId;
            m_field_list[4].string_value = name;
            m_field_list[5].int32_value = code;

            serialize_stream(stream);
       }


       /// <summary>
       /// Resets, reads the stream, then copies slots 0 to 5 into the fields; any field value set
       /// before this call is replaced.
       /// </summary>
       public override void Deserialize(ProtoReaderStream stream)
       {
            reset();
            this.unserialize_stream(stream);

            ProtoField field = null;
            field = m_field_list[0];
            serverId = field.int32_value;
            field = m_field_list[1];
            uuid = field.string_value;
            field = m_field_list[2];
            opt = field.int32_value;
            field = m_field_list[3];
            objId = field.double_value;
            field = m_field_list[4];
            name = field.string_value;
            field = m_field_list[5];
            code = field.int32_value;
       }
    }

    /// <summary>
    /// Two-slot reply, int code at 0 and double exp at 1, with no list or nested object.
    /// </summary>
    public class marryOperBackInfo : ProtoMessage,IDisposable,IObjectInPool{
       public int code;
       public double exp;
    
        public marryOperBackInfo()
        {
          m_field_size = 2;
          init_fields();
          reset();
        }

        public void reset()
        {
             ProtoField field = m_field_list[0];
             field.field_type = ((ulong)1);
             field.int32_value = 0;
             code = 0;
             field = m_field_list[1];
             // exp uses code 6 with double_value, unlike code in slot 0.
             field.field_type = ((ulong)6);
             field.double_value = 0.0;
             exp = 0.0;
       }

       public void Dispose() 
       {
            ProtoFactory.Instance().recycle_instance<global::msg.marryOperBackInfo>("marryOperBackInfo", this);
       }

       public override void Serialize(ProtoWriterStream stream)
       {
            m_field_list[0].int32_value = code;
            m_field_list[1].double_value = exp;

            serialize_stream(stream);
       }


       public override void Deserialize(ProtoReaderStream stream)
       {
            reset();
            this.unserialize_stream(stream);

            ProtoField field = null;
            field = m_field_list[0];
            code = field.int32_value;
            field = m_field_list[1];
            exp = field.double_value;
       }
    }
}
