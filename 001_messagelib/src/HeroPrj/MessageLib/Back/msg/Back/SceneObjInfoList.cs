/*
 * Wraps a list of SceneObjInfo messages in a single list slot whose element type name is
 * "SceneObjInfo". reset returns every element to the pool, and Deserialize copies the elements
 * read into the slot's list over into sceneObj.
 */
namespace msg {
using System;
using System.Collections;
using System.Collections.Generic;
public class SceneObjInfoList : ProtoMessage, IDisposable, IObjectInPool
{
    public List<SceneObjInfo> sceneObj = new List<SceneObjInfo>();

    public SceneObjInfoList()
    {
        this.m_field_size = 1;
        init_fields();
        reset();
    }

    public void reset()
    {
        ProtoField field = null;

        field = this.m_field_list[0];
        field.field_type = 108;
        field.field_type_name = "SceneObjInfo";
        // Each element goes back to the pool before the list is emptied, so element references
        // taken earlier must not be used after reset.
        if (this.sceneObj != null && this.sceneObj.Count > 0) {
            for (int i = 0; i < this.sceneObj.Count; ++i) {
            	this.sceneObj[i].Dispose();
            }
            this.sceneObj.Clear();
		}
		// The first reset points the slot at sceneObj; later calls only empty whatever list the
		// slot then holds.
		if (null == field.object_value) {
			field.object_value = this.sceneObj;
		} else {
            IList list = field.object_value as IList;
			list.Clear();
		}

    }

    public void Dispose()
    {
        ProtoFactory.Instance().recycle_instance<SceneObjInfoList>("SceneObjInfoList", this);
    }

    public override void Serialize(ProtoWriterStream stream) {
        this.m_field_list[0].object_value = this.sceneObj;
        serialize_stream(stream);
    }

    public override void Deserialize(ProtoReaderStream stream)
    {
        reset();
        unserialize_stream(stream);
        ProtoField field = null;
        IList list = null;

        field = this.m_field_list[0];
        list = (field.object_value as IList);
        // The slot is cleared, so the next reset hands it sceneObj again.
        field.object_value = null;
        if (list != null) {
            for (int i = 0; i < list.Count; ++i) {
                this.sceneObj.Add(list[i] as SceneObjInfo);
            }
            list.Clear();
        }

    }
};
};
