/*
 * Pooled wrapper around one repeated field of ActivityCommitYetiItem messages. reset returns every
 * held item to the pool and empties the list. Deserialize moves the items decoded into the slot's
 * list over to itemList and detaches that list from the slot.
 */
using System;
using System.Collections.Generic;
namespace msg
{
	public class ActivityCommitYetiItemList:ProtoMessage, IDisposable, IObjectInPool
	{
		/// <summary>
		/// [DefaultValue = false]
		/// </summary>
		public List<ActivityCommitYetiItem> itemList = new List<ActivityCommitYetiItem>();
		public ActivityCommitYetiItemList()
		{
			m_field_size = 1u;
			init_fields();
			reset();
		}
		public void reset()
		{
			ProtoField field=m_field_list[0];
			field.field_type = 108u;
			field.field_type_name = "ActivityCommitYetiItem";
			if(this.itemList != null && this.itemList.Count > 0)
			{
				for(int i = 0; i < this.itemList.Count; i++)
				{
					// Each element goes back to the factory pool, so callers must not keep item
					// references across reset or Deserialize.
					this.itemList[i].Dispose();
				}
				this.itemList.Clear();
			}
				
			// The slot is pointed at itemList only when it is empty; otherwise the list it already
			// holds is cleared in place.
			if(field.object_value == null)
			{
				field.object_value = this.itemList;
			}
			else
			{
				(field.object_value as System.Collections.IList).Clear();
			}
			
		}
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<ActivityCommitYetiItemList>("ActivityCommitYetiItemList", this);
		}
		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].object_value = this.itemList;
			serialize_stream(stream);
		}
		public override void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);
			ProtoField field=null;
			System.Collections.IList temp_list=null;
			field = m_field_list[0];
			temp_list =field.object_value as System.Collections.IList;
			// Nulling the slot lets the next reset reattach itemList. A slot with no list leaves
			// itemList empty after the reset above.
			field.object_value = null;
			if(temp_list != null)
			{
				for(int i = 0; i < temp_list.Count; i++)
				{
					this.itemList.Add(temp_list[i] as ActivityCommitYetiItem);
				}
				temp_list.Clear();
			}
				
		}
	}
}
