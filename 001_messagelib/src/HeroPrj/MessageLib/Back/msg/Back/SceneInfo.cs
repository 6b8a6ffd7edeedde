/*
 * Carries x, y and flag inside the scene named by a child SceneID, over four slots with the child
 * in slot 0. The child is pooled too: reset reuses it, and Deserialize returns the old child to
 * the pool and adopts whatever object the slot holds after reading.
 */
namespace msg {
using System;
public class SceneInfo : ProtoMessage, IDisposable, IObjectInPool
{
    /// <summary>
    /// Taken from the ProtoFactory pool at construction; Deserialize may replace it or leave it
    /// null.
    /// </summary>
    public SceneID sceneId = ProtoFactory.Instance().create_instance("SceneID") as SceneID;
    public int x;
    public int y;
    public int flag;

    public SceneInfo()
    {
        this.m_field_size = 4;
        init_fields();
        reset();
    }

    public void reset()
    {
        ProtoField field = null;

        field = this.m_field_list[0];
        field.field_type = 8;
        field.field_type_name = "SceneID";
        // A null child, possible after Deserialize, is drawn again from the pool here; slot 0 then
        // shares the same reference.
        if (this.sceneId != null) {
        	this.sceneId.reset();
		} else {
        	this.sceneId = ProtoFactory.Instance().create_instance("SceneID") as SceneID;
		}
		field.object_value = this.sceneId;

        field = this.m_field_list[1];
        field.field_type = 1;
        field.int32_value = 0;
        this.x = 0;

        field = this.m_field_list[2];
        field.field_type = 1;
        field.int32_value = 0;
        this.y = 0;

        field = this.m_field_list[3];
        field.field_type = 1;
        field.int32_value = 0;
        this.flag = 0;

    }

    public void Dispose()
    {
        ProtoFactory.Instance().recycle_instance<SceneInfo>("SceneInfo", this);
    }

    public override void Serialize(ProtoWriterStream stream) {
        this.m_field_list[0].object_value = this.sceneId;
        this.m_field_list[1].int32_value = x;
        this.m_field_list[2].int32_value = y;
        this.m_field_list[3].int32_value = flag;
        serialize_stream(stream);
    }

    public override void Deserialize(ProtoReaderStream stream)
    {
        reset();
        unserialize_stream(stream);
        ProtoField field = null;

        field = this.m_field_list[0];
        if (this.sceneId != null) {
            this.sceneId.Dispose();
            this.sceneId = null;
        }
        // The as cast yields null if the slot holds no SceneID, so sceneId can be null until the
        // next reset.
        this.sceneId = field.object_value as SceneID;
		// Drops the slot's reference to the child; Serialize puts sceneId back into the slot
		// before writing.
		field.object_value = null;

        field = this.m_field_list[1];
        this.x = field.int32_value;

        field = this.m_field_list[2];
        this.y = field.int32_value;

        field = this.m_field_list[3];
        this.flag = field.int32_value;

    }
};
};
