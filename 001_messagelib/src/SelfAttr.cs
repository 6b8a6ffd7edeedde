/*
 * Six message classes each keep their values in two forms: public fields that callers read and
 * write, and a base-class list of typed slots (m_field_list) that the inherited serialize_stream
 * and unserialize_stream work on. Each constructor sets the slot count, calls init_fields and then
 * reset, which tags every slot with its type and zeroes both the slot and its field. Serialize
 * copies the fields into the slots before writing. Deserialize resets, reads into the slots, then
 * copies the slots back into the fields. Dispose passes the instance to ProtoFactory under its
 * type name, and CombatAttr holds an Attr and a CombatInfo through class-typed slots that it
 * obtains from the same factory.
 */
using System;

namespace msg
{
    /// <summary>
    /// Two slots: slot 0 holds type as an int and slot 1 holds value as a float. The index pairing
    /// a field with its slot must be the same in reset, Serialize and Deserialize, because each
    /// method addresses slots only by position.
    /// </summary>
    public class SelfAttr : ProtoMessage, IDisposable, IObjectInPool
    {
        /// <summary>
        /// Carried in slot 0's int32_value; only Serialize and Deserialize move it between the
        /// field and the slot.
        /// </summary>
        public int type;
        public float value;
        
        public SelfAttr() : base()
        {
            // The count is set before init_fields runs. reset then indexes slots 0 and 1, so the
            // list must hold at least two entries by that point. Adding a field means raising this
            // count along with the other three methods.
            this.m_field_size = (ulong)2;
            this.init_fields();
            this.reset();
        }

        /// <summary>
        /// Sets each slot's type tag and zero value, and zeroes the matching public field. The
        /// constructor calls it, and so does Deserialize before every read. CombatAttr also calls
        /// it on its nested members.
        /// </summary>
        public void reset()
        {
            ProtoField _f = this.m_field_list[0];
            _f.field_type = (ulong)ProtoFieldType.type_int;
            _f.int32_value = 0;
            this.type = 0;

            _f = this.m_field_list[1];
            _f.field_type = (ulong)ProtoFieldType.type_float;
            _f.float_value = 0f;
            this.value = 0f;
        }

        /// <summary>
        /// The name string is the key given to the factory. It must match the name used with
        /// create_instance, as CombatAttr does when it creates an Attr.
        /// </summary>
        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance("SelfAttr", this);
        }

        /// <summary>
        /// Callers change only the public fields, so the slots get current values here, just before
        /// writing. A field change made after this call is not written until Serialize runs again.
        /// </summary>
        public override void Serialize(ProtoWriterStream stream)
        {
            this.m_field_list[0].int32_value = this.type;
            this.m_field_list[1].float_value = this.value;
            this.serialize_stream(stream);
        }

