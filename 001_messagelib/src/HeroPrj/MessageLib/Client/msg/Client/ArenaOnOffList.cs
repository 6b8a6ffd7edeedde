/*
 * Holds a list of ArenaOnOff entries in one list slot. reset returns each entry to the pool and
 * empties the list, and Serialize points the slot at list. Deserialize moves the entries that were
 * read into list.
 */
namespace msg {
using System;
using System.Collections;
using System.Collections.Generic;
public class ArenaOnOffList : ProtoMessage, IDisposable, IObjectInPool
{
    public List<ArenaOnOff> list = new List<ArenaOnOff>();

    public ArenaOnOffList()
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
        field.field_type_name = "ArenaOnOff";
        if (this.list != null && this.list.Count > 0) {
            for (int i = 0; i < this.list.Count; ++i) {
            	this.list[i].Dispose();
            }
            this.list.Clear();
		}
		// Only on the first reset does the slot receive list; afterwards the list it holds is
		// emptied and its reference kept.
		if (null == field.object_value) {
			field.object_value = this.list;
		} else {
            IList list = field.object_value as IList;
			list.Clear();
		}

    }

    public void Dispose()
    {
        ProtoFactory.Instance().recycle_instance<ArenaOnOffList>("ArenaOnOffList", this);
    }

    public override void Serialize(ProtoWriterStream stream) {
        this.m_field_list[0].object_value = this.list;
        serialize_stream(stream);
    }

    public override void Deserialize(ProtoReaderStream stream)
    {
        reset();
        unserialize_stream(stream);
        ProtoField field = null;
        IList list = null;

        field = this.m_field_list[0];
        // This local list shadows the field of the same name; this.list is the target of the copy
        // below.
        list = (field.object_value as IList);
        field.object_value = null;
        if (list != null) {
            for (int i = 0; i < list.Count; ++i) {
                this.list.Add(list[i] as ArenaOnOff);
            }
            // Emptying the read list leaves the entries referenced from this.list.
            list.Clear();
        }

    }
};
};
