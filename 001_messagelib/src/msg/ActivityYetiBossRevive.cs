/*
 * Pooled message holding one repeated Int32 field, bossTypeList, in slot 0. reset empties the list
 * and links the slot to it. Deserialize adopts the list decoded into the slot as bossTypeList.
 */
using System;
using System.Collections.Generic;
namespace msg
{
	public class ActivityYetiBossRevive:ProtoMessage, IDisposable, IObjectInPool
	{
		/// <summary>
		/// [DefaultValue = false]
		///  复活boss类型
		/// </summary>
		public List<Int32> bossTypeList = new List<Int32>();
		public ActivityYetiBossRevive()
		{
			m_field_size = 1u;
			init_fields();
			reset();
		}
		public void reset()
		{
			ProtoField field=m_field_list[0];
			// Type code 101 marks a list of plain Int32 values, so clearing it is enough and there
			// are no entries to recycle.
			field.field_type = 101u;
			bossTypeList.Clear();
			if(field.object_value == null)
			{
				field.object_value = this.bossTypeList;
			}
			else
			{
				(field.object_value as System.Collections.IList).Clear();
			}
			
		}
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<ActivityYetiBossRevive>("ActivityYetiBossRevive", this);
		}
		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].object_value = this.bossTypeList;
			serialize_stream(stream);
		}
		public override void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);
			ProtoField field=null;
			field = m_field_list[0];
			// The field now refers to the slot's list object instead of its earlier one. The slot
			// is nulled so that the next reset reattaches the current list.
			this.bossTypeList = field.object_value as List<Int32>;
			field.object_value = null;
		}
	}
}
