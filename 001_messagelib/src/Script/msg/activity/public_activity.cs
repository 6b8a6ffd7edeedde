/*
 * Defines pooled message classes for activity data, each of which mirrors its public fields into
 * an ordered list of ProtoField slots held in m_field_list. Serialize copies every public field
 * into its slot and then calls serialize_stream. Deserialize calls reset, then unserialize_stream,
 * then copies every slot back into its field. Nested messages and list elements are fetched from
 * ProtoFactory.create_instance, and each class's Dispose passes the instance to
 * ProtoFactory.recycle_instance under its own class name. Each constructor sets m_field_size and
 * calls init_fields before reset, because reset writes into every slot the class uses.
 */
using System;
using System.Collections;
using System.Collections.Generic;
namespace msg
{
    /// <summary>
    /// Two int32 values, buyCount in slot 0 and count in slot 1. It is the plainest form of the
    /// constructor, reset, Dispose, Serialize and Deserialize set that each class below repeats,
    /// and it is the element type of ActivityYungou.topPrizeCounts.
    /// </summary>
    public class TopPrizeCount : ProtoMessage, System.IDisposable, IObjectInPool
    {
        // required int32 buyCount = 1; [default = 0]
        public int buyCount;
        // required int32 count = 2; [default = 0]
        public int count;

        /// <summary>
        /// m_field_size is set to 2 before init_fields runs, and reset then writes slots 0 and 1,
        /// so the count must equal the number of slots used. Adding a field means raising this
        /// number and adding one block each to reset, Serialize and Deserialize at the same slot
        /// index.
        /// </summary>
        public TopPrizeCount()
        {
            this.m_field_size = 2;
            this.init_fields();
            this.reset();
        }

        /// <summary>
        /// Zeroes both the slots and the public fields, so an instance taken again from the pool
        /// starts with no values from its last use. Each slot is given type code 1, the code this
        /// file sets on every int32 slot.
        /// </summary>
        public void reset()
        {
            {
                ProtoField field = this.m_field_list[0];
                field.field_type = 1;
                field.int32_value = 0;
                this.buyCount = 0;
            }
            {
                ProtoField field = this.m_field_list[1];
                field.field_type = 1;
                field.int32_value = 0;
                this.count = 0;
            }
        }

        /// <summary>
        /// Only hands this instance to ProtoFactory.recycle_instance under the name TopPrizeCount.
        /// Dispose does not call reset, so buyCount and count keep their values until reset or
        /// Deserialize runs again.
        /// </summary>
        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance<TopPrizeCount>("TopPrizeCount", this as TopPrizeCount);
        }

        // serialize this message
        public override void Serialize(ProtoWriterStream stream)
        {
            // The public fields are what callers edit, and they reach the slots only here, right
            // before serialize_stream is called. A change made to buyCount after this line has run
            // is therefore not part of this call's output.
            m_field_list[0].int32_value = this.buyCount;
            m_field_list[1].int32_value = this.count;
            this.serialize_stream(stream);
        }

