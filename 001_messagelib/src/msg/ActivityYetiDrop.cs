/*
 * Pooled message holding an Int32 per, a double time and a repeated Int32 field, secneTypeList, in
 * slots 0 to 2. Scalars move between fields and slots in Serialize and Deserialize. The list is
 * shared with slot 2 by reference and replaced by the decoded list object on Deserialize.
 */
using System;
using System.Collections.Generic;
namespace msg
{
	public class ActivityYetiDrop:ProtoMessage, IDisposable, IObjectInPool
	{
		/// <summary>
		/// [DefaultValue = false]
		///  掉率增益，万分比(200 --> 2%)
		/// </summary>
		public Int32 per;
		/// <summary>
		/// [DefaultValue = false]
		///  掉率增益生效时间
		/// </summary>
		public double time;
		/// <summary>
		/// [DefaultValue = false]
		///  掉率增益生效的场景类型
		/// </summary>
		public List<Int32> secneTypeList = new List<Int32>();
		public ActivityYetiDrop()
		{
			m_field_size = 3u;
			init_fields();
			reset();
		}
		public void reset()
		{
			ProtoField field=m_field_list[0];
			field.field_type = 1u;
			field.int32_value = 0;
			this.per = default(Int32);
			
			field = m_field_list[1];
			// Slot 1 uses type code 6 with double_value, matching time's type, while per in slot 0
			// uses code 1 with int32_value.
			field.field_type = 6u;
			field.double_value = 0;
			this.time = (double)0;
			
			field = m_field_list[2];
			// The list is cleared and then either linked to the slot or, if the slot already holds
			// a list, that list is cleared too.
			field.field_type = 101u;
			secneTypeList.Clear();
			if(field.object_value == null)
			{
				field.object_value = this.secneTypeList;
			}
			else
			{
				(field.object_value as System.Collections.IList).Clear();
			}
			
		}
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<ActivityYetiDrop>("ActivityYetiDrop", this);
		}
		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].int32_value = this.per;
			m_field_list[1].double_value = this.time;
			m_field_list[2].object_value = this.secneTypeList;
			serialize_stream(stream);
		}
		public override void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);
			ProtoField field=null;
			field = m_field_list[0];
			this.per = field.int32_value;
			
			field = m_field_list[1];
			this.time = field.double_value;
			
			field = m_field_list[2];
			// secneTypeList takes the decoded list object itself. The slot is then nulled so that
			// it no longer shares that list.
			this.secneTypeList = field.object_value as List<Int32>;
			field.object_value = null;
		}
	}
}
