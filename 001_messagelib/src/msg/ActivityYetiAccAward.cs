/*
 * Pooled message with an Int32 index and personalCount in slots 0 and 1 and a nested PrizeItem in
 * slot 2. Serialize copies the three fields into their slots before writing. Deserialize resets
 * first, reads, copies the integers back, and swaps in the decoded PrizeItem, returning the
 * previous one to the pool.
 */
using System;
namespace msg
{
	public class ActivityYetiAccAward:ProtoMessage, IDisposable, IObjectInPool
	{
		/// <summary>
		/// [DefaultValue = false]
		/// </summary>
		public Int32 index;
		/// <summary>
		/// [DefaultValue = false]
		///  个人次数
		/// </summary>
		public Int32 personalCount;
		/// <summary>
		/// [DefaultValue = false]
		///  奖励列表
		/// </summary>
		public PrizeItem prizeList = ProtoFactory.Instance().create_instance("PrizeItem") as PrizeItem;
		public ActivityYetiAccAward()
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
			this.index = default(Int32);
			
			field = m_field_list[1];
			field.field_type = 1u;
			field.int32_value = 0;
			this.personalCount = default(Int32);
			
			field = m_field_list[2];
			field.field_type = 8u;
			field.field_type_name = "PrizeItem";
			// The existing PrizeItem is reused and cleared where possible. A new one is created
			// only when Deserialize left the field null.
			if(this.prizeList != null)
			{
				this.prizeList.reset();
			}
			else
			{
				this.prizeList = ProtoFactory.Instance().create_instance("PrizeItem") as PrizeItem;
			}
				
			field.object_value = this.prizeList;
		}
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<ActivityYetiAccAward>("ActivityYetiAccAward", this);
		}
		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].int32_value = this.index;
			m_field_list[1].int32_value = this.personalCount;
			m_field_list[2].object_value = this.prizeList;
			serialize_stream(stream);
		}
		public override void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);
			ProtoField field=null;
			field = m_field_list[0];
			this.index = field.int32_value;
			
			field = m_field_list[1];
			this.personalCount = field.int32_value;
			
			field = m_field_list[2];
			// Example: if the stream carries no prize data and the slot ends up null, prizeList
			// becomes null here; the next reset or a new Deserialize restores a PrizeItem.
			if(this.prizeList != null)
				this.prizeList.Dispose();
			this.prizeList = field.object_value as PrizeItem;
			field.object_value = null;
		}
	}
}
