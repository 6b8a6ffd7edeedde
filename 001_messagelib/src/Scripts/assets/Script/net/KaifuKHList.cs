/*
 * Combines an int32 state in slot 0 with six nested messages in slots 1 to 6 as a pooled protocol
 * message. Each nested message is created from ProtoFactory by type name when the object is built.
 * reset zeroes state, then resets each child in place or creates it if null, and stores it in its
 * slot. Serialize copies state and the six child references into the slots and writes them.
 * Deserialize resets, decodes, and then for each child disposes the current instance, adopts
 * whatever the slot now holds and clears the slot.
 */
using System;
using msg;

namespace msg
{
    public class KaifuKHList : ProtoMessage, IDisposable, IObjectInPool {
        public int state;
        /// <summary>
        /// Field initializers run before the constructor body, so the first reset finds all six
        /// children present and only resets them.
        /// </summary>
        public KaifuKHLevelInfo level = ProtoFactory.Instance().create_instance("KaifuKHLevelInfo") as KaifuKHLevelInfo;
        public KaifuKHRideInfo ride = ProtoFactory.Instance().create_instance("KaifuKHRideInfo") as KaifuKHRideInfo;
        public KaifuKHRechargeInfo recharge = ProtoFactory.Instance().create_instance("KaifuKHRechargeInfo") as KaifuKHRechargeInfo;
        public KaifuKHGirlGodInfo girlGod = ProtoFactory.Instance().create_instance("KaifuKHGirlGodInfo") as KaifuKHGirlGodInfo;
        public KaifuKHShenbingInfo shenbing = ProtoFactory.Instance().create_instance("KaifuKHShenbingInfo") as KaifuKHShenbingInfo;
        public KaifuKHCeInfo ce = ProtoFactory.Instance().create_instance("KaifuKHCeInfo") as KaifuKHCeInfo;
        
        public KaifuKHList()
        {
            // Seven slots: one int32 and six objects, read through indexes 0 to 6 below.
            m_field_size = 7;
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
            field.field_type = (int)PDT.OBJECT;
            field.field_type_name = "KaifuKHLevelInfo";
            // level can be null here after a Deserialize whose slot held no KaifuKHLevelInfo. It
            // is then recreated, so after reset every object slot holds an instance of the type
            // named in field_type_name.
            if(level != null)
            {
                level.reset();
            }
            else
            {
                level = ProtoFactory.Instance().create_instance("KaifuKHLevelInfo") as KaifuKHLevelInfo;
            }
            // Until Deserialize detaches it, the slot and the field refer to the same child
            // instance.
            field.object_value = level;
            
            field = m_field_list[2];
            field.field_type = (int)PDT.OBJECT;
            field.field_type_name = "KaifuKHRideInfo";
            // The next five children repeat the reset-or-create step, each with its own type name
            // and slot.
            if(ride != null)
            {
                ride.reset();
            }
            else
            {
                ride = ProtoFactory.Instance().create_instance("KaifuKHRideInfo") as KaifuKHRideInfo;
            }
            field.object_value = ride;
            
            field = m_field_list[3];
            field.field_type = (int)PDT.OBJECT;
            field.field_type_name = "KaifuKHRechargeInfo";
            if(recharge != null)
            {
                recharge.reset();
            }
            else
            {
                recharge = ProtoFactory.Instance().create_instance("KaifuKHRechargeInfo") as KaifuKHRechargeInfo;
            }
            field.object_value = recharge;
            
            field = m_field_list[4];
            field.field_type = (int)PDT.OBJECT;
            field.field_type_name = "KaifuKHGirlGodInfo";
            if(girlGod != null)
            {
                girlGod.reset();
            }
            else
            {
                girlGod = ProtoFactory.Instance().create_instance("KaifuKHGirlGodInfo") as KaifuKHGirlGodInfo;
            }
            field.object_value = girlGod;
            
            field = m_field_list[5];
            field.field_type = (int)PDT.OBJECT;
            field.field_type_name = "KaifuKHShenbingInfo";
            if(this.shenbing != null)
            {
                this.shenbing.reset();
            }
            else
            {
                this.shenbing = ProtoFactory.Instance().create_instance("KaifuKHShenbingInfo") as KaifuKHShenbingInfo;
            }
            field.object_value = this.shenbing;
            
            field = m_field_list[6];
            field.field_type = (int)PDT.OBJECT;
            field.field_type_name = "KaifuKHCeInfo";
            if(ce != null)
            {
                ce.reset();
            }
            else
            {
                ce = ProtoFactory.Instance().create_instance("KaifuKHCeInfo") as KaifuKHCeInfo;
            }
            field.object_value = ce;
        }
        
        public void Dispose ()
        {
            ProtoFactory.Instance().recycle_instance<KaifuKHList>("KaifuKHList", this);
        }
        
        public override void Serialize (ProtoWriterStream stream)
        {
            m_field_list[0].int32_value = this.state;
            // Each child reference is written into its slot again because Deserialize leaves all
            // six object slots null.
            m_field_list[1].object_value = this.level;
            m_field_list[2].object_value = this.ride;
            m_field_list[3].object_value = this.recharge;
            m_field_list[4].object_value = this.girlGod;
            m_field_list[5].object_value = this.shenbing;
            m_field_list[6].object_value = this.ce;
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
            // The current child goes back to its pool before it is replaced, so any outside
            // reference to the old level is stale after Deserialize.
            if(this.level != null)
            {
                this.level.Dispose();
            }
            // If the slot does not hold a KaifuKHLevelInfo, the as cast makes level null, and the
            // next reset creates a fresh one.
            this.level = field.object_value as KaifuKHLevelInfo;
            // Clearing the slot leaves the adopted child referenced only by the field until reset
            // or Serialize stores it in the slot again.
            field.object_value = null;
            field = m_field_list[2];
            if(this.ride != null)
            {
                this.ride.Dispose();
            }
            this.ride = field.object_value as KaifuKHRideInfo;
            field.object_value = null;
            // The remaining children follow the same dispose, adopt and clear steps on their own
            // slots, up to slot 6.
            field = m_field_list[3];
            if(this.recharge != null)
            {
                this.recharge.Dispose();
            }
            this.recharge = field.object_value as KaifuKHRechargeInfo;
            field.object_value = null;
            field = m_field_list[4];
            if(this.girlGod != null)
            {
                this.girlGod.Dispose();
            }
            this.girlGod = field.object_value as KaifuKHGirlGodInfo;
            field.object_value = null;
            field = m_field_list[5];
            if(this.shenbing != null)
            {
                this.shenbing.Dispose();
            }
            this.shenbing = field.object_value as KaifuKHShenbingInfo;
            field.object_value = null;
            field = m_field_list[6];
            if(this.ce != null)
            {
                this.ce.Dispose();
            }
            this.ce = field.object_value as KaifuKHCeInfo;
            field.object_value = null;
        }
    }
}