        /// <summary>
        /// Calling reset first means any slot the stream leaves untouched reads back as zero, not
        /// as a value left over from an earlier use of this instance.
        /// </summary>
        public override void Deserialize(ProtoReaderStream stream)
        {
            this.reset();
            this.unserialize_stream(stream);

            ProtoField _f = null;
            _f = this.m_field_list[0];
            // The copy back runs only after unserialize_stream returns, so the fields stay zero
            // from reset until the read finishes.
            this.type = _f.int32_value;
            _f = this.m_field_list[1];
            this.value = _f.float_value;
        }
    }
    /// <summary>
    /// Three slots: two ints and a bool. The bool travels in the slot's int32_value because the
    /// slot has no separate bool storage here.
    /// </summary>
    public class SkillCD : ProtoMessage, IDisposable, IObjectInPool
    {
        public int skillId;
        public int tm;
        public bool clear;
        
        public SkillCD() : base()
        {
            // Three slots, matching indices 0 to 2 used below.
            this.m_field_size = (ulong)3;
            this.init_fields();
            this.reset();
        }

        public void reset()
        {
            ProtoField _f = this.m_field_list[0];
            _f.field_type = (ulong)ProtoFieldType.type_int;
            _f.int32_value = 0;
            this.skillId = 0;

            _f = this.m_field_list[1];
            _f.field_type = (ulong)ProtoFieldType.type_int;
            _f.int32_value = 0;
            this.tm = 0;

            // Slot 2 is tagged type_bool but still zeroed through int32_value, the same member
            // Serialize and Deserialize use for it.
            _f = this.m_field_list[2];
            _f.field_type = (ulong)ProtoFieldType.type_bool;
            _f.int32_value = 0;
            this.clear = false;
        }

        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance("SkillCD", this);
        }

        public override void Serialize(ProtoWriterStream stream)
        {
            this.m_field_list[0].int32_value = this.skillId;
            this.m_field_list[1].int32_value = this.tm;
            // true is written as 1 and false as 0.
            this.m_field_list[2].int32_value = (this.clear ? 1 : 0);
            this.serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            this.reset();
            this.unserialize_stream(stream);

            ProtoField _f = null;
            _f = this.m_field_list[0];
            this.skillId = _f.int32_value;
            _f = this.m_field_list[1];
            this.tm = _f.int32_value;
            _f = this.m_field_list[2];
            // Any nonzero stored value counts as true. For example 1 gives true, 2 gives true, and
            // only 0 gives false.
            this.clear = (_f.int32_value == 0 ? false : true);
        }
    }
    /// <summary>
    /// Six slots. objId, maxHp, curHp and fight are doubles held in each slot's double_value. maxMp
    /// and curMp are unsigned and held in uint32_value.
    /// </summary>
    public class CombatInfo : ProtoMessage, IDisposable, IObjectInPool
    {
        public double objId;
        public double maxHp;
        public uint maxMp;
        public double curHp;
        public uint curMp;
        public double fight;
        
        public CombatInfo() : base()
        {
            // Indices 0 to 5 below depend on this count being six.
            this.m_field_size = (ulong)6;
            this.init_fields();
            this.reset();
        }

        public void reset()
        {
            ProtoField _f = this.m_field_list[0];
            // This slot is tagged type_long, yet its value lives in double_value. The same member
            // is used in Serialize and Deserialize for slots 0, 1, 3 and 5, so any change to this
            // pairing must be made in all three places.
            _f.field_type = (ulong)ProtoFieldType.type_long;
            _f.double_value = (double)0;
            this.objId = (double)0;

            _f = this.m_field_list[1];
            _f.field_type = (ulong)ProtoFieldType.type_long;
            _f.double_value = (double)0;
            this.maxHp = (double)0;

            _f = this.m_field_list[2];
            // Slots 2 and 4 are unsigned, so their fields are uint and stay separate from the
            // double slots around them.
            _f.field_type = (ulong)ProtoFieldType.type_uint;
            _f.uint32_value = (uint)0;
            this.maxMp = (uint)0;

            _f = this.m_field_list[3];
            _f.field_type = (ulong)ProtoFieldType.type_long;
            _f.double_value = (double)0;
            this.curHp = (double)0;

            _f = this.m_field_list[4];
            _f.field_type = (ulong)ProtoFieldType.type_uint;
            _f.uint32_value = (uint)0;
            this.curMp = (uint)0;

            _f = this.m_field_list[5];
            _f.field_type = (ulong)ProtoFieldType.type_long;
            _f.double_value = (double)0;
            this.fight = (double)0;
        }

        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance("CombatInfo", this);
        }

        public override void Serialize(ProtoWriterStream stream)
        {
            // Each assignment follows the slot order fixed in reset: 0 objId, 1 maxHp, 2 maxMp, 3
            // curHp, 4 curMp, 5 fight.
            this.m_field_list[0].double_value = this.objId;
            this.m_field_list[1].double_value = this.maxHp;
            this.m_field_list[2].uint32_value = this.maxMp;
            this.m_field_list[3].double_value = this.curHp;
            this.m_field_list[4].uint32_value = this.curMp;
            this.m_field_list[5].double_value = this.fight;
            this.serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            // Resetting first zeroes all six slots, so a stream that leaves some of them untouched
            // gives zeros for those fields.
            this.reset();
            this.unserialize_stream(stream);

            ProtoField _f = null;
            _f = this.m_field_list[0];
            this.objId = _f.double_value;
            _f = this.m_field_list[1];
            this.maxHp = _f.double_value;
            _f = this.m_field_list[2];
            this.maxMp = _f.uint32_value;
            _f = this.m_field_list[3];
            this.curHp = _f.double_value;
            _f = this.m_field_list[4];
            this.curMp = _f.uint32_value;
            _f = this.m_field_list[5];
            this.fight = _f.double_value;
        }
    }
    /// <summary>
    /// Five int slots in the order attrFree, power, strength, agile, wisdom. Every slot uses
    /// int32_value.
    /// </summary>
    public class CombatRoleAttr : ProtoMessage, IDisposable, IObjectInPool
    {
        public int attrFree;
        public int power;
        public int strength;
        public int agile;
        public int wisdom;
        
        public CombatRoleAttr() : base()
        {
            // Five slots, indexed 0 to 4 in reset, Serialize and Deserialize.
            this.m_field_size = (ulong)5;
            this.init_fields();
            this.reset();
        }

        public void reset()
        {
            ProtoField _f = this.m_field_list[0];
            _f.field_type = (ulong)ProtoFieldType.type_int;
            _f.int32_value = 0;
            this.attrFree = 0;

            _f = this.m_field_list[1];
            _f.field_type = (ulong)ProtoFieldType.type_int;
            _f.int32_value = 0;
            this.power = 0;

            _f = this.m_field_list[2];
            _f.field_type = (ulong)ProtoFieldType.type_int;
            _f.int32_value = 0;
            this.strength = 0;

            _f = this.m_field_list[3];
            _f.field_type = (ulong)ProtoFieldType.type_int;
            _f.int32_value = 0;
            this.agile = 0;

            _f = this.m_field_list[4];
            _f.field_type = (ulong)ProtoFieldType.type_int;
            _f.int32_value = 0;
            this.wisdom = 0;
        }

        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance("CombatRoleAttr", this);
        }

        /// <summary>
        /// Copies the five fields into their slots in index order before the base class writes
        /// them.
        /// </summary>
        public override void Serialize(ProtoWriterStream stream)
        {
            this.m_field_list[0].int32_value = this.attrFree;
            this.m_field_list[1].int32_value = this.power;
            this.m_field_list[2].int32_value = this.strength;
            this.m_field_list[3].int32_value = this.agile;
            this.m_field_list[4].int32_value = this.wisdom;
            this.serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            // Resetting before the read keeps values from an earlier message out of fields that
            // this stream does not fill.
            this.reset();
            this.unserialize_stream(stream);

            ProtoField _f = null;
            _f = this.m_field_list[0];
            this.attrFree = _f.int32_value;
            _f = this.m_field_list[1];
            this.power = _f.int32_value;
            _f = this.m_field_list[2];
            this.strength = _f.int32_value;
            _f = this.m_field_list[3];
            this.agile = _f.int32_value;
            _f = this.m_field_list[4];
            this.wisdom = _f.int32_value;
        }
    }
    /// <summary>
    /// The largest message here: 57 slots, indexed 0 to 56. Most slots are floats, some are ints,
    /// and hp and attack are doubles. Each field's position in the declaration list matches its
    /// slot index, so a new field must be added at the same index in all four methods and the count
    /// raised.
    /// </summary>
    public class Attr : ProtoMessage, IDisposable, IObjectInPool
    {
        /// <summary>
        /// hp (slot 0) and attack (slot 2) are doubles carried in double_value, though reset tags
        /// their slots type_long.
        /// </summary>
        public double hp;
        public int mp;
        public double attack;
        public int defense;
        public int hit;
        public int dodge;
        public float crit;
        public int critHurt;
        public float attackSpeed;
        public float moveSpeed;
        public float hurtAvoid;
        public float hurtAttach;
        public float hurtRebound;
        public int hpRecover;
        public float hurtPet;
        public int elementAttack;
        public int elementDefense;
        public float immuneDefense;
        public float block;
        public float bleeding;
        public float vampire;
        public float lounder;
        public float force;
        public float forceHurt;
        public float attackTotalPer;
        public float defenseTotalPer;
        public float hpTotalPer;
        public float mpTotalPer;
        public float attackWeaponPer;
        public float defenseArmorPer;
        public float hpArmorPer;
        public float attackOrnamentPer;
        public float attackBasePer;
        public float defenseBasePer;
        public float hpBasePer;
        public float mpRecoverKillMonsterPer;
        public float equipDropPer;
        public float goldDropPer;
        public float forceHurtPer;
        public int attackThreeLevel;
        public int attackFiveLevel;
        public int defenseThreeLevel;
        public int defenseFiveLevel;
        public float skillPer;
        public float dodgePer;
        public float hitPer;
        public int outputHurtAttach;
        public int outputHurtAvoid;
        public float expPer;
        public float critResPer;
        public float imDefResPer;
        public float critHurtPer;
        public float lounderResPer;
        public float frostResPer;
        public int pvpHurtAttach;
        public int loginGift;
        public int moreLoginGift;
        
        public Attr() : base()
        {
            // This must be 57, since reset touches up to m_field_list[56]. A new field goes at
            // index 57 with the count raised to 58.
            this.m_field_size = (ulong)57;
            this.init_fields();
            this.reset();
        }

        /// <summary>
        /// Walks every slot from 0 to 56 in order. It sets the type tag that decides which value
        /// member the slot uses, then zeroes both the slot and its field.
        /// </summary>
        public void reset()
        {
            // Slot 0 pairs with hp. The tag here must agree with the member used in Serialize and
            // Deserialize (double_value for this slot).
            ProtoField _f = this.m_field_list[0];
            _f.field_type = (ulong)ProtoFieldType.type_long;
            _f.double_value = (double)0;
            this.hp = (double)0;

            _f = this.m_field_list[1];
            _f.field_type = (ulong)ProtoFieldType.type_int;
            _f.int32_value = 0;
            this.mp = 0;

            _f = this.m_field_list[2];
            _f.field_type = (ulong)ProtoFieldType.type_long;
            _f.double_value = (double)0;
            this.attack = (double)0;

            _f = this.m_field_list[3];
            _f.field_type = (ulong)ProtoFieldType.type_int;
            _f.int32_value = 0;
            this.defense = 0;

            _f = this.m_field_list[4];
            _f.field_type = (ulong)ProtoFieldType.type_int;
            _f.int32_value = 0;
            this.hit = 0;

            _f = this.m_field_list[5];
            _f.field_type = (ulong)ProtoFieldType.type_int;
            _f.int32_value = 0;
            this.dodge = 0;

            // Slot 6, crit, is the first float slot. Floats use float_value and ints use
            // int32_value throughout this class.
            _f = this.m_field_list[6];
            _f.field_type = (ulong)ProtoFieldType.type_float;
            _f.float_value = 0f;
            this.crit = 0f;

            _f = this.m_field_list[7];
            _f.field_type = (ulong)ProtoFieldType.type_int;
            _f.int32_value = 0;
            this.critHurt = 0;

            _f = this.m_field_list[8];
            _f.field_type = (ulong)ProtoFieldType.type_float;
            _f.float_value = 0f;
            this.attackSpeed = 0f;

            _f = this.m_field_list[9];
            _f.field_type = (ulong)ProtoFieldType.type_float;
            _f.float_value = 0f;
            this.moveSpeed = 0f;

            _f = this.m_field_list[10];
            _f.field_type = (ulong)ProtoFieldType.type_float;
            _f.float_value = 0f;
            this.hurtAvoid = 0f;

            _f = this.m_field_list[11];
            _f.field_type = (ulong)ProtoFieldType.type_float;
            _f.float_value = 0f;
            this.hurtAttach = 0f;

            _f = this.m_field_list[12];
            _f.field_type = (ulong)ProtoFieldType.type_float;
            _f.float_value = 0f;
            this.hurtRebound = 0f;

            _f = this.m_field_list[13];
            _f.field_type = (ulong)ProtoFieldType.type_int;
            _f.int32_value = 0;
            this.hpRecover = 0;

            _f = this.m_field_list[14];
            _f.field_type = (ulong)ProtoFieldType.type_float;
            _f.float_value = 0f;
            this.hurtPet = 0f;

            _f = this.m_field_list[15];
            _f.field_type = (ulong)ProtoFieldType.type_int;
            _f.int32_value = 0;
            this.elementAttack = 0;

            _f = this.m_field_list[16];
            _f.field_type = (ulong)ProtoFieldType.type_int;
            _f.int32_value = 0;
            this.elementDefense = 0;

            _f = this.m_field_list[17];
            _f.field_type = (ulong)ProtoFieldType.type_float;
            _f.float_value = 0f;
            this.immuneDefense = 0f;

            _f = this.m_field_list[18];
            _f.field_type = (ulong)ProtoFieldType.type_float;
            _f.float_value = 0f;
            this.block = 0f;

            _f = this.m_field_list[19];
            _f.field_type = (ulong)ProtoFieldType.type_float;
            _f.float_value = 0f;
            this.bleeding = 0f;

            _f = this.m_field_list[20];
            _f.field_type = (ulong)ProtoFieldType.type_float;
            _f.float_value = 0f;
            this.vampire = 0f;

            _f = this.m_field_list[21];
            _f.field_type = (ulong)ProtoFieldType.type_float;
            _f.float_value = 0f;
            this.lounder = 0f;

            _f = this.m_field_list[22];
            _f.field_type = (ulong)ProtoFieldType.type_float;
            _f.float_value = 0f;
            this.force = 0f;

            _f = this.m_field_list[23];
            _f.field_type = (ulong)ProtoFieldType.type_float;
            _f.float_value = 0f;
            this.forceHurt = 0f;

            _f = this.m_field_list[24];
            _f.field_type = (ulong)ProtoFieldType.type_float;
            _f.float_value = 0f;
            this.attackTotalPer = 0f;

            _f = this.m_field_list[25];
            _f.field_type = (ulong)ProtoFieldType.type_float;
            _f.float_value = 0f;
            this.defenseTotalPer = 0f;

            _f = this.m_field_list[26];
            _f.field_type = (ulong)ProtoFieldType.type_float;
            _f.float_value = 0f;
            this.hpTotalPer = 0f;

            _f = this.m_field_list[27];
            _f.field_type = (ulong)ProtoFieldType.type_float;
            _f.float_value = 0f;
            this.mpTotalPer = 0f;

            _f = this.m_field_list[28];
            _f.field_type = (ulong)ProtoFieldType.type_float;
            _f.float_value = 0f;
            this.attackWeaponPer = 0f;

            _f = this.m_field_list[29];
            _f.field_type = (ulong)ProtoFieldType.type_float;
            _f.float_value = 0f;
            this.defenseArmorPer = 0f;

            _f = this.m_field_list[30];
            _f.field_type = (ulong)ProtoFieldType.type_float;
            _f.float_value = 0f;
            this.hpArmorPer = 0f;

            _f = this.m_field_list[31];
            _f.field_type = (ulong)ProtoFieldType.type_float;
            _f.float_value = 0f;
            this.attackOrnamentPer = 0f;

            _f = this.m_field_list[32];
            _f.field_type = (ulong)ProtoFieldType.type_float;
            _f.float_value = 0f;
            this.attackBasePer = 0f;

            _f = this.m_field_list[33];
            _f.field_type = (ulong)ProtoFieldType.type_float;
            _f.float_value = 0f;
            this.defenseBasePer = 0f;

            _f = this.m_field_list[34];
            _f.field_type = (ulong)ProtoFieldType.type_float;
            _f.float_value = 0f;
            this.hpBasePer = 0f;

            _f = this.m_field_list[35];
            _f.field_type = (ulong)ProtoFieldType.type_float;
            _f.float_value = 0f;
            this.mpRecoverKillMonsterPer = 0f;

            _f = this.m_field_list[36];
            _f.field_type = (ulong)ProtoFieldType.type_float;
            _f.float_value = 0f;
            this.equipDropPer = 0f;

            _f = this.m_field_list[37];
            _f.field_type = (ulong)ProtoFieldType.type_float;
            _f.float_value = 0f;
            this.goldDropPer = 0f;

            _f = this.m_field_list[38];
            _f.field_type = (ulong)ProtoFieldType.type_float;
            _f.float_value = 0f;
            this.forceHurtPer = 0f;

            // Slots 39 to 42 switch back to int for the four level fields.
            _f = this.m_field_list[39];
            _f.field_type = (ulong)ProtoFieldType.type_int;
            _f.int32_value = 0;
            this.attackThreeLevel = 0;

            _f = this.m_field_list[40];
            _f.field_type = (ulong)ProtoFieldType.type_int;
            _f.int32_value = 0;
            this.attackFiveLevel = 0;

            _f = this.m_field_list[41];
            _f.field_type = (ulong)ProtoFieldType.type_int;
            _f.int32_value = 0;
            this.defenseThreeLevel = 0;

            _f = this.m_field_list[42];
            _f.field_type = (ulong)ProtoFieldType.type_int;
            _f.int32_value = 0;
            this.defenseFiveLevel = 0;

            _f = this.m_field_list[43];
            _f.field_type = (ulong)ProtoFieldType.type_float;
            _f.float_value = 0f;
            this.skillPer = 0f;

            _f = this.m_field_list[44];
            _f.field_type = (ulong)ProtoFieldType.type_float;
            _f.float_value = 0f;
            this.dodgePer = 0f;

            _f = this.m_field_list[45];
            _f.field_type = (ulong)ProtoFieldType.type_float;
            _f.float_value = 0f;
            this.hitPer = 0f;

            _f = this.m_field_list[46];
            _f.field_type = (ulong)ProtoFieldType.type_int;
            _f.int32_value = 0;
            this.outputHurtAttach = 0;

            _f = this.m_field_list[47];
            _f.field_type = (ulong)ProtoFieldType.type_int;
            _f.int32_value = 0;
            this.outputHurtAvoid = 0;

            _f = this.m_field_list[48];
            _f.field_type = (ulong)ProtoFieldType.type_float;
            _f.float_value = 0f;
            this.expPer = 0f;

            _f = this.m_field_list[49];
            _f.field_type = (ulong)ProtoFieldType.type_float;
            _f.float_value = 0f;
            this.critResPer = 0f;

            _f = this.m_field_list[50];
            _f.field_type = (ulong)ProtoFieldType.type_float;
            _f.float_value = 0f;
            this.imDefResPer = 0f;

            _f = this.m_field_list[51];
            _f.field_type = (ulong)ProtoFieldType.type_float;
            _f.float_value = 0f;
            this.critHurtPer = 0f;

            _f = this.m_field_list[52];
            _f.field_type = (ulong)ProtoFieldType.type_float;
            _f.float_value = 0f;
            this.lounderResPer = 0f;

            _f = this.m_field_list[53];
            _f.field_type = (ulong)ProtoFieldType.type_float;
            _f.float_value = 0f;
            this.frostResPer = 0f;

            _f = this.m_field_list[54];
            _f.field_type = (ulong)ProtoFieldType.type_int;
            _f.int32_value = 0;
            this.pvpHurtAttach = 0;

            _f = this.m_field_list[55];
            _f.field_type = (ulong)ProtoFieldType.type_int;
            _f.int32_value = 0;
            this.loginGift = 0;

            // Slot 56 is the last index covered by a count of 57.
            _f = this.m_field_list[56];
            _f.field_type = (ulong)ProtoFieldType.type_int;
            _f.int32_value = 0;
            this.moreLoginGift = 0;
        }

        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance("Attr", this);
        }

        /// <summary>
        /// Copies all 57 fields into slots by index. A field left out here would be written as
        /// whatever its slot last held, which is zero after reset.
        /// </summary>
        public override void Serialize(ProtoWriterStream stream)
        {
            this.m_field_list[0].double_value = this.hp;
            this.m_field_list[1].int32_value = this.mp;
            this.m_field_list[2].double_value = this.attack;
            this.m_field_list[3].int32_value = this.defense;
            this.m_field_list[4].int32_value = this.hit;
            this.m_field_list[5].int32_value = this.dodge;
            this.m_field_list[6].float_value = this.crit;
            this.m_field_list[7].int32_value = this.critHurt;
            this.m_field_list[8].float_value = this.attackSpeed;
            this.m_field_list[9].float_value = this.moveSpeed;
            this.m_field_list[10].float_value = this.hurtAvoid;
            this.m_field_list[11].float_value = this.hurtAttach;
            this.m_field_list[12].float_value = this.hurtRebound;
            this.m_field_list[13].int32_value = this.hpRecover;
            this.m_field_list[14].float_value = this.hurtPet;
            this.m_field_list[15].int32_value = this.elementAttack;
            this.m_field_list[16].int32_value = this.elementDefense;
            this.m_field_list[17].float_value = this.immuneDefense;
            this.m_field_list[18].float_value = this.block;
            this.m_field_list[19].float_value = this.bleeding;
            this.m_field_list[20].float_value = this.vampire;
            this.m_field_list[21].float_value = this.lounder;
            this.m_field_list[22].float_value = this.force;
            this.m_field_list[23].float_value = this.forceHurt;
            this.m_field_list[24].float_value = this.attackTotalPer;
            this.m_field_list[25].float_value = this.defenseTotalPer;
            this.m_field_list[26].float_value = this.hpTotalPer;
            this.m_field_list[27].float_value = this.mpTotalPer;
            this.m_field_list[28].float_value = this.attackWeaponPer;
            this.m_field_list[29].float_value = this.defenseArmorPer;
            this.m_field_list[30].float_value = this.hpArmorPer;
            this.m_field_list[31].float_value = this.attackOrnamentPer;
            this.m_field_list[32].float_value = this.attackBasePer;
            this.m_field_list[33].float_value = this.defenseBasePer;
            this.m_field_list[34].float_value = this.hpBasePer;
            this.m_field_list[35].float_value = this.mpRecoverKillMonsterPer;
            this.m_field_list[36].float_value = this.equipDropPer;
            this.m_field_list[37].float_value = this.goldDropPer;
            this.m_field_list[38].float_value = this.forceHurtPer;
            this.m_field_list[39].int32_value = this.attackThreeLevel;
            this.m_field_list[40].int32_value = this.attackFiveLevel;
            this.m_field_list[41].int32_value = this.defenseThreeLevel;
            this.m_field_list[42].int32_value = this.defenseFiveLevel;
            this.m_field_list[43].float_value = this.skillPer;
            this.m_field_list[44].float_value = this.dodgePer;
            this.m_field_list[45].float_value = this.hitPer;
            this.m_field_list[46].int32_value = this.outputHurtAttach;
            this.m_field_list[47].int32_value = this.outputHurtAvoid;
            this.m_field_list[48].float_value = this.expPer;
            this.m_field_list[49].float_value = this.critResPer;
            this.m_field_list[50].float_value = this.imDefResPer;
            this.m_field_list[51].float_value = this.critHurtPer;
            this.m_field_list[52].float_value = this.lounderResPer;
            this.m_field_list[53].float_value = this.frostResPer;
            this.m_field_list[54].int32_value = this.pvpHurtAttach;
            this.m_field_list[55].int32_value = this.loginGift;
            this.m_field_list[56].int32_value = this.moreLoginGift;
            // Writing happens only after every slot has been filled above.
            this.serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            // Zeroes all 57 slots before the read, so slots the stream does not fill end up as
            // zero in the matching fields.
            this.reset();
            this.unserialize_stream(stream);

            ProtoField _f = null;
            _f = this.m_field_list[0];
            // Copies back in the same index order Serialize used. Each field takes the member that
            // matches its slot's tag.
            this.hp = _f.double_value;
            _f = this.m_field_list[1];
            this.mp = _f.int32_value;
            _f = this.m_field_list[2];
            this.attack = _f.double_value;
            _f = this.m_field_list[3];
            this.defense = _f.int32_value;
            _f = this.m_field_list[4];
            this.hit = _f.int32_value;
            _f = this.m_field_list[5];
            this.dodge = _f.int32_value;
            _f = this.m_field_list[6];
            this.crit = _f.float_value;
            _f = this.m_field_list[7];
            this.critHurt = _f.int32_value;
            _f = this.m_field_list[8];
            this.attackSpeed = _f.float_value;
            _f = this.m_field_list[9];
            this.moveSpeed = _f.float_value;
            _f = this.m_field_list[10];
            this.hurtAvoid = _f.float_value;
            _f = this.m_field_list[11];
            this.hurtAttach = _f.float_value;
            _f = this.m_field_list[12];
            this.hurtRebound = _f.float_value;
            _f = this.m_field_list[13];
            this.hpRecover = _f.int32_value;
            _f = this.m_field_list[14];
            this.hurtPet = _f.float_value;
            _f = this.m_field_list[15];
            this.elementAttack = _f.int32_value;
            _f = this.m_field_list[16];
            this.elementDefense = _f.int32_value;
            _f = this.m_field_list[17];
            this.immuneDefense = _f.float_value;
            _f = this.m_field_list[18];
            this.block = _f.float_value;
            _f = this.m_field_list[19];
            this.bleeding = _f.float_value;
            _f = this.m_field_list[20];
            this.vampire = _f.float_value;
            _f = this.m_field_list[21];
            this.lounder = _f.float_value;
            _f = this.m_field_list[22];
            this.force = _f.float_value;
            _f = this.m_field_list[23];
            this.forceHurt = _f.float_value;
            _f = this.m_field_list[24];
            this.attackTotalPer = _f.float_value;
            _f = this.m_field_list[25];
            this.defenseTotalPer = _f.float_value;
            _f = this.m_field_list[26];
            this.hpTotalPer = _f.float_value;
            _f = this.m_field_list[27];
            this.mpTotalPer = _f.float_value;
            _f = this.m_field_list[28];
            this.attackWeaponPer = _f.float_value;
            _f = this.m_field_list[29];
            this.defenseArmorPer = _f.float_value;
            _f = this.m_field_list[30];
            this.hpArmorPer = _f.float_value;
            _f = this.m_field_list[31];
            this.attackOrnamentPer = _f.float_value;
            _f = this.m_field_list[32];
            this.attackBasePer = _f.float_value;
            _f = this.m_field_list[33];
            this.defenseBasePer = _f.float_value;
            _f = this.m_field_list[34];
            this.hpBasePer = _f.float_value;
            _f = this.m_field_list[35];
            this.mpRecoverKillMonsterPer = _f.float_value;
            _f = this.m_field_list[36];
            this.equipDropPer = _f.float_value;
            _f = this.m_field_list[37];
            this.goldDropPer = _f.float_value;
            _f = this.m_field_list[38];
            this.forceHurtPer = _f.float_value;
            _f = this.m_field_list[39];
            this.attackThreeLevel = _f.int32_value;
            _f = this.m_field_list[40];
            this.attackFiveLevel = _f.int32_value;
            _f = this.m_field_list[41];
            this.defenseThreeLevel = _f.int32_value;
            _f = this.m_field_list[42];
            this.defenseFiveLevel = _f.int32_value;
            _f = this.m_field_list[43];
            this.skillPer = _f.float_value;
            _f = this.m_field_list[44];
            this.dodgePer = _f.float_value;
            _f = this.m_field_list[45];
            this.hitPer = _f.float_value;
            _f = this.m_field_list[46];
            this.outputHurtAttach = _f.int32_value;
            _f = this.m_field_list[47];
            this.outputHurtAvoid = _f.int32_value;
            _f = this.m_field_list[48];
            this.expPer = _f.float_value;
            _f = this.m_field_list[49];
            this.critResPer = _f.float_value;
            _f = this.m_field_list[50];
            this.imDefResPer = _f.float_value;
            _f = this.m_field_list[51];
            this.critHurtPer = _f.float_value;
            _f = this.m_field_list[52];
            this.lounderResPer = _f.float_value;
            _f = this.m_field_list[53];
            this.frostResPer = _f.float_value;
            _f = this.m_field_list[54];
            this.pvpHurtAttach = _f.int32_value;
            _f = this.m_field_list[55];
            this.loginGift = _f.int32_value;
            _f = this.m_field_list[56];
            this.moreLoginGift = _f.int32_value;
        }
    }
    /// <summary>
    /// Two class-typed slots. Slot 0 holds an Attr and slot 1 a CombatInfo. Instead of copying
    /// scalar values, the slots point at the nested objects themselves through object_value.
    /// </summary>
    public class CombatAttr : ProtoMessage, IDisposable, IObjectInPool
    {
        /// <summary>
        /// Obtained from the factory by name and cast with as. If the factory returns anything
        /// else, this field is null, and reset then asks for a new one.
        /// </summary>
        public Attr attr = (ProtoFactory.Instance().create_instance("Attr") as Attr);
        public CombatInfo info = (ProtoFactory.Instance().create_instance("CombatInfo") as CombatInfo);
        
        public CombatAttr() : base()
        {
            // Two slots, one for each nested message.
            this.m_field_size = (ulong)2;
            this.init_fields();
            this.reset();
        }

        /// <summary>
        /// Reuses existing nested objects by resetting them, or creates them when they are null.
        /// Either way each slot's object_value ends up pointing at the current nested instance,
        /// which the base stream methods need for class slots.
        /// </summary>
        public void reset()
        {
            ProtoField _f = this.m_field_list[0];
            // The class tag and the type name are set together, so the slot records which nested
            // message type it holds.
            _f.field_type = (ulong)ProtoFieldType.type_class;
            _f.field_type_name = "Attr";
            if (this.attr != null)
            {
                this.attr.reset();
            }
            else
            {
                this.attr = (ProtoFactory.Instance().create_instance("Attr") as Attr);
            }
            // Binds the slot to the live Attr. Serialize and the read in Deserialize then work
            // through this reference.
            _f.object_value = this.attr;

            _f = this.m_field_list[1];
            _f.field_type = (ulong)ProtoFieldType.type_class;
            _f.field_type_name = "CombatInfo";
            if (this.info != null)
            {
                this.info.reset();
            }
            else
            {
                this.info = (ProtoFactory.Instance().create_instance("CombatInfo") as CombatInfo);
            }
            // Same binding for CombatInfo in slot 1.
            _f.object_value = this.info;
        }

        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance("CombatAttr", this);
        }

        /// <summary>
        /// Rebinds both slots first, because attr or info may have been replaced by direct
        /// assignment since the last reset. Without that, the write would use the object the slot
        /// last pointed at.
        /// </summary>
        public override void Serialize(ProtoWriterStream stream)
        {
            this.m_field_list[0].object_value = this.attr;
            this.m_field_list[1].object_value = this.info;
            this.serialize_stream(stream);
        }

        /// <summary>
        /// After the read, each slot's object_value is taken as the new nested object. The
        /// previously held one is passed to Dispose, and the slot reference is cleared.
        /// </summary>
        public override void Deserialize(ProtoReaderStream stream)
        {
            // Binds the slots to the current attr and info, zeroing them first, before the stream
            // is read into them.
            this.reset();
            this.unserialize_stream(stream);

            ProtoField _f = null;
            // Disposes the Attr held before the read, which hands it to the factory under the name
            // "Attr".
            _f = this.m_field_list[0]; if (this.attr != null)
            {
                this.attr.Dispose();
            }
            // Takes whatever object the slot holds after the read. If it is not an Attr (or is
            // null), attr becomes null, and the next reset creates a fresh one.
            this.attr = _f.object_value as Attr;
            // Clears slot 0's reference. Serialize and reset rebind it from the attr field before
            // it is used again. The same dispose, take and clear steps follow for info.
            _f.object_value = null; _f = this.m_field_list[1]; if (this.info != null)
            {
                this.info.Dispose();
            }
            this.info = _f.object_value as CombatInfo;
            // Slot 1 likewise no longer points at info until the next reset or Serialize rebinds
            // it.
            _f.object_value = null;
        }
    }
}
