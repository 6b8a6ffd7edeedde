/*
 * Defines pooled message types for activity data, each converting between its public fields and
 * the slot list inherited from ProtoMessage. Each constructor sets the slot count, calls
 * init_fields and then reset, which gives every slot its type code and zeroes both the slot and
 * the matching field. Serialize copies the fields into the slots before serialize_stream runs.
 * Deserialize resets, lets unserialize_stream fill the slots, then copies plain values back and
 * takes over nested messages and lists. The types compose: ActivityRecharge, ActivityRechargeB and
 * ActivityRechargeF hold an ActivityBase plus lists built from ActivityRechargeItem,
 * ActivityRechargeFItemList and ActivityAwardList, and Dispose hands an instance back to
 * ProtoFactory for reuse.
 */
using System.Collections;
using System.Collections.Generic;

namespace msg
{
	/// <summary>
	/// A flat message with seven scalar slots, where slot index i pairs with the same field in
	/// reset, Serialize and Deserialize. Adding a field therefore means adding a slot in all three
	/// methods and raising m_field_size.
	/// </summary>
	public class ActivityBase : ProtoMessage, System.IDisposable, IObjectInPool
	{
		public int code;
		public int aId;
		public int startTm;
		public int closeTm;
		public int openLvl;
		public string srcId = "";
		public int type;
		
		public ActivityBase()
		{
			// This is set ahead of init_fields, and reset then indexes slots 0 to 6, so the value
			// has to match the number of slots reset touches.
			m_field_size = 7;
			init_fields();
			reset();
		}
		
		/// <summary>
		/// Gives each slot its type code and returns both the slot and the field to zero or the
		/// empty string. Deserialize calls this first, so a slot that unserialize_stream does not
		/// set reads back as this default and not as a value from an earlier use of a pooled
		/// instance.
		/// </summary>
		public void reset()
		{
			ProtoField field = null;
			
			field = m_field_list[0];
			field.field_type = 1;
			field.int32_value = 0;
			this.code = 0;
			
			field = m_field_list[1];
			field.field_type = 1;
			field.int32_value = 0;
			this.aId = 0;
			
			field = m_field_list[2];
			field.field_type = 1;
			field.int32_value = 0;
			this.startTm = 0;
			
			field = m_field_list[3];
			field.field_type = 1;
			field.int32_value = 0;
			this.closeTm = 0;
			
			field = m_field_list[4];
			field.field_type = 1;
			field.int32_value = 0;
			this.openLvl = 0;
			
			field = m_field_list[5];
			// Slot 5 is the only string slot here, so it carries string_value and a type code
			// different from the int32_value slots.
			field.field_type = 7;
			field.string_value = "";
			this.srcId = "";
			
			field = m_field_list[6];
			field.field_type = 1;
			field.int32_value = 0;
			this.type = 0;
		}
		
		public void Dispose()
		{
			// Recycles this instance through ProtoFactory, keyed by its type name, instead of
			// releasing anything. A disposed message may be handed out again, so no reference to
			// it should be kept.
			ProtoFactory.Instance().recycle_instance<ActivityBase>("ActivityBase", this);
		}
		
		public override void Serialize(ProtoWriterStream stream)
		{
			// Fields are copied into the slots only here, so changes to the public fields reach
			// the stream only when Serialize runs.
			m_field_list[0].int32_value = this.code;
			m_field_list[1].int32_value = this.aId;
			m_field_list[2].int32_value = this.startTm;
			m_field_list[3].int32_value = this.closeTm;
			m_field_list[4].int32_value = this.openLvl;
			m_field_list[5].string_value = this.srcId;
			m_field_list[6].int32_value = this.type;
			serialize_stream(stream);
		}
		
		public override void Deserialize(ProtoReaderStream stream)
		{
			// reset runs before unserialize_stream so the slots start from defaults. The fields
			// are then read back from the slots in the same index order that Serialize used.
			reset();
			unserialize_stream(stream);
			
			ProtoField field = null;
			field = m_field_list[0];
			this.code = field.int32_value;
			field = m_field_list[1];
			this.aId = field.int32_value;
			field = m_field_list[2];
			this.startTm = field.int32_value;
			field = m_field_list[3];
			this.closeTm = field.int32_value;
			field = m_field_list[4];
			this.openLvl = field.int32_value;
			field = m_field_list[5];
			this.srcId = field.string_value;
			field = m_field_list[6];
			this.type = field.int32_value;
		}
	}
	
