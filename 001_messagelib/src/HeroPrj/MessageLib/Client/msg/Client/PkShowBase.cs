/*
 * Carries the shared display state of a scene object over 21 slots: time, id, type, occ, level,
 * name, movement data, hit points, mana, attack speed and camp. PkShowHuman, PkShowMonster and
 * PkShowNpc each embed one as their baseInfo child. The slot order differs from the declaration
 * order, so reset, Serialize and Deserialize all use one fixed index list, with curTime at 0 and
 * camp at 20. Adding a field means adding a slot at the same index in all three methods and
 * raising m_field_size.
 */
namespace msg {
using System;
public class PkShowBase : ProtoMessage, IDisposable, IObjectInPool
{
    public float attackSpeed;
    public int camp;
    public int curX;
    public int curY;
    public int desX;
    public int desY;
    public int direction;
    public double maxHp;
    public uint maxMp;
    public int moveType;
    public int level;
    public double curHp;
    public uint curMp;
    /// <summary> 基础信息 //由obj生成的唯一objid </summary>
    public double objId;
    public int objType;
    public string name = "";
    public int occ;
    public int startX;
    public int startY;
    public float speed;
    /// <summary> 时间 </summary>
    public ulong curTime;

    public PkShowBase()
    {
        // Must cover indexes 0 to 20, which are used below.
        this.m_field_size = 21;
        init_fields();
        reset();
    }

    public void reset()
    {
        ProtoField field = null;

        // curTime, unsigned 64-bit, sits in slot 0 although it is declared last.
        field = this.m_field_list[0];
        field.field_type = 4;
        field.uint64_value = 0;
        this.curTime = 0;

        // objId is carried as a double and is exact only up to 2^53.
        field = this.m_field_list[1];
        field.field_type = 6;
        field.double_value = 0;
        this.objId = 0;

        field = this.m_field_list[2];
        field.field_type = 1;
        field.int32_value = 0;
        this.objType = 0;

        field = this.m_field_list[3];
        field.field_type = 1;
        field.int32_value = 0;
        this.occ = 0;

        field = this.m_field_list[4];
        field.field_type = 1;
        field.int32_value = 0;
        this.level = 0;

        // name is the only string slot; reset sets it to an empty string, not null.
        field = this.m_field_list[5];
        field.field_type = 7;
        field.string_value = "";
        this.name = "";

        field = this.m_field_list[6];
        field.field_type = 1;
        field.int32_value = 0;
        this.moveType = 0;

        // Slots 7 to 12 hold the current, destination and start coordinates, in that order.
        field = this.m_field_list[7];
        field.field_type = 1;
        field.int32_value = 0;
        this.curX = 0;

        field = this.m_field_list[8];
        field.field_type = 1;
        field.int32_value = 0;
        this.curY = 0;

        field = this.m_field_list[9];
        field.field_type = 1;
        field.int32_value = 0;
        this.desX = 0;

        field = this.m_field_list[10];
        field.field_type = 1;
        field.int32_value = 0;
        this.desY = 0;

        field = this.m_field_list[11];
        field.field_type = 1;
        field.int32_value = 0;
        this.startX = 0;

        field = this.m_field_list[12];
        field.field_type = 1;
        field.int32_value = 0;
        this.startY = 0;

        // speed in slot 13 and attackSpeed in slot 19 are the two float slots.
        field = this.m_field_list[13];
        field.field_type = 5;
        field.float_value = 0;
        this.speed = 0;

        // direction is a plain int in slot 14, between speed and maxHp.
        field = this.m_field_list[14];
        field.field_type = 1;
        field.int32_value = 0;
        this.direction = 0;

        // Hit points travel as doubles, while mana travels as uint32 in slots 16 and 18, so mana
        // cannot be negative.
        field = this.m_field_list[15];
        field.field_type = 6;
        field.double_value = 0;
        this.maxHp = 0;

        field = this.m_field_list[16];
        field.field_type = 3;
        field.uint32_value = 0;
        this.maxMp = 0;

        field = this.m_field_list[17];
        field.field_type = 6;
        field.double_value = 0;
        this.curHp = 0;

        field = this.m_field_list[18];
        field.field_type = 3;
        field.uint32_value = 0;
        this.curMp = 0;

        field = this.m_field_list[19];
        field.field_type = 5;
        field.float_value = 0;
        this.attackSpeed = 0;

        // camp closes the list at slot 20, the last index m_field_size allows.
        field = this.m_field_list[20];
        field.field_type = 1;
        field.int32_value = 0;
        this.camp = 0;

    }

