/*
 * Defines pooled message classes that move values between public fields and a fixed array of
 * ProtoField slots inherited from ProtoMessage. Each constructor sets the slot count, calls
 * init_fields and then reset, which writes a type code and a zero value into every slot and zeroes
 * the matching field. Serialize copies every field into the slot at the same index and hands off
 * to serialize_stream. Deserialize resets, lets unserialize_stream fill the slots, and then copies
 * each slot value out or takes it over. Nested messages come from ProtoFactory, and Dispose
 * returns an instance to ProtoFactory through recycle_instance.
 */
using System;
using System.Collections.Generic;
namespace msg
{
	/// <summary>
	/// Seven-slot message whose slot order is time, state, step, isReady, group, against,
	/// joinBattle; reset, Serialize and Deserialize must all use the same index for each field.
	/// </summary>
	public class FactionAgainstPanel:ProtoMessage, System.IDisposable, IObjectInPool
	{
		public double time;
		public int state;
		public int step;
		public int isReady;
		/// <summary>
		/// The message owns its FactionGroup elements: reset calls Dispose on each one before
		/// clearing, so any element still referenced elsewhere after a reset has already been
		/// handed back to the pool.
		/// </summary>
		public List<FactionGroup> group=new List<FactionGroup>();
		public List<FactionAgainst> against=new List<FactionAgainst>();
		public int joinBattle;
		public FactionAgainstPanel()
		{
			// Must be set before init_fields. reset then addresses slots 0 through 6, so this
			// count has to match the seven fields mirrored below.
			m_field_size=7;
			init_fields();
			// reset comes after init_fields because it writes into the slots, and it links slots 4
			// and 5 to the group and against lists.
			reset();
		}

		public void reset()
		{
			// Each block sets the slot's type code and zero value and zeroes the mirrored field,
			// so a recycled instance starts from the same state as a new one.
			ProtoField p=m_field_list[0];
			p.field_type=6;
			p.double_value=0;
			time=0;
			p=m_field_list[1];
			p.field_type=1;
			p.int32_value=0;
			state=0;
			p=m_field_list[2];
			p.field_type=1;
			p.int32_value=0;
			step=0;
			p=m_field_list[3];
			p.field_type=1;
			p.int32_value=0;
			isReady=0;
			p=m_field_list[4];
			p.field_type=108;
			p.field_type_name="FactionGroup";
			// Each element is disposed before Clear so that pooled FactionGroup objects go back to
			// the factory; an empty list skips the loop entirely.
			if(group!=null)
			{
				if(group.Count>0)
				{
					for(int i=0;i<group.Count;i++)
					{
						group[i].Dispose();
					}
					group.Clear();
				}
			}
			// A null slot is linked to the group list itself. Otherwise the list the slot already
			// holds is emptied, which does nothing when that list is group, because group was
			// cleared just above.
			if(p.object_value==null)
			{
				p.object_value=group;
			}
			else{
				(p.object_value as System.Collections.IList).Clear();
			}
			p=m_field_list[5];
			p.field_type=108;
			p.field_type_name="FactionAgainst";
			if(against!=null)
			{
				if(against.Count>0)
				{
					for(int i=0;i<against.Count;i++)
					{
						against[i].Dispose();
					}
					against.Clear();
				}
			}
			if(p.object_value==null)
			{
				p.object_value=against;
			}
			else{
				(p.object_value as System.Collections.IList).Clear();
			}
			p=m_field_list[6];
			p.field_type=1;
			p.int32_value=0;
			joinBattle=0;
		}

		/// <summary>
		/// Hands this instance to the factory pool under its type name instead of releasing it;
		/// callers should not keep using the object after this call.
		/// </summary>
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<FactionAgainstPanel>("FactionAgainstPanel", this);
		}

