/*
 * YuanShenEatItemList is a pooled two-slot message: a list of DelItemByUuid in slot 0 and an int
 * index in slot 1. reset disposes the held entries, binds slot 0 to itemList and zeroes index.
 * Serialize copies both members into their slots. Deserialize resets, decodes, moves the decoded
 * entries into itemList and reads index back.
 */
using System;
using System.Collections.Generic;

namespace msg
{

    public class YuanShenEatItemList:ProtoMessage,IDisposable,IObjectInPool
    {
        //道具列表
        public List<DelItemByUuid> itemList = new List<DelItemByUuid>();
        //吞噬具体开启格子编号
        public int index;

        public YuanShenEatItemList()
        {
            // Slot order is 0 itemList, 1 index.
            m_field_size=2;
            init_fields();
            reset();
        }

        public void reset()
        {
            ProtoField field = m_field_list[0];
            field.field_type = 108;
            field.field_type_name = "DelItemByUuid";
            // Held entries return to the pool before clearing, so references kept from an earlier
            // decode become recycled objects.
            if(itemList!=null&&itemList.Count>0){
                for(int i=0;i<itemList.Count;++i)
                {
                    itemList[i].Dispose();
                }
                itemList.Clear();
            }
            // The slot is bound back to itemList after Deserialize left it null; otherwise it
            // already refers to that list.
            if(field.object_value==null)
            {
            field.object_value = itemList;
            }else{
            (field.object_value as System.Collections.IList).Clear();
            }
            field = m_field_list[1];
            field.field_type = ProtoWriterStream.WIRETYPE_VARINT;
            field.int32_value = 0;
            // reset leaves index at 0.
            index = 0;
        }

        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance<YuanShenEatItemList>("YuanShenEatItemList",this);
        }

        public override void Serialize(ProtoWriterStream stream)
        {
            // The slot is pointed at the live list right before writing, so entries added since
            // the last reset are included.
            m_field_list[0].object_value = itemList;
            m_field_list[1].int32_value = index;
            serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            reset();
            unserialize_stream(stream);
            ProtoField field = null;
            System.Collections.IList fieldArray = null;
            field = m_field_list[0];
            // The decoded list is detached, its entries are appended to itemList and it is
            // cleared. For example, three decoded entries end up only in itemList.
            fieldArray = field.object_value as System.Collections.IList;
            field.object_value = null;
            if(fieldArray!=null){
                for(int i=0;i<fieldArray.Count;++i)
                {
                    itemList.Add(fieldArray[i] as DelItemByUuid);
                }
                fieldArray.Clear();
            }
            field = m_field_list[1];
            // index is read after the list; each slot is independent, so this order does not
            // matter.
            index = field.int32_value;
        }
    }
}
