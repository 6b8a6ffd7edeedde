/*
 * Carries a movement snapshot for one object in nine slots declared in the same order as the
 * fields: its double id, move type, current, destination and start coordinates, and a float speed.
 * PkMoveR embeds one as its move child. Serialize copies every field into its slot before
 * serialize_stream, and Deserialize resets, reads, then copies every slot back, so the two must
 * keep the same index list.
 */
namespace msg {
using System;
public class PkShowMove : ProtoMessage, IDisposable, IObjectInPool
{
    public double objId;
    public int moveType;
    public int curX;
    public int curY;
    public int desX;
    public int desY;
    public float speed;
    public int startX;
    public int startY;

    public PkShowMove()
    {
        // Nine slots, indexes 0 to 8, matching the nine public fields.
        this.m_field_size = 9;
        init_fields();
        reset();
    }

    public void reset()
    {
        ProtoField field = null;

        // objId uses the double slot, so integer ids above 2^53 are not all exact.
        field = this.m_field_list[0];
        field.field_type = 6;
        field.double_value = 0;
        this.objId = 0;

        field = this.m_field_list[1];
        field.field_type = 1;
        field.int32_value = 0;
        this.moveType = 0;

        field = this.m_field_list[2];
        field.field_type = 1;
        field.int32_value = 0;
        this.curX = 0;

        field = this.m_field_list[3];
        field.field_type = 1;
        field.int32_value = 0;
        this.curY = 0;

        field = this.m_field_list[4];
        field.field_type = 1;
        field.int32_value = 0;
        this.desX = 0;

        field = this.m_field_list[5];
        field.field_type = 1;
        field.int32_value = 0;
        this.desY = 0;

        // speed in slot 6 is the only float; the coordinates in slots 2 to 5, 7 and 8 are int32.
        field = this.m_field_list[6];
        field.field_type = 5;
        field.float_value = 0;
        this.speed = 0;

        // The start coordinates come last, after speed, unlike PkShowBase, where they come before
        // it.
        field = this.m_field_list[7];
        field.field_type = 1;
        field.int32_value = 0;
        this.startX = 0;

        field = this.m_field_list[8];
        field.field_type = 1;
        field.int32_value = 0;
        this.startY = 0;

    }

    public void Dispose()
    {
        ProtoFactory.Instance().recycle_instance<PkShowMove>("PkShowMove", this);
    }

    public override void Serialize(ProtoWriterStream stream) {
        this.m_field_list[0].double_value = objId;
        this.m_field_list[1].int32_value = moveType;
        this.m_field_list[2].int32_value = curX;
        this.m_field_list[3].int32_value = curY;
        this.m_field_list[4].int32_value = desX;
        this.m_field_list[5].int32_value = desY;
        this.m_field_list[6].float_value = speed;
        this.m_field_list[7].int32_value = startX;
        this.m_field_list[8].int32_value = startY;
        serialize_stream(stream);
    }

    public override void Deserialize(ProtoReaderStream stream)
    {
        // Without this reset, a pooled instance would keep the previous message's coordinates in
        // any slot the read leaves unset.
        reset();
        unserialize_stream(stream);
        ProtoField field = null;

        field = this.m_field_list[0];
        this.objId = field.double_value;

        field = this.m_field_list[1];
        this.moveType = field.int32_value;

        field = this.m_field_list[2];
        this.curX = field.int32_value;

        field = this.m_field_list[3];
        this.curY = field.int32_value;

        field = this.m_field_list[4];
        this.desX = field.int32_value;

        field = this.m_field_list[5];
        this.desY = field.int32_value;

        field = this.m_field_list[6];
        this.speed = field.float_value;

        field = this.m_field_list[7];
        this.startX = field.int32_value;

        field = this.m_field_list[8];
        this.startY = field.int32_value;

    }
};
};
