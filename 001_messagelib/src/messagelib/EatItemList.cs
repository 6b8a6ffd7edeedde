/*
 * EatItemList is a pooled message whose one slot holds a list of DelItemByUuid, each a uuid with a
 * count. reset disposes the held entries and binds the slot to itemList, Serialize points the slot
 * at itemList before writing, and Deserialize moves the decoded entries into itemList.
 */
using System;
using System.Collections.Generic;

namespace msg
{
    /***
     * 使用道具
     * 
     * */
    public class EatItemList:ProtoMessage,IDisposable,IObjectInPool
    {
        //道具id及数量
        public List<DelItemByUuid> itemList = new List<DelItemByUuid>();

        public EatItemList()
        {
            // One slot, index 0, for the DelItemByUuid list.
            m_field_size=1;
            init_fields();
            reset();
        }

        public void reset()
        {
            ProtoField field = m_field_list[0];
            field.field_type = 108;
            // The element type name must match the DelItemByUuid class that the entries are cast
            // to in Deserialize.
            field.field_type_name = "DelItemByUuid";
            // Entries return to the pool before clearing, so a kept reference to one becomes a
            // recycled object.
            if(itemList!=null&&itemList.Count>0){
                for(int i=0;i<itemList.Count;++i)
                {
                    itemList[i].Dispose();
                }
                itemList.Clear();
            }
            // A null slot, as left by Deserialize, is bound back to itemList here.
            if(field.object_value==null)
            {
            field.object_value = itemList;
            }else{
            (field.object_value as System.Collections.IList).Clear();
            }
        }

        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance<EatItemList>("EatItemList",this);
        }

        public override void Serialize(ProtoWriterStream stream)
        {
            m_field_list[0].object_value = itemList;
            serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            reset();
            unserialize_stream(stream);
            ProtoField field = null;
            System.Collections.IList fieldArray = null;
            field = m_field_list[0];
            // The slot's decoded list is taken and the slot set to null; its entries move into
            // itemList and the decoded list is cleared. For example, two decoded entries end up
            // only in itemList.
            fieldArray = field.object_value as System.Collections.IList;
            field.object_value = null;
            if(fieldArray!=null){
                for(int i=0;i<fieldArray.Count;++i)
                {
                    itemList.Add(fieldArray[i] as DelItemByUuid);
                }
                fieldArray.Clear();
            }
        }
    }
}
