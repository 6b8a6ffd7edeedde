/*
 * Defines pooled message classes that mirror their public members into indexed ProtoField slots
 * inherited from ProtoMessage, so that serialize_stream and unserialize_stream can write and read
 * them. Each constructor sets a slot count, calls init_fields and then reset, which gives every
 * slot its type code and binds it to a default value, a member list or a nested message. Serialize
 * copies the members into the slots just before writing. Deserialize resets, reads, then moves
 * each slot's value back into its member and detaches list and message slots. Instances and nested
 * messages are created by ProtoFactory from a type-name string, and Dispose hands them back to it
 * under that same string.
 */
using System;
using System.Collections;
using System.Collections.Generic;
namespace msg
{
	/// <summary>
	/// Holds six lists of AchievementCommon, one per slot, 0 through 5 in the order the members are
	/// declared; reset, Serialize and Deserialize must agree on that index for each list.
	/// </summary>
	public class ActivityDaily : ProtoMessage, IDisposable, IObjectInPool
	{
		/// <summary>
		/// The list objects created here are never replaced by this class; reset and Deserialize
		/// only empty them and refill them.
		/// </summary>
		public List<AchievementCommon> killMonster = new List<AchievementCommon>();
		public List<AchievementCommon> bounty = new List<AchievementCommon>();
		public List<AchievementCommon> weekDaily = new List<AchievementCommon>();
		public List<AchievementCommon> activity = new List<AchievementCommon>();
		public List<AchievementCommon> copy = new List<AchievementCommon>();
		public List<AchievementCommon> interest = new List<AchievementCommon>();
		/// <summary>
		/// The order matters: the slot count is set before init_fields, and reset then configures
		/// slots 0 to 5, so the slot list must already hold six entries when reset runs.
		/// </summary>
		public ActivityDaily()
		{
			// Six is the highest slot index used below plus one; adding a list means raising this
			// number and extending reset, Serialize and Deserialize together.
			m_field_size = 6ul;
			init_fields();
			reset();
		}
		/// <summary>
		/// Returns the object to an empty state. Each list's elements are disposed back to the
		/// factory and the list is cleared. Each slot is given its list type code and element type
		/// name, and is bound to its member list.
		/// </summary>
		public void reset()
		{
			var field = m_field_list[0];
			// Every slot holding a list of messages in this file gets code 108 together with the
			// element type name, which here matches the list's element type.
			field.field_type = 108ul;
			field.field_type_name = "AchievementCommon";
			// Disposing each element before Clear hands pooled AchievementCommon objects back to
			// the factory; on an empty list both the loop and Clear are skipped.
			if (killMonster != null && killMonster.Count > 0)
			{
				for (int i = 0; i < killMonster.Count; i++)
				{
					killMonster[i].Dispose();
				}
				killMonster.Clear();
			}
			// The slot is null right after construction and after Deserialize detaches it, so this
			// branch rebinds the member list; otherwise the slot still holds a list, usually this
			// same member list, and it is cleared in place.
			if (field.object_value == null)
			{
				field.object_value = killMonster;
			}
			else
			{
				(field.object_value as IList).Clear();
			}
			// Same steps as slot 0, for bounty.
			field = m_field_list[1];
			field.field_type = 108ul;
			field.field_type_name = "AchievementCommon";
			if (bounty != null && bounty.Count > 0)
			{
				for (int i = 0; i < bounty.Count; i++)
				{
					bounty[i].Dispose();
				}
				bounty.Clear();
			}
			if (field.object_value == null)
			{
				field.object_value = bounty;
			}
			else
			{
				(field.object_value as IList).Clear();
			}
			// Same steps for weekDaily at slot 2.
			field = m_field_list[2];
			field.field_type = 108ul;
			field.field_type_name = "AchievementCommon";
			if (weekDaily != null && weekDaily.Count > 0)
			{
				for (int i = 0; i < weekDaily.Count; i++)
				{
					weekDaily[i].Dispose();
				}
				weekDaily.Clear();
			}
			if (field.object_value == null)
			{
				field.object_value = weekDaily;
			}
			else
			{
				(field.object_value as IList).Clear();
			}
			// Same steps for activity at slot 3.
			field = m_field_list[3];
			field.field_type = 108ul;
			field.field_type_name = "AchievementCommon";
			if (activity != null && activity.Count > 0)
			{
				for (int i = 0; i < activity.Count; i++)
				{
					activity[i].Dispose();
				}
				activity.Clear();
			}
			if (field.object_value == null)
			{
				field.object_value = activity;
			}
			else
			{
				(field.object_value as IList).Clear();
			}
			// Same steps for copy at slot 4.
			field = m_field_list[4];
			field.field_type = 108ul;
			field.field_type_name = "AchievementCommon";
			if (copy != null && copy.Count > 0)
			{
				for (int i = 0; i < copy.Count; i++)
				{
					copy[i].Dispose();
				}
				copy.Clear();
			}
			if (field.object_value == null)
			{
				field.object_value = copy;
			}
			else
			{
				(field.object_value as IList).Clear();
			}
			// Same steps for interest at slot 5.
			field = m_field_list[5];
			field.field_type = 108ul;
			field.field_type_name = "AchievementCommon";
			if (interest != null && interest.Count > 0)
			{
				for (int i = 0; i < interest.Count; i++)
				{
					interest[i].Dispose();
				}
				interest.Clear();
			}
			if (field.object_value == null)
			{
				field.object_value = interest;
			}
			else
			{
				(field.object_value as IList).Clear();
			}
		}
		/// <summary>
		/// Only passes this instance to the factory under its type name; it does not call reset or
		/// dispose the list elements itself.
		/// </summary>
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<ActivityDaily>("ActivityDaily", this);
		}
		/// <summary>
		/// Slots are rebound before each write because Deserialize leaves them null, and a member
		/// list may have been reached only through the field since then.
		/// </summary>
		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].object_value = killMonster;
			m_field_list[1].object_value = bounty;
			m_field_list[2].object_value = weekDaily;
			m_field_list[3].object_value = activity;
			m_field_list[4].object_value = copy;
			m_field_list[5].object_value = interest;
			serialize_stream(stream);
		}
		/// <summary>
		/// Rebuilds the lists from a stream. The members are emptied first, the stream fills the
		/// slots, and then each slot's list is copied into its member list.
		/// </summary>
		public override void Deserialize(ProtoReaderStream stream)
		{
			// Reset runs first so old elements are recycled and the member lists are empty before
			// decoded entries are appended to them.
			reset();
			unserialize_stream(stream);
			ProtoField field = null;
			IList tmplist = null;
			field = m_field_list[0];
			// The decoded list is read from the slot and the slot is nulled at once, so the next
			// reset or Serialize rebinds it to the member list.
			tmplist = field.object_value as IList;
			field.object_value = null;
			if (tmplist != null)
			{
				for (int i = 0; i < tmplist.Count; i++)
				{
					// The as cast yields null for any entry that is not an AchievementCommon, so
					// the member list can then contain null entries.
					killMonster.Add(tmplist[i] as AchievementCommon);
				}
				// Clearing the temporary list drops its references, leaving the member list as the
				// only holder of the decoded elements.
				tmplist.Clear();
			}
			field = m_field_list[1];
			tmplist = field.object_value as IList;
			field.object_value = null;
			if (tmplist != null)
			{
				for (int i = 0; i < tmplist.Count; i++)
				{
					bounty.Add(tmplist[i] as AchievementCommon);
				}
				tmplist.Clear();
			}
			field = m_field_list[2];
			tmplist = field.object_value as IList;
			field.object_value = null;
			if (tmplist != null)
			{
				for (int i = 0; i < tmplist.Count; i++)
				{
					weekDaily.Add(tmplist[i] as AchievementCommon);
				}
				tmplist.Clear();
			}
			field = m_field_list[3];
			tmplist = field.object_value as IList;
			field.object_value = null;
			if (tmplist != null)
			{
				for (int i = 0; i < tmplist.Count; i++)
				{
					activity.Add(tmplist[i] as AchievementCommon);
				}
				tmplist.Clear();
			}
			field = m_field_list[4];
			tmplist = field.object_value as IList;
			field.object_value = null;
			if (tmplist != null)
			{
				for (int i = 0; i < tmplist.Count; i++)
				{
					copy.Add(tmplist[i] as AchievementCommon);
				}
				tmplist.Clear();
			}
			field = m_field_list[5];
			tmplist = field.object_value as IList;
			field.object_value = null;
			if (tmplist != null)
			{
				for (int i = 0; i < tmplist.Count; i++)
				{
					interest.Add(tmplist[i] as AchievementCommon);
				}
				tmplist.Clear();
			}
		}
	}
	/// <summary>
	/// Same list-of-messages pattern as ActivityDaily with two slots: guild at 0 and pvp at 1.
	/// </summary>
	public class SocialRelation : ProtoMessage, IDisposable, IObjectInPool
	{
		public List<AchievementCommon> guild = new List<AchievementCommon>();
		public List<AchievementCommon> pvp = new List<AchievementCommon>();
		public SocialRelation()
		{
			// Two slots, matching the indices 0 and 1 used by reset, Serialize and Deserialize.
			m_field_size = 2ul;
			init_fields();
			reset();
		}
		public void reset()
		{
			var field = m_field_list[0];
			field.field_type = 108ul;
			field.field_type_name = "AchievementCommon";
			// Elements go back to the factory pool before the list is cleared, as in
			// ActivityDaily.
			if (guild != null && guild.Count > 0)
			{
				for (int i = 0; i < guild.Count; i++)
				{
					guild[i].Dispose();
				}
				guild.Clear();
			}
			if (field.object_value == null)
			{
				field.object_value = guild;
			}
			else
			{
				(field.object_value as IList).Clear();
			}
			// Slot 1 repeats the same steps for pvp.
			field = m_field_list[1];
			field.field_type = 108ul;
			field.field_type_name = "AchievementCommon";
			if (pvp != null && pvp.Count > 0)
			{
				for (int i = 0; i < pvp.Count; i++)
				{
					pvp[i].Dispose();
				}
				pvp.Clear();
			}
			if (field.object_value == null)
			{
				field.object_value = pvp;
			}
			else
			{
				(field.object_value as IList).Clear();
			}
		}
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<SocialRelation>("SocialRelation", this);
		}
		/// <summary>
		/// Both slots are rebound here because Deserialize leaves them null.
		/// </summary>
		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].object_value = guild;
			m_field_list[1].object_value = pvp;
			serialize_stream(stream);
		}
		public override void Deserialize(ProtoReaderStream stream)
		{
			// As in ActivityDaily: reset, read, then copy each detached slot list into its member
			// list.
			reset();
			unserialize_stream(stream);
			ProtoField field = null;
			IList tmplist = null;
			field = m_field_list[0];
			tmplist = field.object_value as IList;
			field.object_value = null;
			if (tmplist != null)
			{
				for (int i = 0; i < tmplist.Count; i++)
				{
					// Entries that are not AchievementCommon are added as null by the as cast.
					guild.Add(tmplist[i] as AchievementCommon);
				}
				tmplist.Clear();
			}
			field = m_field_list[1];
			tmplist = field.object_value as IList;
			field.object_value = null;
			if (tmplist != null)
			{
				for (int i = 0; i < tmplist.Count; i++)
				{
					pvp.Add(tmplist[i] as AchievementCommon);
				}
				tmplist.Clear();
			}
		}
	}
	/// <summary>
	/// Pairs a double value with a list of strings: coin is slot 0, endIdList is slot 1.
	/// </summary>
	public class richesAchieve : ProtoMessage, IDisposable, IObjectInPool
	{
		public double coin;
		public List<string> endIdList = new List<string>();
		public richesAchieve()
		{
			m_field_size = 2ul;
			init_fields();
			reset();
		}
		public void reset()
		{
			var field = m_field_list[0];
			// The double slot carries its value in double_value, unlike the int32 slots elsewhere
			// in this file.
			field.field_type = 6ul;
			field.double_value = 0;
			coin = 0;
			field = m_field_list[1];
			// Code 107 is set for the string-list slots in this file; no element type name is set,
			// unlike the message lists.
			field.field_type = 107ul;
			// Strings are not pooled, so the list is only cleared, with no Dispose loop.
			endIdList.Clear();
			if (field.object_value == null)
			{
				field.object_value = endIdList;
			}
			else
			{
				(field.object_value as IList).Clear();
			}
		}
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<richesAchieve>("richesAchieve", this);
		}
		public override void Serialize(ProtoWriterStream stream)
		{
			// The double goes into double_value and the list is rebound, because Deserialize nulls
			// the list slot.
			m_field_list[0].double_value = coin;
			m_field_list[1].object_value = endIdList;
			serialize_stream(stream);
		}
		public override void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);
			ProtoField field = null;
			field = m_field_list[0];
			// Scalars are read back from the slot's value and never detached.
			coin = field.double_value;
			field = m_field_list[1];
			// The decoded list object itself becomes endIdList rather than being copied; if the
			// slot does not hold a List<string>, the as cast makes endIdList null.
			endIdList = field.object_value as List<string>;
			// Nulling the slot makes the next reset bind it to whichever list endIdList now refers
			// to.
			field.object_value = null;
		}
	}
	/// <summary>
	/// Same shape as richesAchieve, but slot 0 is an int32 count stored in int32_value.
	/// </summary>
	public class CheckInAchieve : ProtoMessage, IDisposable, IObjectInPool
	{
		public int day;
		public List<string> endIdList = new List<string>();
		public CheckInAchieve()
		{
			m_field_size = 2ul;
			init_fields();
			reset();
		}
		public void reset()
		{
			var field = m_field_list[0];
			// Code 1 goes with int32_value for plain integers throughout this file.
			field.field_type = 1ul;
			field.int32_value = 0;
			day = 0;
			field = m_field_list[1];
			field.field_type = 107ul;
			// endIdList is cleared here and then rebound, or the slot's own list is cleared.
			endIdList.Clear();
			if (field.object_value == null)
			{
				field.object_value = endIdList;
			}
			else
			{
				(field.object_value as IList).Clear();
			}
		}
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<CheckInAchieve>("CheckInAchieve", this);
		}
		public override void Serialize(ProtoWriterStream stream)
		{
			// The list slot is rebound here because Deserialize leaves it null.
			m_field_list[0].int32_value = day;
			m_field_list[1].object_value = endIdList;
			serialize_stream(stream);
		}
		public override void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);
			ProtoField field = null;
			field = m_field_list[0];
			day = field.int32_value;
			field = m_field_list[1];
			// Takes over the decoded list object, as in richesAchieve.
			endIdList = field.object_value as List<string>;
			field.object_value = null;
		}
	}
	/// <summary>
	/// Combines two nested messages (slots 0 and 1) with a list of AchievementCommon (slot 2).
	/// </summary>
	public class KindJourney : ProtoMessage, IDisposable, IObjectInPool
	{
		/// <summary>
		/// Nested messages come from the factory by name; the as cast leaves the member null if the
		/// factory returns another type, and reset then asks the factory again.
		/// </summary>
		public richesAchieve rich = ProtoFactory.Instance().create_instance("richesAchieve") as richesAchieve;
		public CheckInAchieve checkIn = ProtoFactory.Instance().create_instance("CheckInAchieve") as CheckInAchieve;
		public List<AchievementCommon> store = new List<AchievementCommon>();
		public KindJourney()
		{
			m_field_size = 3ul;
			init_fields();
			reset();
		}
		public void reset()
		{
			var field = m_field_list[0];
			// Code 8 with a type name is used for every single nested-message slot in this file.
			field.field_type = 8ul;
			field.field_type_name = "richesAchieve";
			// An existing nested object is reused and emptied by its own reset; a new one is
			// created only when the member is null.
			if (rich == null)
			{
				rich = ProtoFactory.Instance().create_instance("richesAchieve") as richesAchieve;
			}
			else
			{
				rich.reset();
			}
			// After reset the slot always points at the current rich object, whichever branch ran.
			field.object_value = rich;
			field = m_field_list[1];
			field.field_type = 8ul;
			field.field_type_name = "CheckInAchieve";
			if (checkIn == null)
			{
				// Same reuse-or-create step for checkIn.
				checkIn = ProtoFactory.Instance().create_instance("CheckInAchieve") as CheckInAchieve;
			}
			else
			{
				checkIn.reset();
			}
			field.object_value = checkIn;
			field = m_field_list[2];
			field.field_type = 108ul;
			field.field_type_name = "AchievementCommon";
			// The list slot follows the same dispose-clear-rebind steps as ActivityDaily.
			if (store != null && store.Count > 0)
			{
				for (int i = 0; i < store.Count; i++)
				{
					store[i].Dispose();
				}
				store.Clear();
			}
			if (field.object_value == null)
			{
				field.object_value = store;
			}
			else
			{
				(field.object_value as IList).Clear();
			}
		}
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<KindJourney>("KindJourney", this);
		}
		public override void Serialize(ProtoWriterStream stream)
		{
			// The nested objects are bound to their slots by reference and written together with
			// the list.
			m_field_list[0].object_value = rich;
			m_field_list[1].object_value = checkIn;
			m_field_list[2].object_value = store;
			serialize_stream(stream);
		}
		public override void Deserialize(ProtoReaderStream stream)
		{
			// After reading, each nested slot's decoded object replaces the member, and the list
			// slot is copied as before.
			reset();
			unserialize_stream(stream);
			ProtoField field = null;
			IList tmplist = null;
			field = m_field_list[0];
			// The current rich goes back to the pool before the decoded instance from the slot is
			// adopted; if the slot holds no richesAchieve, rich ends up null.
			if (rich != null)
			{
				rich.Dispose();
			}
			rich = field.object_value as richesAchieve;
			// Detaching the slot lets the next reset bind whichever rich is current.
			field.object_value = null;
			field = m_field_list[1];
			if (checkIn != null)
			{
				checkIn.Dispose();
			}
			// Same swap for checkIn: dispose the old object, adopt the decoded one, detach the
			// slot.
			checkIn = field.object_value as CheckInAchieve;
			field.object_value = null;
			field = m_field_list[2];
			tmplist = field.object_value as IList;
			field.object_value = null;
			if (tmplist != null)
			{
				for (int i = 0; i < tmplist.Count; i++)
				{
					// Entries are copied with an as cast, so wrong-typed entries become null.
					store.Add(tmplist[i] as AchievementCommon);
				}
				tmplist.Clear();
			}
		}
	}
	/// <summary>
	/// Mixes two message lists (slots 0 and 1) with two nested list-holder messages (slots 2 and
	/// 3).
	/// </summary>
	public class FashionInfo : ProtoMessage, IDisposable, IObjectInPool
	{
		public List<FashionSark> sarkList = new List<FashionSark>();
		public List<Fashion> fashionList = new List<Fashion>();
		/// <summary>
		/// The member name show goes with slot 2 and type FactionShowList; factionItemList goes
		/// with slot 3 and type FashionItemList.
		/// </summary>
		public FactionShowList show = ProtoFactory.Instance().create_instance("FactionShowList") as FactionShowList;
		public FashionItemList factionItemList = ProtoFactory.Instance().create_instance("FashionItemList") as FashionItemList;
		public FashionInfo()
		{
			m_field_size = 4ul;
			init_fields();
			reset();
		}
		public void reset()
		{
			var field = m_field_list[0];
			field.field_type = 108ul;
			field.field_type_name = "FashionSark";
			// FashionSark elements are disposed to the pool before the list is cleared.
			if (sarkList != null && sarkList.Count > 0)
			{
				for (int i = 0; i < sarkList.Count; i++)
				{
					sarkList[i].Dispose();
				}
				sarkList.Clear();
			}
			if (field.object_value == null)
			{
				field.object_value = sarkList;
			}
			else
			{
				(field.object_value as IList).Clear();
			}
			field = m_field_list[1];
			field.field_type = 108ul;
			field.field_type_name = "Fashion";
			// Slot 1 does the same for Fashion elements.
			if (fashionList != null && fashionList.Count > 0)
			{
				for (int i = 0; i < fashionList.Count; i++)
				{
					fashionList[i].Dispose();
				}
				fashionList.Clear();
			}
			if (field.object_value == null)
			{
				field.object_value = fashionList;
			}
			else
			{
				(field.object_value as IList).Clear();
			}
			field = m_field_list[2];
			field.field_type = 8ul;
			field.field_type_name = "FactionShowList";
			// The nested holders are reused through their own reset, which in turn disposes their
			// list elements.
			if (show == null)
			{
				show = ProtoFactory.Instance().create_instance("FactionShowList") as FactionShowList;
			}
			else
			{
				show.reset();
			}
			field.object_value = show;
			field = m_field_list[3];
			field.field_type = 8ul;
			field.field_type_name = "FashionItemList";
			if (factionItemList == null)
			{
				factionItemList = ProtoFactory.Instance().create_instance("FashionItemList") as FashionItemList;
			}
			else
			{
				factionItemList.reset();
			}
			field.object_value = factionItemList;
		}
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<FashionInfo>("FashionInfo", this);
		}
		/// <summary>
		/// All four slots are rebound before writing, because Deserialize detaches every one of
		/// them.
		/// </summary>
		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].object_value = sarkList;
			m_field_list[1].object_value = fashionList;
			m_field_list[2].object_value = show;
			m_field_list[3].object_value = factionItemList;
			serialize_stream(stream);
		}
		public override void Deserialize(ProtoReaderStream stream)
		{
			// Lists are copied element by element, while the nested holders are swapped for the
			// decoded instances.
			reset();
			unserialize_stream(stream);
			ProtoField field = null;
			IList tmplist = null;
			field = m_field_list[0];
			tmplist = field.object_value as IList;
			field.object_value = null;
			if (tmplist != null)
			{
				for (int i = 0; i < tmplist.Count; i++)
				{
					// The as cast turns any entry that is not a FashionSark into null.
					sarkList.Add(tmplist[i] as FashionSark);
				}
				tmplist.Clear();
			}
			field = m_field_list[1];
			tmplist = field.object_value as IList;
			field.object_value = null;
			if (tmplist != null)
			{
				for (int i = 0; i < tmplist.Count; i++)
				{
					fashionList.Add(tmplist[i] as Fashion);
				}
				tmplist.Clear();
			}
			field = m_field_list[2];
			// The old show object is returned to the pool before the decoded one is adopted.
			if (show != null)
			{
				show.Dispose();
			}
			show = field.object_value as FactionShowList;
			field.object_value = null;
			field = m_field_list[3];
			// Same swap for factionItemList at slot 3.
			if (factionItemList != null)
			{
				factionItemList.Dispose();
			}
			factionItemList = field.object_value as FashionItemList;
			field.object_value = null;
		}
	}
	/// <summary>
	/// Slot order differs from declaration order: type 0, level 1, attr 2, nextAttr 3, fight 4, exp
	/// 5.
	/// </summary>
	public class FashionSark : ProtoMessage, IDisposable, IObjectInPool
	{
		public int type;
		public int level;
		public int fight;
		public int exp;
		/// <summary>
		/// attr and nextAttr are separate FactionAttr instances from the factory, so resetting or
		/// disposing one leaves the other alone.
		/// </summary>
		public FactionAttr attr = ProtoFactory.Instance().create_instance("FactionAttr") as FactionAttr;
		public FactionAttr nextAttr = ProtoFactory.Instance().create_instance("FactionAttr") as FactionAttr;
		public FashionSark()
		{
			m_field_size = 6ul;
			init_fields();
			reset();
		}
		public void reset()
		{
			var field = m_field_list[0];
			field.field_type = 1ul;
			field.int32_value = 0;
			type = 0;
			field = m_field_list[1];
			field.field_type = 1ul;
			field.int32_value = 0;
			level = 0;
			field = m_field_list[2];
			// Slots 2 and 3 hold nested FactionAttr objects, placed between the level and fight
			// integers.
			field.field_type = 8ul;
			field.field_type_name = "FactionAttr";
			if (attr == null)
			{
				attr = ProtoFactory.Instance().create_instance("FactionAttr") as FactionAttr;
			}
			else
			{
				attr.reset();
			}
			field.object_value = attr;
			field = m_field_list[3];
			field.field_type = 8ul;
			field.field_type_name = "FactionAttr";
			if (nextAttr == null)
			{
				nextAttr = ProtoFactory.Instance().create_instance("FactionAttr") as FactionAttr;
			}
			else
			{
				nextAttr.reset();
			}
			field.object_value = nextAttr;
			// fight is written at slot 4 even though it is declared before attr; the slot index
			// decides the position, not the declaration.
			field = m_field_list[4];
			field.field_type = 1ul;
			field.int32_value = 0;
			fight = 0;
			field = m_field_list[5];
			field.field_type = 1ul;
			field.int32_value = 0;
			exp = 0;
		}
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<FashionSark>("FashionSark", this);
		}
		public override void Serialize(ProtoWriterStream stream)
		{
			// The integers are copied into int32_value and the nested objects are bound by
			// reference.
			m_field_list[0].int32_value = type;
			m_field_list[1].int32_value = level;
			m_field_list[2].object_value = attr;
			m_field_list[3].object_value = nextAttr;
			m_field_list[4].int32_value = fight;
			m_field_list[5].int32_value = exp;
			serialize_stream(stream);
		}
		public override void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);
			ProtoField field = null;
			field = m_field_list[0];
			type = field.int32_value;
			field = m_field_list[1];
			level = field.int32_value;
			// The old attr is disposed and replaced by the decoded FactionAttr from slot 2;
			// nextAttr follows at slot 3.
			field = m_field_list[2];
			if (attr != null)
			{
				attr.Dispose();
			}
			attr = field.object_value as FactionAttr;
			field.object_value = null;
			field = m_field_list[3];
			if (nextAttr != null)
			{
				nextAttr.Dispose();
			}
			nextAttr = field.object_value as FactionAttr;
			field.object_value = null;
			// The trailing integers are read from slots 4 and 5 as plain values.
			field = m_field_list[4];
			fight = field.int32_value;
			field = m_field_list[5];
			exp = field.int32_value;
		}
	}
	/// <summary>
	/// Slots are id 0, isActivate 1, star 2, attr 3, nextAttr 4, fight 5, so fight again comes
	/// after the nested objects.
	/// </summary>
	public class Fashion : ProtoMessage, IDisposable, IObjectInPool
	{
		public int id;
		public bool isActivate;
		public int star;
		public int fight;
		public FactionAttr attr = ProtoFactory.Instance().create_instance("FactionAttr") as FactionAttr;
		public FactionAttr nextAttr = ProtoFactory.Instance().create_instance("FactionAttr") as FactionAttr;
		public Fashion()
		{
			m_field_size = 6ul;
			init_fields();
			reset();
		}
		public void reset()
		{
			var field = m_field_list[0];
			field.field_type = 1ul;
			field.int32_value = 0;
			id = 0;
			field = m_field_list[1];
			// The bool slot uses code 10 but stores its value in int32_value.
			field.field_type = 10ul;
			field.int32_value = 0;
			isActivate = false;
			field = m_field_list[2];
			field.field_type = 1ul;
			field.int32_value = 0;
			star = 0;
			field = m_field_list[3];
			field.field_type = 8ul;
			field.field_type_name = "FactionAttr";
			if (attr == null)
			{
				attr = ProtoFactory.Instance().create_instance("FactionAttr") as FactionAttr;
			}
			else
			{
				attr.reset();
			}
			field.object_value = attr;
			field = m_field_list[4];
			field.field_type = 8ul;
			field.field_type_name = "FactionAttr";
			if (nextAttr == null)
			{
				nextAttr = ProtoFactory.Instance().create_instance("FactionAttr") as FactionAttr;
			}
			else
			{
				nextAttr.reset();
			}
			field.object_value = nextAttr;
			field = m_field_list[5];
			field.field_type = 1ul;
			field.int32_value = 0;
			fight = 0;
		}
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<Fashion>("Fashion", this);
		}
		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].int32_value = id;
			// true is written as 1 and false as 0.
			m_field_list[1].int32_value = (isActivate == true ? 1 : 0);
			m_field_list[2].int32_value = star;
			m_field_list[3].object_value = attr;
			m_field_list[4].object_value = nextAttr;
			m_field_list[5].int32_value = fight;
			serialize_stream(stream);
		}
		public override void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);
			ProtoField field = null;
			field = m_field_list[0];
			id = field.int32_value;
			field = m_field_list[1];
			// Any nonzero value decodes as true, so 1 and 5 both give true and only 0 gives false.
			isActivate = (field.int32_value == 0 ? false : true);
			field = m_field_list[2];
			star = field.int32_value;
			field = m_field_list[3];
			if (attr != null)
			{
				attr.Dispose();
			}
			// Same dispose-and-adopt swap as FashionSark, for slots 3 and 4.
			attr = field.object_value as FactionAttr;
			field.object_value = null;
			field = m_field_list[4];
			if (nextAttr != null)
			{
				nextAttr.Dispose();
			}
			nextAttr = field.object_value as FactionAttr;
			field.object_value = null;
			field = m_field_list[5];
			fight = field.int32_value;
		}
	}
	/// <summary>
	/// A leaf message of three int32 slots, attack 0, defense 1 and hp 2, with nothing nested, so
	/// reset only zeroes values.
	/// </summary>
	public class FactionAttr : ProtoMessage, IDisposable, IObjectInPool
	{
		public int attack;
		public int defense;
		public int hp;
		public FactionAttr()
		{
			m_field_size = 3ul;
			init_fields();
			reset();
		}
		public void reset()
		{
			var field = m_field_list[0];
			field.field_type = 1ul;
			field.int32_value = 0;
			attack = 0;
			field = m_field_list[1];
			field.field_type = 1ul;
			field.int32_value = 0;
			defense = 0;
			field = m_field_list[2];
			field.field_type = 1ul;
			field.int32_value = 0;
			hp = 0;
		}
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<FactionAttr>("FactionAttr", this);
		}
		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].int32_value = attack;
			m_field_list[1].int32_value = defense;
			m_field_list[2].int32_value = hp;
			serialize_stream(stream);
		}
		/// <summary>
		/// Reset zeroes the three slots before reading, so any slot the stream leaves unset reads
		/// back as 0.
		/// </summary>
		public override void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);
			ProtoField field = null;
			field = m_field_list[0];
			attack = field.int32_value;
			field = m_field_list[1];
			defense = field.int32_value;
			field = m_field_list[2];
			hp = field.int32_value;
		}
	}
	/// <summary>
	/// Wraps a single list of FactionShow at slot 0, and is used as a nested message by
	/// FashionInfo.
	/// </summary>
	public class FactionShowList : ProtoMessage, IDisposable, IObjectInPool
	{
		public List<FactionShow> showList = new List<FactionShow>();
		public FactionShowList()
		{
			m_field_size = 1ul;
			init_fields();
			reset();
		}
		public void reset()
		{
			var field = m_field_list[0];
			field.field_type = 108ul;
			field.field_type_name = "FactionShow";
			// Elements are disposed to the pool before the list is cleared.
			if (showList != null && showList.Count > 0)
			{
				for (int i = 0; i < showList.Count; i++)
				{
					showList[i].Dispose();
				}
				showList.Clear();
			}
			if (field.object_value == null)
			{
				field.object_value = showList;
			}
			else
			{
				(field.object_value as IList).Clear();
			}
		}
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<FactionShowList>("FactionShowList", this);
		}
		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].object_value = showList;
			serialize_stream(stream);
		}
		public override void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);
			ProtoField field = null;
			IList tmplist = null;
			field = m_field_list[0];
			// The slot's list is taken and detached, then its entries are copied into showList.
			tmplist = field.object_value as IList;
			field.object_value = null;
			if (tmplist != null)
			{
				for (int i = 0; i < tmplist.Count; i++)
				{
					showList.Add(tmplist[i] as FactionShow);
				}
				tmplist.Clear();
			}
		}
	}
	/// <summary>
	/// Two int32 slots: type at 0 and id at 1.
	/// </summary>
	public class FactionShow : ProtoMessage, IDisposable, IObjectInPool
	{
		public int type;
		public int id;
		public FactionShow()
		{
			m_field_size = 2ul;
			init_fields();
			reset();
		}
		public void reset()
		{
			var field = m_field_list[0];
			field.field_type = 1ul;
			field.int32_value = 0;
			type = 0;
			field = m_field_list[1];
			field.field_type = 1ul;
			field.int32_value = 0;
			id = 0;
		}
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<FactionShow>("FactionShow", this);
		}
		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].int32_value = type;
			m_field_list[1].int32_value = id;
			serialize_stream(stream);
		}
		public override void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);
			ProtoField field = null;
			field = m_field_list[0];
			type = field.int32_value;
			field = m_field_list[1];
			id = field.int32_value;
		}
	}
	/// <summary>
	/// An int32 type at slot 0 and a string list uuids at slot 1, handled like endIdList in
	/// richesAchieve.
	/// </summary>
	public class ResolveFashion : ProtoMessage, IDisposable, IObjectInPool
	{
		public int type;
		public List<string> uuids = new List<string>();
		public ResolveFashion()
		{
			m_field_size = 2ul;
			init_fields();
			reset();
		}
		public void reset()
		{
			var field = m_field_list[0];
			field.field_type = 1ul;
			field.int32_value = 0;
			type = 0;
			field = m_field_list[1];
			field.field_type = 107ul;
			// The strings are only cleared; there is nothing to return to the pool.
			uuids.Clear();
			if (field.object_value == null)
			{
				field.object_value = uuids;
			}
			else
			{
				(field.object_value as IList).Clear();
			}
		}
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<ResolveFashion>("ResolveFashion", this);
		}
		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].int32_value = type;
			m_field_list[1].object_value = uuids;
			serialize_stream(stream);
		}
		public override void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);
			ProtoField field = null;
			field = m_field_list[0];
			type = field.int32_value;
			field = m_field_list[1];
			// Takes over the decoded list object itself; if the slot does not hold a List<string>,
			// uuids becomes null.
			uuids = field.object_value as List<string>;
			field.object_value = null;
		}
	}
	/// <summary>
	/// An int32 id at slot 0 and a bool state at slot 1, the bool carried in int32_value.
	/// </summary>
	public class ChangeFashion : ProtoMessage, IDisposable, IObjectInPool
	{
		public int id;
		public bool state;
		public ChangeFashion()
		{
			m_field_size = 2ul;
			init_fields();
			reset();
		}
		public void reset()
		{
			var field = m_field_list[0];
			field.field_type = 1ul;
			field.int32_value = 0;
			id = 0;
			field = m_field_list[1];
			field.field_type = 10ul;
			field.int32_value = 0;
			state = false;
		}
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<ChangeFashion>("ChangeFashion", this);
		}
		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].int32_value = id;
			// true is written as 1 and false as 0, as in Fashion.
			m_field_list[1].int32_value = (state == true ? 1 : 0);
			serialize_stream(stream);
		}
		public override void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);
			ProtoField field = null;
			field = m_field_list[0];
			id = field.int32_value;
			field = m_field_list[1];
			// Any nonzero stored value decodes as true.
			state = (field.int32_value == 0 ? false : true);
		}
	}
	/// <summary>
	/// Wraps a single list of Items at slot 0, and is used as a nested message by FashionInfo.
	/// </summary>
	public class FashionItemList : ProtoMessage, IDisposable, IObjectInPool
	{
		public List<Items> itemList = new List<Items>();
		public FashionItemList()
		{
			m_field_size = 1ul;
			init_fields();
			reset();
		}
		public void reset()
		{
			var field = m_field_list[0];
			field.field_type = 108ul;
			field.field_type_name = "Items";
			// Each Items element is disposed before the list is cleared, as with the other pooled
			// lists.
			if (itemList != null && itemList.Count > 0)
			{
				for (int i = 0; i < itemList.Count; i++)
				{
					itemList[i].Dispose();
				}
				itemList.Clear();
			}
			if (field.object_value == null)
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
			ProtoFactory.Instance().recycle_instance<FashionItemList>("FashionItemList", this);
		}
		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].object_value = itemList;
			serialize_stream(stream);
		}
		public override void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);
			ProtoField field = null;
			IList tmplist = null;
			field = m_field_list[0];
			// The slot's list is taken and detached, then its entries are copied into itemList.
			tmplist = field.object_value as IList;
			field.object_value = null;
			if (tmplist != null)
			{
				for (int i = 0; i < tmplist.Count; i++)
				{
					// The as cast turns any entry that is not an Items into null.
					itemList.Add(tmplist[i] as Items);
				}
				tmplist.Clear();
			}
		}
	}
	/// <summary>
	/// Two int32 slots, choice at 0 and rate at 1, zeroed by reset before every read.
	/// </summary>
	public class answerRate : ProtoMessage, IDisposable, IObjectInPool
	{
		public int choice;
		public int rate;
		public answerRate()
		{
			m_field_size = 2ul;
			init_fields();
			reset();
		}
		public void reset()
		{
			var field = m_field_list[0];
			field.field_type = 1ul;
			field.int32_value = 0;
			choice = 0;
			field = m_field_list[1];
			field.field_type = 1ul;
			field.int32_value = 0;
			rate = 0;
		}
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<answerRate>("answerRate", this);
		}
		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].int32_value = choice;
			m_field_list[1].int32_value = rate;
			serialize_stream(stream);
		}
		public override void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);
			ProtoField field = null;
			field = m_field_list[0];
			choice = field.int32_value;
			field = m_field_list[1];
			rate = field.int32_value;
		}
	}
}