	/// <summary>
	/// Three-slot message in which itemId is held through double_value, while count and index use
	/// int32_value slots.
	/// </summary>
	public class ActivityAward : ProtoMessage, System.IDisposable, IObjectInPool
	{
		public double itemId;
		public int count;
		public int index;
		
		public ActivityAward()
		{
			m_field_size = 3;
			init_fields();
			reset();
		}
		
		public void reset()
		{
			ProtoField field = null;
			
			field = m_field_list[0];
			field.field_type = 6;
			field.double_value = 0;
			this.itemId = 0;
			
			field = m_field_list[1];
			field.field_type = 1;
			field.int32_value = 0;
			this.count = 0;
			
			field = m_field_list[2];
			field.field_type = 1;
			field.int32_value = 0;
			this.index = 0;
		}
		
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<ActivityAward>("ActivityAward", this);
		}
		
		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].double_value = this.itemId;
			m_field_list[1].int32_value = this.count;
			m_field_list[2].int32_value = this.index;
			serialize_stream(stream);
		}
		
		public override void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);
			
			ProtoField field = null;
			field = m_field_list[0];
			this.itemId = field.double_value;
			field = m_field_list[1];
			this.count = field.int32_value;
			field = m_field_list[2];
			this.index = field.int32_value;
		}
	}
	
	/// <summary>
	/// Wraps a single repeated slot of ActivityAward messages and owns the elements of awardList,
	/// recycling them on reset.
	/// </summary>
	public class ActivityAwardList : ProtoMessage, System.IDisposable, IObjectInPool
	{
		public List<ActivityAward> awardList = new List<ActivityAward>();
		
		public ActivityAwardList()
		{
			m_field_size = 1;
			init_fields();
			reset();
		}
		
		public void reset()
		{
			ProtoField field = null;
			
			field = m_field_list[0];
			field.field_type = 108;
			field.field_type_name = "ActivityAward";
			// Each element is disposed back to the pool before the list is cleared. Any reference
			// a caller kept to an element may therefore be handed out again by the factory after
			// reset or Deserialize.
			for(int i = 0; awardList != null && i < awardList.Count; ++i)
			{
				awardList[i].Dispose();
			}
			if(awardList != null)
			{
				awardList.Clear();
			}
			// On the first reset, and again after Deserialize has nulled the slot, the slot is
			// pointed at awardList itself. If the slot still holds a list, for example awardList
			// after Serialize, that list is cleared instead of being replaced.
			if(field.object_value == null)
			{
				field.object_value = awardList;
			}
			else
			{
				(field.object_value as IList).Clear();
			}
		}
		
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<ActivityAwardList>("ActivityAwardList", this);
		}
		
		public override void Serialize(ProtoWriterStream stream)
		{
			// The slot shares the awardList instance and does not take a copy.
			m_field_list[0].object_value = this.awardList;
			serialize_stream(stream);
		}
		
		public override void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);
			
			ProtoField field = null;
			IList list = null;
			field = m_field_list[0];
			// The list produced by unserialize_stream is detached from the slot before its items
			// are moved, so the slot keeps no reference for a later reset to clear.
			list = field.object_value as IList;
			field.object_value = null;
			if(list != null)
			{
				// Example: if the slot yields two awards, awardList, which reset emptied, ends
				// with those two items. The temporary list is then cleared, and the slot stays
				// null until the next reset reattaches awardList.
				for(int i = 0; i < list.Count; ++i)
				{
					this.awardList.Add(list[i] as ActivityAward);
				}
				list.Clear();
			}
		}
	}
	
	
	/// <summary>
	/// Six-slot message: two ints in slots 0 and 1, three nested ActivityAwardList messages in
	/// slots 2 to 4, and limit in slot 5. The nested lists come from the factory when the object is
	/// built.
	/// </summary>
	public class ActivityRechargeItem : ProtoMessage, System.IDisposable, IObjectInPool
	{
		public int index;
		public int value;
		/// <summary>
		/// Field initializers run before the constructor body, so on its first call reset finds
		/// these nested lists non-null and resets them instead of creating new ones.
		/// </summary>
		public ActivityAwardList award_1 = ProtoFactory.Instance().create_instance("ActivityAwardList") as ActivityAwardList;
		public ActivityAwardList award_2 = ProtoFactory.Instance().create_instance("ActivityAwardList") as ActivityAwardList;
		public ActivityAwardList award_3 = ProtoFactory.Instance().create_instance("ActivityAwardList") as ActivityAwardList;
		public int limit;
		
		public ActivityRechargeItem()
		{
			m_field_size = 6;
			init_fields();
			reset();
		}
		
		public void reset()
		{
			ProtoField field = null;
			
			field = m_field_list[0];
			field.field_type = 1;
			field.int32_value = 0;
			this.index = 0;
			
			field = m_field_list[1];
			field.field_type = 1;
			field.int32_value = 0;
			this.value = 0;
			
			field = m_field_list[2];
			field.field_type = 8;
			field.field_type_name = "ActivityAwardList";
			// A nested list left null is recreated here; Deserialize leaves it null when the slot
			// holds no ActivityAwardList. After reset, therefore, all three award fields are
			// non-null.
			if(award_1 != null)
			{
				award_1.reset();
			}
			else
			{
				award_1 = ProtoFactory.Instance().create_instance("ActivityAwardList") as ActivityAwardList;
			}
			// The slot points at the nested object itself, so Serialize and reset both work on the
			// same instance.
			field.object_value = award_1;
			
			field = m_field_list[3];
			field.field_type = 8;
			field.field_type_name = "ActivityAwardList";
			if(award_2 != null)
			{
				award_2.reset();
			}
			else
			{
				award_2 = ProtoFactory.Instance().create_instance("ActivityAwardList") as ActivityAwardList;
			}
			field.object_value = award_2;
			
			field = m_field_list[4];
			field.field_type = 8;
			field.field_type_name = "ActivityAwardList";
			if(award_3 != null)
			{
				award_3.reset();
			}
			else
			{
				award_3 = ProtoFactory.Instance().create_instance("ActivityAwardList") as ActivityAwardList;
			}
			field.object_value = award_3;
			
			field = m_field_list[5];
			field.field_type = 1;
			field.int32_value = 0;
			this.limit = 0;
		}
		
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<ActivityRechargeItem>("ActivityRechargeItem", this);
		}
		
		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].int32_value = this.index;
			m_field_list[1].int32_value = this.value;
			m_field_list[2].object_value = this.award_1;
			m_field_list[3].object_value = this.award_2;
			m_field_list[4].object_value = this.award_3;
			m_field_list[5].int32_value = this.limit;
			serialize_stream(stream);
		}
		
		public override void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);
			
			ProtoField field = null;
			field = m_field_list[0];
			this.index = field.int32_value;
			field = m_field_list[1];
			this.value = field.int32_value;
			
			field = m_field_list[2];
			// The nested list that reset prepared is recycled before the instance left in the slot
			// by unserialize_stream is adopted. The slot is then nulled so this message holds the
			// only reference.
			if(this.award_1 != null)
			{
				this.award_1.Dispose();
			}
			this.award_1 = field.object_value as ActivityAwardList;
			field.object_value = null;
			
			field = m_field_list[3];
			if(this.award_2 != null)
			{
				this.award_2.Dispose();
			}
			this.award_2 = field.object_value as ActivityAwardList;
			field.object_value = null;
			
			field = m_field_list[4];
			if(this.award_3 != null)
			{
				this.award_3.Dispose();
			}
			this.award_3 = field.object_value as ActivityAwardList;
			field.object_value = null;
			field = m_field_list[5];
			this.limit = field.int32_value;
		}
	}
	
	/// <summary>
	/// Pairs an ActivityBase header with a repeated list of ActivityRechargeItem entries, using the
	/// same nested-slot and list-slot handling as the classes above.
	/// </summary>
	public class ActivityRecharge : ProtoMessage, System.IDisposable, IObjectInPool
	{
		public ActivityBase baseInfo = ProtoFactory.Instance().create_instance("ActivityBase") as ActivityBase;
		public List<ActivityRechargeItem> itemList = new List<ActivityRechargeItem>();
		
		public ActivityRecharge()
		{
			m_field_size = 2;
			init_fields();
			reset();
		}
		
		public void reset()
		{
			ProtoField field = null;
			
			field = m_field_list[0];
			field.field_type = 8;
			field.field_type_name = "ActivityBase";
			if(baseInfo != null)
			{
				baseInfo.reset();
			}
			else
			{
				baseInfo = ProtoFactory.Instance().create_instance("ActivityBase") as ActivityBase;
			}
			field.object_value = baseInfo;
			
			field = m_field_list[1];
			field.field_type = 108;
			field.field_type_name = "ActivityRechargeItem";
			// Disposing an item only recycles it through the factory; ActivityRechargeItem.Dispose
			// does not touch its three award lists.
			for(int i = 0; itemList != null && i < itemList.Count; ++i)
			{
				itemList[i].Dispose();
			}
			if(itemList != null)
			{
				itemList.Clear();
			}
			if(field.object_value == null)
			{
				field.object_value = itemList;
			}
			else
			{
				(field.object_value as IList).Clear();
			}
		}
		
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<ActivityRecharge>("ActivityRecharge", this);
		}
		
		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].object_value = this.baseInfo;
			m_field_list[1].object_value = this.itemList;
			serialize_stream(stream);
		}
		
		public override void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);
			
			ProtoField field = null;
			IList list = null;
			field = m_field_list[0];
			// baseInfo, reset at the start of Deserialize, is recycled here and replaced by
			// whatever ActivityBase the slot holds. It is null if the slot held none, and the next
			// reset then creates a fresh one.
			if(this.baseInfo != null)
			{
				this.baseInfo.Dispose();
			}
			this.baseInfo = field.object_value as ActivityBase;
			field.object_value = null;
			
			field = m_field_list[1];
			list = field.object_value as IList;
			field.object_value = null;
			if(list != null)
			{
				for(int i = 0; i < list.Count; ++i)
				{
					this.itemList.Add(list[i] as ActivityRechargeItem);
				}
				list.Clear();
			}
		}
	}
	
	/// <summary>
	/// Extends the recharge layout with three plain value lists and a double. modesres holds
	/// strings, modespos and modesrot hold ints, and each list has its own slot.
	/// </summary>
	public class ActivityRechargeB : ProtoMessage, System.IDisposable, IObjectInPool
	{
		public ActivityBase baseInfo = ProtoFactory.Instance().create_instance("ActivityBase") as ActivityBase;
		public List<ActivityRechargeItem> itemList = new List<ActivityRechargeItem>();
		public List<string> modesres = new List<string>();
		public List<int> modespos = new List<int>();
		public double modessize;
		public List<int> modesrot = new List<int>();
		
		public ActivityRechargeB()
		{
			m_field_size = 6;
			init_fields();
			reset();
		}
		
		public void reset()
		{
			ProtoField field = null;
			
			field = m_field_list[0];
			field.field_type = 8;
			field.field_type_name = "ActivityBase";
			if(baseInfo != null)
			{
				baseInfo.reset();
			}
			else
			{
				baseInfo = ProtoFactory.Instance().create_instance("ActivityBase") as ActivityBase;
			}
			field.object_value = baseInfo;
			
			field = m_field_list[1];
			field.field_type = 108;
			field.field_type_name = "ActivityRechargeItem";
			for(int i = 0; itemList != null && i < itemList.Count; ++i)
			{
				itemList[i].Dispose();
			}
			if(itemList != null)
			{
				itemList.Clear();
			}
			if(field.object_value == null)
			{
				field.object_value = itemList;
			}
			else
			{
				(field.object_value as IList).Clear();
			}
			
			field = m_field_list[2];
			field.field_type = 107;
			// Value lists are only cleared, because their elements are not pooled messages and
			// need no Dispose.
			modesres.Clear();
			if(field.object_value == null)
			{
				field.object_value = modesres;
			}
			else
			{
				(field.object_value as IList).Clear();
			}
			
			field = m_field_list[3];
			field.field_type = 101;
			modespos.Clear();
			if(field.object_value == null)
			{
				field.object_value = modespos;
			}
			else
			{
				(field.object_value as IList).Clear();
			}
			
			field = m_field_list[4];
			field.field_type = 6;
			field.double_value = 0;
			this.modessize = 0;
			
			field = m_field_list[5];
			field.field_type = 101;
			modesrot.Clear();
			if(field.object_value == null)
			{
				field.object_value = modesrot;
			}
			else
			{
				(field.object_value as IList).Clear();
			}
		}
		
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<ActivityRechargeB>("ActivityRechargeB", this);
		}
		
		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].object_value = this.baseInfo;
			m_field_list[1].object_value = this.itemList;
			m_field_list[2].object_value = this.modesres;
			m_field_list[3].object_value = this.modespos;
			m_field_list[4].double_value = this.modessize;
			m_field_list[5].object_value = this.modesrot;
			serialize_stream(stream);
		}
		
		public override void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);
			
			ProtoField field = null;
			IList list = null;
			field = m_field_list[0];
			if(this.baseInfo != null)
			{
				this.baseInfo.Dispose();
			}
			this.baseInfo = field.object_value as ActivityBase;
			field.object_value = null;
			
			field = m_field_list[1];
			list = field.object_value as IList;
			field.object_value = null;
			if(list != null)
			{
				for(int i = 0; i < list.Count; ++i)
				{
					this.itemList.Add(list[i] as ActivityRechargeItem);
				}
				list.Clear();
			}
			
			field = m_field_list[2];
			// Unlike the message lists, these three value lists are adopted directly from the
			// slots instead of being copied. After Deserialize the fields therefore reference the
			// lists that unserialize_stream produced, and the nulled slots are reattached to those
			// fields by the next reset.
			this.modesres = field.object_value as List<string>;
			field.object_value = null;
			
			field = m_field_list[3];
			this.modespos = field.object_value as List<int>;
			field.object_value = null;
			field = m_field_list[4];
			this.modessize = field.double_value;
			field = m_field_list[5];
			this.modesrot = field.object_value as List<int>;
			field.object_value = null;
		}
	}
	
	
	/// <summary>
	/// Same layout as ActivityRechargeItem but without limit, so it has five slots and award_3 sits
	/// in the last one.
	/// </summary>
	public class ActivityRechargeFItem : ProtoMessage, System.IDisposable, IObjectInPool
	{
		public int index;
		public int value;
		
		public ActivityAwardList award_1 = ProtoFactory.Instance().create_instance("ActivityAwardList") as ActivityAwardList;

		public ActivityAwardList award_2 = ProtoFactory.Instance().create_instance("ActivityAwardList") as ActivityAwardList;
		
		public ActivityAwardList award_3 = ProtoFactory.Instance().create_instance("ActivityAwardList") as ActivityAwardList;
		
		public ActivityRechargeFItem()
		{
			m_field_size = 5;
			init_fields();
			reset();
		}
		
		public void reset()
		{
			ProtoField field = null;
			
			field = m_field_list[0];
			field.field_type = 1;
			field.int32_value = 0;
			this.index = 0;
			
			field = m_field_list[1];
			field.field_type = 1;
			field.int32_value = 0;
			this.value = 0;
			
			field = m_field_list[2];
			field.field_type = 8;
			field.field_type_name = "ActivityAwardList";
			if(award_1 != null)
			{
				award_1.reset();
			}
			else
			{
				award_1 = ProtoFactory.Instance().create_instance("ActivityAwardList") as ActivityAwardList;
			}
			field.object_value = award_1;
			
			field = m_field_list[3];
			field.field_type = 8;
			field.field_type_name = "ActivityAwardList";
			if(award_2 != null)
			{
				award_2.reset();
			}
			else
			{
				award_2 = ProtoFactory.Instance().create_instance("ActivityAwardList") as ActivityAwardList;
			}
			field.object_value = award_2;
			
			field = m_field_list[4];
			field.field_type = 8;
			field.field_type_name = "ActivityAwardList";
			if(award_3 != null)
			{
				award_3.reset();
			}
			else
			{
				award_3 = ProtoFactory.Instance().create_instance("ActivityAwardList") as ActivityAwardList;
			}
			field.object_value = award_3;
		}
		
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<ActivityRechargeFItem>("ActivityRechargeFItem", this);
		}
		
		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].int32_value = this.index;
			m_field_list[1].int32_value = this.value;
			m_field_list[2].object_value = this.award_1;
			m_field_list[3].object_value = this.award_2;
			m_field_list[4].object_value = this.award_3;
			serialize_stream(stream);
		}
		
		public override void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);
			
			ProtoField field = null;
			field = m_field_list[0];
			this.index = field.int32_value;
			field = m_field_list[1];
			this.value = field.int32_value;
			
			field = m_field_list[2];
			if(this.award_1 != null)
			{
				this.award_1.Dispose();
			}
			this.award_1 = field.object_value as ActivityAwardList;
			field.object_value = null;
			
			field = m_field_list[3];
			if(this.award_2 != null)
			{
				this.award_2.Dispose();
			}
			this.award_2 = field.object_value as ActivityAwardList;
			field.object_value = null;
			
			field = m_field_list[4];
			if(this.award_3 != null)
			{
				this.award_3.Dispose();
			}
			this.award_3 = field.object_value as ActivityAwardList;
			field.object_value = null;
		}
	}
	
	/// <summary>
	/// Groups ActivityRechargeFItem entries under an index and objCount. objCount is a field of its
	/// own and is not derived from itemList.Count anywhere here.
	/// </summary>
	public class ActivityRechargeFItemList : ProtoMessage, System.IDisposable, IObjectInPool
	{
		public int index;
		public int objCount;
		public List<ActivityRechargeFItem> itemList = new List<ActivityRechargeFItem>();
		
		public ActivityRechargeFItemList()
		{
			m_field_size = 3;
			init_fields();
			reset();
		}
		
		public void reset()
		{
			ProtoField field = null;
			
			field = m_field_list[0];
			field.field_type = 1;
			field.int32_value = 0;
			this.index = 0;
			
			field = m_field_list[1];
			field.field_type = 1;
			field.int32_value = 0;
			this.objCount = 0;
			
			field = m_field_list[2];
			field.field_type = 108;
			field.field_type_name = "ActivityRechargeFItem";
			for(int i = 0; itemList != null && i < itemList.Count; ++i)
			{
				itemList[i].Dispose();
			}
			if(itemList != null)
			{
				itemList.Clear();
			}
			if(field.object_value == null)
			{
				field.object_value = itemList;
			}
			else
			{
				(field.object_value as IList).Clear();
			}
		}
		
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<ActivityRechargeFItemList>("ActivityRechargeFItemList", this);
		}
		
		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].int32_value = this.index;
			m_field_list[1].int32_value = this.objCount;
			m_field_list[2].object_value = this.itemList;
			serialize_stream(stream);
		}
		
		public override void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);
			
			ProtoField field = null;
			IList list = null;
			field = m_field_list[0];
			this.index = field.int32_value;
			field = m_field_list[1];
			this.objCount = field.int32_value;
			
			field = m_field_list[2];
			list = field.object_value as IList;
			field.object_value = null;
			if(list != null)
			{
				for(int i = 0; i < list.Count; ++i)
				{
					this.itemList.Add(list[i] as ActivityRechargeFItem);
				}
				list.Clear();
			}
		}
	}
	
	/// <summary>
	/// Top of the F layout: an ActivityBase header followed by a list of ActivityRechargeFItemList,
	/// each holding ActivityRechargeFItem entries with three award lists. One instance can thus own
	/// three levels of pooled objects, and reset hands back only the top-level list entries.
	/// </summary>
	public class ActivityRechargeF : ProtoMessage, System.IDisposable, IObjectInPool
	{
		public ActivityBase baseInfo = ProtoFactory.Instance().create_instance("ActivityBase") as ActivityBase;
		public List<ActivityRechargeFItemList> list = new List<ActivityRechargeFItemList>();
		
		public ActivityRechargeF()
		{
			m_field_size = 2;
			init_fields();
			reset();
		}
		
		public void reset()
		{
			ProtoField field = null;
			
			field = m_field_list[0];
			field.field_type = 8;
			field.field_type_name = "ActivityBase";
			if(baseInfo != null)
			{
				baseInfo.reset();
			}
			else
			{
				baseInfo = ProtoFactory.Instance().create_instance("ActivityBase") as ActivityBase;
			}
			field.object_value = baseInfo;
			
			field = m_field_list[1];
			field.field_type = 108;
			field.field_type_name = "ActivityRechargeFItemList";
			for(int i = 0; list != null && i < list.Count; ++i)
			{
				list[i].Dispose();
			}
			if(list != null)
			{
				list.Clear();
			}
			if(field.object_value == null)
			{
				field.object_value = list;
			}
			else
			{
				(field.object_value as IList).Clear();
			}
		}
		
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<ActivityRechargeF>("ActivityRechargeF", this);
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
			
			ProtoField field = null;
			// This local IList shadows the list field, so the field has to be reached as this.list
			// below. Renaming either one changes which list the loop reads and which it writes.
			IList list = null;
			field = m_field_list[0];
			if(this.baseInfo != null)
			{
				this.baseInfo.Dispose();
			}
			this.baseInfo = field.object_value as ActivityBase;
			field.object_value = null;
			
			field = m_field_list[1];
			list = field.object_value as IList;
			field.object_value = null;
			if(list != null)
			{
				for(int i = 0; i < list.Count; ++i)
				{
					this.list.Add(list[i] as ActivityRechargeFItemList);
				}
				list.Clear();
			}
		}
	}
}