        // deserialize this message
        public override void Deserialize(ProtoReaderStream stream)
        {
            // reset runs first so that a slot which unserialize_stream leaves alone reads as 0 and
            // not as a value from an earlier message. For example, input that sets only count to 5
            // ends with buyCount 0 and count 5.
            this.reset();
            this.unserialize_stream(stream);
            ProtoField field = null;
            {
                // Slots are read back in the same index order that Serialize wrote them in: slot 0
                // goes to buyCount and slot 1 goes to count.
                field = this.m_field_list[0];
                this.buyCount = field.int32_value;
            }
            {
                field = this.m_field_list[1];
                this.count = field.int32_value;
            }
        }
    }
    /// <summary>
    /// Three nested ActivityAwardList messages, award_1 to award_3, in slots 0 to 2. Unlike the int
    /// fields, these are objects that the message holds, and they move between fields and slots by
    /// reference, not by value.
    /// </summary>
    public class PrizeItem : ProtoMessage, System.IDisposable, IObjectInPool
    {
        // required .ActivityAwardList award_1 = 1; [default = null]
        public ActivityAwardList award_1 = (ProtoFactory.Instance().create_instance("ActivityAwardList")
               as ActivityAwardList);
        // required .ActivityAwardList award_2 = 2; [default = null]
        public ActivityAwardList award_2 = (ProtoFactory.Instance().create_instance("ActivityAwardList")
               as ActivityAwardList);
        // required .ActivityAwardList award_3 = 3; [default = null]
        public ActivityAwardList award_3 = (ProtoFactory.Instance().create_instance("ActivityAwardList")
               as ActivityAwardList);

        /// <summary>
        /// The field initializers have already fetched three ActivityAwardList instances before
        /// this body runs. reset therefore normally finds them non-null and resets them in place
        /// instead of fetching new ones.
        /// </summary>
        public PrizeItem()
        {
            this.m_field_size = 3;
            this.init_fields();
            this.reset();
        }

        /// <summary>
        /// For each award slot, an existing nested message is reset in place and a null one is
        /// replaced from ProtoFactory. The slot's object_value is then pointed at that same
        /// instance, so the slot and the field share one object until Deserialize separates them.
        /// </summary>
        public void reset()
        {
            {
                ProtoField field = this.m_field_list[0];
                // Type code 8 together with field_type_name is how this file marks every slot that
                // holds a single nested message. The name matches the class that create_instance
                // is asked for in the lines below.
                field.field_type = 8;
                field.field_type_name = "ActivityAwardList";
                // The award can be null after a Deserialize in which slot 0 held no
                // ActivityAwardList, because the as-cast there yields null. In that case this
                // branch fetches a fresh instance instead of calling reset on null.
                if (award_1 != null)
                {
                    award_1.reset();
                }
                else
                {
                    award_1 = (ProtoFactory.Instance().create_instance("ActivityAwardList")
                     as ActivityAwardList);
                }
                field.object_value = award_1;
            }
            {
                ProtoField field = this.m_field_list[1];
                field.field_type = 8;
                field.field_type_name = "ActivityAwardList";
                if (award_2 != null)
                {
                    award_2.reset();
                }
                else
                {
                    award_2 = (ProtoFactory.Instance().create_instance("ActivityAwardList")
                     as ActivityAwardList);
                }
                field.object_value = award_2;
            }
            {
                ProtoField field = this.m_field_list[2];
                field.field_type = 8;
                field.field_type_name = "ActivityAwardList";
                if (award_3 != null)
                {
                    award_3.reset();
                }
                else
                {
                    award_3 = (ProtoFactory.Instance().create_instance("ActivityAwardList")
                     as ActivityAwardList);
                }
                field.object_value = award_3;
            }
        }

        /// <summary>
        /// Recycles only this PrizeItem. The three ActivityAwardList instances it holds are not
        /// passed to Dispose here; reset and Deserialize are where they are reset or disposed.
        /// </summary>
        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance<PrizeItem>("PrizeItem", this as PrizeItem);
        }

        // serialize this message
        public override void Serialize(ProtoWriterStream stream)
        {
            // The slots receive references to the current award objects, not copies, before
            // serialize_stream is called. Any edit made to award_1 after this call is also seen
            // through slot 0.
            m_field_list[0].object_value = this.award_1;
            m_field_list[1].object_value = this.award_2;
            m_field_list[2].object_value = this.award_3;
            this.serialize_stream(stream);
        }

        // deserialize this message
        public override void Deserialize(ProtoReaderStream stream)
        {
            // After reset, slots 0 to 2 point at the field's own award objects, which
            // unserialize_stream may then replace in the slots.
            this.reset();
            this.unserialize_stream(stream);
            ProtoField field = null;
            {
                field = this.m_field_list[0];
                // The old award is disposed before the object now found in slot 0 takes its place.
                // The slot is then set to null, so only award_1 refers to that object, and the
                // next reset points the slot back at the field.
                if (award_1 != null)
                {
                    award_1.Dispose();
                }
                this.award_1 = (field.object_value as ActivityAwardList);
                field.object_value = null;
            }
            {
                field = this.m_field_list[1];
                if (award_2 != null)
                {
                    award_2.Dispose();
                }
                this.award_2 = (field.object_value as ActivityAwardList);
                field.object_value = null;
            }
            {
                field = this.m_field_list[2];
                if (award_3 != null)
                {
                    award_3.Dispose();
                }
                this.award_3 = (field.object_value as ActivityAwardList);
                field.object_value = null;
            }
        }
    }
    /// <summary>
    /// Activity record with nine slots: a nested ActivityBase, gold, a list of TopPrizeCount, two
    /// nested PrizeItem messages, three int32 values and a double. Slot i carries the field
    /// numbered i+1 in the field comments; for example, openPrizeTm, field 9, is slot 8, and
    /// topPrizeCounts is slot 2.
    /// </summary>
    public class ActivityYungou : ProtoMessage, System.IDisposable, IObjectInPool
    {
        // required .ActivityBase baseInfo = 1; [default = null]
        public ActivityBase baseInfo = (ProtoFactory.Instance().create_instance("ActivityBase")
               as ActivityBase);
        // required int32 gold = 2; [default = 0]
        public int gold;
        /// <summary>
        /// The repeated TopPrizeCount elements held in slot 2. reset disposes every element and
        /// empties the list, and Deserialize fills it again from the list the slot holds after
        /// parsing.
        /// </summary>
        public List<TopPrizeCount> topPrizeCounts = new List<TopPrizeCount>();
        // required .PrizeItem topPrize = 4; [default = null]
        public PrizeItem topPrize = (ProtoFactory.Instance().create_instance("PrizeItem")
               as PrizeItem);
        // required .PrizeItem prizeList = 5; [default = null]
        public PrizeItem prizeList = (ProtoFactory.Instance().create_instance("PrizeItem")
               as PrizeItem);
        // required int32 state = 6; [default = 0]
        public int state;
        // required int32 number = 7; [default = 0]
        public int number;
        // optional int32 curNumber = 8; [default = 0]
        public int curNumber;
        // required double openPrizeTm = 9; [default = 0]
        public double openPrizeTm;

        /// <summary>
        /// The value 9 matches slots 0 through 8, which reset, Serialize and Deserialize each touch
        /// once.
        /// </summary>
        public ActivityYungou()
        {
            this.m_field_size = 9;
            this.init_fields();
            this.reset();
        }

        public void reset()
        {
            {
                // baseInfo follows the same single nested slot pattern as PrizeItem: it is reset
                // in place, or fetched again if null, and then shared with slot 0.
                ProtoField field = this.m_field_list[0];
                field.field_type = 8;
                field.field_type_name = "ActivityBase";
                if (baseInfo != null)
                {
                    baseInfo.reset();
                }
                else
                {
                    baseInfo = (ProtoFactory.Instance().create_instance("ActivityBase")
                     as ActivityBase);
                }
                field.object_value = baseInfo;
            }
            {
                ProtoField field = this.m_field_list[1];
                field.field_type = 1;
                field.int32_value = 0;
                this.gold = 0;
            }
            {
                // Slot 2 is a list slot, with type code 108 and element type name TopPrizeCount.
                // Each old element is disposed and the list cleared, so a reused message carries
                // no old entries.
                ProtoField field = this.m_field_list[2];
                field.field_type = 108;
                field.field_type_name = "TopPrizeCount";
                if (topPrizeCounts != null && topPrizeCounts.Count > 0)
                {
                    for (int i = 0; i < topPrizeCounts.Count; i++)
                    {
                        topPrizeCounts[i].Dispose();
                    }
                    topPrizeCounts.Clear();
                }
                // After Serialize, the slot holds topPrizeCounts itself; after Deserialize, it
                // holds null. The null case points the slot back at the member list, and the other
                // case clears whatever IList the slot already has.
                if (field.object_value == null)
                {
                    field.object_value = topPrizeCounts;
                }
                else
                {
                    IList container = (field.object_value as IList);
                    container.Clear();
                }
            }
            {
                // topPrize and prizeList are both PrizeItem slots, with the same type name in
                // slots 3 and 4, so only their position tells them apart.
                ProtoField field = this.m_field_list[3];
                field.field_type = 8;
                field.field_type_name = "PrizeItem";
                if (topPrize != null)
                {
                    topPrize.reset();
                }
                else
                {
                    topPrize = (ProtoFactory.Instance().create_instance("PrizeItem") as PrizeItem);
                }
                field.object_value = topPrize;
            }
            {
                ProtoField field = this.m_field_list[4];
                field.field_type = 8;
                field.field_type_name = "PrizeItem";
                if (prizeList != null)
                {
                    prizeList.reset();
                }
                else
                {
                    prizeList = (ProtoFactory.Instance().create_instance("PrizeItem") as PrizeItem);
                }
                field.object_value = prizeList;
            }
            {
                ProtoField field = this.m_field_list[5];
                field.field_type = 1;
                field.int32_value = 0;
                this.state = 0;
            }
            {
                ProtoField field = this.m_field_list[6];
                field.field_type = 1;
                field.int32_value = 0;
                this.number = 0;
            }
            {
                ProtoField field = this.m_field_list[7];
                field.field_type = 1;
                field.int32_value = 0;
                this.curNumber = 0;
            }
            {
                // openPrizeTm is the one double in this class. It uses slot 8 with type code 6 and
                // double_value, and is reset to 0.
                ProtoField field = this.m_field_list[8];
                field.field_type = 6;
                field.double_value = 0;
                this.openPrizeTm = 0;
            }
        }

        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance<ActivityYungou>("ActivityYungou", this as ActivityYungou);
        }

        // serialize this message
        public override void Serialize(ProtoWriterStream stream)
        {
            // All nine slots are refreshed from the fields. A field that has no line here would be
            // sent with whatever its slot last held from reset or an earlier call.
            m_field_list[0].object_value = this.baseInfo;
            m_field_list[1].int32_value = this.gold;
            m_field_list[2].object_value = this.topPrizeCounts;
            m_field_list[3].object_value = this.topPrize;
            m_field_list[4].object_value = this.prizeList;
            m_field_list[5].int32_value = this.state;
            m_field_list[6].int32_value = this.number;
            m_field_list[7].int32_value = this.curNumber;
            m_field_list[8].double_value = this.openPrizeTm;
            this.serialize_stream(stream);
        }

        // deserialize this message
        public override void Deserialize(ProtoReaderStream stream)
        {
            // reset empties topPrizeCounts and resets the nested messages before parsing, so the
            // copy-back below starts from a known state.
            this.reset();
            this.unserialize_stream(stream);
            ProtoField field = null;
            IList ilist = null;
            {
                // The old baseInfo is disposed and replaced by the object parsed into slot 0.
                // Clearing the slot leaves baseInfo as the only holder of that object.
                field = this.m_field_list[0];
                if (baseInfo != null)
                {
                    baseInfo.Dispose();
                }
                this.baseInfo = (field.object_value as ActivityBase);
                field.object_value = null;
            }
            {
                field = this.m_field_list[1];
                this.gold = field.int32_value;
            }
            {
                // The parsed list is taken from slot 2 and the slot is emptied. Each element is
                // appended to topPrizeCounts, which reset has already emptied, and the parsed list
                // is then cleared so that it no longer refers to them. With three parsed entries,
                // topPrizeCounts ends with three elements and the slot list with none. An element
                // that is not a TopPrizeCount would be added as null by the as-cast.
                field = this.m_field_list[2];
                ilist = (field.object_value as IList);
                field.object_value = null;
                if (ilist != null)
                {
                    for (int i = 0; i < ilist.Count; i++)
                    {
                        this.topPrizeCounts.Add(ilist[i] as TopPrizeCount);
                    }
                    ilist.Clear();
                }
            }
            {
                // The same dispose-then-replace step as for baseInfo, applied to topPrize in slot
                // 3 and then to prizeList in slot 4.
                field = this.m_field_list[3];
                if (topPrize != null)
                {
                    topPrize.Dispose();
                }
                this.topPrize = (field.object_value as PrizeItem);
                field.object_value = null;
            }
            {
                field = this.m_field_list[4];
                if (prizeList != null)
                {
                    prizeList.Dispose();
                }
                this.prizeList = (field.object_value as PrizeItem);
                field.object_value = null;
            }
            {
                // The remaining int32 and double slots are copied straight into their fields, with
                // no ownership to hand over.
                field = this.m_field_list[5];
                this.state = field.int32_value;
            }
            {
                field = this.m_field_list[6];
                this.number = field.int32_value;
            }
            {
                field = this.m_field_list[7];
                this.curNumber = field.int32_value;
            }
            {
                field = this.m_field_list[8];
                this.openPrizeTm = field.double_value;
            }
        }
    }
    /// <summary>
    /// Four int32 values, index, totalCount, personalCount and vip, in slots 0 to 3, followed by
    /// one nested PrizeItem in slot 4.
    /// </summary>
    public class ActivityYungouAccAward : ProtoMessage, System.IDisposable, IObjectInPool
    {
        // required int32 index = 1; [default = 0]
        public int index;
        // required int32 totalCount = 2; [default = 0]
        public int totalCount;
        // required int32 personalCount = 3; [default = 0]
        public int personalCount;
        // required int32 vip = 4; [default = 0]
        public int vip;
        // required .PrizeItem prizeList = 5; [default = null]
        public PrizeItem prizeList = (ProtoFactory.Instance().create_instance("PrizeItem") as PrizeItem);

        /// <summary>
        /// m_field_size 5 covers the four int32 slots and the PrizeItem slot. The prizeList
        /// initializer has already run, so reset finds it non-null.
        /// </summary>
        public ActivityYungouAccAward()
        {
            this.m_field_size = 5;
            this.init_fields();
            this.reset();
        }

        /// <summary>
        /// The int32 slots are zeroed, and prizeList is reset in place, or refetched if null, and
        /// then shared with slot 4.
        /// </summary>
        public void reset()
        {
            {
                ProtoField field = this.m_field_list[0];
                field.field_type = 1;
                field.int32_value = 0;
                this.index = 0;
            }
            {
                ProtoField field = this.m_field_list[1];
                field.field_type = 1;
                field.int32_value = 0;
                this.totalCount = 0;
            }
            {
                ProtoField field = this.m_field_list[2];
                field.field_type = 1;
                field.int32_value = 0;
                this.personalCount = 0;
            }
            {
                ProtoField field = this.m_field_list[3];
                field.field_type = 1;
                field.int32_value = 0;
                this.vip = 0;
            }
            {
                ProtoField field = this.m_field_list[4];
                field.field_type = 8;
                field.field_type_name = "PrizeItem";
                if (prizeList != null)
                {
                    prizeList.reset();
                }
                else
                {
                    prizeList = (ProtoFactory.Instance().create_instance("PrizeItem") as PrizeItem);
                }
                field.object_value = prizeList;
            }
        }

        /// <summary>
        /// Recycles this instance under its class name only; the PrizeItem in prizeList is not
        /// disposed here.
        /// </summary>
        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance<ActivityYungouAccAward>(
             "ActivityYungouAccAward", this as ActivityYungouAccAward
            );
        }

        // serialize this message
        public override void Serialize(ProtoWriterStream stream)
        {
            // The int values are copied into the slots, and slot 4 gets a reference to the current
            // prizeList object.
            m_field_list[0].int32_value = this.index;
            m_field_list[1].int32_value = this.totalCount;
            m_field_list[2].int32_value = this.personalCount;
            m_field_list[3].int32_value = this.vip;
            m_field_list[4].object_value = this.prizeList;
            this.serialize_stream(stream);
        }

        // deserialize this message
        public override void Deserialize(ProtoReaderStream stream)
        {
            // reset runs before parsing, so the int32 fields read as 0 when their slots are left
            // unchanged.
            this.reset();
            this.unserialize_stream(stream);
            ProtoField field = null;
            {
                field = this.m_field_list[0];
                this.index = field.int32_value;
            }
            {
                field = this.m_field_list[1];
                this.totalCount = field.int32_value;
            }
            {
                field = this.m_field_list[2];
                this.personalCount = field.int32_value;
            }
            {
                field = this.m_field_list[3];
                this.vip = field.int32_value;
            }
            {
                // The old prizeList is disposed before the parsed PrizeItem replaces it, and slot
                // 4 is cleared so that the field alone holds the new one.
                field = this.m_field_list[4];
                if (prizeList != null)
                {
                    prizeList.Dispose();
                }
                this.prizeList = (field.object_value as PrizeItem);
                field.object_value = null;
            }
        }
    }
    /// <summary>
    /// Three int32 values, index, value and count, in slots 0 to 2. It is the element type of the
    /// valueList in ActivityRechargeValue, ActivityRechargeTValue and ActivityRechargeFList.
    /// </summary>
    public class ActivityRechargeValueItem : ProtoMessage, System.IDisposable, IObjectInPool
    {
        // required int32 index = 1; [default = 0]
        public int index;
        // required int32 value = 2; [default = 0]
        public int value;
        // required int32 count = 3; [default = 0]
        public int count;

        /// <summary>
        /// The value 3 matches the three int32 slots that reset writes.
        /// </summary>
        public ActivityRechargeValueItem()
        {
            this.m_field_size = 3;
            this.init_fields();
            this.reset();
        }

        /// <summary>
        /// Zeroes all three slots and fields so a pooled item carries no earlier values.
        /// </summary>
        public void reset()
        {
            {
                ProtoField field = this.m_field_list[0];
                field.field_type = 1;
                field.int32_value = 0;
                this.index = 0;
            }
            {
                ProtoField field = this.m_field_list[1];
                field.field_type = 1;
                field.int32_value = 0;
                this.value = 0;
            }
            {
                ProtoField field = this.m_field_list[2];
                field.field_type = 1;
                field.int32_value = 0;
                this.count = 0;
            }
        }

        /// <summary>
        /// Recycles the item. The list classes below call this for each element when they reset.
        /// </summary>
        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance<ActivityRechargeValueItem>(
             "ActivityRechargeValueItem", this as ActivityRechargeValueItem
            );
        }

        // serialize this message
        public override void Serialize(ProtoWriterStream stream)
        {
            // Copies index, value and count into slots 0 to 2 before serialize_stream.
            m_field_list[0].int32_value = this.index;
            m_field_list[1].int32_value = this.value;
            m_field_list[2].int32_value = this.count;
            this.serialize_stream(stream);
        }

        // deserialize this message
        public override void Deserialize(ProtoReaderStream stream)
        {
            // reset first, then parse, then copy slots 0 to 2 back into index, value and count.
            this.reset();
            this.unserialize_stream(stream);
            ProtoField field = null;
            {
                field = this.m_field_list[0];
                this.index = field.int32_value;
            }
            {
                field = this.m_field_list[1];
                this.value = field.int32_value;
            }
            {
                field = this.m_field_list[2];
                this.count = field.int32_value;
            }
        }
    }
    /// <summary>
    /// A code value in slot 0 and a list of ActivityRechargeValueItem in slot 1.
    /// </summary>
    public class ActivityRechargeValue : ProtoMessage, System.IDisposable, IObjectInPool
    {
        // required int32 code = 1; [default = 0]
        public int code;
        /// <summary>
        /// List held by slot 1. Its elements are disposed on reset and refilled on Deserialize.
        /// </summary>
        public List<ActivityRechargeValueItem> valueList = new List<ActivityRechargeValueItem>();

        /// <summary>
        /// m_field_size 2 covers the code slot and the list slot.
        /// </summary>
        public ActivityRechargeValue()
        {
            this.m_field_size = 2;
            this.init_fields();
            this.reset();
        }

        /// <summary>
        /// Zeroes code, then empties valueList, disposing each element, before repointing or
        /// clearing the list slot.
        /// </summary>
        public void reset()
        {
            {
                ProtoField field = this.m_field_list[0];
                field.field_type = 1;
                field.int32_value = 0;
                this.code = 0;
            }
            {
                // The list slot handling matches ActivityYungou.topPrizeCounts. If the slot is
                // null, it is set to valueList; otherwise, the IList it holds is cleared.
                ProtoField field = this.m_field_list[1];
                field.field_type = 108;
                field.field_type_name = "ActivityRechargeValueItem";
                if (valueList != null && valueList.Count > 0)
                {
                    for (int i = 0; i < valueList.Count; i++)
                    {
                        valueList[i].Dispose();
                    }
                    valueList.Clear();
                }
                if (field.object_value == null)
                {
                    field.object_value = valueList;
                }
                else
                {
                    IList container = (field.object_value as IList);
                    container.Clear();
                }
            }
        }

        /// <summary>
        /// Recycles only this holder. The elements in valueList are disposed by reset, not here.
        /// </summary>
        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance<ActivityRechargeValue>(
             "ActivityRechargeValue", this as ActivityRechargeValue
            );
        }

        // serialize this message
        public override void Serialize(ProtoWriterStream stream)
        {
            // Slot 1 receives the valueList object itself, so the list passed to serialize_stream
            // is the live member list.
            m_field_list[0].int32_value = this.code;
            m_field_list[1].object_value = this.valueList;
            this.serialize_stream(stream);
        }

        // deserialize this message
        public override void Deserialize(ProtoReaderStream stream)
        {
            // reset empties valueList before parsing, so parsed items are not mixed with old ones.
            this.reset();
            this.unserialize_stream(stream);
            ProtoField field = null;
            IList ilist = null;
            {
                field = this.m_field_list[0];
                this.code = field.int32_value;
            }
            {
                // Items move from the parsed list into valueList, and the parsed list is then
                // cleared and the slot set to null. For example, two parsed items give valueList a
                // Count of 2.
                field = this.m_field_list[1];
                ilist = (field.object_value as IList);
                field.object_value = null;
                if (ilist != null)
                {
                    for (int i = 0; i < ilist.Count; i++)
                    {
                        this.valueList.Add(ilist[i] as ActivityRechargeValueItem);
                    }
                    ilist.Clear();
                }
            }
        }
    }
    /// <summary>
    /// Same layout as ActivityRechargeValue, with one more int32, total, in slot 2 after the list.
    /// </summary>
    public class ActivityRechargeTValue : ProtoMessage, System.IDisposable, IObjectInPool
    {
        // required int32 code = 1; [default = 0]
        public int code;
        /// <summary>
        /// List held by slot 1, between code in slot 0 and total in slot 2.
        /// </summary>
        public List<ActivityRechargeValueItem> valueList = new List<ActivityRechargeValueItem>();
        // required int32 total = 3; [default = 0]
        public int total;

        /// <summary>
        /// m_field_size 3 covers code, the list and total.
        /// </summary>
        public ActivityRechargeTValue()
        {
            this.m_field_size = 3;
            this.init_fields();
            this.reset();
        }

        public void reset()
        {
            {
                ProtoField field = this.m_field_list[0];
                field.field_type = 1;
                field.int32_value = 0;
                this.code = 0;
            }
            {
                // Each old item is disposed and the list cleared. The slot is then pointed at
                // valueList if empty, or its current IList is cleared.
                ProtoField field = this.m_field_list[1];
                field.field_type = 108;
                field.field_type_name = "ActivityRechargeValueItem";
                if (valueList != null && valueList.Count > 0)
                {
                    for (int i = 0; i < valueList.Count; i++)
                    {
                        valueList[i].Dispose();
                    }
                    valueList.Clear();
                }
                if (field.object_value == null)
                {
                    field.object_value = valueList;
                }
                else
                {
                    IList container = (field.object_value as IList);
                    container.Clear();
                }
            }
            {
                // total in slot 2 is zeroed last, after the list slot.
                ProtoField field = this.m_field_list[2];
                field.field_type = 1;
                field.int32_value = 0;
                this.total = 0;
            }
        }

        /// <summary>
        /// Recycles only this holder, not its list items.
        /// </summary>
        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance<ActivityRechargeTValue>(
             "ActivityRechargeTValue", this as ActivityRechargeTValue
            );
        }

        // serialize this message
        public override void Serialize(ProtoWriterStream stream)
        {
            // All three slots are refreshed, and the list slot gets the live valueList.
            m_field_list[0].int32_value = this.code;
            m_field_list[1].object_value = this.valueList;
            m_field_list[2].int32_value = this.total;
            this.serialize_stream(stream);
        }

        // deserialize this message
        public override void Deserialize(ProtoReaderStream stream)
        {
            // reset clears valueList and zeroes code and total before parsing.
            this.reset();
            this.unserialize_stream(stream);
            ProtoField field = null;
            IList ilist = null;
            {
                field = this.m_field_list[0];
                this.code = field.int32_value;
            }
            {
                // Parsed items are appended to valueList, which is empty after reset. The parsed
                // list is then cleared and the slot set to null.
                field = this.m_field_list[1];
                ilist = (field.object_value as IList);
                field.object_value = null;
                if (ilist != null)
                {
                    for (int i = 0; i < ilist.Count; i++)
                    {
                        this.valueList.Add(ilist[i] as ActivityRechargeValueItem);
                    }
                    ilist.Clear();
                }
            }
            {
                // total is read from slot 2 after the list has been moved.
                field = this.m_field_list[2];
                this.total = field.int32_value;
            }
        }
    }
    /// <summary>
    /// An index in slot 0 and a list of ActivityRechargeValueItem in slot 1. It is itself the
    /// element type of ActivityRechargeFValue.list, which gives a two-level nesting of lists.
    /// </summary>
    public class ActivityRechargeFList : ProtoMessage, System.IDisposable, IObjectInPool
    {
        // required int32 index = 1; [default = 0]
        public int index;
        /// <summary>
        /// List held by slot 1. Its elements are disposed on reset.
        /// </summary>
        public List<ActivityRechargeValueItem> valueList = new List<ActivityRechargeValueItem>();

        /// <summary>
        /// m_field_size 2 covers index and the list.
        /// </summary>
        public ActivityRechargeFList()
        {
            this.m_field_size = 2;
            this.init_fields();
            this.reset();
        }

        /// <summary>
        /// Zeroes index, then disposes and clears the items before repointing or clearing slot 1.
        /// </summary>
        public void reset()
        {
            {
                ProtoField field = this.m_field_list[0];
                field.field_type = 1;
                field.int32_value = 0;
                this.index = 0;
            }
            {
                // Same list slot steps as the other recharge classes, with element type name
                // ActivityRechargeValueItem.
                ProtoField field = this.m_field_list[1];
                field.field_type = 108;
                field.field_type_name = "ActivityRechargeValueItem";
                if (valueList != null && valueList.Count > 0)
                {
                    for (int i = 0; i < valueList.Count; i++)
                    {
                        valueList[i].Dispose();
                    }
                    valueList.Clear();
                }
                if (field.object_value == null)
                {
                    field.object_value = valueList;
                }
                else
                {
                    IList container = (field.object_value as IList);
                    container.Clear();
                }
            }
        }

        /// <summary>
        /// Recycles only this holder. Its items are disposed by its own reset, which this method
        /// does not call.
        /// </summary>
        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance<ActivityRechargeFList>(
             "ActivityRechargeFList", this as ActivityRechargeFList
            );
        }

        // serialize this message
        public override void Serialize(ProtoWriterStream stream)
        {
            // Slot 1 receives the live valueList, so edits to it made before this call are
            // written.
            m_field_list[0].int32_value = this.index;
            m_field_list[1].object_value = this.valueList;
            this.serialize_stream(stream);
        }

        // deserialize this message
        public override void Deserialize(ProtoReaderStream stream)
        {
            // reset clears valueList before the parsed items are added.
            this.reset();
            this.unserialize_stream(stream);
            ProtoField field = null;
            IList ilist = null;
            {
                field = this.m_field_list[0];
                this.index = field.int32_value;
            }
            {
                // Parsed items move into valueList, and the parsed list is then cleared and slot 1
                // set to null.
                field = this.m_field_list[1];
                ilist = (field.object_value as IList);
                field.object_value = null;
                if (ilist != null)
                {
                    for (int i = 0; i < ilist.Count; i++)
                    {
                        this.valueList.Add(ilist[i] as ActivityRechargeValueItem);
                    }
                    ilist.Clear();
                }
            }
        }
    }
    /// <summary>
    /// code in slot 0, a list of ActivityRechargeFList in slot 1, and objCount and money in slots 2
    /// and 3.
    /// </summary>
    public class ActivityRechargeFValue : ProtoMessage, System.IDisposable, IObjectInPool
    {
        // required int32 code = 1; [default = 0]
        public int code;
        /// <summary>
        /// List of ActivityRechargeFList held by slot 1. Each element carries its own valueList.
        /// </summary>
        public List<ActivityRechargeFList> list = new List<ActivityRechargeFList>();
        // required int32 objCount = 3; [default = 0]
        public int objCount;
        // required int32 money = 4; [default = 0]
        public int money;

        /// <summary>
        /// m_field_size 4 covers code, the list, objCount and money.
        /// </summary>
        public ActivityRechargeFValue()
        {
            this.m_field_size = 4;
            this.init_fields();
            this.reset();
        }

        /// <summary>
        /// Zeroes the int32 slots and empties the list, disposing each ActivityRechargeFList.
        /// </summary>
        public void reset()
        {
            {
                ProtoField field = this.m_field_list[0];
                field.field_type = 1;
                field.int32_value = 0;
                this.code = 0;
            }
            {
                // Disposing an element here calls ActivityRechargeFList.Dispose, which only
                // recycles that holder and does not dispose the ActivityRechargeValueItem entries
                // in its valueList.
                ProtoField field = this.m_field_list[1];
                field.field_type = 108;
                field.field_type_name = "ActivityRechargeFList";
                if (list != null && list.Count > 0)
                {
                    for (int i = 0; i < list.Count; i++)
                    {
                        list[i].Dispose();
                    }
                    list.Clear();
                }
                if (field.object_value == null)
                {
                    field.object_value = list;
                }
                else
                {
                    IList container = (field.object_value as IList);
                    container.Clear();
                }
            }
            {
                ProtoField field = this.m_field_list[2];
                field.field_type = 1;
                field.int32_value = 0;
                this.objCount = 0;
            }
            {
                ProtoField field = this.m_field_list[3];
                field.field_type = 1;
                field.int32_value = 0;
                this.money = 0;
            }
        }

        /// <summary>
        /// Recycles only this holder; the ActivityRechargeFList elements are disposed by reset, not
        /// here.
        /// </summary>
        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance<ActivityRechargeFValue>(
             "ActivityRechargeFValue", this as ActivityRechargeFValue
            );
        }

        // serialize this message
        public override void Serialize(ProtoWriterStream stream)
        {
            // All four slots are refreshed, and slot 1 gets the live list.
            m_field_list[0].int32_value = this.code;
            m_field_list[1].object_value = this.list;
            m_field_list[2].int32_value = this.objCount;
            m_field_list[3].int32_value = this.money;
            this.serialize_stream(stream);
        }

        // deserialize this message
        public override void Deserialize(ProtoReaderStream stream)
        {
            // reset empties list and zeroes the int32 fields before parsing.
            this.reset();
            this.unserialize_stream(stream);
            ProtoField field = null;
            IList ilist = null;
            {
                field = this.m_field_list[0];
                this.code = field.int32_value;
            }
            {
                // Each parsed ActivityRechargeFList is appended to list. The parsed list is then
                // cleared and slot 1 set to null, so list is the only container left holding them.
                field = this.m_field_list[1];
                ilist = (field.object_value as IList);
                field.object_value = null;
                if (ilist != null)
                {
                    for (int i = 0; i < ilist.Count; i++)
                    {
                        this.list.Add(ilist[i] as ActivityRechargeFList);
                    }
                    ilist.Clear();
                }
            }
            {
                // objCount and money are copied from slots 2 and 3 after the list has been moved.
                field = this.m_field_list[2];
                this.objCount = field.int32_value;
            }
            {
                field = this.m_field_list[3];
                this.money = field.int32_value;
            }
        }
    }
    /// <summary>
    /// Two int32 values, mIndex in slot 0 and sIndex in slot 1, with no nested or list slots.
    /// </summary>
    public class ActivityRechargeFIndex : ProtoMessage, System.IDisposable, IObjectInPool
    {
        // required int32 mIndex = 1; [default = 0]
        public int mIndex;
        // required int32 sIndex = 2; [default = 0]
        public int sIndex;

        /// <summary>
        /// m_field_size 2 covers mIndex and sIndex.
        /// </summary>
        public ActivityRechargeFIndex()
        {
            this.m_field_size = 2;
            this.init_fields();
            this.reset();
        }

        /// <summary>
        /// Zeroes both slots and both fields.
        /// </summary>
        public void reset()
        {
            {
                ProtoField field = this.m_field_list[0];
                field.field_type = 1;
                field.int32_value = 0;
                this.mIndex = 0;
            }
            {
                ProtoField field = this.m_field_list[1];
                field.field_type = 1;
                field.int32_value = 0;
                this.sIndex = 0;
            }
        }

        /// <summary>
        /// Recycles this instance under its class name.
        /// </summary>
        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance<ActivityRechargeFIndex>(
             "ActivityRechargeFIndex", this as ActivityRechargeFIndex
            );
        }

        // serialize this message
        public override void Serialize(ProtoWriterStream stream)
        {
            // Copies mIndex and sIndex into slots 0 and 1 before serialize_stream.
            m_field_list[0].int32_value = this.mIndex;
            m_field_list[1].int32_value = this.sIndex;
            this.serialize_stream(stream);
        }

        // deserialize this message
        public override void Deserialize(ProtoReaderStream stream)
        {
            // reset first, so a slot left unset reads as 0, then copy both slots back.
            this.reset();
            this.unserialize_stream(stream);
            ProtoField field = null;
            {
                field = this.m_field_list[0];
                this.mIndex = field.int32_value;
            }
            {
                field = this.m_field_list[1];
                this.sIndex = field.int32_value;
            }
        }
    }
    /// <summary>
    /// A name string, an int32 count and a double itemId. The fields are declared in the order
    /// count, itemId, name, but the slots follow the field numbers: name, field 1, is slot 0; count
    /// is slot 1; itemId is slot 2. A change must follow the slot indices, not the declaration
    /// order.
    /// </summary>
    public class TopPrizeValue : ProtoMessage, System.IDisposable, IObjectInPool
    {
        // required int32 count = 2; [default = 0]
        public int count;
        // required double itemId = 3; [default = 0]
        public double itemId;
        // required string name = 1; [default = ""]
        public string name = "";

        /// <summary>
        /// m_field_size 3 covers the string, int32 and double slots.
        /// </summary>
        public TopPrizeValue()
        {
            this.m_field_size = 3;
            this.init_fields();
            this.reset();
        }

        /// <summary>
        /// Resets the three slots, each with its own type code and value member.
        /// </summary>
        public void reset()
        {
            {
                // Slot 0 is the only string slot in this file, with type code 7, and it is reset
                // to an empty string on both the slot and the field.
                ProtoField field = this.m_field_list[0];
                field.field_type = 7;
                field.string_value = "";
                this.name = "";
            }
            {
                ProtoField field = this.m_field_list[1];
                field.field_type = 1;
                field.int32_value = 0;
                this.count = 0;
            }
            {
                ProtoField field = this.m_field_list[2];
                // itemId is held as a double in slot 2, with type code 6, and reset to 0.
                field.field_type = 6;
                field.double_value = 0;
                this.itemId = 0;
            }
        }

        /// <summary>
        /// Recycles this instance. ActivityYungouValue and ActivityYungouLastValue call this for
        /// each element when they reset.
        /// </summary>
        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance<TopPrizeValue>("TopPrizeValue", this as TopPrizeValue);
        }

        // serialize this message
        public override void Serialize(ProtoWriterStream stream)
        {
            // The order of the slot indices here must match reset and Deserialize: 0 for name, 1
            // for count, 2 for itemId.
            m_field_list[0].string_value = this.name;
            m_field_list[1].int32_value = this.count;
            m_field_list[2].double_value = this.itemId;
            this.serialize_stream(stream);
        }

        // deserialize this message
        public override void Deserialize(ProtoReaderStream stream)
        {
            // reset first, so an unset name reads as an empty string and unset numbers read as 0.
            this.reset();
            this.unserialize_stream(stream);
            ProtoField field = null;
            {
                // name is read from string_value as it stands, with no fallback to an empty string
                // if the slot holds null.
                field = this.m_field_list[0];
                this.name = field.string_value;
            }
            {
                field = this.m_field_list[1];
                this.count = field.int32_value;
            }
            {
                field = this.m_field_list[2];
                this.itemId = field.double_value;
            }
        }
    }
    /// <summary>
    /// code and value in slots 0 and 1, three lists in slots 2 to 4, and buyCount in slot 5. It has
    /// three list slots and no single nested message slot.
    /// </summary>
    public class ActivityYungouValue : ProtoMessage, System.IDisposable, IObjectInPool
    {
        // required int32 code = 1; [default = 0]
        public int code;
        // required int32 value = 2; [default = 0]
        public int value;
        /// <summary>
        /// These topPrize and prizeList are lists of ActivityAward, unlike the PrizeItem fields of
        /// the same names in ActivityYungou and ActivityYungouLastValue.
        /// </summary>
        public List<ActivityAward> topPrize = new List<ActivityAward>();
        /// <summary>
        /// Slots 2 and 3 both carry the element type name ActivityAward, so only their position
        /// tells topPrize and prizeList apart.
        /// </summary>
        public List<ActivityAward> prizeList = new List<ActivityAward>();
        // repeated .TopPrizeValue topPrizeValue = 5; [default = null]
        public List<TopPrizeValue> topPrizeValue = new List<TopPrizeValue>();
        // required int32 buyCount = 6; [default = 0]
        public int buyCount;

        /// <summary>
        /// m_field_size 6 covers slots 0 through 5.
        /// </summary>
        public ActivityYungouValue()
        {
            this.m_field_size = 6;
            this.init_fields();
            this.reset();
        }

        /// <summary>
        /// Zeroes code, value and buyCount, and empties all three lists, disposing every element.
        /// </summary>
        public void reset()
        {
            {
                ProtoField field = this.m_field_list[0];
                field.field_type = 1;
                field.int32_value = 0;
                this.code = 0;
            }
            {
                ProtoField field = this.m_field_list[1];
                field.field_type = 1;
                field.int32_value = 0;
                this.value = 0;
            }
            {
                // List slot 2: each ActivityAward in topPrize is disposed and the list cleared,
                // and then the slot is repointed or its IList cleared.
                ProtoField field = this.m_field_list[2];
                field.field_type = 108;
                field.field_type_name = "ActivityAward";
                if (topPrize != null && topPrize.Count > 0)
                {
                    for (int i = 0; i < topPrize.Count; i++)
                    {
                        topPrize[i].Dispose();
                    }
                    topPrize.Clear();
                }
                if (field.object_value == null)
                {
                    field.object_value = topPrize;
                }
                else
                {
                    IList container = (field.object_value as IList);
                    container.Clear();
                }
            }
            {
                // List slot 3 follows the same steps for prizeList.
                ProtoField field = this.m_field_list[3];
                field.field_type = 108;
                field.field_type_name = "ActivityAward";
                if (prizeList != null && prizeList.Count > 0)
                {
                    for (int i = 0; i < prizeList.Count; i++)
                    {
                        prizeList[i].Dispose();
                    }
                    prizeList.Clear();
                }
                if (field.object_value == null)
                {
                    field.object_value = prizeList;
                }
                else
                {
                    IList container = (field.object_value as IList);
                    container.Clear();
                }
            }
            {
                // List slot 4 holds TopPrizeValue elements, each of which is disposed before the
                // list is cleared.
                ProtoField field = this.m_field_list[4];
                field.field_type = 108;
                field.field_type_name = "TopPrizeValue";
                if (topPrizeValue != null && topPrizeValue.Count > 0)
                {
                    for (int i = 0; i < topPrizeValue.Count; i++)
                    {
                        topPrizeValue[i].Dispose();
                    }
                    topPrizeValue.Clear();
                }
                if (field.object_value == null)
                {
                    field.object_value = topPrizeValue;
                }
                else
                {
                    IList container = (field.object_value as IList);
                    container.Clear();
                }
            }
            {
                ProtoField field = this.m_field_list[5];
                field.field_type = 1;
                field.int32_value = 0;
                this.buyCount = 0;
            }
        }

        /// <summary>
        /// Recycles only this holder. The list elements are disposed by reset, not here.
        /// </summary>
        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance<ActivityYungouValue>("ActivityYungouValue", this as ActivityYungouValue);
        }

        // serialize this message
        public override void Serialize(ProtoWriterStream stream)
        {
            // Each list slot receives the live member list, and the int32 slots receive their
            // current values.
            m_field_list[0].int32_value = this.code;
            m_field_list[1].int32_value = this.value;
            m_field_list[2].object_value = this.topPrize;
            m_field_list[3].object_value = this.prizeList;
            m_field_list[4].object_value = this.topPrizeValue;
            m_field_list[5].int32_value = this.buyCount;
            this.serialize_stream(stream);
        }

        // deserialize this message
        public override void Deserialize(ProtoReaderStream stream)
        {
            // reset empties all three lists before parsing, so the appends below start from zero
            // elements.
            this.reset();
            this.unserialize_stream(stream);
            ProtoField field = null;
            IList ilist = null;
            {
                field = this.m_field_list[0];
                this.code = field.int32_value;
            }
            {
                field = this.m_field_list[1];
                this.value = field.int32_value;
            }
            {
                // Items move from the parsed slot 2 list into topPrize, and the parsed list is
                // then cleared and the slot set to null.
                field = this.m_field_list[2];
                ilist = (field.object_value as IList);
                field.object_value = null;
                if (ilist != null)
                {
                    for (int i = 0; i < ilist.Count; i++)
                    {
                        this.topPrize.Add(ilist[i] as ActivityAward);
                    }
                    ilist.Clear();
                }
            }
            {
                // The same move for slot 3 into prizeList. Its elements are also cast to
                // ActivityAward.
                field = this.m_field_list[3];
                ilist = (field.object_value as IList);
                field.object_value = null;
                if (ilist != null)
                {
                    for (int i = 0; i < ilist.Count; i++)
                    {
                        this.prizeList.Add(ilist[i] as ActivityAward);
                    }
                    ilist.Clear();
                }
            }
            {
                // The same move for slot 4 into topPrizeValue. An element that is not a
                // TopPrizeValue would be appended as null by the as-cast.
                field = this.m_field_list[4];
                ilist = (field.object_value as IList);
                field.object_value = null;
                if (ilist != null)
                {
                    for (int i = 0; i < ilist.Count; i++)
                    {
                        this.topPrizeValue.Add(ilist[i] as TopPrizeValue);
                    }
                    ilist.Clear();
                }
            }
            {
                // buyCount is read from slot 5 after all three lists have been moved.
                field = this.m_field_list[5];
                this.buyCount = field.int32_value;
            }
        }
    }
    /// <summary>
    /// Two int32 values, index in slot 0 and state in slot 1.
    /// </summary>
    public class ActivityYungouAccAwardState : ProtoMessage, System.IDisposable, IObjectInPool
    {
        // required int32 index = 1; [default = 0]
        public int index;
        // required int32 state = 2; [default = 0]
        public int state;

        /// <summary>
        /// m_field_size 2 covers index and state.
        /// </summary>
        public ActivityYungouAccAwardState()
        {
            this.m_field_size = 2;
            this.init_fields();
            this.reset();
        }

        /// <summary>
        /// Zeroes both slots and both fields.
        /// </summary>
        public void reset()
        {
            {
                ProtoField field = this.m_field_list[0];
                field.field_type = 1;
                field.int32_value = 0;
                this.index = 0;
            }
            {
                ProtoField field = this.m_field_list[1];
                field.field_type = 1;
                field.int32_value = 0;
                this.state = 0;
            }
        }

        /// <summary>
        /// Recycles this instance under its class name.
        /// </summary>
        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance<ActivityYungouAccAwardState>(
             "ActivityYungouAccAwardState", this as ActivityYungouAccAwardState
            );
        }

        // serialize this message
        public override void Serialize(ProtoWriterStream stream)
        {
            // Copies index and state into slots 0 and 1 before serialize_stream.
            m_field_list[0].int32_value = this.index;
            m_field_list[1].int32_value = this.state;
            this.serialize_stream(stream);
        }

        // deserialize this message
        public override void Deserialize(ProtoReaderStream stream)
        {
            // reset first, so unset slots read as 0, then copy both back.
            this.reset();
            this.unserialize_stream(stream);
            ProtoField field = null;
            {
                field = this.m_field_list[0];
                this.index = field.int32_value;
            }
            {
                field = this.m_field_list[1];
                this.state = field.int32_value;
            }
        }
    }
    /// <summary>
    /// code in slot 0, two nested PrizeItem messages in slots 1 and 2, a TopPrizeValue list in slot
    /// 3, and number and curNumber in slots 4 and 5. It uses both the single nested slot pattern
    /// and the list slot pattern.
    /// </summary>
    public class ActivityYungouLastValue : ProtoMessage, System.IDisposable, IObjectInPool
    {
        // required int32 code = 1; [default = 0]
        public int code;
        // required .PrizeItem topPrize = 2; [default = null]
        public PrizeItem topPrize = (ProtoFactory.Instance().create_instance("PrizeItem")
               as PrizeItem);
        // required .PrizeItem prizeList = 3; [default = null]
        public PrizeItem prizeList = (ProtoFactory.Instance().create_instance("PrizeItem")
               as PrizeItem);
        // repeated .TopPrizeValue topPrizeValue = 4; [default = null]
        public List<TopPrizeValue> topPrizeValue = new List<TopPrizeValue>();
        // required int32 number = 5; [default = 0]
        public int number;
        // optional int32 curNumber = 6; [default = 0]
        public int curNumber;

        /// <summary>
        /// m_field_size 6 covers slots 0 through 5. The two PrizeItem initializers have already
        /// run, so reset finds them non-null.
        /// </summary>
        public ActivityYungouLastValue()
        {
            this.m_field_size = 6;
            this.init_fields();
            this.reset();
        }

        /// <summary>
        /// Zeroes the int32 slots, resets or refetches the two PrizeItem fields, and disposes and
        /// clears the TopPrizeValue list.
        /// </summary>
        public void reset()
        {
            {
                ProtoField field = this.m_field_list[0];
                field.field_type = 1;
                field.int32_value = 0;
                this.code = 0;
            }
            {
                // topPrize is reset in place, or fetched if null, and then shared with slot 1.
                // prizeList follows in slot 2.
                ProtoField field = this.m_field_list[1];
                field.field_type = 8;
                field.field_type_name = "PrizeItem";
                if (topPrize != null)
                {
                    topPrize.reset();
                }
                else
                {
                    topPrize = (ProtoFactory.Instance().create_instance("PrizeItem") as PrizeItem);
                }
                field.object_value = topPrize;
            }
            {
                ProtoField field = this.m_field_list[2];
                field.field_type = 8;
                field.field_type_name = "PrizeItem";
                if (prizeList != null)
                {
                    prizeList.reset();
                }
                else
                {
                    prizeList = (ProtoFactory.Instance().create_instance("PrizeItem") as PrizeItem);
                }
                field.object_value = prizeList;
            }
            {
                // List slot 3: each TopPrizeValue is disposed and the list cleared, and then the
                // slot is repointed to topPrizeValue or its IList cleared.
                ProtoField field = this.m_field_list[3];
                field.field_type = 108;
                field.field_type_name = "TopPrizeValue";
                if (topPrizeValue != null && topPrizeValue.Count > 0)
                {
                    for (int i = 0; i < topPrizeValue.Count; i++)
                    {
                        topPrizeValue[i].Dispose();
                    }
                    topPrizeValue.Clear();
                }
                if (field.object_value == null)
                {
                    field.object_value = topPrizeValue;
                }
                else
                {
                    IList container = (field.object_value as IList);
                    container.Clear();
                }
            }
            {
                ProtoField field = this.m_field_list[4];
                field.field_type = 1;
                field.int32_value = 0;
                this.number = 0;
            }
            {
                ProtoField field = this.m_field_list[5];
                field.field_type = 1;
                field.int32_value = 0;
                this.curNumber = 0;
            }
        }

        /// <summary>
        /// Recycles only this holder. The two PrizeItem fields and the list elements are not
        /// disposed here.
        /// </summary>
        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance<ActivityYungouLastValue>("ActivityYungouLastValue", this as ActivityYungouLastValue);
        }

        // serialize this message
        public override void Serialize(ProtoWriterStream stream)
        {
            // Nested and list slots receive the live objects, and the int32 slots receive their
            // current values.
            m_field_list[0].int32_value = this.code;
            m_field_list[1].object_value = this.topPrize;
            m_field_list[2].object_value = this.prizeList;
            m_field_list[3].object_value = this.topPrizeValue;
            m_field_list[4].int32_value = this.number;
            m_field_list[5].int32_value = this.curNumber;
            this.serialize_stream(stream);
        }

        // deserialize this message
        public override void Deserialize(ProtoReaderStream stream)
        {
            // reset runs before parsing, so the nested slots point at the current PrizeItem
            // objects and the list is empty.
            this.reset();
            this.unserialize_stream(stream);
            ProtoField field = null;
            IList ilist = null;
            {
                field = this.m_field_list[0];
                this.code = field.int32_value;
            }
            {
                // The old topPrize is disposed and replaced by the PrizeItem parsed into slot 1,
                // and the slot is then cleared so that the field alone holds it.
                field = this.m_field_list[1];
                if (topPrize != null)
                {
                    topPrize.Dispose();
                }
                this.topPrize = (field.object_value as PrizeItem);
                field.object_value = null;
            }
            {
                // The same dispose-then-replace step for prizeList in slot 2.
                field = this.m_field_list[2];
                if (prizeList != null)
                {
                    prizeList.Dispose();
                }
                this.prizeList = (field.object_value as PrizeItem);
                field.object_value = null;
            }
            {
                // Parsed TopPrizeValue items move into topPrizeValue, and the parsed list is then
                // cleared and slot 3 set to null.
                field = this.m_field_list[3];
                ilist = (field.object_value as IList);
                field.object_value = null;
                if (ilist != null)
                {
                    for (int i = 0; i < ilist.Count; i++)
                    {
                        this.topPrizeValue.Add(ilist[i] as TopPrizeValue);
                    }
                    ilist.Clear();
                }
            }
            {
                // number and curNumber are copied last from slots 4 and 5.
                field = this.m_field_list[4];
                this.number = field.int32_value;
            }
            {
                field = this.m_field_list[5];
                this.curNumber = field.int32_value;
            }
        }
    }
}
