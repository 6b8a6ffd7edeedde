/*
 * Pooled message classes that each mirror their public fields into an indexed list of ProtoField
 * slots inherited from ProtoMessage, so the shared serialize_stream and unserialize_stream
 * routines can write and read them. Each constructor sets the slot count, builds the slots and
 * calls reset, which stamps every slot's type code and zeroes both the slot and its field.
 * Serialize copies fields into slots just before writing, while Deserialize resets, reads the
 * stream and then copies slots back into fields. Dispose hands the instance back to ProtoFactory
 * under its class name, and list and nested-object fields move their element objects between slot
 * and field so the message ends up holding them.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace msg{
    /// <summary>
    /// Seven-slot record whose slot index follows field declaration order, goodsId at 0 through
    /// buyCount at 6; reset, Serialize and Deserialize must all use the same index for a given
    /// field or values land in the wrong place.
    /// </summary>
    public class IntimacyItem : ProtoMessage,IDisposable,IObjectInPool{
       public int goodsId;
       /// <summary>
       /// itemId is the only member here that travels through double_value, in slot 1, so changing
       /// its type means changing the type code in reset and the value member in both Serialize and
       /// Deserialize.
       /// </summary>
       public double itemId;
       public int intimacy;
       public int moneyType;
       public int money;
       public int limitBuyCount;
       public int buyCount;
    
        public IntimacyItem()
        {
          // The count is assigned before init_fields, and reset then indexes slots 0 through 6, so
          // this number must equal the seven mirrored fields; adding a field means raising it to
          // match.
          m_field_size = 7;
          init_fields();
          // reset runs last so a fresh instance already has every type code stamped and every
          // value at zero before first use.
          reset();
        }

        /// <summary>
        /// Brings each slot and its field to the same zero state; the type code written beside each
        /// value matches the value member used, 1 with int32_value and 6 with double_value in this
        /// class.
        /// </summary>
        public void reset()
        {
             ProtoField field = m_field_list[0];
             field.field_type = ((ulong)1);
             field.int32_value = 0;
             goodsId = 0;
             field = m_field_list[1];
             field.field_type = ((ulong)6);
             field.double_value = 0.0;
             itemId = 0.0;
             field = m_field_list[2];
             field.field_type = ((ulong)1);
             field.int32_value = 0;
             intimacy = 0;
             field = m_field_list[3];
             field.field_type = ((ulong)1);
             field.int32_value = 0;
             moneyType = 0;
             field = m_field_list[4];
             field.field_type = ((ulong)1);
             field.int32_value = 0;
             money = 0;
             field = m_field_list[5];
             field.field_type = ((ulong)1);
             field.int32_value = 0;
             limitBuyCount = 0;
             field = m_field_list[6];
             field.field_type = ((ulong)1);
             field.int32_value = 0;
             buyCount = 0;
       }

       /// <summary>
       /// Returns this object to the factory pool under the key "IntimacyItem" without calling
       /// reset itself, so the caller must not keep using the instance afterwards.
       /// </summary>
       public void Dispose() 
       {
            ProtoFactory.Instance().recycle_instance<global::msg.IntimacyItem>("IntimacyItem", this);
       }

       /// <summary>
       /// Between calls the public fields are what holds the data, so they are copied into the
       /// slots right before serialize_stream runs; a field changed after this call is not written.
       /// </summary>
       public override void Serialize(ProtoWriterStream stream)
       {
            m_field_list[0].int32_value = goodsId;
            m_field_list[1].double_value = itemId;
            m_field_list[2].int32_value = intimacy;
            m_field_list[3].int32_value = moneyType;
            m_field_list[4].int32_value = money;
            m_field_list[5].int32_value = limitBuyCount;
            m_field_list[6].int32_value = buyCount;

            serialize_stream(stream);
       }


       /// <summary>
       /// reset runs first so every slot holds zero before the stream is read into it; the fields
       /// are then filled only from the slots, so any value set on a field before this call is
       /// overwritten.
       /// </summary>
       public override void Deserialize(ProtoReaderStream stream)
       {
            reset();
            this.unserialize_stream(stream);

            ProtoField field = null;
            field = m_field_list[0];
            goodsId = field.int32_value;
            field = m_field_list[1];
            itemId = field.double_value;
            field = m_field_list[2];
            intimacy = field.int32_value;
            field = m_field_list[3];
            moneyType = field.int32_value;
            field = m_field_list[4];
            money = field.int32_value;
            field = m_field_list[5];
            limitBuyCount = field.int32_value;
            field = m_field_list[6];
            buyCount = field.int32_value;
       }
    }

    /// <summary>
    /// Holds a list of IntimacyItem objects in slot 0 plus two ints in slots 1 and 2; the items in
    /// itemList belong to this message and are disposed whenever it is reset, which Deserialize
    /// also does first.
    /// </summary>
    public class IntimacyStore : ProtoMessage,IDisposable,IObjectInPool{
       /// <summary>
       /// This class never reassigns the list object itself; reset and Serialize link slot 0 to it,
       /// so code that replaces the field should expect the slot to follow only after one of those
       /// calls.
       /// </summary>
       public List<IntimacyItem> itemList = new List<IntimacyItem>();
       public int intimacy;
       public int code;
    
        public IntimacyStore()
        {
          m_field_size = 3;
          init_fields();
          reset();
        }

        public void reset()
        {
             ProtoField field = m_field_list[0];
             field.field_type = ((ulong)108);
             // The list slot records the element class name alongside its type code, set again on
             // every reset.
             field.field_type_name = "IntimacyItem";
             // Each element goes back to the pool before the list is emptied, so any reference to
             // an old item held elsewhere points at a recycled object after this.
             if(itemList != null && itemList.Count > 0)
               {
                  for(int ii = 0; ii < itemList.Count; ++ii)
                  {
                     itemList[ii].Dispose();
                  }
                  itemList.Clear();
               }
               // When the slot is empty, as Deserialize leaves it, it is linked to itemList; when
               // it already holds a list, as after Serialize, that list is emptied instead, which
               // is itemList itself in that case.
               if(field.object_value == null)
               {
                 field.object_value = itemList;
               }
               else
               {
                  IList pList = field.object_value as IList;
                  pList.Clear();
               }
             field = m_field_list[1];
             field.field_type = ((ulong)1);
             field.int32_value = 0;
             intimacy = 0;
             field = m_field_list[2];
             field.field_type = ((ulong)1);
             field.int32_value = 0;
             code = 0;
       }

       public void Dispose() 
       {
            ProtoFactory.Instance().recycle_instance<global::msg.IntimacyStore>("IntimacyStore", this);
       }

       public override void Serialize(ProtoWriterStream stream)
       {
            // Relinks slot 0 to itemList before writing, since Deserialize leaves the slot null
            // and the field may have been replaced.
            m_field_list[0].object_value = itemList;
            m_field_list[1].int32_value = intimacy;
            m_field_list[2].int32_value = code;

            serialize_stream(stream);
       }


       public override void Deserialize(ProtoReaderStream stream)
       {
            reset();
            this.unserialize_stream(stream);

            ProtoField field = null,fieldreserveItemList= null;IList reserveItemList = null;
            field = m_field_list[0];
            // The list produced by the stream is taken off the slot, and the slot is left null so
            // the next reset links it back to itemList.
            fieldreserveItemList = field;reserveItemList= field.object_value as IList;
            field.object_value = null;
            if (reserveItemList != null)
              {
                 // Elements are moved rather than copied: each reference is appended to itemList,
                 // which reset just emptied, and the stream's list is then cleared; for example
                 // three items read give itemList.Count 3 and the stream list 0.
                 for(int ii = 0; ii < reserveItemList.Count; ++ii)
                 {
                     itemList.Add(reserveItemList[ii] as IntimacyItem);
                 }
                 reserveItemList.Clear();
              }
            // The scalar slots are separate from slot 0, so reading them after the list move gives
            // the same result as reading them before.
            field = m_field_list[1];
            intimacy = field.int32_value;
            field = m_field_list[2];
            code = field.int32_value;
       }
    }

    /// <summary>
    /// Plain pair of ints, goodsId in slot 0 and count in slot 1, with no list or nested object, so
    /// reset only zeroes values and Deserialize needs no ownership handling.
    /// </summary>
    public class ExchangeGoods : ProtoMessage,IDisposable,IObjectInPool{
       public int goodsId;
       public int count;
    
        public ExchangeGoods()
        {
          // Two slots, matching indices 0 and 1 used below.
          m_field_size = 2;
          init_fields();
          reset();
        }

        public void reset()
        {
             ProtoField field = m_field_list[0];
             field.field_type = ((ulong)1);
             field.int32_value = 0;
             goodsId = 0;
             field = m_field_list[1];
             field.field_type = ((ulong)1);
             field.int32_value = 0;
             count = 0;
       }

       public void Dispose() 
       {
            ProtoFactory.Instance().recycle_instance<global::msg.ExchangeGoods>("ExchangeGoods", this);
       }

       public override void Serialize(ProtoWriterStream stream)
       {
            m_field_list[0].int32_value = goodsId;
            m_field_list[1].int32_value = count;

            serialize_stream(stream);
       }


       /// <summary>
       /// After the reset and stream read, slot 0 feeds goodsId and slot 1 feeds count, in the same
       /// order Serialize filled them.
       /// </summary>
       public override void Deserialize(ProtoReaderStream stream)
       {
            reset();
            this.unserialize_stream(stream);

            ProtoField field = null;
            field = m_field_list[0];
            goodsId = field.int32_value;
            field = m_field_list[1];
            count = field.int32_value;
       }
    }

    /// <summary>
    /// Carries a nested HumanShow in slot 3 that this message holds: it is taken from the factory
    /// pool when the instance is built, reset in place by reset, and swapped for the stream's
    /// object by Deserialize.
    /// </summary>
    public class FateInfo : ProtoMessage,IDisposable,IObjectInPool{
       public double objId;
       public string name = "";
       public int opt;
       /// <summary>
       /// Created by factory key "HumanShow" with an as cast, so the field is null whenever the
       /// factory returns something else; reset then tries to create it again.
       /// </summary>
       public HumanShow mateHumanShow = ProtoFactory.Instance().create_instance("HumanShow") as HumanShow;
    
        public FateInfo()
        {
          m_field_size = 4;
          init_fields();
          reset();
        }

        public void reset()
        {
             ProtoField field = m_field_list[0];
             field.field_type = ((ulong)6);
             field.double_value = 0.0;
             objId = 0.0;
             field = m_field_list[1];
             // Code 7 goes with string_value; both slot and field restart as an empty string, not
             // null.
             field.field_type = ((ulong)7);
             field.string_value = "";
             name = "";
             field = m_field_list[2];
             field.field_type = ((ulong)1);
             field.int32_value = 0;
             opt = 0;
             field = m_field_list[3];
             // Code 8 is used here for this single nested-object slot, while the list slots in
             // this file use 108 with an element type name.
             field.field_type = ((ulong)8);
             field.field_type_name = "HumanShow";
             // An existing HumanShow is reset in place rather than disposed, so the same object
             // stays attached; only a null field is refilled from the pool.
             if(mateHumanShow != null)
               {
                   mateHumanShow.reset();
               }
               else
               {
                   mateHumanShow = ProtoFactory.Instance().create_instance("HumanShow") as HumanShow;
               }
               // The slot is pointed at the nested object on every reset because Deserialize
               // leaves the slot null.
               field.object_value = mateHumanShow;
       }

       public void Dispose() 
       {
            ProtoFactory.Instance().recycle_instance<global::msg.FateInfo>("FateInfo", this);
       }

       public override void Serialize(ProtoWriterStream stream)
       {
            m_field_list[0].double_value = objId;
            m_field_list[1].string_value = name;
            m_field_list[2].int32_value = opt;
            // Relinked before writing, since the slot may have been cleared by Deserialize and the
            // field may have been replaced since reset.
            m_field_list[3].object_value = mateHumanShow;

            serialize_stream(stream);
       }


       public override void Deserialize(ProtoReaderStream stream)
       {
            reset();
            this.unserialize_stream(stream);

            ProtoField field = null;
            field = m_field_list[0];
            objId = field.double_value;
            field = m_field_list[1];
            name = field.string_value;
            field = m_field_list[2];
            opt = field.int32_value;
            field = m_field_list[3];
            // The HumanShow kept by reset goes back to the pool, and whatever the slot now holds
            // becomes this message's object; if the slot holds no HumanShow the field is null
            // until the next reset creates one.
            if(mateHumanShow != null)
             {
               mateHumanShow.Dispose();
             }
            mateHumanShow = field.object_value as HumanShow;
            // Clearing the slot leaves the field as the only reference this message keeps to the
            // nested object.
            field.object_value = null;
       }
    }

    /// <summary>
    /// Single-slot wrapper for a list of FateInfo, following the same rules as the other list
    /// messages: reset disposes and clears the elements, and Deserialize moves the elements read
    /// into list.
    /// </summary>
    public class FateInfoList : ProtoMessage,IDisposable,IObjectInPool{
       public List<FateInfo> list = new List<FateInfo>();
    
        public FateInfoList()
        {
          m_field_size = 1;
          init_fields();
          reset();
        }

        public void reset()
        {
             ProtoField field = m_field_list[0];
             field.field_type = ((ulong)108);
             field.field_type_name = "FateInfo";
             // Elements are disposed only when the list is non-empty; an empty list skips straight
             // to relinking or clearing the slot.
             if(list != null && list.Count > 0)
               {
                  for(int ii = 0; ii < list.Count; ++ii)
                  {
                     list[ii].Dispose();
                  }
                  list.Clear();
               }
               if(field.object_value == null)
               {
                 field.object_value = list;
               }
               else
               {
                  IList pList = field.object_value as IList;
                  pList.Clear();
               }
       }

       public void Dispose() 
       {
            ProtoFactory.Instance().recycle_instance<global::msg.FateInfoList>("FateInfoList", this);
       }

       public override void Serialize(ProtoWriterStream stream)
       {
            m_field_list[0].object_value = list;

            serialize_stream(stream);
       }


       public override void Deserialize(ProtoReaderStream stream)
       {
            reset();
            this.unserialize_stream(stream);

            ProtoField field = null,fieldreserveList= null;IList reserveList = null;
            field = m_field_list[0];
            // The stream's list is detached and the slot left null, so the next reset links slot 0
            // back to list.
            fieldreserveList = field;reserveList= field.object_value as IList;
            field.object_value = null;
            if (reserveList != null)
              {
                 for(int ii = 0; ii < reserveList.Count; ++ii)
                 {
                     // Each FateInfo reference moves into list and the stream's list is cleared,
                     // leaving list as the message's one collection holding them.
                     list.Add(reserveList[ii] as FateInfo);
                 }
                 reserveList.Clear();
              }
       }
    }

    /// <summary>
    /// Five int slots in declaration order, isActivate at 0 through grade at 4, with no list or
    /// nested object to manage.
    /// </summary>
    public class MarryRing : ProtoMessage,IDisposable,IObjectInPool{
       public int isActivate;
       public int level;
       public int exp;
       public int fight;
       public int grade;
    
        public MarryRing()
        {
          // Must stay equal to the five slots reset indexes, 0 through 4.
          m_field_size = 5;
          init_fields();
          reset();
        }

        public void reset()
        {
             ProtoField field = m_field_list[0];
             field.field_type = ((ulong)1);
             field.int32_value = 0;
             isActivate = 0;
             field = m_field_list[1];
             field.field_type = ((ulong)1);
             field.int32_value = 0;
             level = 0;
             field = m_field_list[2];
             field.field_type = ((ulong)1);
             field.int32_value = 0;
             exp = 0;
             field = m_field_list[3];
             field.field_type = ((ulong)1);
             field.int32_value = 0;
             fight = 0;
             field = m_field_list[4];
             field.field_type = ((ulong)1);
             field.int32_value = 0;
             grade = 0;
       }

       public void Dispose() 
       {
            ProtoFactory.Instance().recycle_instance<global::msg.MarryRing>("MarryRing", this);
       }

       /// <summary>
       /// Copies all five ints into their slots in index order before serialize_stream writes them.
       /// </summary>
       public override void Serialize(ProtoWriterStream stream)
       {
            m_field_list[0].int32_value = isActivate;
            m_field_list[1].int32_value = level;
            m_field_list[2].int32_value = exp;
            m_field_list[3].int32_value = fight;
            m_field_list[4].int32_value = grade;

            serialize_stream(stream);
       }


       public override void Deserialize(ProtoReaderStream stream)
       {
            reset();
            this.unserialize_stream(stream);

            ProtoField field = null;
            field = m_field_list[0];
            isActivate = field.int32_value;
            field = m_field_list[1];
            level = field.int32_value;
            field = m_field_list[2];
            exp = field.int32_value;
            field = m_field_list[3];
            fight = field.int32_value;
            field = m_field_list[4];
            grade = field.int32_value;
       }
    }

    /// <summary>
    /// Sixteen slots mixing strings in slots 0 and 1, doubles in slots 4 and 13 and ints everywhere
    /// else; inserting a field shifts every later index, which all three methods must then follow.
    /// </summary>
    public class CrossPvpInfo : ProtoMessage,IDisposable,IObjectInPool{
       public string serverName = "";
       public string name = "";
       public int occ;
       public int level;
       public double score;
       public int chance;
       public int totalBattleNum;
       public int winRate;
       public int winStreak;
       public int battleNum;
       public int endMonth;
       public int gradeId;
       public int hadBuy;
       public double endTime;
       public int curSeason;
       public int needIcon;
    
        public CrossPvpInfo()
        {
          // Sixteen is the highest index reset uses, 15, plus one.
          m_field_size = 16;
          init_fields();
          reset();
        }

        public void reset()
        {
             // The two string slots restart as empty strings, not null, so readers of serverName
             // and name after reset get "".
             ProtoField field = m_field_list[0];
             field.field_type = ((ulong)7);
             field.string_value = "";
             serverName = "";
             field = m_field_list[1];
             field.field_type = ((ulong)7);
             field.string_value = "";
             name = "";
             field = m_field_list[2];
             field.field_type = ((ulong)1);
             field.int32_value = 0;
             occ = 0;
             field = m_field_list[3];
             field.field_type = ((ulong)1);
             field.int32_value = 0;
             level = 0;
             field = m_field_list[4];
             // score uses double_value with code 6, like endTime in slot 13; the other numeric
             // fields use int32_value.
             field.field_type = ((ulong)6);
             field.double_value = 0.0;
             score = 0.0;
             field = m_field_list[5];
             field.field_type = ((ulong)1);
             field.int32_value = 0;
             chance = 0;
             field = m_field_list[6];
             field.field_type = ((ulong)1);
             field.int32_value = 0;
             totalBattleNum = 0;
             field = m_field_list[7];
             field.field_type = ((ulong)1);
             field.int32_value = 0;
             winRate = 0;
             field = m_field_list[8];
             field.field_type = ((ulong)1);
             field.int32_value = 0;
             winStreak = 0;
             field = m_field_list[9];
             field.field_type = ((ulong)1);
             field.int32_value = 0;
             battleNum = 0;
             field = m_field_list[10];
             field.field_type = ((ulong)1);
             field.int32_value = 0;
             endMonth = 0;
             field = m_field_list[11];
             field.field_type = ((ulong)1);
             field.int32_value = 0;
             gradeId = 0;
             field = m_field_list[12];
             field.field_type = ((ulong)1);
             field.int32_value = 0;
             hadBuy = 0;
             field = m_field_list[13];
             field.field_type = ((ulong)6);
             field.double_value = 0.0;
             endTime = 0.0;
             field = m_field_list[14];
             field.field_type = ((ulong)1);
             field.int32_value = 0;
             curSeason = 0;
             field = m_field_list[15];
             field.field_type = ((ulong)1);
             field.int32_value = 0;
             needIcon = 0;
       }

       public void Dispose() 
       {
            ProtoFactory.Instance().recycle_instance<global::msg.CrossPvpInfo>("CrossPvpInfo", this);
       }

       /// <summary>
       /// Each field is written to the slot with the value member matching its type code set in
       /// reset; a mismatch would leave the written slot member unused.
       /// </summary>
       public override void Serialize(ProtoWriterStream stream)
       {
            m_field_list[0].string_value = serverName;
            m_field_list[1].string_value = name;
            m_field_list[2].int32_value = occ;
            m_field_list[3].int32_value = level;
            m_field_list[4].double_value = score;
            m_field_list[5].int32_value = chance;
            m_field_list[6].int32_value = totalBattleNum;
            m_field_list[7].int32_value = winRate;
            m_field_list[8].int32_value = winStreak;
            m_field_list[9].int32_value = battleNum;
            m_field_list[10].int32_value = endMonth;
            m_field_list[11].int32_value = gradeId;
            m_field_list[12].int32_value = hadBuy;
            m_field_list[13].double_value = endTime;
            m_field_list[14].int32_value = curSeason;
            m_field_list[15].int32_value = needIcon;

            serialize_stream(stream);
       }


       /// <summary>
       /// Reads back in the same index order as Serialize, after reset has zeroed every slot so the
       /// fields come only from the stream's read.
       /// </summary>
       public override void Deserialize(ProtoReaderStream stream)
       {
            reset();
            this.unserialize_stream(stream);

            ProtoField field = null;
            field = m_field_list[0];
            serverName = field.string_value;
            field = m_field_list[1];
            name = field.string_value;
            field = m_field_list[2];
            occ = field.int32_value;
            field = m_field_list[3];
            level = field.int32_value;
            field = m_field_list[4];
            score = field.double_value;
            field = m_field_list[5];
            chance = field.int32_value;
            field = m_field_list[6];
            totalBattleNum = field.int32_value;
            field = m_field_list[7];
            winRate = field.int32_value;
            field = m_field_list[8];
            winStreak = field.int32_value;
            field = m_field_list[9];
            battleNum = field.int32_value;
            field = m_field_list[10];
            endMonth = field.int32_value;
            field = m_field_list[11];
            gradeId = field.int32_value;
            field = m_field_list[12];
            hadBuy = field.int32_value;
            field = m_field_list[13];
            endTime = field.double_value;
            field = m_field_list[14];
            curSeason = field.int32_value;
            field = m_field_list[15];
            needIcon = field.int32_value;
       }
    }

    /// <summary>
    /// Four int slots, stage at 0 through hadReward at 3, with no list or nested object.
    /// </summary>
    public class LadderTask : ProtoMessage,IDisposable,IObjectInPool{
       public int stage;
       public int taskId;
       public int achieveCount;
       public int hadReward;
    
        public LadderTask()
        {
          // Four slots, matching indices 0 through 3 used below.
          m_field_size = 4;
          init_fields();
          reset();
        }

        public void reset()
        {
             ProtoField field = m_field_list[0];
             field.field_type = ((ulong)1);
             field.int32_value = 0;
             stage = 0;
             field = m_field_list[1];
             field.field_type = ((ulong)1);
             field.int32_value = 0;
             taskId = 0;
             field = m_field_list[2];
             field.field_type = ((ulong)1);
             field.int32_value = 0;
             achieveCount = 0;
             field = m_field_list[3];
             field.field_type = ((ulong)1);
             field.int32_value = 0;
             hadReward = 0;
       }

       public void Dispose() 
       {
            ProtoFactory.Instance().recycle_instance<global::msg.LadderTask>("LadderTask", this);
       }

       public override void Serialize(ProtoWriterStream stream)
       {
            m_field_list[0].int32_value = stage;
            m_field_list[1].int32_value = taskId;
            m_field_list[2].int32_value = achieveCount;
            m_field_list[3].int32_value = hadReward;

            serialize_stream(stream);
       }


       /// <summary>
       /// Slots feed stage, taskId, achieveCount and hadReward back in index order after the reset
       /// and stream read.
       /// </summary>
       public override void Deserialize(ProtoReaderStream stream)
       {
            reset();
            this.unserialize_stream(stream);

            ProtoField field = null;
            field = m_field_list[0];
            stage = field.int32_value;
            field = m_field_list[1];
            taskId = field.int32_value;
            field = m_field_list[2];
            achieveCount = field.int32_value;
            field = m_field_list[3];
            hadReward = field.int32_value;
       }
    }

    /// <summary>
    /// List of LadderTask in slot 0 plus an int opt in slot 1; the tasks in list are disposed on
    /// every reset, so callers must not keep them across a reset or Deserialize.
    /// </summary>
    public class LadderTaskInfo : ProtoMessage,IDisposable,IObjectInPool{
       public List<LadderTask> list = new List<LadderTask>();
       public int opt;
    
        public LadderTaskInfo()
        {
          m_field_size = 2;
          init_fields();
          reset();
        }

        public void reset()
        {
             ProtoField field = m_field_list[0];
             field.field_type = ((ulong)108);
             field.field_type_name = "LadderTask";
             // Every task goes back to the pool before the list is emptied.
             if(list != null && list.Count > 0)
               {
                  for(int ii = 0; ii < list.Count; ++ii)
                  {
                     list[ii].Dispose();
                  }
                  list.Clear();
               }
               // An empty slot, as left by Deserialize, is linked to list; a slot already holding
               // a list, as after Serialize, has that list emptied.
               if(field.object_value == null)
               {
                 field.object_value = list;
               }
               else
               {
                  IList pList = field.object_value as IList;
                  pList.Clear();
               }
             field = m_field_list[1];
             field.field_type = ((ulong)1);
             field.int32_value = 0;
             opt = 0;
       }

       public void Dispose() 
       {
            ProtoFactory.Instance().recycle_instance<global::msg.LadderTaskInfo>("LadderTaskInfo", this);
       }

       public override void Serialize(ProtoWriterStream stream)
       {
            // Relinks slot 0 to list before writing, because Deserialize leaves the slot null.
            m_field_list[0].object_value = list;
            m_field_list[1].int32_value = opt;

            serialize_stream(stream);
       }


       public override void Deserialize(ProtoReaderStream stream)
       {
            reset();
            this.unserialize_stream(stream);

            ProtoField field = null,fieldreserveList= null;IList reserveList = null;
            field = m_field_list[0];
            // The stream's list is taken off slot 0 and the slot is left null so the next reset
            // can link list back into it.
            fieldreserveList = field;reserveList= field.object_value as IList;
            field.object_value = null;
            if (reserveList != null)
              {
                 for(int ii = 0; ii < reserveList.Count; ++ii)
                 {
                     // Moves each task reference into list, then clears the stream's list so the
                     // tasks are held through list alone.
                     list.Add(reserveList[ii] as LadderTask);
                 }
                 reserveList.Clear();
              }
            // opt comes from slot 1 after the list move, independent of it.
            field = m_field_list[1];
            opt = field.int32_value;
       }
    }
}
