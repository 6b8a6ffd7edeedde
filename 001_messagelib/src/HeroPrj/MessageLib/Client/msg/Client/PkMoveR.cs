/*
 * Carries a reply with a ulong time, a double object id and a child PkShowMove holding the
 * position to correct to. The slots run curTime, objId, move, which differs from the declaration
 * order. The child is pooled: reset reuses or recreates it, and Deserialize recycles it and adopts
 * the object read into slot 2.
 */
namespace msg {
using System;
public class PkMoveR : ProtoMessage, IDisposable, IObjectInPool
{
    public ulong curTime;
    /// <summary> 服务器发的用于纠正的地点 </summary>
    public PkShowMove move = ProtoFactory.Instance().create_instance("PkShowMove") as PkShowMove;
    public double objId;

    public PkMoveR()
    {
        this.m_field_size = 3;
        init_fields();
        reset();
    }

    public void reset()
    {
        ProtoField field = null;

        field = this.m_field_list[0];
        // curTime is written to the uint64_value slot, so it stays unsigned from end to end.
        field.field_type = 4;
        field.uint64_value = 0;
        this.curTime = 0;

        field = this.m_field_list[1];
        field.field_type = 6;
        field.double_value = 0;
        this.objId = 0;

        field = this.m_field_list[2];
        field.field_type = 8;
        field.field_type_name = "PkShowMove";
        if (this.move != null) {
        	this.move.reset();
		} else {
        	this.move = ProtoFactory.Instance().create_instance("PkShowMove") as PkShowMove;
		}
		field.object_value = this.move;

    }

    public void Dispose()
    {
        ProtoFactory.Instance().recycle_instance<PkMoveR>("PkMoveR", this);
    }

    public override void Serialize(ProtoWriterStream stream) {
        this.m_field_list[0].uint64_value = curTime;
        this.m_field_list[1].double_value = objId;
        this.m_field_list[2].object_value = this.move;
        serialize_stream(stream);
    }

    public override void Deserialize(ProtoReaderStream stream)
    {
        reset();
        unserialize_stream(stream);
        ProtoField field = null;

        field = this.m_field_list[0];
        this.curTime = field.uint64_value;

        field = this.m_field_list[1];
        this.objId = field.double_value;

        field = this.m_field_list[2];
        // If slot 2 holds no PkShowMove after reading, move becomes null until the next reset
        // draws a new one.
        if (this.move != null) {
            this.move.Dispose();
            this.move = null;
        }
        this.move = field.object_value as PkShowMove;
		field.object_value = null;

    }
};
};
