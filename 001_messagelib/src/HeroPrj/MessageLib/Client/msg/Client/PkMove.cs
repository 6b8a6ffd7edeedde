/*
 * Carries a move request: current and destination coordinates, a move type and a float speed, in
 * six slots ordered curX, curY, desX, desY, moveType, speed. Serialize and Deserialize copy the
 * public fields to and from those slots around serialize_stream and unserialize_stream. The
 * instance is pooled under the key "PkMove".
 */
namespace msg {
using System;
public class PkMove : ProtoMessage, IDisposable, IObjectInPool
{
    public int curX;
    public int curY;
    public int desX;
    public int desY;
    public int moveType;
    public float speed;

    public PkMove()
    {
        // Six slots, matching indexes 0 to 5 below.
        this.m_field_size = 6;
        init_fields();
        reset();
    }

    public void reset()
    {
        ProtoField field = null;

        field = this.m_field_list[0];
        field.field_type = 1;
        field.int32_value = 0;
        this.curX = 0;

        field = this.m_field_list[1];
        field.field_type = 1;
        field.int32_value = 0;
        this.curY = 0;

        field = this.m_field_list[2];
        field.field_type = 1;
        field.int32_value = 0;
        this.desX = 0;

        field = this.m_field_list[3];
        field.field_type = 1;
        field.int32_value = 0;
        this.desY = 0;

        field = this.m_field_list[4];
        field.field_type = 1;
        field.int32_value = 0;
        this.moveType = 0;

        // speed is the only slot using float_value; the others use int32_value.
        field = this.m_field_list[5];
        field.field_type = 5;
        field.float_value = 0;
        this.speed = 0;

    }

    public void Dispose()
    {
        ProtoFactory.Instance().recycle_instance<PkMove>("PkMove", this);
    }

    /// <summary>
    /// Every slot is refreshed from the public fields before writing, so changes made since the
    /// last Serialize are picked up.
    /// </summary>
    public override void Serialize(ProtoWriterStream stream) {
        this.m_field_list[0].int32_value = curX;
        this.m_field_list[1].int32_value = curY;
        this.m_field_list[2].int32_value = desX;
        this.m_field_list[3].int32_value = desY;
        this.m_field_list[4].int32_value = moveType;
        this.m_field_list[5].float_value = speed;
        serialize_stream(stream);
    }

    public override void Deserialize(ProtoReaderStream stream)
    {
        // Reset before reading, so values from an earlier use of this pooled instance cannot
        // survive a read that leaves a slot unset.
        reset();
        unserialize_stream(stream);
        ProtoField field = null;

        field = this.m_field_list[0];
        this.curX = field.int32_value;

        field = this.m_field_list[1];
        this.curY = field.int32_value;

        field = this.m_field_list[2];
        this.desX = field.int32_value;

        field = this.m_field_list[3];
        this.desY = field.int32_value;

        field = this.m_field_list[4];
        this.moveType = field.int32_value;

        field = this.m_field_list[5];
        this.speed = field.float_value;

    }
};
};
