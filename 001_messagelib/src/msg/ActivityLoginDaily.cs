/*
 * Pooled message pairing an ActivityBase (slot 0) with a repeated list of ActivityLoginCommon
 * entries (slot 1). reset keeps the base object and clears it, and returns each list entry to the
 * pool. Deserialize recycles the old base, adopts the one decoded into slot 0, and moves the
 * decoded entries into list, leaving both slots empty until the next reset.
 */
using System;
using System.Collections.Generic;
namespace msg
{
	public class ActivityLoginDaily:ProtoMessage, IDisposable, IObjectInPool
	{
		/// <summary>
		/// [DefaultValue = false]
		///  活动基本参数，必填。
		/// </summary>
		public ActivityBase baseInfo = ProtoFactory.Instance().create_instance("ActivityBase") as ActivityBase;
		/// <summary>
		/// [DefaultValue = false]
		///  活动的动态信息
		/// </summary>
		public List<ActivityLoginCommon> list = new List<ActivityLoginCommon>();
		public ActivityLoginDaily()
		{
			m_field_size = 2u;
			init_fields();
			reset();
		}
		public void reset()
		{
			// Type code 8 with a type name marks a single nested message; the name tells the
			// reader which pooled type to create.
			ProtoField field=m_field_list[0];
			field.field_type = 8u;
			field.field_type_name = "ActivityBase";
			if(this.baseInfo != null)
			{
				this.baseInfo.reset();
			}
			else
			{
				this.baseInfo = ProtoFactory.Instance().create_instance("ActivityBase") as ActivityBase;
			}
				
			field.object_value = this.baseInfo;
			field = m_field_list[1];
			field.field_type = 108u;
			field.field_type_name = "ActivityLoginCommon";
			if(this.list != null && this.list.Count > 0)
			{
				for(int i = 0; i < this.list.Count; i++)
				{
					// Entries are recycled before Clear, because Clear alone would drop them
					// without returning them to the pool.
					this.list[i].Dispose();
				}
				this.list.Clear();
			}
				
			// An empty slot is pointed at list; a slot still holding another list has that list
			// emptied in place.
			if(field.object_value == null)
			{
				field.object_value = this.list;
			}
			else
			{
				(field.object_value as System.Collections.IList).Clear();
			}
			
		}
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<ActivityLoginDaily>("ActivityLoginDaily", this);
		}
		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].object_value = this.baseInfo;
			m_field_list[1].object_value = this.list;
			serialize_stream(stream);
		}
		public override void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);
			ProtoField field=null;
			System.Collections.IList temp_list=null;
			field = m_field_list[0];
			if(this.baseInfo != null)
				this.baseInfo.Dispose();
			this.baseInfo = field.object_value as ActivityBase;
			field.object_value = null;
			field = m_field_list[1];
			// The slot's list is detached first, so the loop below is the only path by which
			// decoded entries reach list; if no list was decoded, list stays empty.
			temp_list =field.object_value as System.Collections.IList;
			field.object_value = null;
			if(temp_list != null)
			{
				for(int i = 0; i < temp_list.Count; i++)
				{
					this.list.Add(temp_list[i] as ActivityLoginCommon);
				}
				temp_list.Clear();
			}
				
		}
	}
}
