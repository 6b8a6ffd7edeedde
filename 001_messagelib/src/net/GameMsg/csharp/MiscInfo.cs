/*
 * Defines pooled wire messages for assorted settings and reports: a record of two doubles around
 * an int code, a set of eight on/off pickup switches, an offline setting that nests one pickup
 * message among unsigned counts and more switches, and an offline income report that nests one
 * KillItem among unsigned counts and doubles. Booleans travel as ints. They are written as 1 or 0
 * and read back as true for any nonzero value. Each nested single message is created when its
 * owner is built and reset in place by reset. On decode, the current nested message is disposed
 * and replaced with the object held in its slot. All instances are reused through ProtoFactory.
 */
using System;
namespace msg{
    /// <summary>
    /// Three slots: exp as a double, code as an int, and maxExp as a double, in that index order.
    /// </summary>
    public class CoupleSceneData : ProtoMessage, System.IDisposable, IObjectInPool{
        public double exp;
        public int code;
        public double maxExp;

        public CoupleSceneData()
        {
            // The slot count of 3 must match the indexes 0 to 2 that reset and Serialize use.
            this.m_field_size = 3;
            init_fields();
            reset();
        }

        public void reset()
        {
            ProtoField o1 = m_field_list[0];
            o1.field_type = 6;
            o1.double_value = 0;
            this.exp = 0;

            o1 = m_field_list[1];
            o1.field_type = 1;
            o1.int32_value = 0;
            this.code = 0;

            o1 = m_field_list[2];
            o1.field_type = 6;
            o1.double_value = 0;
            this.maxExp = 0;
        }
        //回收
        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance<CoupleSceneData>("CoupleSceneData", this);
        }
    

