/*
 * Carries a scene identifier made of entryId, fbId, mapId, uuid and psId, each mirrored in one
 * ProtoField slot of the ProtoMessage base. Serialize copies the public fields into slots 0 to 4
 * and writes them through serialize_stream. Deserialize resets, fills the slots through
 * unserialize_stream and copies them back. Instances are pooled by ProtoFactory under the key
 * "SceneID", and SceneInfo and SceneObjInfo each hold one as a child.
 */
namespace msg {
using System;
public class SceneID : ProtoMessage, IDisposable, IObjectInPool
{
    public int entryId;
    public string fbId = "";
    /// <summary> js 传过来的场景id </summary>
    public int mapId;
    /// <summary> workerid,gateway负责赋值 </summary>
    public string uuid = "";
    /// <summary> run_server根据worker注册时的psno来赋值 </summary>
    public int psId;

    public SceneID()
    {
        // Must match the five slots that reset, Serialize and Deserialize index. init_fields runs
        // before reset, which writes into m_field_list.
        this.m_field_size = 5;
        init_fields();
        reset();
    }

    /// <summary>
    /// Sets each slot's field_type next to the value slot it uses, and zeroes both the slot and its
    /// public field, so a pooled instance carries nothing over.
    /// </summary>
    public void reset()
    {
        ProtoField field = null;

        field = this.m_field_list[0];
        field.field_type = 1;
        field.int32_value = 0;
        this.entryId = 0;

        field = this.m_field_list[1];
        field.field_type = 7;
        field.string_value = "";
        this.fbId = "";

        field = this.m_field_list[2];
        field.field_type = 1;
        field.int32_value = 0;
        this.mapId = 0;

        field = this.m_field_list[3];
        field.field_type = 7;
        field.string_value = "";
        this.uuid = "";

        field = this.m_field_list[4];
        field.field_type = 1;
        field.int32_value = 0;
        this.psId = 0;

    }

    public void Dispose()
    {
        // Only hands the instance back to the pool; its fields are not cleared here.
        ProtoFactory.Instance().recycle_instance<SceneID>("SceneID", this);
    }

    public override void Serialize(ProtoWriterStream stream) {
        this.m_field_list[0].int32_value = entryId;
        this.m_field_list[1].string_value = fbId;
        this.m_field_list[2].int32_value = mapId;
        this.m_field_list[3].string_value = uuid;
        this.m_field_list[4].int32_value = psId;
        serialize_stream(stream);
    }

    public override void Deserialize(ProtoReaderStream stream)
    {
        // Resetting first means any slot that unserialize_stream does not set reads back as 0 or
        // an empty string, not an old value.
        reset();
        unserialize_stream(stream);
        ProtoField field = null;

        field = this.m_field_list[0];
        this.entryId = field.int32_value;

        field = this.m_field_list[1];
        this.fbId = field.string_value;

        field = this.m_field_list[2];
        this.mapId = field.int32_value;

        field = this.m_field_list[3];
        this.uuid = field.string_value;

        field = this.m_field_list[4];
        this.psId = field.int32_value;

    }
};
};
