/*
 * Carries two ints, code in slot 0 and type in slot 1, mirrored in the base ProtoField slots and
 * pooled under the key "StrongInfo". Serialize copies both into their slots before writing, and
 * Deserialize resets, reads and copies them back.
 */
namespace msg {
using System;
public class StrongInfo : ProtoMessage, IDisposable, IObjectInPool
{
    public int code;
    public int type;

    public StrongInfo()
    {
        this.m_field_size = 2;
        init_fields();
        reset();
    }

    public void reset()
    {
        ProtoField field = null;

        field = this.m_field_list[0];
        field.field_type = 1;
        field.int32_value = 0;
        this.code = 0;

        field = this.m_field_list[1];
        field.field_type = 1;
        field.int32_value = 0;
        this.type = 0;

    }

    public void Dispose()
    {
        ProtoFactory.Instance().recycle_instance<StrongInfo>("StrongInfo", this);
    }

    public override void Serialize(ProtoWriterStream stream) {
        this.m_field_list[0].int32_value = code;
        this.m_field_list[1].int32_value = type;
        serialize_stream(stream);
    }

    public override void Deserialize(ProtoReaderStream stream)
    {
        // Because reset runs first, either field reads back as zero when the read does not set its
        // slot.
        reset();
        unserialize_stream(stream);
        ProtoField field = null;

        field = this.m_field_list[0];
        this.code = field.int32_value;

        field = this.m_field_list[1];
        this.type = field.int32_value;

    }
};
};
