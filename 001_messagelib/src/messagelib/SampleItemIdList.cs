/*
 * SampleItemIdList is a pooled one-slot message carrying a plain list of double ids. Serialize
 * points the slot at itemIdList before writing, and Deserialize resets, decodes and takes the
 * decoded list as itemIdList.
 */
using System;
using System.Collections.Generic;

namespace msg
{

    public class SampleItemIdList:ProtoMessage,IDisposable,IObjectInPool
    {
        //所有的icon id
        public List<double> itemIdList = new List<double>();

        public SampleItemIdList()
        {
            m_field_size=1;
            init_fields();
            reset();
        }

        public void reset()
        {
            ProtoField field = m_field_list[0];
            // This is the plain array form with no element type name, unlike the 108 object lists.
            field.field_type = ProtoWriterStream.WIRETYPE_ARRAY;
            // Doubles need no disposal, so the list is only cleared.
            itemIdList.Clear();
            if(field.object_value==null)
            {
            field.object_value = itemIdList;
            }else{
            (field.object_value as System.Collections.IList).Clear();
            }
        }

        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance<SampleItemIdList>("SampleItemIdList",this);
        }

        public override void Serialize(ProtoWriterStream stream)
        {
            m_field_list[0].object_value = itemIdList;
            serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            reset();
            unserialize_stream(stream);
            ProtoField field = null;
            field = m_field_list[0];
            // The decoded List<double> replaces itemIdList outright instead of having its entries
            // copied. The slot is set to null so the next reset binds it to the new list.
            itemIdList = field.object_value as System.Collections.Generic.List<double>;
            field.object_value = null;
        }
    }
}
