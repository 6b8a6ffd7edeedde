/*
 * Bundles an ActivityBase header with a list of ActivityBaseData entries, with the header in slot
 * 0 and the list in slot 1. The message owns both. reset resets or recreates the header, and it
 * disposes every list element back to the pool before clearing the list. Deserialize recycles the
 * old header and refills the list from the decoded one.
 */
using System;
using System.Collections.Generic;
namespace msg
{
	public class ActivityPayInfo : ProtoMessage, IDisposable, IObjectInPool
	{
		public ActivityBase baseInfo = ProtoFactory.Instance().create_instance("ActivityBase") as ActivityBase;

		public List<ActivityBaseData> BaseDataList = new List<ActivityBaseData>();

		public ActivityPayInfo()
		{
			this.m_field_size = 2uL;
			this.init_fields();
			this.reset();
		}

		public void reset()
		{
			ProtoField protoField = this.m_field_list[0];
			protoField.field_type = 8uL;
			protoField.field_type_name = "ActivityBase";
			if (this.baseInfo != null)
			{
				this.baseInfo.reset();
			}
			else
			{
				this.baseInfo = (ProtoFactory.Instance().create_instance("ActivityBase") as ActivityBase);
			}
			protoField.object_value = this.baseInfo;
			protoField = this.m_field_list[1];
			protoField.field_type = 108uL;
			protoField.field_type_name = "ActivityBaseData";
			if (this.BaseDataList != null && this.BaseDataList.Count > 0)
			{
				for (int i = 0; i < this.BaseDataList.Count; i++)
				{
					this.BaseDataList[i].Dispose();
				}
				this.BaseDataList.Clear();
			}
			// Slot 1 is given the BaseDataList reference only when the slot is empty; if it
			// already holds a list, that list is cleared instead.
			if (protoField.object_value == null)
			{
				protoField.object_value = this.BaseDataList;
			}
			else
			{
				(protoField.object_value as System.Collections.IList).Clear();
			}
		}

		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<ActivityPayInfo>("ActivityPayInfo", this);
		}

		public override void Serialize(ProtoWriterStream stream)
		{
			this.m_field_list[0].object_value = this.baseInfo;
			this.m_field_list[1].object_value = this.BaseDataList;
			base.serialize_stream(stream);
		}

		public override void Deserialize(ProtoReaderStream stream)
		{
			this.reset();
			base.unserialize_stream(stream);
			ProtoField protoField = null;
			System.Collections.IList list = null;
			protoField = this.m_field_list[0];
			if (this.baseInfo != null)
			{
				this.baseInfo.Dispose();
			}
			this.baseInfo = (protoField.object_value as ActivityBase);
			protoField.object_value = null;
			protoField = this.m_field_list[1];
			// Decoded entries are appended one by one, with items of other types added as null.
			// The source list is detached from the slot and emptied so each entry has a single
			// owner.
			list = (protoField.object_value as System.Collections.IList);
			protoField.object_value = null;
			if (list != null)
			{
				for (int i = 0; i < list.Count; i++)
				{
					this.BaseDataList.Add(list[i] as ActivityBaseData);
				}
				list.Clear();
			}
		}
	}
}
