/*
 * Carries an NPC's display data across eleven slots: a PkShowBase child, an npc type, several
 * double times and ids, a list of doubles named attackOcc, three strings and an int gatherTime.
 * The slot order differs from the declaration order, with baseInfo at 0 and gatherTime at 10. The
 * child message is pooled like the other Show types. attackOcc is a plain list of numbers, so
 * reset only empties it and never disposes elements. Deserialize swaps in both the child and the
 * list left in their slots.
 */
namespace msg {
using System;
using System.Collections;
using System.Collections.Generic;
public class PkShowNpc : ProtoMessage, IDisposable, IObjectInPool
{
    /// <summary>
    /// Deserialize replaces this reference, so a list reference taken earlier no longer reflects
    /// the message after a read.
    /// </summary>
    public List<double> attackOcc = new List<double>();
    /// <summary> 基础信息 </summary>
    public PkShowBase baseInfo = ProtoFactory.Instance().create_instance("PkShowBase") as PkShowBase;
    public string name = "";
    public int npcType;
    /// <summary> 对应的怪物类型id </summary>
    public double monsterOcc;
    public string otherName = "";
    public double reliveTm;
    /// <summary> 需要立即传前端唯一标识使用(可以数字) </summary>
    public string uuid = "";
    public double startTm;
    public double overTm;
    public int gatherTime;

    public PkShowNpc()
    {
        this.m_field_size = 11;
        init_fields();
        reset();
    }

    public void reset()
    {
        ProtoField field = null;

        field = this.m_field_list[0];
        field.field_type = 8;
        field.field_type_name = "PkShowBase";
        if (this.baseInfo != null) {
        	this.baseInfo.reset();
		} else {
        	this.baseInfo = ProtoFactory.Instance().create_instance("PkShowBase") as PkShowBase;
		}
		field.object_value = this.baseInfo;

        field = this.m_field_list[1];
        field.field_type = 1;
        field.int32_value = 0;
        this.npcType = 0;

        field = this.m_field_list[2];
        field.field_type = 6;
        field.double_value = 0;
        this.reliveTm = 0;

        field = this.m_field_list[3];
        field.field_type = 6;
        field.double_value = 0;
        this.monsterOcc = 0;

        field = this.m_field_list[4];
        field.field_type = 106;
        // The doubles need no disposal, so clearing is enough, unlike the message lists in
        // SceneObjInfoList and ArenaOnOffList.
        this.attackOcc.Clear();
		// The slot is pointed at attackOcc only the first time; afterwards, the list the slot
		// holds is emptied instead.
		if (null == field.object_value) {
            field.object_value = this.attackOcc;
		} else {
            IList list = field.object_value as IList;
            list.Clear();
		}

        field = this.m_field_list[5];
        // name, otherName and uuid in slots 5 to 7 reset to empty strings, so none of them is null
        // right after reset.
        field.field_type = 7;
        field.string_value = "";
        this.name = "";

        field = this.m_field_list[6];
        field.field_type = 7;
        field.string_value = "";
        this.otherName = "";

        field = this.m_field_list[7];
        field.field_type = 7;
        field.string_value = "";
        this.uuid = "";

        field = this.m_field_list[8];
        field.field_type = 6;
        field.double_value = 0;
        this.startTm = 0;

        field = this.m_field_list[9];
        field.field_type = 6;
        field.double_value = 0;
        this.overTm = 0;

        field = this.m_field_list[10];
        field.field_type = 1;
        field.int32_value = 0;
        this.gatherTime = 0;

    }

    public void Dispose()
    {
        ProtoFactory.Instance().recycle_instance<PkShowNpc>("PkShowNpc", this);
    }

    public override void Serialize(ProtoWriterStream stream) {
        this.m_field_list[0].object_value = this.baseInfo;
        this.m_field_list[1].int32_value = npcType;
        this.m_field_list[2].double_value = reliveTm;
        this.m_field_list[3].double_value = monsterOcc;
        // The slot is pointed back at attackOcc, because Deserialize leaves it null.
        this.m_field_list[4].object_value = this.attackOcc;
        this.m_field_list[5].string_value = name;
        this.m_field_list[6].string_value = otherName;
        this.m_field_list[7].string_value = uuid;
        this.m_field_list[8].double_value = startTm;
        this.m_field_list[9].double_value = overTm;
        this.m_field_list[10].int32_value = gatherTime;
        serialize_stream(stream);
    }

    public override void Deserialize(ProtoReaderStream stream)
    {
        reset();
        unserialize_stream(stream);
        ProtoField field = null;

        field = this.m_field_list[0];
        if (this.baseInfo != null) {
            this.baseInfo.Dispose();
            this.baseInfo = null;
        }
        this.baseInfo = field.object_value as PkShowBase;
		field.object_value = null;

        field = this.m_field_list[1];
        this.npcType = field.int32_value;

        field = this.m_field_list[2];
        this.reliveTm = field.double_value;

        field = this.m_field_list[3];
        this.monsterOcc = field.double_value;

        field = this.m_field_list[4];
        // If slot 4 holds no List<double>, the cast leaves attackOcc null.
        this.attackOcc = field.object_value as List<double>;
		// Nulling the slot hands the list over to attackOcc; the next reset points the slot at it
		// again.
		field.object_value = null;

        field = this.m_field_list[5];
        this.name = field.string_value;

        field = this.m_field_list[6];
        this.otherName = field.string_value;

        field = this.m_field_list[7];
        this.uuid = field.string_value;

        field = this.m_field_list[8];
        this.startTm = field.double_value;

        field = this.m_field_list[9];
        this.overTm = field.double_value;

        field = this.m_field_list[10];
        this.gatherTime = field.int32_value;

    }
};
};
