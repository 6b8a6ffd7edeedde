/*
 * Carries a monster's display data: a PkShowBase child in slot 0, an int model in slot 1 and an
 * ObjState child in slot 2. Both children are pooled. reset reuses each one or creates a new one,
 * and Deserialize recycles each one and replaces it with the object read.
 */
namespace msg {
using System;
public class PkShowMonster : ProtoMessage, IDisposable, IObjectInPool
{
    public PkShowBase baseInfo = ProtoFactory.Instance().create_instance("PkShowBase") as PkShowBase;
    public int model;
    public ObjState state = ProtoFactory.Instance().create_instance("ObjState") as ObjState;

    public PkShowMonster()
    {
        this.m_field_size = 3;
        init_fields();
        reset();
    }

    public void reset()
    {
        ProtoField field = null;

        field = this.m_field_list[0];
        field.field_type = 8;
        field.field_type_name = "PkShowBase";
        // A baseInfo left null by an earlier Deserialize is drawn fresh from the pool here.
        if (this.baseInfo != null) {
        	this.baseInfo.reset();
		} else {
        	this.baseInfo = ProtoFactory.Instance().create_instance("PkShowBase") as PkShowBase;
		}
		field.object_value = this.baseInfo;

        field = this.m_field_list[1];
        field.field_type = 1;
        field.int32_value = 0;
        this.model = 0;

        field = this.m_field_list[2];
        field.field_type = 8;
        field.field_type_name = "ObjState";
        if (this.state != null) {
        	this.state.reset();
		} else {
        	this.state = ProtoFactory.Instance().create_instance("ObjState") as ObjState;
		}
		field.object_value = this.state;

    }

    public void Dispose()
    {
        ProtoFactory.Instance().recycle_instance<PkShowMonster>("PkShowMonster", this);
    }

    public override void Serialize(ProtoWriterStream stream) {
        // The int model sits between the two object slots, so its index 1 must stay in step across
        // reset, Serialize and Deserialize.
        this.m_field_list[0].object_value = this.baseInfo;
        this.m_field_list[1].int32_value = model;
        this.m_field_list[2].object_value = this.state;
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
        this.model = field.int32_value;

        field = this.m_field_list[2];
        if (this.state != null) {
            // The old ObjState returns to the pool before the one read from slot 2 is adopted; a
            // missing or wrong-typed object leaves state null.
            this.state.Dispose();
            this.state = null;
        }
        this.state = field.object_value as ObjState;
		field.object_value = null;

    }
};
};
