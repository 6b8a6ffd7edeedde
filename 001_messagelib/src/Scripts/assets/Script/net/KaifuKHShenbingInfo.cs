/*
 * Holds int32 state and tm in slots 0 and 1 and one nested KaifuKHShenbing in slot 2 as a pooled
 * protocol message, and is itself one of KaifuKHList's children. reset zeroes the scalars, then
 * resets or creates the child and stores it in slot 2. Serialize points the slots at the current
 * values and writes. Deserialize disposes the current child, adopts the decoded one from the slot
 * and clears the slot.
 */
using System;
using msg;

namespace msg
{
    public class KaifuKHShenbingInfo : ProtoMessage, IDisposable, IObjectInPool {
        public int state;
        public int tm;
        /// <summary>
        /// Created through the factory when the object is built, so the constructor's reset only
        /// resets it.
        /// </summary>
        public KaifuKHShenbing human = ProtoFactory.Instance().create_instance("KaifuKHShenbing") as KaifuKHShenbing;
        
        public KaifuKHShenbingInfo()
        {
            m_field_size = 3;
            init_fields();
            reset();
        }
        
        public void reset()
        {
            ProtoField field = null;
            field = m_field_list[0];
            field.field_type = (int)PDT.INT32;
            field.int32_value = 0;
            state = 0;
            
            field = m_field_list[1];
            field.field_type = (int)PDT.INT32;
            field.int32_value = 0;
            tm = 0;
            
            field = m_field_list[2];
            field.field_type = (int)PDT.OBJECT;
            field.field_type_name = "KaifuKHShenbing";
            // human is null after a Deserialize whose slot held no KaifuKHShenbing. It is
            // recreated here, so slot 2 holds an instance after every reset.
            if(human != null)
            {
                human.reset();
            }
            else
            {
                human = ProtoFactory.Instance().create_instance("KaifuKHShenbing") as KaifuKHShenbing;
            }
            field.object_value = human;
        }
        
        public void Dispose ()
        {
            ProtoFactory.Instance().recycle_instance<KaifuKHShenbingInfo>("KaifuKHShenbingInfo", this);
        }
        
        public override void Serialize (ProtoWriterStream stream)
        {
            m_field_list[0].int32_value = this.state;
            m_field_list[1].int32_value = this.tm;
            // Needed because Deserialize leaves slot 2 null.
            m_field_list[2].object_value = this.human;
            serialize_stream(stream);
        }
        
        public override void Deserialize (ProtoReaderStream stream)
        {
            reset();
            unserialize_stream(stream);
            ProtoField field = null;
            field = m_field_list[0];
            this.state = field.int32_value;
            field = m_field_list[1];
            this.tm = field.int32_value;
            field = m_field_list[2];
            if(this.human != null)
            {
                // The old child returns to its pool before the decoded one replaces it; an outside
                // reference to it is stale afterwards.
                this.human.Dispose();
            }
            this.human = field.object_value as KaifuKHShenbing;
            // Clearing the slot leaves the adopted child referenced only by human until reset or
            // Serialize stores it in the slot again.
            field.object_value = null;
        }
    }
}
