/*
 * Sends an int YuanBao together with a list of ActivityComsume entries, with slot 0 for the int
 * and slot 1 for the list. reset disposes every element back to the pool and empties the list, so
 * the message owns its elements. Callers must not keep references to those elements past a reset
 * or a Deserialize.
 */
using System;
using System.Collections.Generic;
namespace msg
{
	public class ActivityComsumeUpdate : ProtoMessage, IDisposable, IObjectInPool
	{
		public int YuanBao;

		public List<ActivityComsume> List = new List<ActivityComsume>();

		public ActivityComsumeUpdate()
		{
			this.m_field_size = 2uL;
			this.init_fields();
			this.reset();
		}

		public void reset()
		{
			ProtoField protoField = this.m_field_list[0];
			protoField.field_type = 1uL;
			protoField.int32_value = 0;
			this.YuanBao = 0;
			protoField = this.m_field_list[1];
			protoField.field_type = 108uL;
			protoField.field_type_name = "ActivityComsume";
			if (this.List != null && this.List.Count > 0)
			{
				for (int i = 0; i < this.List.Count; i++)
				{
					this.List[i].Dispose();
				}
				this.List.Clear();
			}
			// The list slot is pointed at List only when the slot is empty; otherwise whatever
			// list it already holds is cleared.
			if (protoField.object_value == null)
			{
				protoField.object_value = this.List;
			}
			else
			{
				(protoField.object_value as System.Collections.IList).Clear();
			}
		}

		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<ActivityComsumeUpdate>("ActivityComsumeUpdate", this);
		}

		public override void Serialize(ProtoWriterStream stream)
		{
			this.m_field_list[0].int32_value = this.YuanBao;
			this.m_field_list[1].object_value = this.List;
			base.serialize_stream(stream);
		}

		public override void Deserialize(ProtoReaderStream stream)
		{
			this.reset();
			base.unserialize_stream(stream);
			ProtoField protoField = null;
			System.Collections.IList list = null;
			protoField = this.m_field_list[0];
			this.YuanBao = protoField.int32_value;
			protoField = this.m_field_list[1];
			// The decoded list is detached from the slot and its items are appended to List, with
			// any item of another type added as null. The source list is then emptied so each item
			// has a single owner.
			list = (protoField.object_value as System.Collections.IList);
			protoField.object_value = null;
			if (list != null)
			{
				for (int i = 0; i < list.Count; i++)
				{
					this.List.Add(list[i] as ActivityComsume);
				}
				list.Clear();
			}
		}
	}
}
