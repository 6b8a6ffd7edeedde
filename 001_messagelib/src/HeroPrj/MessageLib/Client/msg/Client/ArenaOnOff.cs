/*
 * Carries an arena entry's name and a yes/no flag, with the flag sent as an int. Slot 0 is name
 * and slot 1 is isCanInto, which is the reverse of the declaration order.
 */
namespace msg {
using System;
public class ArenaOnOff : ProtoMessage, IDisposable, IObjectInPool
{
    public bool isCanInto;
    public string name = "";

    public ArenaOnOff()
    {
        this.m_field_size = 2;
        init_fields();
        reset();
    }

    public void reset()
    {
        ProtoField field = null;

        field = this.m_field_list[0];
        field.field_type = 7;
        field.string_value = "";
        this.name = "";

        field = this.m_field_list[1];
        field.field_type = 10;
        field.int32_value = 0;
        this.isCanInto = false;

    }

    public void Dispose()
    {
        ProtoFactory.Instance().recycle_instance<ArenaOnOff>("ArenaOnOff", this);
    }

    public override void Serialize(ProtoWriterStream stream) {
        this.m_field_list[0].string_value = name;
        // true goes out as 1 and false as 0.
        this.m_field_list[1].int32_value = isCanInto ? 1 : 0;
        serialize_stream(stream);
    }

    public override void Deserialize(ProtoReaderStream stream)
    {
        reset();
        unserialize_stream(stream);
        ProtoField field = null;

        field = this.m_field_list[0];
        this.name = field.string_value;

        field = this.m_field_list[1];
        // Any non-zero value reads back as true; for example, 2 gives true and 0 gives false.
        this.isCanInto = field.int32_value == 0 ? false : true;

    }
};
};