        public override void Serialize(ProtoWriterStream stream)
        {
            this.m_field_list[0].double_value = this.exp;
            this.m_field_list[1].int32_value = this.code;
            this.m_field_list[2].double_value = this.maxExp;
            this.serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            this.reset();
            this.unserialize_stream(stream);
            ProtoField o1 = null;

            o1 = this.m_field_list[0];
            this.exp = o1.double_value;

            o1 = this.m_field_list[1];
            this.code = o1.int32_value;

            o1 = this.m_field_list[2];
            this.maxExp = o1.double_value;

            }
    }

    /// <summary>
    /// Eight boolean slots in declaration order. There is no bool slot member, so each flag is
    /// carried in int32_value.
    /// </summary>
    public class AutoPickUp : ProtoMessage, System.IDisposable, IObjectInPool{
        public bool isOpen;
        public bool whiteEquip;
        public bool blueEquip;
        public bool ingots;
        public bool potion;
        public bool necklace;
        public bool gold;
        public bool other;

        public AutoPickUp()
        {
            // Eight slots, one per switch, with isOpen at index 0 and other at index 7.
            this.m_field_size = 8;
            init_fields();
            reset();
        }

        public void reset()
        {
            // Boolean slots store their state in int32_value, so reset zeroes that member, which
            // Deserialize then reads as false.
            ProtoField o1 = m_field_list[0];
            o1.field_type = 10;
            o1.int32_value = 0;
            this.isOpen = false;

            o1 = m_field_list[1];
            o1.field_type = 10;
            o1.int32_value = 0;
            this.whiteEquip = false;

            o1 = m_field_list[2];
            o1.field_type = 10;
            o1.int32_value = 0;
            this.blueEquip = false;

            o1 = m_field_list[3];
            o1.field_type = 10;
            o1.int32_value = 0;
            this.ingots = false;

            o1 = m_field_list[4];
            o1.field_type = 10;
            o1.int32_value = 0;
            this.potion = false;

            o1 = m_field_list[5];
            o1.field_type = 10;
            o1.int32_value = 0;
            this.necklace = false;

            o1 = m_field_list[6];
            o1.field_type = 10;
            o1.int32_value = 0;
            this.gold = false;

            o1 = m_field_list[7];
            o1.field_type = 10;
            o1.int32_value = 0;
            this.other = false;
        }
        //回收
        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance<AutoPickUp>("AutoPickUp", this);
        }
    

        public override void Serialize(ProtoWriterStream stream)
        {
            // true is written as 1 and false as 0. The other side only distinguishes zero from
            // nonzero.
            this.m_field_list[0].int32_value = this.isOpen ? 1 : 0;
            this.m_field_list[1].int32_value = this.whiteEquip ? 1 : 0;
            this.m_field_list[2].int32_value = this.blueEquip ? 1 : 0;
            this.m_field_list[3].int32_value = this.ingots ? 1 : 0;
            this.m_field_list[4].int32_value = this.potion ? 1 : 0;
            this.m_field_list[5].int32_value = this.necklace ? 1 : 0;
            this.m_field_list[6].int32_value = this.gold ? 1 : 0;
            this.m_field_list[7].int32_value = this.other ? 1 : 0;
            this.serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            this.reset();
            this.unserialize_stream(stream);
            ProtoField o1 = null;

            o1 = this.m_field_list[0];
            // Any nonzero value counts as true, so a value of 2 still turns isOpen on, and only 0
            // gives false.
            this.isOpen = o1.int32_value == 0 ? false : true;

            o1 = this.m_field_list[1];
            this.whiteEquip = o1.int32_value == 0 ? false : true;

            o1 = this.m_field_list[2];
            this.blueEquip = o1.int32_value == 0 ? false : true;

            o1 = this.m_field_list[3];
            this.ingots = o1.int32_value == 0 ? false : true;

            o1 = this.m_field_list[4];
            this.potion = o1.int32_value == 0 ? false : true;

            o1 = this.m_field_list[5];
            this.necklace = o1.int32_value == 0 ? false : true;

            o1 = this.m_field_list[6];
            this.gold = o1.int32_value == 0 ? false : true;

            o1 = this.m_field_list[7];
            this.other = o1.int32_value == 0 ? false : true;

            }
    }

    /// <summary>
    /// The slot order differs from the declaration order. autoPick is declared third but sits in
    /// slot 5, after the three unsigned counts, so the wire order follows the indexes in reset and
    /// Serialize, not the field list.
    /// </summary>
    public class OfflineSetting : ProtoMessage, System.IDisposable, IObjectInPool{
        /// <summary>
        /// code and the three counts use uint32_value, so negative values cannot be carried. A
        /// value above the int range reaches the field unchanged as a uint.
        /// </summary>
        public uint code;
        public bool isOpenHook;
        /// <summary>
        /// This initializer runs before the constructor body, so the first reset finds autoPick
        /// already set and only resets it.
        /// </summary>
        public AutoPickUp autoPick = ProtoFactory.Instance().create_instance("AutoPickUp") as AutoPickUp;
        public uint setLifeCount;
        public uint setMagicCount;
        public uint hookRange;
        public bool autoBuyPotion;
        public bool autoSell;
        public bool autoSwallow;
        public bool autoBuyRelive;
        public bool autoSwallowBySoul;
        public bool autoSellNoJC;
        public bool autoSwallowNoJC;
        public bool autoSwallowBySoulNoJC;

        public OfflineSetting()
        {
            // Fourteen slots: one nested message in slot 5, unsigned counts in 0 and 2 to 4, and
            // booleans in the rest.
            this.m_field_size = 14;
            init_fields();
            reset();
        }

        public void reset()
        {
            ProtoField o1 = m_field_list[0];
            o1.field_type = 3;
            o1.uint32_value = 0;
            this.code = 0;

            o1 = m_field_list[1];
            o1.field_type = 10;
            o1.int32_value = 0;
            this.isOpenHook = false;

            o1 = m_field_list[2];
            o1.field_type = 3;
            o1.uint32_value = 0;
            this.setLifeCount = 0;

            o1 = m_field_list[3];
            o1.field_type = 3;
            o1.uint32_value = 0;
            this.setMagicCount = 0;

            o1 = m_field_list[4];
            o1.field_type = 3;
            o1.uint32_value = 0;
            this.hookRange = 0;

            o1 = m_field_list[5];
            o1.field_type = 8;
            o1.field_type_name = "AutoPickUp";
            // The nested message is reset in place so the same instance is reused. A null one,
            // which Deserialize can leave behind, is recreated from the factory.
            if (this.autoPick != null)
            {
                this.autoPick.reset();
            } else {
                this.autoPick = ProtoFactory.Instance().create_instance("AutoPickUp") as AutoPickUp;
            }
            // After every reset the slot points at the current autoPick, the same object that
            // Serialize puts there before sending.
            o1.object_value = this.autoPick;

            o1 = m_field_list[6];
            o1.field_type = 10;
            o1.int32_value = 0;
            this.autoBuyPotion = false;

            o1 = m_field_list[7];
            o1.field_type = 10;
            o1.int32_value = 0;
            this.autoSell = false;

            o1 = m_field_list[8];
            o1.field_type = 10;
            o1.int32_value = 0;
            this.autoSwallow = false;

            o1 = m_field_list[9];
            o1.field_type = 10;
            o1.int32_value = 0;
            this.autoBuyRelive = false;

            o1 = m_field_list[10];
            o1.field_type = 10;
            o1.int32_value = 0;
            this.autoSwallowBySoul = false;

            o1 = m_field_list[11];
            o1.field_type = 10;
            o1.int32_value = 0;
            this.autoSellNoJC = false;

            o1 = m_field_list[12];
            o1.field_type = 10;
            o1.int32_value = 0;
            this.autoSwallowNoJC = false;

            o1 = m_field_list[13];
            o1.field_type = 10;
            o1.int32_value = 0;
            this.autoSwallowBySoulNoJC = false;
        }
        //回收
        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance<OfflineSetting>("OfflineSetting", this);
        }
    

        public override void Serialize(ProtoWriterStream stream)
        {
            this.m_field_list[0].uint32_value = this.code;
            this.m_field_list[1].int32_value = this.isOpenHook ? 1 : 0;
            this.m_field_list[2].uint32_value = this.setLifeCount;
            this.m_field_list[3].uint32_value = this.setMagicCount;
            this.m_field_list[4].uint32_value = this.hookRange;
            // The nested message goes into its slot as an object, and serialize_stream handles
            // writing it.
            this.m_field_list[5].object_value = this.autoPick;

            this.m_field_list[6].int32_value = this.autoBuyPotion ? 1 : 0;
            this.m_field_list[7].int32_value = this.autoSell ? 1 : 0;
            this.m_field_list[8].int32_value = this.autoSwallow ? 1 : 0;
            this.m_field_list[9].int32_value = this.autoBuyRelive ? 1 : 0;
            this.m_field_list[10].int32_value = this.autoSwallowBySoul ? 1 : 0;
            this.m_field_list[11].int32_value = this.autoSellNoJC ? 1 : 0;
            this.m_field_list[12].int32_value = this.autoSwallowNoJC ? 1 : 0;
            this.m_field_list[13].int32_value = this.autoSwallowBySoulNoJC ? 1 : 0;
            this.serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            this.reset();
            this.unserialize_stream(stream);
            ProtoField o1 = null;

            o1 = this.m_field_list[0];
            this.code = o1.uint32_value;

            o1 = this.m_field_list[1];
            this.isOpenHook = o1.int32_value == 0 ? false : true;

            o1 = this.m_field_list[2];
            this.setLifeCount = o1.uint32_value;

            o1 = this.m_field_list[3];
            this.setMagicCount = o1.uint32_value;

            o1 = this.m_field_list[4];
            this.hookRange = o1.uint32_value;

            o1 = this.m_field_list[5];
            // The current autoPick is returned to the pool and then replaced by whatever object
            // the slot holds after unserialize_stream. The slot is nulled so that only this
            // message holds it. If the slot holds no AutoPickUp, autoPick stays null until the
            // next reset creates one.
            if (this.autoPick != null)
            {
                this.autoPick.Dispose();
            }
            this.autoPick = o1.object_value as AutoPickUp; o1.object_value = null;

            o1 = this.m_field_list[6];
            this.autoBuyPotion = o1.int32_value == 0 ? false : true;

            o1 = this.m_field_list[7];
            this.autoSell = o1.int32_value == 0 ? false : true;

            o1 = this.m_field_list[8];
            this.autoSwallow = o1.int32_value == 0 ? false : true;

            o1 = this.m_field_list[9];
            this.autoBuyRelive = o1.int32_value == 0 ? false : true;

            o1 = this.m_field_list[10];
            this.autoSwallowBySoul = o1.int32_value == 0 ? false : true;

            o1 = this.m_field_list[11];
            this.autoSellNoJC = o1.int32_value == 0 ? false : true;

            o1 = this.m_field_list[12];
            this.autoSwallowNoJC = o1.int32_value == 0 ? false : true;

            o1 = this.m_field_list[13];
            this.autoSwallowBySoulNoJC = o1.int32_value == 0 ? false : true;

            }
    }

    /// <summary>
    /// Sixteen slots mixing unsigned counts, doubles and one nested KillItem in slot 9. Every index
    /// in reset, Serialize and Deserialize must stay matched to the same field.
    /// </summary>
    public class offlineIncome : ProtoMessage, System.IDisposable, IObjectInPool{
        public uint code;
        public double hookTime;
        public double lossTime;
        public double remainHookTime;
        public uint lastLevel;
        public uint curLevel;
        public double exp;
        public uint equipCount;
        public uint swallowCount;
        /// <summary>
        /// Built through ProtoFactory by this initializer before the constructor runs reset, so
        /// reset only resets it in place.
        /// </summary>
        public KillItem kill = ProtoFactory.Instance().create_instance("KillItem") as KillItem;
        public double lossExp;
        public uint swallowCountBySoul;
        public double copper;
        public double petSwallowExp;
        public double soulSwallowExp;
        public uint orangeEquipCount;

        public offlineIncome()
        {
            // The count of 16 matches the slot indexes 0 to 15 used below. Adding a field means
            // raising it and adding a slot in all three methods.
            this.m_field_size = 16;
            init_fields();
            reset();
        }

        public void reset()
        {
            ProtoField o1 = m_field_list[0];
            o1.field_type = 3;
            o1.uint32_value = 0;
            this.code = 0;

            // The three time values, exp, lossExp, copper and the two swallow experience values
            // use double slots, while the levels and item counts use unsigned ones.
            o1 = m_field_list[1];
            o1.field_type = 6;
            o1.double_value = 0;
            this.hookTime = 0;

            o1 = m_field_list[2];
            o1.field_type = 6;
            o1.double_value = 0;
            this.lossTime = 0;

            o1 = m_field_list[3];
            o1.field_type = 6;
            o1.double_value = 0;
            this.remainHookTime = 0;

            o1 = m_field_list[4];
            o1.field_type = 3;
            o1.uint32_value = 0;
            this.lastLevel = 0;

            o1 = m_field_list[5];
            o1.field_type = 3;
            o1.uint32_value = 0;
            this.curLevel = 0;

            o1 = m_field_list[6];
            o1.field_type = 6;
            o1.double_value = 0;
            this.exp = 0;

            o1 = m_field_list[7];
            o1.field_type = 3;
            o1.uint32_value = 0;
            this.equipCount = 0;

            o1 = m_field_list[8];
            o1.field_type = 3;
            o1.uint32_value = 0;
            this.swallowCount = 0;

            o1 = m_field_list[9];
            o1.field_type = 8;
            o1.field_type_name = "KillItem";
            // Reset in place when present, or recreated when a previous decode left kill null.
            if (this.kill != null)
            {
                this.kill.reset();
            } else {
                this.kill = ProtoFactory.Instance().create_instance("KillItem") as KillItem;
            }
            // Slot 9 always points at the current kill after reset, matching what Serialize
            // assigns before sending.
            o1.object_value = this.kill;

            o1 = m_field_list[10];
            o1.field_type = 6;
            o1.double_value = 0;
            this.lossExp = 0;

            o1 = m_field_list[11];
            o1.field_type = 3;
            o1.uint32_value = 0;
            this.swallowCountBySoul = 0;

            o1 = m_field_list[12];
            o1.field_type = 6;
            o1.double_value = 0;
            this.copper = 0;

            o1 = m_field_list[13];
            o1.field_type = 6;
            o1.double_value = 0;
            this.petSwallowExp = 0;

            o1 = m_field_list[14];
            o1.field_type = 6;
            o1.double_value = 0;
            this.soulSwallowExp = 0;

            o1 = m_field_list[15];
            o1.field_type = 3;
            o1.uint32_value = 0;
            this.orangeEquipCount = 0;
        }
        //回收
        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance<offlineIncome>("offlineIncome", this);
        }
    

        public override void Serialize(ProtoWriterStream stream)
        {
            this.m_field_list[0].uint32_value = this.code;
            this.m_field_list[1].double_value = this.hookTime;
            this.m_field_list[2].double_value = this.lossTime;
            this.m_field_list[3].double_value = this.remainHookTime;
            this.m_field_list[4].uint32_value = this.lastLevel;
            this.m_field_list[5].uint32_value = this.curLevel;
            this.m_field_list[6].double_value = this.exp;
            this.m_field_list[7].uint32_value = this.equipCount;
            this.m_field_list[8].uint32_value = this.swallowCount;
            // The nested KillItem is placed in its slot as an object, between the swallow count in
            // slot 8 and lossExp in slot 10.
            this.m_field_list[9].object_value = this.kill;

            this.m_field_list[10].double_value = this.lossExp;
            this.m_field_list[11].uint32_value = this.swallowCountBySoul;
            this.m_field_list[12].double_value = this.copper;
            this.m_field_list[13].double_value = this.petSwallowExp;
            this.m_field_list[14].double_value = this.soulSwallowExp;
            this.m_field_list[15].uint32_value = this.orangeEquipCount;
            this.serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            this.reset();
            this.unserialize_stream(stream);
            ProtoField o1 = null;

            o1 = this.m_field_list[0];
            this.code = o1.uint32_value;

            o1 = this.m_field_list[1];
            this.hookTime = o1.double_value;

            o1 = this.m_field_list[2];
            this.lossTime = o1.double_value;

            o1 = this.m_field_list[3];
            this.remainHookTime = o1.double_value;

            o1 = this.m_field_list[4];
            this.lastLevel = o1.uint32_value;

            o1 = this.m_field_list[5];
            this.curLevel = o1.uint32_value;

            o1 = this.m_field_list[6];
            this.exp = o1.double_value;

            o1 = this.m_field_list[7];
            this.equipCount = o1.uint32_value;

            o1 = this.m_field_list[8];
            this.swallowCount = o1.uint32_value;

            o1 = this.m_field_list[9];
            // The existing kill goes back to the pool before the slot's object takes its place,
            // and the slot is then nulled. If the slot holds no KillItem, kill is null until the
            // next reset recreates it.
            if (this.kill != null)
            {
                this.kill.Dispose();
            }
            this.kill = o1.object_value as KillItem; o1.object_value = null;

            o1 = this.m_field_list[10];
            this.lossExp = o1.double_value;

            o1 = this.m_field_list[11];
            this.swallowCountBySoul = o1.uint32_value;

            o1 = this.m_field_list[12];
            this.copper = o1.double_value;

            o1 = this.m_field_list[13];
            this.petSwallowExp = o1.double_value;

            o1 = this.m_field_list[14];
            this.soulSwallowExp = o1.double_value;

            o1 = this.m_field_list[15];
            // orangeEquipCount in slot 15 is the last slot read, so a new field would follow at
            // index 16.
            this.orangeEquipCount = o1.uint32_value;

            }
    }

}
