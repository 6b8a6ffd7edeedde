/*
 * Pooled message with two Int32 totals and two nested messages, ActivityComsume and PrizeItem, in
 * slots 0 to 3. Nested children are taken from ProtoFactory at construction and reset in place by
 * reset. Deserialize swaps them out: the old child goes back to the pool and the decoded child
 * from the slot takes its place.
 */
using System;
namespace msg
{
	public class ActivityComsumeBase:ProtoMessage, IDisposable, IObjectInPool
	{
		/// <summary>
		/// [DefaultValue = false]
		///  总体累计数
		/// </summary>
		public Int32 AddUp;
		/// <summary>
		/// [DefaultValue = false]
		///  用于消耗金额有变化显示的累计数值.
		/// </summary>
		public Int32 UpdateYuanBao;
		/// <summary>
		/// [DefaultValue = false]
		/// </summary>
		public ActivityComsume Comsume = ProtoFactory.Instance().create_instance("ActivityComsume") as ActivityComsume;
		public PrizeItem prizeList = ProtoFactory.Instance().create_instance("PrizeItem") as PrizeItem;
		public ActivityComsumeBase()
		{
			// m_field_size is set before init_fields and reset, because reset indexes m_field_list
			// up to slot 3. Every message here uses the same size, init, reset order.
			m_field_size = 4u;
			init_fields();
			reset();
		}
		public void reset()
		{
			ProtoField field=m_field_list[0];
			field.field_type = 1u;
			field.int32_value = 0;
			this.AddUp = default(Int32);
			
			field = m_field_list[1];
			field.field_type = 1u;
			field.int32_value = 0;
			this.UpdateYuanBao = default(Int32);
			
			field = m_field_list[2];
			field.field_type = 8u;
			field.field_type_name = "ActivityComsume";
			// A child left null by a Deserialize whose slot held nothing is recreated from the
			// factory here, so reset always leaves both children non-null.
			if(this.Comsume != null)
			{
				this.Comsume.reset();
			}
			else
			{
				this.Comsume = ProtoFactory.Instance().create_instance("ActivityComsume") as ActivityComsume;
			}
				
			field.object_value = this.Comsume;
			field = m_field_list[3];
			field.field_type = 8u;
			field.field_type_name = "PrizeItem";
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
			// Dispose frees nothing. It hands this instance back to the factory pool under its
			// class name, and that name must match the one used with create_instance.
			ProtoFactory.Instance().recycle_instance<ActivityComsumeBase>("ActivityComsumeBase", this);
		}
		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].int32_value = this.AddUp;
			m_field_list[1].int32_value = this.UpdateYuanBao;
			m_field_list[2].object_value = this.Comsume;
			m_field_list[3].object_value = this.prizeList;
			serialize_stream(stream);
		}
		public override void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);
			ProtoField field=null;
			field = m_field_list[0];
			this.AddUp = field.int32_value;
			
			field = m_field_list[1];
			this.UpdateYuanBao = field.int32_value;
			
			field = m_field_list[2];
			// The current child is recycled before the decoded one replaces it. The slot is nulled
			// so that it no longer holds the child that this field now owns.
			if(this.Comsume != null)
				this.Comsume.Dispose();
			this.Comsume = field.object_value as ActivityComsume;
			field.object_value = null;
			field = m_field_list[3];
			if(prizeList != null)
				prizeList.Dispose();
			prizeList = field.object_value as PrizeItem;
			field.object_value = null;
		}
	}
}
