/*
 * Carries the display data of a human-type object. Slots 0 to 2 hold three child messages, a
 * PkShowBase, a HumanShow and an ObjState, and slots 3 and 4 hold two int owner fields. All three
 * children come from the ProtoFactory pool: reset resets each one in place or recreates a missing
 * one, and each child shares its reference with its slot. Deserialize replaces each child in turn
 * with the object left in its slot, returning the old one to the pool first.
 */
namespace msg {
using System;
public class PkShowHuman : ProtoMessage, IDisposable, IObjectInPool
{
    public int bossOwner;
    /// <summary> 基础信息 	 </summary>
    public PkShowBase baseInfo = ProtoFactory.Instance().create_instance("PkShowBase") as PkShowBase;
    public int boxOwner;
    public HumanShow show = ProtoFactory.Instance().create_instance("HumanShow") as HumanShow;
    public ObjState state = ProtoFactory.Instance().create_instance("ObjState") as ObjState;

    public PkShowHuman()
    {
        this.m_field_size = 5;
        init_fields();
        reset();
    }

    public void reset()
    {
        ProtoField field = null;

        field = this.m_field_list[0];
        field.field_type = 8;
        field.field_type_name = "PkShowBase";
        // Resetting the child in place keeps the pooled instance instead of drawing a new one each
        // time.
        if (this.baseInfo != null) {
        	this.baseInfo.reset();
		} else {
        	this.baseInfo = ProtoFactory.Instance().create_instance("PkShowBase") as PkShowBase;
		}
		field.object_value = this.baseInfo;

        field = this.m_field_list[1];
        field.field_type = 8;
        field.field_type_name = "HumanShow";
        if (this.show != null) {
        	this.show.reset();
		} else {
        	this.show = ProtoFactory.Instance().create_instance("HumanShow") as HumanShow;
		}
		field.object_value = this.show;

        field = this.m_field_list[2];
        field.field_type = 8;
        field.field_type_name = "ObjState";
        if (this.state != null) {
        	this.state.reset();
		} else {
        	this.state = ProtoFactory.Instance().create_instance("ObjState") as ObjState;
		}
		field.object_value = this.state;

        field = this.m_field_list[3];
        field.field_type = 1;
        field.int32_value = 0;
        this.bossOwner = 0;

        field = this.m_field_list[4];
        field.field_type = 1;
        field.int32_value = 0;
        this.boxOwner = 0;

    }

    public void Dispose()
    {
        ProtoFactory.Instance().recycle_instance<PkShowHuman>("PkShowHuman", this);
    }

    /// <summary>
    /// Serialize points the three object slots back at the current children, because Deserialize
    /// leaves those slots null.
    /// </summary>
    public override void Serialize(ProtoWriterStream stream) {
        this.m_field_list[0].object_value = this.baseInfo;
        this.m_field_list[1].object_value = this.show;
        this.m_field_list[2].object_value = this.state;
        this.m_field_list[3].int32_value = bossOwner;
        this.m_field_list[4].int32_value = boxOwner;
        serialize_stream(stream);
    }

    public override void Deserialize(ProtoReaderStream stream)
    {
        reset();
        unserialize_stream(stream);
        ProtoField field = null;

        // Disposing before assigning returns the old child to the pool; when the slot holds an
        // object of another type, the cast leaves baseInfo null.
        field = this.m_field_list[0];
        if (this.baseInfo != null) {
            this.baseInfo.Dispose();
            this.baseInfo = null;
        }
        this.baseInfo = field.object_value as PkShowBase;
		field.object_value = null;

        field = this.m_field_list[1];
        if (this.show != null) {
            this.show.Dispose();
            this.show = null;
        }
        this.show = field.object_value as HumanShow;
		field.object_value = null;

        field = this.m_field_list[2];
        if (this.state != null) {
            this.state.Dispose();
            this.state = null;
        }
        this.state = field.object_value as ObjState;
		// Each object slot is cleared after its child is taken, so the slot no longer references
		// it.
		field.object_value = null;

        field = this.m_field_list[3];
        this.bossOwner = field.int32_value;

        field = this.m_field_list[4];
        this.boxOwner = field.int32_value;

    }
};
};
