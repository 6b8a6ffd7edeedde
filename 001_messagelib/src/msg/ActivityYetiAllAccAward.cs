/*
 * Pooled message holding three Int32 values (index, totalCount, type) and four nested messages:
 * PrizeItem, ActivityYetiExpAward, ActivityYetiDrop and ActivityYetiBossRevive, in slots 3 to 6.
 * Children are created by the factory at construction and cleared in place by reset. Deserialize
 * resets everything, reads the stream, copies the integers back, and replaces each child with the
 * decoded instance from its slot, recycling the old one. Each child in turn owns pooled data, such
 * as the Int32 lists inside ActivityYetiDrop and ActivityYetiBossRevive.
 */
using System;
namespace msg
{
	public class ActivityYetiAllAccAward:ProtoMessage, IDisposable, IObjectInPool
	{
		/// <summary>
		/// [DefaultValue = false]
		/// </summary>
		public Int32 index;
		/// <summary>
		/// [DefaultValue = false]
		///  个人次数
		/// </summary>
		public Int32 totalCount;
		/// <summary>
		/// [DefaultValue = false]
		///  类型
		/// </summary>
		public Int32 type;
		/// <summary>
		/// [DefaultValue = false]
		///  奖励列表
		/// </summary>
		public PrizeItem prizeList = ProtoFactory.Instance().create_instance("PrizeItem") as PrizeItem;
		/// <summary>
		/// [DefaultValue = false]
		///  经验奖励
		/// </summary>
		public ActivityYetiExpAward expAward = ProtoFactory.Instance().create_instance("ActivityYetiExpAward") as ActivityYetiExpAward;
		/// <summary>
		/// [DefaultValue = false]
		///  掉率奖励
		/// </summary>
		public ActivityYetiDrop drop = ProtoFactory.Instance().create_instance("ActivityYetiDrop") as ActivityYetiDrop;
		/// <summary>
		/// [DefaultValue = false]
		///  boss复活奖励
		/// </summary>
		public ActivityYetiBossRevive bossRevive = ProtoFactory.Instance().create_instance("ActivityYetiBossRevive") as ActivityYetiBossRevive;
		public ActivityYetiAllAccAward()
		{
			// Seven slots are needed: indexes 0 to 2 for the integers and 3 to 6 for the nested
			// messages, matching the indexes used in reset, Serialize and Deserialize.
			m_field_size = 7u;
			init_fields();
			reset();
		}
		public void reset()
		{
			// The three integer slots use type code 1 with int32_value and are zeroed together
			// with their fields, so values missing from the stream read back as 0.
			ProtoField field=m_field_list[0];
			field.field_type = 1u;
			field.int32_value = 0;
			this.index = default(Int32);
			
			field = m_field_list[1];
			field.field_type = 1u;
			field.int32_value = 0;
			this.totalCount = default(Int32);
			
			field = m_field_list[2];
			field.field_type = 1u;
			field.int32_value = 0;
			this.type = default(Int32);
			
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
			field = m_field_list[4];
			field.field_type = 8u;
			field.field_type_name = "ActivityYetiExpAward";
			// Each nested child follows the same rule: reset it if present, create it from the
			// factory if null, then point its slot at it so Serialize and the reader share the
			// object.
			if(this.expAward != null)
			{
				this.expAward.reset();
			}
			else
			{
				this.expAward = ProtoFactory.Instance().create_instance("ActivityYetiExpAward") as ActivityYetiExpAward;
			}
				
			field.object_value = this.expAward;
			field = m_field_list[5];
			field.field_type = 8u;
			field.field_type_name = "ActivityYetiDrop";
			if(this.drop != null)
			{
				this.drop.reset();
			}
			else
			{
				this.drop = ProtoFactory.Instance().create_instance("ActivityYetiDrop") as ActivityYetiDrop;
			}
				
			field.object_value = this.drop;
			// bossRevive is the last slot. Its reset clears the Int32 list it holds rather than
			// disposing entries, because that list holds plain integers.
			field = m_field_list[6];
			field.field_type = 8u;
			field.field_type_name = "ActivityYetiBossRevive";
			if(this.bossRevive != null)
			{
				this.bossRevive.reset();
			}
			else
			{
				this.bossRevive = ProtoFactory.Instance().create_instance("ActivityYetiBossRevive") as ActivityYetiBossRevive;
			}
				
			field.object_value = this.bossRevive;
		}
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<ActivityYetiAllAccAward>("ActivityYetiAllAccAward", this);
		}
		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].int32_value = this.index;
			m_field_list[1].int32_value = this.totalCount;
			m_field_list[2].int32_value = this.type;
			m_field_list[3].object_value = this.prizeList;
			m_field_list[4].object_value = this.expAward;
			m_field_list[5].object_value = this.drop;
			m_field_list[6].object_value = this.bossRevive;
			serialize_stream(stream);
		}
		public override void Deserialize(ProtoReaderStream stream)
		{
			// reset runs first so that every slot holds a cleared value or child before the stream
			// is applied.
			reset();
			unserialize_stream(stream);
			ProtoField field=null;
			field = m_field_list[0];
			this.index = field.int32_value;
			
			field = m_field_list[1];
			this.totalCount = field.int32_value;
			
			field = m_field_list[2];
			this.type = field.int32_value;
			
			// The order is recycle, adopt, then null the slot. Nulling the slot last keeps it from
			// pointing at a child that this field now owns.
			field = m_field_list[3];
			if(this.prizeList != null)
				this.prizeList.Dispose();
			this.prizeList = field.object_value as PrizeItem;
			field.object_value = null;
			field = m_field_list[4];
			if(this.expAward != null)
				this.expAward.Dispose();
			this.expAward = field.object_value as ActivityYetiExpAward;
			field.object_value = null;
			field = m_field_list[5];
			if(this.drop != null)
				this.drop.Dispose();
			this.drop = field.object_value as ActivityYetiDrop;
			field.object_value = null;
			// If the slot holds no ActivityYetiBossRevive, bossRevive becomes null; reset
			// recreates it the next time it runs.
			field = m_field_list[6];
			if(this.bossRevive != null)
				this.bossRevive.Dispose();
			this.bossRevive = field.object_value as ActivityYetiBossRevive;
			field.object_value = null;
		}
	}
}
