/*
 * Pooled message grouping an ActivityBase, a nested item list, two Int32 counters, a PrizeItem and
 * four repeated fields in slots 0 to 8. Slot 5 holds plain doubles and slots 6 to 8 hold pooled
 * messages. Every nested message or entry is owned by exactly one of this object's fields once
 * Deserialize returns. reset recycles or clears what each field holds, and Deserialize recycles
 * the previous nested objects before adopting the decoded ones. Callers must dispose this object
 * to return it to ProtoFactory, and must not keep references to children across reset or
 * Deserialize.
 */
using System;
using System.Collections.Generic;
namespace msg
{
	public class ActivityYeti:ProtoMessage, IDisposable, IObjectInPool
	{
		/// <summary>
		/// [DefaultValue = false]
		///  活动基本参数，必填。
		/// </summary>
		public ActivityBase baseInfo = ProtoFactory.Instance().create_instance("ActivityBase") as ActivityBase;
		/// <summary>
		/// [DefaultValue = false]
		///  物品列表
		/// </summary>
		public ActivityCommitYetiItemList itemList = ProtoFactory.Instance().create_instance("ActivityCommitYetiItemList") as ActivityCommitYetiItemList;
		/// <summary>
		/// [DefaultValue = false]
		///  钻石数量
		/// </summary>
		public Int32 gold;
		/// <summary>
		/// [DefaultValue = false]
		///  总次数
		/// </summary>
		public Int32 totalCount;
		/// <summary>
		/// [DefaultValue = false]
		///  奖励领取
		/// </summary>
		public PrizeItem goldPrizeList = ProtoFactory.Instance().create_instance("PrizeItem") as PrizeItem;
		/// <summary>
		/// [DefaultValue = false]
		///  奖励领取
		/// </summary>
		public List<System.Double> awardItemList = new List<System.Double>();
		/// <summary>
		/// [DefaultValue = false]
		/// </summary>
		public List<ActivityYetiAccAward> accAward = new List<ActivityYetiAccAward>();
		/// <summary>
		/// [DefaultValue = false]
		///  全服次数奖励
		/// </summary>
		public List<ActivityYetiAllAccAward> allAccAward = new List<ActivityYetiAllAccAward>();
		/// <summary>
		/// [DefaultValue = false]
		/// </summary>
		public List<ActivityYetiAllAccAwardState> stateList = new List<ActivityYetiAllAccAwardState>();
		public ActivityYeti()
		{
			// The slot count must cover index 8, the highest slot that reset and Serialize touch.
			m_field_size = 9u;
			init_fields();
			reset();
		}
		public void reset()
		{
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
			field.field_type = 8u;
			field.field_type_name = "ActivityCommitYetiItemList";
			// itemList is a nested wrapper message, not a List; its own reset recycles the items
			// it contains.
			if(this.itemList != null)
			{
				this.itemList.reset();
			}
			else
			{
				this.itemList = ProtoFactory.Instance().create_instance("ActivityCommitYetiItemList") as ActivityCommitYetiItemList;
			}
				
			field.object_value = this.itemList;
			field = m_field_list[2];
			field.field_type = 1u;
			field.int32_value = 0;
			// Zeroing both the slot and the field means that an Int32 missing from the stream
			// reads back as 0 after Deserialize.
			this.gold = default(Int32);
			
			field = m_field_list[3];
			field.field_type = 1u;
			field.int32_value = 0;
			this.totalCount = default(Int32);
			
			field = m_field_list[4];
			field.field_type = 8u;
			field.field_type_name = "PrizeItem";
			if(this.goldPrizeList != null)
			{
				this.goldPrizeList.reset();
			}
			else
			{
				this.goldPrizeList = ProtoFactory.Instance().create_instance("PrizeItem") as PrizeItem;
			}
				
			field.object_value = this.goldPrizeList;
			field = m_field_list[5];
			// Type code 106 marks a list of plain doubles, so the values are cleared rather than
			// disposed.
			field.field_type = 106u;
			awardItemList.Clear();
			if(field.object_value == null)
			{
				field.object_value = this.awardItemList;
			}
			else
			{
				(field.object_value as System.Collections.IList).Clear();
			}
			field = m_field_list[6];
			field.field_type = 108u;
			field.field_type_name = "ActivityYetiAccAward";
			// Each nested entry is returned to the pool before the list is cleared. The same
			// pattern repeats for slots 7 and 8.
			if(this.accAward != null && this.accAward.Count > 0)
			{
				for(int i = 0; i < this.accAward.Count; i++)
				{
					this.accAward[i].Dispose();
				}
				this.accAward.Clear();
			}
				
			// After a Deserialize the slot is null, so this branch reattaches the member list.
			// Otherwise the list already in the slot is emptied in place.
			if(field.object_value == null)
			{
				field.object_value = this.accAward;
			}
			else
			{
				(field.object_value as System.Collections.IList).Clear();
			}
			field = m_field_list[7];
			field.field_type = 108u;
			field.field_type_name = "ActivityYetiAllAccAward";
			if(this.allAccAward != null && this.allAccAward.Count > 0)
			{
				for(int i = 0; i < this.allAccAward.Count; i++)
				{
					this.allAccAward[i].Dispose();
				}
				this.allAccAward.Clear();
			}
				
			if(field.object_value == null)
			{
				field.object_value = this.allAccAward;
			}
			else
			{
				(field.object_value as System.Collections.IList).Clear();
			}
			field = m_field_list[8];
			field.field_type = 108u;
			field.field_type_name = "ActivityYetiAllAccAwardState";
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
			ProtoFactory.Instance().recycle_instance<ActivityYeti>("ActivityYeti", this);
		}
		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].object_value = this.baseInfo;
			m_field_list[1].object_value = this.itemList;
			m_field_list[2].int32_value = this.gold;
			m_field_list[3].int32_value = this.totalCount;
			m_field_list[4].object_value = this.goldPrizeList;
			m_field_list[5].object_value = this.awardItemList;
			m_field_list[6].object_value = this.accAward;
			m_field_list[7].object_value = this.allAccAward;
			m_field_list[8].object_value = this.stateList;
			serialize_stream(stream);
		}
		public override void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);
			ProtoField field=null;
			System.Collections.IList temp_list=null;
			field = m_field_list[0];
			// Each nested child is recycled and then replaced by the decoded instance. An empty
			// slot leaves the field null until the next reset recreates it.
			if(this.baseInfo != null)
				this.baseInfo.Dispose();
			this.baseInfo = field.object_value as ActivityBase;
			field.object_value = null;
			field = m_field_list[1];
			if(this.itemList != null)
				this.itemList.Dispose();
			this.itemList = field.object_value as ActivityCommitYetiItemList;
			field.object_value = null;
			field = m_field_list[2];
			this.gold = field.int32_value;
			
			field = m_field_list[3];
			this.totalCount = field.int32_value;
			
			field = m_field_list[4];
			if(this.goldPrizeList != null)
				this.goldPrizeList.Dispose();
			this.goldPrizeList = field.object_value as PrizeItem;
			field.object_value = null;
			field = m_field_list[5];
			// awardItemList takes the list object decoded into the slot instead of copying its
			// values, so the message now holds that list instance.
			this.awardItemList = field.object_value as List<System.Double>;
			field.object_value = null;
			field = m_field_list[6];
			// Decoded entries are moved into the member list in order, and the temporary list is
			// cleared so that only this message references them.
			temp_list =field.object_value as System.Collections.IList;
			field.object_value = null;
			if(temp_list != null)
			{
				for(int i = 0; i < temp_list.Count; i++)
				{
					this.accAward.Add(temp_list[i] as ActivityYetiAccAward);
				}
				temp_list.Clear();
			}
				
			field = m_field_list[7];
			temp_list =field.object_value as System.Collections.IList;
			field.object_value = null;
			if(temp_list != null)
			{
				for(int i = 0; i < temp_list.Count; i++)
				{
					this.allAccAward.Add(temp_list[i] as ActivityYetiAllAccAward);
				}
				temp_list.Clear();
			}
				
			// stateList is filled the same way as accAward and allAccAward; it starts empty
			// because reset ran first.
			field = m_field_list[8];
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
