/*
 * Pooled message combining a nested ActivityYetiPersonalCount (slot 0) with a repeated list of
 * ActivityYetiAllAccAwardState entries (slot 1). reset clears the nested counts in place and
 * recycles every state entry. Deserialize recycles the old counts object, adopts the decoded one,
 * and moves the decoded state entries into stateList. It leaves both slots empty until the next
 * reset or Serialize links them again.
 */
using System;
using System.Collections.Generic;
namespace msg
{
	public class ActivityYetiValue:ProtoMessage, IDisposable, IObjectInPool
	{
		/// <summary>
		/// [DefaultValue = false]
		/// </summary>
		public ActivityYetiPersonalCount personalCount = ProtoFactory.Instance().create_instance("ActivityYetiPersonalCount") as ActivityYetiPersonalCount;
		/// <summary>
		/// [DefaultValue = false]
		/// </summary>
		public List<ActivityYetiAllAccAwardState> stateList = new List<ActivityYetiAllAccAwardState>();
		public ActivityYetiValue()
		{
			m_field_size = 2u;
			init_fields();
			reset();
		}
		public void reset()
		{
			ProtoField field=m_field_list[0];
			field.field_type = 8u;
			field.field_type_name = "ActivityYetiPersonalCount";
			// The nested object is reused when present and created from the factory only when an
			// earlier Deserialize left it null.
			if(this.personalCount != null)
			{
				this.personalCount.reset();
			}
			else
			{
				this.personalCount = ProtoFactory.Instance().create_instance("ActivityYetiPersonalCount") as ActivityYetiPersonalCount;
			}
				
			field.object_value = this.personalCount;
			field = m_field_list[1];
			field.field_type = 108u;
			field.field_type_name = "ActivityYetiAllAccAwardState";
			// Each state entry is returned to the pool before Clear; the entries are not cleared
			// individually, because the pool receives them as they are.
			if(this.stateList != null && this.stateList.Count > 0)
			{
				for(int i = 0; i < this.stateList.Count; i++)
				{
					this.stateList[i].Dispose();
				}
				this.stateList.Clear();
			}
				
			if(field.object_value == null)
			{
				field.object_value = this.stateList;
			}
			else
			{
				(field.object_value as System.Collections.IList).Clear();
			}
			
		}
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<ActivityYetiValue>("ActivityYetiValue", this);
		}
		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].object_value = this.personalCount;
			m_field_list[1].object_value = this.stateList;
			serialize_stream(stream);
		}
		public override void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);
			ProtoField field=null;
			System.Collections.IList temp_list=null;
			field = m_field_list[0];
			// The old counts object is recycled before the decoded one replaces it. If the slot
			// holds none, personalCount becomes null until reset recreates it.
			if(this.personalCount != null)
				this.personalCount.Dispose();
			this.personalCount = field.object_value as ActivityYetiPersonalCount;
			field.object_value = null;
			field = m_field_list[1];
			// Decoded state entries are copied over in order, and the slot's list is cleared and
			// detached so that only stateList refers to them.
			temp_list =field.object_value as System.Collections.IList;
			field.object_value = null;
			if(temp_list != null)
			{
				for(int i = 0; i < temp_list.Count; i++)
				{
					this.stateList.Add(temp_list[i] as ActivityYetiAllAccAwardState);
				}
				temp_list.Clear();
			}
				
		}
	}
}