		/// <summary>
		/// The fields are the source of truth: each one is copied into its slot right before
		/// serialize_stream, so any value written straight into a slot is overwritten. The lists
		/// are passed by reference, not copied.
		/// </summary>
		override public void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].double_value=time;
			m_field_list[1].int32_value=state;
			m_field_list[2].int32_value=step;
			m_field_list[3].int32_value=isReady;
			m_field_list[4].object_value=group;
			m_field_list[5].object_value=against;
			m_field_list[6].int32_value=joinBattle;
			serialize_stream(stream);
		}

		override public void Deserialize(ProtoReaderStream stream)
		{
			// reset disposes any elements left over from earlier use, so decoded items are added
			// to empty lists.
			reset();
			unserialize_stream(stream);
			ProtoField p=null;
			System.Collections.IList list=null;
			p=m_field_list[0];
			time=p.double_value;
			p=m_field_list[1];
			state=p.int32_value;
			p=m_field_list[2];
			step=p.int32_value;
			p=m_field_list[3];
			isReady=p.int32_value;
			p=m_field_list[4];
			// Elements decoded into slot 4 are moved into group one at a time, and the as cast
			// turns an element of any other type into a null entry. Nulling the slot makes the
			// next reset link it back to group. Clearing the decoded list leaves group as the only
			// holder of the elements.
			list=p.object_value as System.Collections.IList;
			p.object_value=null;
			if(list!=null)
			{
				for(int i=0;i<list.Count;i++)
				{
					group.Add(list[i] as FactionGroup);
				}
				list.Clear();
			}
			p=m_field_list[5];
			list=p.object_value as System.Collections.IList;
			p.object_value=null;
			if(list!=null)
			{
				for(int i=0;i<list.Count;i++)
				{
					against.Add(list[i] as FactionAgainst);
				}
				list.Clear();
			}
			p=m_field_list[6];
			joinBattle=p.int32_value;
		}

	}

	/// <summary>
	/// Eleven-slot message whose slots 2 and 3 hold nested BaseInfo and HumanShow messages instead
	/// of plain values.
	/// </summary>
	public class KingTemplePanel:ProtoMessage, System.IDisposable, IObjectInPool
	{
		public double time;
		public int code;
		/// <summary>
		/// The factory creates this when the object is built, before the constructor body runs, so
		/// the first reset finds it non-null and only resets it.
		/// </summary>
		public BaseInfo baseInfo=ProtoFactory.Instance().create_instance("BaseInfo") as BaseInfo;
		public HumanShow humanShow=ProtoFactory.Instance().create_instance("HumanShow") as HumanShow;
		public int winStreak;
		public int worldLevel;
		public string name1="";
		public string name2="";
		public int dailyReward;
		public string factionName="";
		public int viewCombat;
		public KingTemplePanel()
		{
			m_field_size=11;
			init_fields();
			reset();
		}

		public void reset()
		{
			ProtoField p=m_field_list[0];
			p.field_type=6;
			p.double_value=0;
			time=0;
			p=m_field_list[1];
			p.field_type=1;
			p.int32_value=0;
			code=0;
			p=m_field_list[2];
			p.field_type=8;
			p.field_type_name="BaseInfo";
			// A live nested message is reset in place. A null one, which Deserialize leaves behind
			// when slot 2 held no BaseInfo, is replaced with a new factory instance.
			if(baseInfo!=null)
			{
				baseInfo.reset();
			}
			else{
				baseInfo=ProtoFactory.Instance().create_instance("BaseInfo") as BaseInfo;
			}
			// Whichever branch ran, the slot ends up pointing at the current baseInfo.
			p.object_value=baseInfo;
			p=m_field_list[3];
			p.field_type=8;
			p.field_type_name="HumanShow";
			if(humanShow!=null)
			{
				humanShow.reset();
			}
			else{
				humanShow=ProtoFactory.Instance().create_instance("HumanShow") as HumanShow;
			}
			p.object_value=humanShow;
			p=m_field_list[4];
			p.field_type=1;
			p.int32_value=0;
			winStreak=0;
			p=m_field_list[5];
			p.field_type=1;
			p.int32_value=0;
			worldLevel=0;
			p=m_field_list[6];
			// Strings reset to the empty string, never null, in both the slot and the field.
			p.field_type=7;
			p.string_value="";
			name1="";
			p=m_field_list[7];
			p.field_type=7;
			p.string_value="";
			name2="";
			p=m_field_list[8];
			p.field_type=1;
			p.int32_value=0;
			dailyReward=0;
			p=m_field_list[9];
			p.field_type=7;
			p.string_value="";
			factionName="";
			p=m_field_list[10];
			p.field_type=1;
			p.int32_value=0;
			viewCombat=0;
		}

		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<KingTemplePanel>("KingTemplePanel", this);
		}

		override public void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].double_value=time;
			m_field_list[1].int32_value=code;
			// The nested messages are passed by reference, so whatever baseInfo and humanShow hold
			// at this moment is what gets written.
			m_field_list[2].object_value=baseInfo;
			m_field_list[3].object_value=humanShow;
			m_field_list[4].int32_value=winStreak;
			m_field_list[5].int32_value=worldLevel;
			m_field_list[6].string_value=name1;
			m_field_list[7].string_value=name2;
			m_field_list[8].int32_value=dailyReward;
			m_field_list[9].string_value=factionName;
			m_field_list[10].int32_value=viewCombat;
			serialize_stream(stream);
		}

		override public void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);
			ProtoField p=null;
			p=m_field_list[0];
			time=p.double_value;
			p=m_field_list[1];
			code=p.int32_value;
			p=m_field_list[2];
			// The current nested instance goes back to the pool, and then the field takes whatever
			// object the slot holds. If the slot holds no BaseInfo, the field becomes null.
			// Clearing the slot afterwards leaves the field as the only owner.
			if(baseInfo!=null) baseInfo.Dispose();
			baseInfo=p.object_value as BaseInfo;
			p.object_value=null;
			p=m_field_list[3];
			if(humanShow!=null) humanShow.Dispose();
			humanShow=p.object_value as HumanShow;
			p.object_value=null;
			p=m_field_list[4];
			winStreak=p.int32_value;
			p=m_field_list[5];
			worldLevel=p.int32_value;
			p=m_field_list[6];
			name1=p.string_value;
			p=m_field_list[7];
			name2=p.string_value;
			p=m_field_list[8];
			dailyReward=p.int32_value;
			p=m_field_list[9];
			factionName=p.string_value;
			p=m_field_list[10];
			viewCombat=p.int32_value;
		}

	}

	/// <summary>
	/// Two-slot message: objId is carried as a double in slot 0 and type as an int in slot 1.
	/// </summary>
	public class AssignReward:ProtoMessage, System.IDisposable, IObjectInPool
	{
		public double objId;
		public int type;
		public AssignReward()
		{
			m_field_size=2;
			init_fields();
			reset();
		}

		public void reset()
		{
			ProtoField p=m_field_list[0];
			p.field_type=6;
			p.double_value=0;
			objId=0;
			p=m_field_list[1];
			p.field_type=1;
			p.int32_value=0;
			type=0;
		}

		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<AssignReward>("AssignReward", this);
		}

		override public void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].double_value=objId;
			m_field_list[1].int32_value=type;
			serialize_stream(stream);
		}

		override public void Deserialize(ProtoReaderStream stream)
		{
			// reset runs before unserialize_stream so decoding starts from zeroed slots instead of
			// values left over from the previous pooled use.
			reset();
			unserialize_stream(stream);
			ProtoField p=null;
			p=m_field_list[0];
			objId=p.double_value;
			p=m_field_list[1];
			type=p.int32_value;
		}

	}

	/// <summary>
	/// Thirteen-slot message of flat values: one double, three strings and nine ints. It has no
	/// nested objects or lists, so reset has nothing to dispose.
	/// </summary>
	public class ChatContent:ProtoMessage, System.IDisposable, IObjectInPool
	{
		public double sourObjId;
		public string sourName="";
		public int sourOcc;
		public int sourLevel;
		public int sourVip;
		public int sourTitle;
		public int type;
		public string content="";
		public string uuid="";
		public int subType;
		public int kind;
		public int mapId;
		public int psId;
		public ChatContent()
		{
			m_field_size=13;
			init_fields();
			reset();
		}

		public void reset()
		{
			ProtoField p=m_field_list[0];
			p.field_type=6;
			p.double_value=0;
			sourObjId=0;
			p=m_field_list[1];
			p.field_type=7;
			p.string_value="";
			sourName="";
			p=m_field_list[2];
			p.field_type=1;
			p.int32_value=0;
			sourOcc=0;
			p=m_field_list[3];
			p.field_type=1;
			p.int32_value=0;
			sourLevel=0;
			p=m_field_list[4];
			p.field_type=1;
			p.int32_value=0;
			sourVip=0;
			p=m_field_list[5];
			p.field_type=1;
			p.int32_value=0;
			sourTitle=0;
			p=m_field_list[6];
			p.field_type=1;
			p.int32_value=0;
			type=0;
			p=m_field_list[7];
			p.field_type=7;
			p.string_value="";
			content="";
			p=m_field_list[8];
			p.field_type=7;
			p.string_value="";
			uuid="";
			p=m_field_list[9];
			p.field_type=1;
			p.int32_value=0;
			subType=0;
			p=m_field_list[10];
			p.field_type=1;
			p.int32_value=0;
			kind=0;
			p=m_field_list[11];
			p.field_type=1;
			p.int32_value=0;
			mapId=0;
			p=m_field_list[12];
			p.field_type=1;
			p.int32_value=0;
			psId=0;
		}

		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<ChatContent>("ChatContent", this);
		}

		/// <summary>
		/// Slot index follows declaration order, so sourObjId is slot 0 and psId is slot 12. A new
		/// field needs the next index here, in reset and in Deserialize, plus a larger
		/// m_field_size.
		/// </summary>
		override public void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].double_value=sourObjId;
			m_field_list[1].string_value=sourName;
			m_field_list[2].int32_value=sourOcc;
			m_field_list[3].int32_value=sourLevel;
			m_field_list[4].int32_value=sourVip;
			m_field_list[5].int32_value=sourTitle;
			m_field_list[6].int32_value=type;
			m_field_list[7].string_value=content;
			m_field_list[8].string_value=uuid;
			m_field_list[9].int32_value=subType;
			m_field_list[10].int32_value=kind;
			m_field_list[11].int32_value=mapId;
			m_field_list[12].int32_value=psId;
			serialize_stream(stream);
		}

		override public void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);
			ProtoField p=null;
			p=m_field_list[0];
			sourObjId=p.double_value;
			p=m_field_list[1];
			sourName=p.string_value;
			p=m_field_list[2];
			sourOcc=p.int32_value;
			p=m_field_list[3];
			sourLevel=p.int32_value;
			p=m_field_list[4];
			sourVip=p.int32_value;
			p=m_field_list[5];
			sourTitle=p.int32_value;
			p=m_field_list[6];
			type=p.int32_value;
			p=m_field_list[7];
			content=p.string_value;
			p=m_field_list[8];
			uuid=p.string_value;
			p=m_field_list[9];
			subType=p.int32_value;
			p=m_field_list[10];
			kind=p.int32_value;
			p=m_field_list[11];
			mapId=p.int32_value;
			p=m_field_list[12];
			psId=p.int32_value;
		}

	}

	/// <summary>
	/// Two-slot message that pairs a code with one nested SingleItem.
	/// </summary>
	public class ChatEquip:ProtoMessage, System.IDisposable, IObjectInPool
	{
		public int code;
		public SingleItem item=ProtoFactory.Instance().create_instance("SingleItem") as SingleItem;
		public ChatEquip()
		{
			m_field_size=2;
			init_fields();
			reset();
		}

		public void reset()
		{
			ProtoField p=m_field_list[0];
			p.field_type=1;
			p.int32_value=0;
			code=0;
			p=m_field_list[1];
			p.field_type=8;
			p.field_type_name="SingleItem";
			// Resetting the existing item in place avoids a factory call. A fresh SingleItem is
			// created only when Deserialize has left item null.
			if(item!=null)
			{
				item.reset();
			}
			else{
				item=ProtoFactory.Instance().create_instance("SingleItem") as SingleItem;
			}
			p.object_value=item;
		}

		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<ChatEquip>("ChatEquip", this);
		}

		override public void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].int32_value=code;
			m_field_list[1].object_value=item;
			serialize_stream(stream);
		}

		override public void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);
			ProtoField p=null;
			p=m_field_list[0];
			code=p.int32_value;
			p=m_field_list[1];
			// Disposing before reassigning returns the previous item to the pool before the field
			// is pointed at the decoded one.
			if(item!=null) item.Dispose();
			item=p.object_value as SingleItem;
			p.object_value=null;
		}

	}

	/// <summary>
	/// Same pattern as ChatEquip, with a uuid string in slot 1 that moves the SingleItem to slot 2.
	/// </summary>
	public class ItemCache:ProtoMessage, System.IDisposable, IObjectInPool
	{
		public int code;
		public string uuid="";
		public SingleItem item=ProtoFactory.Instance().create_instance("SingleItem") as SingleItem;
		public ItemCache()
		{
			m_field_size=3;
			init_fields();
			reset();
		}

		public void reset()
		{
			ProtoField p=m_field_list[0];
			p.field_type=1;
			p.int32_value=0;
			code=0;
			p=m_field_list[1];
			p.field_type=7;
			p.string_value="";
			uuid="";
			p=m_field_list[2];
			p.field_type=8;
			p.field_type_name="SingleItem";
			if(item!=null)
			{
				item.reset();
			}
			else{
				item=ProtoFactory.Instance().create_instance("SingleItem") as SingleItem;
			}
			p.object_value=item;
		}

		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<ItemCache>("ItemCache", this);
		}

		override public void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].int32_value=code;
			m_field_list[1].string_value=uuid;
			m_field_list[2].object_value=item;
			serialize_stream(stream);
		}

		override public void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);
			ProtoField p=null;
			p=m_field_list[0];
			code=p.int32_value;
			p=m_field_list[1];
			uuid=p.string_value;
			p=m_field_list[2];
			// If slot 2 holds anything other than a SingleItem, the as cast sets item to null, and
			// the next reset then creates a fresh one from the factory.
			if(item!=null) item.Dispose();
			item=p.object_value as SingleItem;
			p.object_value=null;
		}

	}

	/// <summary>
	/// Five int slots; reset and Deserialize have no nested objects or lists to manage.
	/// </summary>
	public class ChatLimit:ProtoMessage, System.IDisposable, IObjectInPool
	{
		public int type;
		public int level;
		public int vipLevel;
		public int vipHLevel;
		public int cd;
		public ChatLimit()
		{
			m_field_size=5;
			init_fields();
			reset();
		}

		public void reset()
		{
			ProtoField p=m_field_list[0];
			p.field_type=1;
			p.int32_value=0;
			type=0;
			p=m_field_list[1];
			p.field_type=1;
			p.int32_value=0;
			level=0;
			p=m_field_list[2];
			p.field_type=1;
			p.int32_value=0;
			vipLevel=0;
			p=m_field_list[3];
			p.field_type=1;
			p.int32_value=0;
			vipHLevel=0;
			p=m_field_list[4];
			p.field_type=1;
			p.int32_value=0;
			cd=0;
		}

		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<ChatLimit>("ChatLimit", this);
		}

		override public void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].int32_value=type;
			m_field_list[1].int32_value=level;
			m_field_list[2].int32_value=vipLevel;
			m_field_list[3].int32_value=vipHLevel;
			m_field_list[4].int32_value=cd;
			serialize_stream(stream);
		}

		override public void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);
			ProtoField p=null;
			p=m_field_list[0];
			type=p.int32_value;
			p=m_field_list[1];
			level=p.int32_value;
			p=m_field_list[2];
			vipLevel=p.int32_value;
			p=m_field_list[3];
			vipHLevel=p.int32_value;
			p=m_field_list[4];
			cd=p.int32_value;
		}

	}

	/// <summary>
	/// Single-slot wrapper around a list of ChatLimit messages.
	/// </summary>
	public class ChatLimitInfo:ProtoMessage, System.IDisposable, IObjectInPool
	{
		public List<ChatLimit> list=new List<ChatLimit>();
		public ChatLimitInfo()
		{
			m_field_size=1;
			init_fields();
			reset();
		}

		public void reset()
		{
			ProtoField p=m_field_list[0];
			p.field_type=108;
			p.field_type_name="ChatLimit";
			if(list!=null)
			{
				if(list.Count>0)
				{
					for(int i=0;i<list.Count;i++)
					{
						// Each ChatLimit is returned to the pool before the list is emptied, so
						// the list never keeps disposed entries.
						list[i].Dispose();
					}
					list.Clear();
				}
			}
			if(p.object_value==null)
			{
				p.object_value=list;
			}
			else{
				(p.object_value as System.Collections.IList).Clear();
			}
		}

		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<ChatLimitInfo>("ChatLimitInfo", this);
		}

		override public void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].object_value=list;
			serialize_stream(stream);
		}

		override public void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);
			ProtoField p=null;
			// This local shadows the list field, which is why the field is reached through
			// this.list below.
			System.Collections.IList list=null;
			p=m_field_list[0];
			list=p.object_value as System.Collections.IList;
			p.object_value=null;
			if(list!=null)
			{
				for(int i=0;i<list.Count;i++)
				{
					this.list.Add(list[i] as ChatLimit);
				}
				list.Clear();
			}
		}

	}

	/// <summary>
	/// The largest message here, with 22 slots (indexes 0 to 21). It mixes ints, two doubles, one
	/// float, one string, three lists of pooled messages and one list of ints.
	/// </summary>
	public class CopyWinResult:ProtoMessage, System.IDisposable, IObjectInPool
	{
		public int delayTime;
		public int passTime;
		public int score;
		public int kill;
		public double exp;
		/// <summary>
		/// This is the only float field, and it is held in slot 5 through float_value.
		/// </summary>
		public float expAddPer;
		public int extraScore;
		public double extraExp;
		public int result;
		public int copyTimes;
		public List<ExchangeFayin> fayinReward=new List<ExchangeFayin>();
		/// <summary>
		/// Holds plain ints, so reset only clears this list; there are no elements to dispose.
		/// </summary>
		public List<int> extParam=new List<int>();
		public int star;
		public List<SingleItem> itemList=new List<SingleItem>();
		public List<SingleItem> firstList=new List<SingleItem>();
		public int help;
		public int helpScore;
		public int pvpScore;
		public int streakScore;
		public int honor;
		public string name="";
		public int copper;
		public CopyWinResult()
		{
			m_field_size=22;
			init_fields();
			reset();
		}

		public void reset()
		{
			ProtoField p=m_field_list[0];
			p.field_type=1;
			p.int32_value=0;
			delayTime=0;
			p=m_field_list[1];
			p.field_type=1;
			p.int32_value=0;
			passTime=0;
			p=m_field_list[2];
			p.field_type=1;
			p.int32_value=0;
			score=0;
			p=m_field_list[3];
			p.field_type=1;
			p.int32_value=0;
			kill=0;
			p=m_field_list[4];
			p.field_type=6;
			p.double_value=0;
			exp=0;
			p=m_field_list[5];
			p.field_type=5;
			p.float_value=0;
			expAddPer=0;
			p=m_field_list[6];
			p.field_type=1;
			p.int32_value=0;
			extraScore=0;
			p=m_field_list[7];
			p.field_type=6;
			p.double_value=0;
			extraExp=0;
			p=m_field_list[8];
			p.field_type=1;
			p.int32_value=0;
			result=0;
			p=m_field_list[9];
			p.field_type=1;
			p.int32_value=0;
			copyTimes=0;
			p=m_field_list[10];
			p.field_type=108;
			p.field_type_name="ExchangeFayin";
			if(fayinReward!=null)
			{
				if(fayinReward.Count>0)
				{
					for(int i=0;i<fayinReward.Count;i++)
					{
						fayinReward[i].Dispose();
					}
					fayinReward.Clear();
				}
			}
			if(p.object_value==null)
			{
				p.object_value=fayinReward;
			}
			else{
				(p.object_value as System.Collections.IList).Clear();
			}
			p=m_field_list[11];
			p.field_type=101;
			// Cleared without disposing anything, unlike the message lists around it.
			extParam.Clear();
			if(p.object_value==null)
			{
				p.object_value=extParam;
			}
			else{
				(p.object_value as System.Collections.IList).Clear();
			}
			p=m_field_list[12];
			p.field_type=1;
			p.int32_value=0;
			star=0;
			p=m_field_list[13];
			p.field_type=108;
			// Slots 13 and 14 both carry SingleItem lists, so each list must stay bound to its own
			// index in Serialize and Deserialize.
			p.field_type_name="SingleItem";
			if(itemList!=null)
			{
				if(itemList.Count>0)
				{
					for(int i=0;i<itemList.Count;i++)
					{
						itemList[i].Dispose();
					}
					itemList.Clear();
				}
			}
			if(p.object_value==null)
			{
				p.object_value=itemList;
			}
			else{
				(p.object_value as System.Collections.IList).Clear();
			}
			p=m_field_list[14];
			p.field_type=108;
			p.field_type_name="SingleItem";
			if(firstList!=null)
			{
				if(firstList.Count>0)
				{
					for(int i=0;i<firstList.Count;i++)
					{
						firstList[i].Dispose();
					}
					firstList.Clear();
				}
			}
			if(p.object_value==null)
			{
				p.object_value=firstList;
			}
			else{
				(p.object_value as System.Collections.IList).Clear();
			}
			p=m_field_list[15];
			p.field_type=1;
			p.int32_value=0;
			help=0;
			p=m_field_list[16];
			p.field_type=1;
			p.int32_value=0;
			helpScore=0;
			p=m_field_list[17];
			p.field_type=1;
			p.int32_value=0;
			pvpScore=0;
			p=m_field_list[18];
			p.field_type=1;
			p.int32_value=0;
			streakScore=0;
			p=m_field_list[19];
			p.field_type=1;
			p.int32_value=0;
			honor=0;
			p=m_field_list[20];
			p.field_type=7;
			p.string_value="";
			name="";
			p=m_field_list[21];
			p.field_type=1;
			p.int32_value=0;
			copper=0;
		}

		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<CopyWinResult>("CopyWinResult", this);
		}

		override public void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].int32_value=delayTime;
			m_field_list[1].int32_value=passTime;
			m_field_list[2].int32_value=score;
			m_field_list[3].int32_value=kill;
			m_field_list[4].double_value=exp;
			m_field_list[5].float_value=expAddPer;
			m_field_list[6].int32_value=extraScore;
			m_field_list[7].double_value=extraExp;
			m_field_list[8].int32_value=result;
			m_field_list[9].int32_value=copyTimes;
			m_field_list[10].object_value=fayinReward;
			m_field_list[11].object_value=extParam;
			m_field_list[12].int32_value=star;
			m_field_list[13].object_value=itemList;
			m_field_list[14].object_value=firstList;
			m_field_list[15].int32_value=help;
			m_field_list[16].int32_value=helpScore;
			m_field_list[17].int32_value=pvpScore;
			m_field_list[18].int32_value=streakScore;
			m_field_list[19].int32_value=honor;
			m_field_list[20].string_value=name;
			m_field_list[21].int32_value=copper;
			serialize_stream(stream);
		}

		override public void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);
			ProtoField p=null;
			System.Collections.IList list=null;
			p=m_field_list[0];
			delayTime=p.int32_value;
			p=m_field_list[1];
			passTime=p.int32_value;
			p=m_field_list[2];
			score=p.int32_value;
			p=m_field_list[3];
			kill=p.int32_value;
			p=m_field_list[4];
			exp=p.double_value;
			p=m_field_list[5];
			expAddPer=p.float_value;
			p=m_field_list[6];
			extraScore=p.int32_value;
			p=m_field_list[7];
			extraExp=p.double_value;
			p=m_field_list[8];
			result=p.int32_value;
			p=m_field_list[9];
			copyTimes=p.int32_value;
			p=m_field_list[10];
			list=p.object_value as System.Collections.IList;
			p.object_value=null;
			if(list!=null)
			{
				for(int i=0;i<list.Count;i++)
				{
					fayinReward.Add(list[i] as ExchangeFayin);
				}
				list.Clear();
			}
			p=m_field_list[11];
			// The int list is taken over by reference rather than copied element by element.
			// extParam becomes the list decoded into slot 11, or null if the slot held no
			// List<int>.
			extParam=p.object_value as List<int>;
			p.object_value=null;
			p=m_field_list[12];
			star=p.int32_value;
			p=m_field_list[13];
			// Item lists, by contrast, are copied into the existing itemList and firstList, which
			// reset has already emptied and disposed.
			list=p.object_value as System.Collections.IList;
			p.object_value=null;
			if(list!=null)
			{
				for(int i=0;i<list.Count;i++)
				{
					itemList.Add(list[i] as SingleItem);
				}
				list.Clear();
			}
			p=m_field_list[14];
			list=p.object_value as System.Collections.IList;
			p.object_value=null;
			if(list!=null)
			{
				for(int i=0;i<list.Count;i++)
				{
					firstList.Add(list[i] as SingleItem);
				}
				list.Clear();
			}
			p=m_field_list[15];
			help=p.int32_value;
			p=m_field_list[16];
			helpScore=p.int32_value;
			p=m_field_list[17];
			pvpScore=p.int32_value;
			p=m_field_list[18];
			streakScore=p.int32_value;
			p=m_field_list[19];
			honor=p.int32_value;
			p=m_field_list[20];
			name=p.string_value;
			p=m_field_list[21];
			copper=p.int32_value;
		}

	}

	/// <summary>
	/// Two-slot message: an int appearTime and a list of ints.
	/// </summary>
	public class MonsterAppear:ProtoMessage, System.IDisposable, IObjectInPool
	{
		public int appearTime;
		public List<int> occArr=new List<int>();
		public MonsterAppear()
		{
			m_field_size=2;
			init_fields();
			reset();
		}

		public void reset()
		{
			ProtoField p=m_field_list[0];
			p.field_type=1;
			p.int32_value=0;
			appearTime=0;
			p=m_field_list[1];
			p.field_type=101;
			// The int list is cleared first. It is then linked into the slot when the slot is
			// empty, which is the case after every Deserialize.
			occArr.Clear();
			if(p.object_value==null)
			{
				p.object_value=occArr;
			}
			else{
				(p.object_value as System.Collections.IList).Clear();
			}
		}

		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<MonsterAppear>("MonsterAppear", this);
		}

		override public void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].int32_value=appearTime;
			m_field_list[1].object_value=occArr;
			serialize_stream(stream);
		}

		override public void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);
			ProtoField p=null;
			p=m_field_list[0];
			appearTime=p.int32_value;
			p=m_field_list[1];
			// Like extParam in CopyWinResult, occArr is replaced by the slot's list itself.
			// Nulling the slot lets the next reset link occArr back into it.
			occArr=p.object_value as List<int>;
			p.object_value=null;
		}

	}

	/// <summary>
	/// Eight-slot message of seven ints, plus cdTm carried as a double in slot 6.
	/// </summary>
	public class CopyInfo:ProtoMessage, System.IDisposable, IObjectInPool
	{
		public int times;
		public int addTimes;
		public int vipBuyTimes;
		public int totalTimes;
		public int entry;
		public int code;
		public double cdTm;
		public int awardFlag;
		public CopyInfo()
		{
			m_field_size=8;
			init_fields();
			reset();
		}

		public void reset()
		{
			ProtoField p=m_field_list[0];
			p.field_type=1;
			p.int32_value=0;
			times=0;
			p=m_field_list[1];
			p.field_type=1;
			p.int32_value=0;
			addTimes=0;
			p=m_field_list[2];
			p.field_type=1;
			p.int32_value=0;
			vipBuyTimes=0;
			p=m_field_list[3];
			p.field_type=1;
			p.int32_value=0;
			totalTimes=0;
			p=m_field_list[4];
			p.field_type=1;
			p.int32_value=0;
			entry=0;
			p=m_field_list[5];
			p.field_type=1;
			p.int32_value=0;
			code=0;
			p=m_field_list[6];
			p.field_type=6;
			p.double_value=0;
			cdTm=0;
			p=m_field_list[7];
			p.field_type=1;
			p.int32_value=0;
			awardFlag=0;
		}

		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<CopyInfo>("CopyInfo", this);
		}

		override public void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].int32_value=times;
			m_field_list[1].int32_value=addTimes;
			m_field_list[2].int32_value=vipBuyTimes;
			m_field_list[3].int32_value=totalTimes;
			m_field_list[4].int32_value=entry;
			m_field_list[5].int32_value=code;
			m_field_list[6].double_value=cdTm;
			m_field_list[7].int32_value=awardFlag;
			serialize_stream(stream);
		}

		override public void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);
			ProtoField p=null;
			p=m_field_list[0];
			times=p.int32_value;
			p=m_field_list[1];
			addTimes=p.int32_value;
			p=m_field_list[2];
			vipBuyTimes=p.int32_value;
			p=m_field_list[3];
			totalTimes=p.int32_value;
			p=m_field_list[4];
			entry=p.int32_value;
			p=m_field_list[5];
			code=p.int32_value;
			p=m_field_list[6];
			cdTm=p.double_value;
			p=m_field_list[7];
			awardFlag=p.int32_value;
		}

	}

	/// <summary>
	/// Two int slots, mapId then ext, handled the same way as AssignReward.
	/// </summary>
	public class CopyQuickFinishRequest:ProtoMessage, System.IDisposable, IObjectInPool
	{
		public int mapId;
		public int ext;
		public CopyQuickFinishRequest()
		{
			m_field_size=2;
			init_fields();
			reset();
		}

		public void reset()
		{
			ProtoField p=m_field_list[0];
			p.field_type=1;
			p.int32_value=0;
			mapId=0;
			p=m_field_list[1];
			p.field_type=1;
			p.int32_value=0;
			ext=0;
		}

		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<CopyQuickFinishRequest>("CopyQuickFinishRequest", this);
		}

		override public void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].int32_value=mapId;
			m_field_list[1].int32_value=ext;
			serialize_stream(stream);
		}

		override public void Deserialize(ProtoReaderStream stream)
		{
			// Both fields are overwritten from the decoded slots, so values set before this call
			// do not survive it.
			reset();
			unserialize_stream(stream);
			ProtoField p=null;
			p=m_field_list[0];
			mapId=p.int32_value;
			p=m_field_list[1];
			ext=p.int32_value;
		}

	}

}
