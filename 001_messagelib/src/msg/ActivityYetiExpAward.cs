/*
 * Pooled message holding a float per in slot 0 and a double time in slot 1. Serialize copies both
 * into their slots before writing. Deserialize resets, reads, and copies the slot values back, so
 * missing values read as zero.
 */
using System;
namespace msg
{
	public class ActivityYetiExpAward:ProtoMessage, IDisposable, IObjectInPool
	{
		/// <summary>
		/// [DefaultValue = false]
		///  经验增益，万分比(200 --> 2%)
		/// </summary>
		public float per;
		/// <summary>
		/// [DefaultValue = false]
		///  时间，单位秒
		/// </summary>
		public double time;
		public ActivityYetiExpAward()
		{
			m_field_size = 2u;
			init_fields();
			reset();
		}
		public void reset()
		{
			ProtoField field=m_field_list[0];
			// Type code 5 pairs the slot with float_value because per is a float here, unlike the
			// Int32 per in ActivityYetiDrop.
			field.field_type = 5u;
			field.float_value = (float)0;
			this.per = (float)0;
			
			field = m_field_list[1];
			field.field_type = 6u;
			field.double_value = 0;
			this.time = (double)0;
		}
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<ActivityYetiExpAward>("ActivityYetiExpAward", this);
		}
		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].float_value = this.per;
			m_field_list[1].double_value = this.time;
			serialize_stream(stream);
		}
		public override void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);
			ProtoField field=null;
			field = m_field_list[0];
			this.per = field.float_value;
			
			field = m_field_list[1];
			this.time = field.double_value;
			
		}
	}
}
