/*
 * OrnamentTZ is a pooled two-int message (count and type). TaozhuangInfo holds one list of
 * DefenseTZ and one list of OrnamentTZ in two slots. Both copy members into slots before
 * serialize_stream, and both reset and decode with unserialize_stream before copying back. For the
 * lists, TaozhuangInfo.reset disposes the entries it holds and binds each slot to its member list,
 * and Deserialize moves the decoded entries into the member lists and then clears the decoded
 * lists.
 */
using System;
using System.Collections.Generic;

namespace msg
{

    public class OrnamentTZ:ProtoMessage,IDisposable,IObjectInPool
    {
        //饰品套装数量
        public int count;
        //饰品套装类型id
        public int type;

        public OrnamentTZ()
        {
            // Slot order is 0 count, 1 type.
            m_field_size=2;
            init_fields();
            reset();
        }

        public void reset()
        {
            ProtoField field = m_field_list[0];
            field.field_type = ProtoWriterStream.WIRETYPE_VARINT;
            field.int32_value = 0;
            count = 0;
            field = m_field_list[1];
            field.field_type = ProtoWriterStream.WIRETYPE_VARINT;
            field.int32_value = 0;
            type = 0;
        }

        public void Dispose()
        {
            // TaozhuangInfo.reset calls this for each OrnamentTZ it holds.
            ProtoFactory.Instance().recycle_instance<OrnamentTZ>("OrnamentTZ",this);
        }

        public override void Serialize(ProtoWriterStream stream)
        {
            m_field_list[0].int32_value = count;
            m_field_list[1].int32_value = type;
            serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            // A missing field stays at the 0 set by reset.
            reset();
            unserialize_stream(stream);
            ProtoField field = null;
            field = m_field_list[0];
            count = field.int32_value;
            field = m_field_list[1];
            type = field.int32_value;
        }
    }
    
    /// <summary>
    /// Slot order is 0 defenseTZs, 1 ornamentTZ, both using the 108 object-list form with their
    /// element type names.
    /// </summary>
    public class TaozhuangInfo:ProtoMessage,IDisposable,IObjectInPool
    {
        //防具
        public List<DefenseTZ> defenseTZs = new List<DefenseTZ>();
        //饰品
        public List<OrnamentTZ> ornamentTZ = new List<OrnamentTZ>();

        public TaozhuangInfo()
        {
            m_field_size=2;
            init_fields();
            reset();
        }

        public void reset()
        {
            ProtoField field = m_field_list[0];
            field.field_type = 108;
            field.field_type_name = "DefenseTZ";
            // Each held entry goes back to the pool before the list is cleared; ornamentTZ below
            // gets the same treatment.
            if(defenseTZs!=null&&defenseTZs.Count>0){
                for(int i=0;i<defenseTZs.Count;++i)
                {
                    defenseTZs[i].Dispose();
                }
                defenseTZs.Clear();
            }
            // The slot is bound to the member list when a previous Deserialize left it null;
            // otherwise it already refers to that list and is cleared again.
            if(field.object_value==null)
            {
            field.object_value = defenseTZs;
            }else{
            (field.object_value as System.Collections.IList).Clear();
            }
            field = m_field_list[1];
            field.field_type = 108;
            field.field_type_name = "OrnamentTZ";
            if(ornamentTZ!=null&&ornamentTZ.Count>0){
                for(int i=0;i<ornamentTZ.Count;++i)
                {
                    ornamentTZ[i].Dispose();
                }
                ornamentTZ.Clear();
            }
            if(field.object_value==null)
            {
            field.object_value = ornamentTZ;
            }else{
            (field.object_value as System.Collections.IList).Clear();
            }
        }

        public void Dispose()
        {
            // Only this container is recycled; the entries in both lists stay until the next reset
            // disposes them.
            ProtoFactory.Instance().recycle_instance<TaozhuangInfo>("TaozhuangInfo",this);
        }

        public override void Serialize(ProtoWriterStream stream)
        {
            m_field_list[0].object_value = defenseTZs;
            m_field_list[1].object_value = ornamentTZ;
            serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            // reset disposes the entries from any earlier decode, so references kept from it
            // become recycled objects.
            reset();
            unserialize_stream(stream);
            ProtoField field = null;
            System.Collections.IList fieldArray = null;
            field = m_field_list[0];
            // The decoded DefenseTZ list is taken out of slot 0, its entries appended to
            // defenseTZs and the list cleared; slot 1 is handled the same way below.
            fieldArray = field.object_value as System.Collections.IList;
            field.object_value = null;
            if(fieldArray!=null){
                for(int i=0;i<fieldArray.Count;++i)
                {
                    defenseTZs.Add(fieldArray[i] as DefenseTZ);
                }
                fieldArray.Clear();
            }
            field = m_field_list[1];
            // For example, two decoded OrnamentTZ end up only in ornamentTZ, and the null slot is
            // bound again by the next reset.
            fieldArray = field.object_value as System.Collections.IList;
            field.object_value = null;
            if(fieldArray!=null){
                for(int i=0;i<fieldArray.Count;++i)
                {
                    ornamentTZ.Add(fieldArray[i] as OrnamentTZ);
                }
                fieldArray.Clear();
            }
        }
    }
}