    public void Dispose()
    {
        ProtoFactory.Instance().recycle_instance<PkShowBase>("PkShowBase", this);
    }

    /// <summary>
    /// Every one of the 21 slots is refreshed from the public fields before serialize_stream writes
    /// them.
    /// </summary>
    public override void Serialize(ProtoWriterStream stream) {
        this.m_field_list[0].uint64_value = curTime;
        this.m_field_list[1].double_value = objId;
        this.m_field_list[2].int32_value = objType;
        this.m_field_list[3].int32_value = occ;
        this.m_field_list[4].int32_value = level;
        this.m_field_list[5].string_value = name;
        this.m_field_list[6].int32_value = moveType;
        this.m_field_list[7].int32_value = curX;
        this.m_field_list[8].int32_value = curY;
        this.m_field_list[9].int32_value = desX;
        this.m_field_list[10].int32_value = desY;
        this.m_field_list[11].int32_value = startX;
        this.m_field_list[12].int32_value = startY;
        this.m_field_list[13].float_value = speed;
        this.m_field_list[14].int32_value = direction;
        this.m_field_list[15].double_value = maxHp;
        this.m_field_list[16].uint32_value = maxMp;
        this.m_field_list[17].double_value = curHp;
        this.m_field_list[18].uint32_value = curMp;
        this.m_field_list[19].float_value = attackSpeed;
        this.m_field_list[20].int32_value = camp;
        serialize_stream(stream);
    }

    public override void Deserialize(ProtoReaderStream stream)
    {
        // Resetting first means a slot the stream does not fill reads back as zero or an empty
        // string.
        reset();
        unserialize_stream(stream);
        ProtoField field = null;

        // The read-back mirrors the Serialize index list one for one; a mismatch between the two
        // would swap values such as curX and curY.
        field = this.m_field_list[0];
        this.curTime = field.uint64_value;

        field = this.m_field_list[1];
        this.objId = field.double_value;

        field = this.m_field_list[2];
        this.objType = field.int32_value;

        field = this.m_field_list[3];
        this.occ = field.int32_value;

        field = this.m_field_list[4];
        this.level = field.int32_value;

        field = this.m_field_list[5];
        this.name = field.string_value;

        field = this.m_field_list[6];
        this.moveType = field.int32_value;

        field = this.m_field_list[7];
        this.curX = field.int32_value;

        field = this.m_field_list[8];
        this.curY = field.int32_value;

        field = this.m_field_list[9];
        this.desX = field.int32_value;

        field = this.m_field_list[10];
        this.desY = field.int32_value;

        field = this.m_field_list[11];
        this.startX = field.int32_value;

        field = this.m_field_list[12];
        this.startY = field.int32_value;

        field = this.m_field_list[13];
        this.speed = field.float_value;

        field = this.m_field_list[14];
        this.direction = field.int32_value;

        // maxHp and curHp come back as doubles; nothing here checks curHp against maxHp.
        field = this.m_field_list[15];
        this.maxHp = field.double_value;

        field = this.m_field_list[16];
        this.maxMp = field.uint32_value;

        field = this.m_field_list[17];
        this.curHp = field.double_value;

        field = this.m_field_list[18];
        this.curMp = field.uint32_value;

        field = this.m_field_list[19];
        this.attackSpeed = field.float_value;

        field = this.m_field_list[20];
        this.camp = field.int32_value;

    }
};
};
