/*
 * Defines pooled network messages that hold every value twice: once in public fields that callers
 * read and write, and once in an inherited list of ProtoField slots, one per field, that the base
 * routines serialize_stream and unserialize_stream work on. Each class follows the same cycle. The
 * constructor sets the slot count, builds the slots and calls reset. Serialize copies the fields
 * into the slots and then writes them. Deserialize resets, reads the stream into the slots and
 * copies the slots back out. List slots hold child messages, which reset hands back to
 * ProtoFactory's pool, and Dispose returns the message itself to that pool.
 */
using System;
using System.Collections;
using System.Collections.Generic;
namespace msg
{
/// <summary>
/// Flat message with five scalar slots. Slots 0 to 2 and slot 4 are typed 1 and hold ints in
/// int32_value; slot 3 is typed 6 and holds a double in double_value.
/// </summary>
public class SkillPanel:ProtoMessage, IDisposable, IObjectInPool
{
	/// <summary>
	/// The public fields are what callers use. They reach the slots only when Serialize copies them
	/// over, so a value written straight into a slot is overwritten on the next Serialize.
	/// </summary>
	public int wave = 0;
	public int restTime = 0;
	public int star = 0;
	/// <summary>
	/// Carried as a double in slot 3, unlike the int decTotalTime next to it, so every method here
	/// must use double_value for that index.
	/// </summary>
	public double decStarTime = 0;
	public int decTotalTime = 0;
	/// <summary>
	/// m_field_size is set before init_fields, and reset then indexes slots 0 through 4 directly,
	/// so the slot list must hold five entries by then. Changing the number of fields means
	/// changing this count, reset, Serialize and Deserialize together.
	/// </summary>
	public SkillPanel() 
	{
		m_field_size = 5;
		init_fields();
		reset();
	}

	/// <summary>
	/// Gives each slot its type code and a zero value, and zeroes the matching public field, which
	/// keeps index, type code and field paired. The code assigned here must match the value member
	/// (int32_value or double_value) that Serialize and Deserialize use for that index.
	/// </summary>
	public void reset()
	{
		ProtoField field = null;
		field = m_field_list[0];
		field.field_type = 1;
		field.int32_value = 0;
		wave = 0;
		field = m_field_list[1];
		field.field_type = 1;
		field.int32_value = 0;
		restTime = 0;
		field = m_field_list[2];
		field.field_type = 1;
		field.int32_value = 0;
		star = 0;
		field = m_field_list[3];
		field.field_type = 6;
		field.double_value = 0;
		decStarTime = 0;
		field = m_field_list[4];
		field.field_type = 1;
		field.int32_value = 0;
		decTotalTime = 0;
	}

	/// <summary>
	/// Hands this instance to the ProtoFactory pool under the key "SkillPanel". Dispose does not
	/// call reset, so the fields still hold their last values when the instance is handed over.
	/// </summary>
	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<SkillPanel>("SkillPanel", this);
	}

	/// <summary>
	/// The slots are filled from the fields immediately before serialize_stream, so whatever the
	/// fields hold at call time is what gets written. For example, setting wave = 3 and star = 2
	/// puts 3 into slot 0 and 2 into slot 2.
	/// </summary>
	public override void Serialize(ProtoWriterStream stream)
	{
		m_field_list[0].int32_value = wave;
		m_field_list[1].int32_value = restTime;
		m_field_list[2].int32_value = star;
		m_field_list[3].double_value = decStarTime;
		m_field_list[4].int32_value = decTotalTime;
		serialize_stream(stream);
	}

	/// <summary>
	/// reset runs first, so any slot the stream does not fill reads back as zero instead of a
	/// leftover value from the instance's previous use. The fields are copied out only after
	/// unserialize_stream has filled the slots.
	/// </summary>
	public override void Deserialize(ProtoReaderStream stream)
	{
		reset();
		unserialize_stream(stream);
		ProtoField field = null;
		field = m_field_list[0];
		wave = field.int32_value;
		field = m_field_list[1];
		restTime = field.int32_value;
		field = m_field_list[2];
		star = field.int32_value;
		field = m_field_list[3];
		decStarTime = field.double_value;
		field = m_field_list[4];
		decTotalTime = field.int32_value;
	}
}
/// <summary>
/// Mixes int slots with a list of SingleItem children in slot 3. That slot is typed 108 and named
/// "SingleItem", the same pattern every list slot in this file uses.
/// </summary>
public class SkillFinish:ProtoMessage, IDisposable, IObjectInPool
{
	public int delayTime = 0;
	public int passTime = 0;
	public int star = 0;
	/// <summary>
	/// This message owns the list. reset disposes every entry in it, so each item added here goes
	/// back to the pool the next time this message is reset or deserialized. An item placed here
	/// should not also sit in another list.
	/// </summary>
	public List<SingleItem> itemList = new List<SingleItem>();
	public int help = 0;
	public int helpScore = 0;
	public SkillFinish() 
	{
		m_field_size = 6;
		init_fields();
		reset();
	}

	/// <summary>
	/// Resets the scalar slots like SkillPanel does, and also empties the child list and sets up
	/// slot 3 to refer to it.
	/// </summary>
	public void reset()
	{
		ProtoField field = null;
		field = m_field_list[0];
		field.field_type = 1;
		field.int32_value = 0;
		delayTime = 0;
		field = m_field_list[1];
		field.field_type = 1;
		field.int32_value = 0;
		passTime = 0;
		field = m_field_list[2];
		field.field_type = 1;
		field.int32_value = 0;
		star = 0;
		field = m_field_list[3];
		field.field_type = 108;
		field.field_type_name = "SingleItem";
		// Each child is disposed, which hands it to the pool, before the list is emptied. If the
		// list is already empty, the loop is skipped.
		if(null != itemList && itemList.Count > 0)
		{
			for(int i = 0; i < itemList.Count; i++)
			{
				itemList[i].Dispose();
			}
			itemList.Clear();
		}
		// After the constructor's first reset, the slot refers to itemList itself. Deserialize
		// later sets the slot to null, and the next reset points it at itemList again. If some
		// other list is found in the slot, it is only cleared; its entries are not disposed.
		if (null == field.object_value)
		{
			field.object_value = itemList;
		}
		else
		{
			IList container = field.object_value as IList;
			container.Clear();
		}
		field = m_field_list[4];
		field.field_type = 1;
		field.int32_value = 0;
		help = 0;
		field = m_field_list[5];
		field.field_type = 1;
		field.int32_value = 0;
		helpScore = 0;
	}

	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<SkillFinish>("SkillFinish", this);
	}

	public override void Serialize(ProtoWriterStream stream)
	{
		m_field_list[0].int32_value = delayTime;
		m_field_list[1].int32_value = passTime;
		m_field_list[2].int32_value = star;
		// The slot is pointed at itemList again on every call because Deserialize leaves it null.
		// Without this line, a Serialize call right after Deserialize would hand serialize_stream
		// a null list.
		m_field_list[3].object_value = itemList;
		m_field_list[4].int32_value = help;
		m_field_list[5].int32_value = helpScore;
		serialize_stream(stream);
	}

	/// <summary>
	/// reset runs before the read, so the children from earlier use are disposed and itemList
	/// starts empty. The scalars are copied out as in SkillPanel, and the list is moved from the
	/// slot into itemList.
	/// </summary>
	public override void Deserialize(ProtoReaderStream stream)
	{
		reset();
		unserialize_stream(stream);
		ProtoField field = null;
		IList container;
		field = m_field_list[0];
		delayTime = field.int32_value;
		field = m_field_list[1];
		passTime = field.int32_value;
		field = m_field_list[2];
		star = field.int32_value;
		field = m_field_list[3];
		// Takes whatever list unserialize_stream left in slot 3 and then nulls the slot, so the
		// slot and itemList never share the children afterward.
		container = field.object_value as IList;
		field.object_value = null;
		// If the slot holds null, or an object that is not an IList, itemList stays empty from
		// reset.
		if(null != container)
		{
			for(int i = 0; i < container.Count; i++)
			{
				// Each entry is cast with as, so an entry of another type is added as null. For
				// example, a container holding two SingleItem objects adds both to itemList; the
				// container is then cleared and the slot left null.
				itemList.Add(container[i] as SingleItem);
			}
			container.Clear();
		}
		field = m_field_list[4];
		help = field.int32_value;
		field = m_field_list[5];
		helpScore = field.int32_value;
	}
}
/// <summary>
/// Same layout as SkillPanel with a sixth int slot for kill. Index 3 is the only double and stays
/// typed 6.
/// </summary>
public class GroupBossPanel:ProtoMessage, IDisposable, IObjectInPool
{
	public int wave = 0;
	public int restTime = 0;
	public int star = 0;
	public double decStarTime = 0;
	public int decTotalTime = 0;
	public int kill = 0;
	public GroupBossPanel() 
	{
		// Six slots here, and reset, Serialize and Deserialize each touch indexes 0 through 5.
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
		wave = 0;
		field = m_field_list[1];
		field.field_type = 1;
		field.int32_value = 0;
		restTime = 0;
		field = m_field_list[2];
		field.field_type = 1;
		field.int32_value = 0;
		star = 0;
		field = m_field_list[3];
		field.field_type = 6;
		field.double_value = 0;
		decStarTime = 0;
		field = m_field_list[4];
		field.field_type = 1;
		field.int32_value = 0;
		decTotalTime = 0;
		field = m_field_list[5];
		field.field_type = 1;
		field.int32_value = 0;
		kill = 0;
	}

	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<GroupBossPanel>("GroupBossPanel", this);
	}

	public override void Serialize(ProtoWriterStream stream)
	{
		m_field_list[0].int32_value = wave;
		m_field_list[1].int32_value = restTime;
		m_field_list[2].int32_value = star;
		m_field_list[3].double_value = decStarTime;
		m_field_list[4].int32_value = decTotalTime;
		// kill goes in the last slot, index 5, after the five values shared with SkillPanel.
		m_field_list[5].int32_value = kill;
		serialize_stream(stream);
	}

	public override void Deserialize(ProtoReaderStream stream)
	{
		reset();
		unserialize_stream(stream);
		ProtoField field = null;
		field = m_field_list[0];
		wave = field.int32_value;
		field = m_field_list[1];
		restTime = field.int32_value;
		field = m_field_list[2];
		star = field.int32_value;
		field = m_field_list[3];
		decStarTime = field.double_value;
		field = m_field_list[4];
		decTotalTime = field.int32_value;
		field = m_field_list[5];
		kill = field.int32_value;
	}
}
/// <summary>
/// Message with a single slot whose value is unsigned. Type code 3 is paired with uint32_value, not
/// int32_value.
/// </summary>
public class EvilBossPanel:ProtoMessage, IDisposable, IObjectInPool
{
	/// <summary>
	/// A uint, so it cannot be negative. Serialize and Deserialize pass it only through
	/// uint32_value.
	/// </summary>
	public uint evil = 0;
	public EvilBossPanel() 
	{
		m_field_size = 1;
		init_fields();
		reset();
	}

	public void reset()
	{
		ProtoField field = null;
		field = m_field_list[0];
		field.field_type = 3;
		field.uint32_value = 0;
		evil = 0;
	}

	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<EvilBossPanel>("EvilBossPanel", this);
	}

	public override void Serialize(ProtoWriterStream stream)
	{
		m_field_list[0].uint32_value = evil;
		serialize_stream(stream);
	}

	public override void Deserialize(ProtoReaderStream stream)
	{
		// reset zeroes uint32_value first, so if the stream does not fill the slot, evil reads
		// back as zero.
		reset();
		unserialize_stream(stream);
		ProtoField field = null;
		field = m_field_list[0];
		evil = field.uint32_value;
	}
}
/// <summary>
/// Nine int slots, all typed 1, in the order the fields are declared. reset, Serialize and
/// Deserialize must all use that same index order, because a mismatch would swap values silently
/// without any error.
/// </summary>
public class ArenaPanel:ProtoMessage, IDisposable, IObjectInPool
{
	public int code = 0;
	public int times = 0;
	public int winTimes = 0;
	public int score = 0;
	public int rank = 0;
	public int firstWin = 0;
	public int fiveWin = 0;
	public int failTimes = 0;
	public int winningStreak = 0;
	public ArenaPanel() 
	{
		// Nine slots, indexed 0 through 8.
		m_field_size = 9;
		init_fields();
		reset();
	}

	public void reset()
	{
		ProtoField field = null;
		field = m_field_list[0];
		field.field_type = 1;
		field.int32_value = 0;
		code = 0;
		field = m_field_list[1];
		field.field_type = 1;
		field.int32_value = 0;
		times = 0;
		field = m_field_list[2];
		field.field_type = 1;
		field.int32_value = 0;
		winTimes = 0;
		field = m_field_list[3];
		field.field_type = 1;
		field.int32_value = 0;
		score = 0;
		field = m_field_list[4];
		field.field_type = 1;
		field.int32_value = 0;
		rank = 0;
		field = m_field_list[5];
		field.field_type = 1;
		field.int32_value = 0;
		firstWin = 0;
		field = m_field_list[6];
		field.field_type = 1;
		field.int32_value = 0;
		fiveWin = 0;
		field = m_field_list[7];
		field.field_type = 1;
		field.int32_value = 0;
		failTimes = 0;
		field = m_field_list[8];
		field.field_type = 1;
		field.int32_value = 0;
		winningStreak = 0;
	}

	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<ArenaPanel>("ArenaPanel", this);
	}

	public override void Serialize(ProtoWriterStream stream)
	{
		m_field_list[0].int32_value = code;
		m_field_list[1].int32_value = times;
		m_field_list[2].int32_value = winTimes;
		m_field_list[3].int32_value = score;
		m_field_list[4].int32_value = rank;
		m_field_list[5].int32_value = firstWin;
		m_field_list[6].int32_value = fiveWin;
		m_field_list[7].int32_value = failTimes;
		m_field_list[8].int32_value = winningStreak;
		// serialize_stream runs only after all nine assignments, so the written message is a
		// snapshot of the fields at this moment.
		serialize_stream(stream);
	}

	public override void Deserialize(ProtoReaderStream stream)
	{
		reset();
		unserialize_stream(stream);
		ProtoField field = null;
		field = m_field_list[0];
		code = field.int32_value;
		field = m_field_list[1];
		times = field.int32_value;
		field = m_field_list[2];
		winTimes = field.int32_value;
		field = m_field_list[3];
		score = field.int32_value;
		field = m_field_list[4];
		rank = field.int32_value;
		field = m_field_list[5];
		firstWin = field.int32_value;
		field = m_field_list[6];
		fiveWin = field.int32_value;
		field = m_field_list[7];
		failTimes = field.int32_value;
		field = m_field_list[8];
		winningStreak = field.int32_value;
	}
}
/// <summary>
/// Element type of ArenaRankList's list. Slot 0 is a double, slot 2 is a string typed 7, and the
/// other five slots are ints.
/// </summary>
public class ArenaRankItem:ProtoMessage, IDisposable, IObjectInPool
{
	public double objId = 0;
	public int rank = 0;
	/// <summary>
	/// Both the field and slot 2 start, and reset, to an empty string rather than null.
	/// </summary>
	public string name = "";
	public int winTimes = 0;
	public int score = 0;
	public int failTimes = 0;
	public int winningStreak = 0;
	public ArenaRankItem() 
	{
		m_field_size = 7;
		init_fields();
		reset();
	}

	public void reset()
	{
		ProtoField field = null;
		field = m_field_list[0];
		field.field_type = 6;
		field.double_value = 0;
		objId = 0;
		field = m_field_list[1];
		field.field_type = 1;
		field.int32_value = 0;
		rank = 0;
		field = m_field_list[2];
		field.field_type = 7;
		field.string_value = "";
		name = "";
		field = m_field_list[3];
		field.field_type = 1;
		field.int32_value = 0;
		winTimes = 0;
		field = m_field_list[4];
		field.field_type = 1;
		field.int32_value = 0;
		score = 0;
		field = m_field_list[5];
		field.field_type = 1;
		field.int32_value = 0;
		failTimes = 0;
		field = m_field_list[6];
		field.field_type = 1;
		field.int32_value = 0;
		winningStreak = 0;
	}

	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<ArenaRankItem>("ArenaRankItem", this);
	}

	public override void Serialize(ProtoWriterStream stream)
	{
		m_field_list[0].double_value = objId;
		m_field_list[1].int32_value = rank;
		// The string in name is assigned to the slot as is, with no trimming or length check in
		// this method.
		m_field_list[2].string_value = name;
		m_field_list[3].int32_value = winTimes;
		m_field_list[4].int32_value = score;
		m_field_list[5].int32_value = failTimes;
		m_field_list[6].int32_value = winningStreak;
		serialize_stream(stream);
	}

	public override void Deserialize(ProtoReaderStream stream)
	{
		reset();
		unserialize_stream(stream);
		ProtoField field = null;
		field = m_field_list[0];
		objId = field.double_value;
		field = m_field_list[1];
		rank = field.int32_value;
		field = m_field_list[2];
		// name takes whatever string_value holds after unserialize_stream. If the stream did not
		// fill slot 2, it keeps the empty string set by reset.
		name = field.string_value;
		field = m_field_list[3];
		winTimes = field.int32_value;
		field = m_field_list[4];
		score = field.int32_value;
		field = m_field_list[5];
		failTimes = field.int32_value;
		field = m_field_list[6];
		winningStreak = field.int32_value;
	}
}
/// <summary>
/// Wraps a single list slot of ArenaRankItem children. Ownership works as in SkillFinish: reset
/// disposes every row the list holds.
/// </summary>
public class ArenaRankList:ProtoMessage, IDisposable, IObjectInPool
{
	public List<ArenaRankItem> arenaList = new List<ArenaRankItem>();
	public ArenaRankList() 
	{
		m_field_size = 1;
		init_fields();
		reset();
	}

	public void reset()
	{
		ProtoField field = null;
		field = m_field_list[0];
		// Slot 0 uses the list pattern, type 108 plus the element type's name. The name must match
		// the element class, ArenaRankItem.
		field.field_type = 108;
		field.field_type_name = "ArenaRankItem";
		if(null != arenaList && arenaList.Count > 0)
		{
			for(int i = 0; i < arenaList.Count; i++)
			{
				arenaList[i].Dispose();
			}
			arenaList.Clear();
		}
		if (null == field.object_value)
		{
			field.object_value = arenaList;
		}
		else
		{
			IList container = field.object_value as IList;
			container.Clear();
		}
	}

	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<ArenaRankList>("ArenaRankList", this);
	}

	public override void Serialize(ProtoWriterStream stream)
	{
		// Points the slot back at arenaList, because it is null after Deserialize.
		m_field_list[0].object_value = arenaList;
		serialize_stream(stream);
	}

	public override void Deserialize(ProtoReaderStream stream)
	{
		reset();
		unserialize_stream(stream);
		ProtoField field = null;
		IList container;
		field = m_field_list[0];
		// Moves the rows out of the slot into arenaList and nulls the slot. Until the next reset
		// or Serialize points slot 0 at arenaList again, the rows are held only by arenaList.
		container = field.object_value as IList;
		field.object_value = null;
		if(null != container)
		{
			for(int i = 0; i < container.Count; i++)
			{
				// An entry that is not an ArenaRankItem becomes null in arenaList because of the
				// as cast.
				arenaList.Add(container[i] as ArenaRankItem);
			}
			container.Clear();
		}
	}
}
/// <summary>
/// Holds an int code in slot 0 and a SingleItem list in slot 1. The list sits at a different index
/// here (1) than in SkillFinish (3) or ArenaAward (2), so each class must keep its own index
/// consistent across its four methods.
/// </summary>
public class Award:ProtoMessage, IDisposable, IObjectInPool
{
	public int code = 0;
	public List<SingleItem> itemList = new List<SingleItem>();
	public Award() 
	{
		m_field_size = 2;
		init_fields();
		reset();
	}

	public void reset()
	{
		ProtoField field = null;
		field = m_field_list[0];
		field.field_type = 1;
		field.int32_value = 0;
		code = 0;
		field = m_field_list[1];
		field.field_type = 108;
		field.field_type_name = "SingleItem";
		if(null != itemList && itemList.Count > 0)
		{
			for(int i = 0; i < itemList.Count; i++)
			{
				itemList[i].Dispose();
			}
			itemList.Clear();
		}
		if (null == field.object_value)
		{
			// The first reset makes slot 1 refer to itemList itself. Later resets find either
			// itemList or null here.
			field.object_value = itemList;
		}
		else
		{
			IList container = field.object_value as IList;
			container.Clear();
		}
	}

	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<Award>("Award", this);
	}

	public override void Serialize(ProtoWriterStream stream)
	{
		m_field_list[0].int32_value = code;
		m_field_list[1].object_value = itemList;
		serialize_stream(stream);
	}

	public override void Deserialize(ProtoReaderStream stream)
	{
		reset();
		unserialize_stream(stream);
		ProtoField field = null;
		IList container;
		field = m_field_list[0];
		code = field.int32_value;
		field = m_field_list[1];
		// The list at slot 1 is taken out and the slot nulled, the same way SkillFinish does it at
		// slot 3.
		container = field.object_value as IList;
		field.object_value = null;
		if(null != container)
		{
			for(int i = 0; i < container.Count; i++)
			{
				itemList.Add(container[i] as SingleItem);
			}
			container.Clear();
		}
	}
}
/// <summary>
/// Like Award, but with an extra int slot for type at index 1, which pushes the SingleItem list to
/// index 2.
/// </summary>
public class ArenaAward:ProtoMessage, IDisposable, IObjectInPool
{
	public int code = 0;
	public int type = 0;
	public List<SingleItem> itemList = new List<SingleItem>();
	public ArenaAward() 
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
		code = 0;
		field = m_field_list[1];
		field.field_type = 1;
		field.int32_value = 0;
		type = 0;
		field = m_field_list[2];
		field.field_type = 108;
		field.field_type_name = "SingleItem";
		if(null != itemList && itemList.Count > 0)
		{
			for(int i = 0; i < itemList.Count; i++)
			{
				itemList[i].Dispose();
			}
			itemList.Clear();
		}
		if (null == field.object_value)
		{
			field.object_value = itemList;
		}
		else
		{
			IList container = field.object_value as IList;
			container.Clear();
		}
	}

	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<ArenaAward>("ArenaAward", this);
	}

	public override void Serialize(ProtoWriterStream stream)
	{
		m_field_list[0].int32_value = code;
		m_field_list[1].int32_value = type;
		// Slot 2 is pointed at itemList again because Deserialize leaves it null.
		m_field_list[2].object_value = itemList;
		serialize_stream(stream);
	}

	public override void Deserialize(ProtoReaderStream stream)
	{
		reset();
		unserialize_stream(stream);
		ProtoField field = null;
		IList container;
		field = m_field_list[0];
		code = field.int32_value;
		field = m_field_list[1];
		type = field.int32_value;
		field = m_field_list[2];
		container = field.object_value as IList;
		field.object_value = null;
		if(null != container)
		{
			for(int i = 0; i < container.Count; i++)
			{
				// Entries are appended in the container's order, so the item order from the stream
				// is kept.
				itemList.Add(container[i] as SingleItem);
			}
			container.Clear();
		}
	}
}
/// <summary>
/// Element type of PersonalBattleRankList. Slot 0 is a double, slot 1 an int, slot 2 a string typed
/// 7, and slots 3 and 4 are ints.
/// </summary>
public class PersonalBattleRankItem:ProtoMessage, IDisposable, IObjectInPool
{
	public double objId = 0;
	public int rank = 0;
	public string name = "";
	public int score = 0;
	public int maxMultiKill = 0;
	public PersonalBattleRankItem() 
	{
		m_field_size = 5;
		init_fields();
		reset();
	}

	public void reset()
	{
		ProtoField field = null;
		field = m_field_list[0];
		field.field_type = 6;
		field.double_value = 0;
		objId = 0;
		field = m_field_list[1];
		field.field_type = 1;
		field.int32_value = 0;
		rank = 0;
		field = m_field_list[2];
		field.field_type = 7;
		field.string_value = "";
		name = "";
		field = m_field_list[3];
		field.field_type = 1;
		field.int32_value = 0;
		score = 0;
		field = m_field_list[4];
		field.field_type = 1;
		field.int32_value = 0;
		maxMultiKill = 0;
	}

	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<PersonalBattleRankItem>("PersonalBattleRankItem", this);
	}

	public override void Serialize(ProtoWriterStream stream)
	{
		m_field_list[0].double_value = objId;
		m_field_list[1].int32_value = rank;
		m_field_list[2].string_value = name;
		m_field_list[3].int32_value = score;
		m_field_list[4].int32_value = maxMultiKill;
		serialize_stream(stream);
	}

	public override void Deserialize(ProtoReaderStream stream)
	{
		reset();
		unserialize_stream(stream);
		ProtoField field = null;
		field = m_field_list[0];
		objId = field.double_value;
		field = m_field_list[1];
		rank = field.int32_value;
		field = m_field_list[2];
		// As with ArenaRankItem, an unfilled string slot leaves name as the empty string from
		// reset.
		name = field.string_value;
		field = m_field_list[3];
		score = field.int32_value;
		field = m_field_list[4];
		maxMultiKill = field.int32_value;
	}
}
/// <summary>
/// Wraps one list slot of PersonalBattleRankItem children. reset disposes every entry it holds, the
/// same ownership rule used by the other list messages.
/// </summary>
public class PersonalBattleRankList:ProtoMessage, IDisposable, IObjectInPool
{
	public List<PersonalBattleRankItem> rankList = new List<PersonalBattleRankItem>();
	public PersonalBattleRankList() 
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
		// The name given to slot 0 must match the element type that Deserialize casts to.
		field.field_type_name = "PersonalBattleRankItem";
		if(null != rankList && rankList.Count > 0)
		{
			for(int i = 0; i < rankList.Count; i++)
			{
				rankList[i].Dispose();
			}
			rankList.Clear();
		}
		if (null == field.object_value)
		{
			field.object_value = rankList;
		}
		else
		{
			IList container = field.object_value as IList;
			container.Clear();
		}
	}

	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<PersonalBattleRankList>("PersonalBattleRankList", this);
	}

	public override void Serialize(ProtoWriterStream stream)
	{
		m_field_list[0].object_value = rankList;
		serialize_stream(stream);
	}

	public override void Deserialize(ProtoReaderStream stream)
	{
		reset();
		unserialize_stream(stream);
		ProtoField field = null;
		IList container;
		field = m_field_list[0];
		container = field.object_value as IList;
		field.object_value = null;
		if(null != container)
		{
			for(int i = 0; i < container.Count; i++)
			{
				// An entry of another type is added as null because of the as cast.
				rankList.Add(container[i] as PersonalBattleRankItem);
			}
			container.Clear();
		}
	}
}
/// <summary>
/// Five int slots, with no list, string or double.
/// </summary>
public class PersonalBattleInfo:ProtoMessage, IDisposable, IObjectInPool
{
	public int code = 0;
	public int rank = 0;
	public int score = 0;
	public int maxMultiKill = 0;
	public int awardFlag = 0;
	public PersonalBattleInfo() 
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
		code = 0;
		field = m_field_list[1];
		field.field_type = 1;
		field.int32_value = 0;
		rank = 0;
		field = m_field_list[2];
		field.field_type = 1;
		field.int32_value = 0;
		score = 0;
		field = m_field_list[3];
		field.field_type = 1;
		field.int32_value = 0;
		maxMultiKill = 0;
		field = m_field_list[4];
		field.field_type = 1;
		field.int32_value = 0;
		awardFlag = 0;
	}

	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<PersonalBattleInfo>("PersonalBattleInfo", this);
	}

	public override void Serialize(ProtoWriterStream stream)
	{
		m_field_list[0].int32_value = code;
		m_field_list[1].int32_value = rank;
		m_field_list[2].int32_value = score;
		m_field_list[3].int32_value = maxMultiKill;
		m_field_list[4].int32_value = awardFlag;
		serialize_stream(stream);
	}

	public override void Deserialize(ProtoReaderStream stream)
	{
		// Every slot is zeroed before reading, so a field the stream does not fill comes back as
		// zero.
		reset();
		unserialize_stream(stream);
		ProtoField field = null;
		field = m_field_list[0];
		code = field.int32_value;
		field = m_field_list[1];
		rank = field.int32_value;
		field = m_field_list[2];
		score = field.int32_value;
		field = m_field_list[3];
		maxMultiKill = field.int32_value;
		field = m_field_list[4];
		awardFlag = field.int32_value;
	}
}
/// <summary>
/// Eight slots, with ints at indexes 0, 1, 2, 3 and 6 and doubles at 4, 5 and 7. The double slots
/// are typed 6 and must be read and written through double_value.
/// </summary>
public class PersonalBattlePanel:ProtoMessage, IDisposable, IObjectInPool
{
	public int step = 0;
	public int maxStep = 0;
	public int score = 0;
	public int dstScore = 0;
	/// <summary>
	/// exp and dstExp are doubles even though score and dstScore beside them are ints, so the two
	/// pairs take different value members.
	/// </summary>
	public double exp = 0;
	public double dstExp = 0;
	public int multiKill = 0;
	public double multiKillExp = 0;
	public PersonalBattlePanel() 
	{
		m_field_size = 8;
		init_fields();
		reset();
	}

	public void reset()
	{
		ProtoField field = null;
		field = m_field_list[0];
		field.field_type = 1;
		field.int32_value = 0;
		step = 0;
		field = m_field_list[1];
		field.field_type = 1;
		field.int32_value = 0;
		maxStep = 0;
		field = m_field_list[2];
		field.field_type = 1;
		field.int32_value = 0;
		score = 0;
		field = m_field_list[3];
		field.field_type = 1;
		field.int32_value = 0;
		dstScore = 0;
		field = m_field_list[4];
		field.field_type = 6;
		field.double_value = 0;
		exp = 0;
		field = m_field_list[5];
		field.field_type = 6;
		field.double_value = 0;
		dstExp = 0;
		field = m_field_list[6];
		field.field_type = 1;
		field.int32_value = 0;
		multiKill = 0;
		field = m_field_list[7];
		field.field_type = 6;
		field.double_value = 0;
		multiKillExp = 0;
	}

	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<PersonalBattlePanel>("PersonalBattlePanel", this);
	}

	public override void Serialize(ProtoWriterStream stream)
	{
		m_field_list[0].int32_value = step;
		m_field_list[1].int32_value = maxStep;
		m_field_list[2].int32_value = score;
		m_field_list[3].int32_value = dstScore;
		m_field_list[4].double_value = exp;
		m_field_list[5].double_value = dstExp;
		m_field_list[6].int32_value = multiKill;
		// multiKillExp goes in the last slot, index 7, as a double.
		m_field_list[7].double_value = multiKillExp;
		serialize_stream(stream);
	}

	public override void Deserialize(ProtoReaderStream stream)
	{
		reset();
		unserialize_stream(stream);
		ProtoField field = null;
		field = m_field_list[0];
		step = field.int32_value;
		field = m_field_list[1];
		maxStep = field.int32_value;
		field = m_field_list[2];
		score = field.int32_value;
		field = m_field_list[3];
		dstScore = field.int32_value;
		field = m_field_list[4];
		exp = field.double_value;
		field = m_field_list[5];
		dstExp = field.double_value;
		field = m_field_list[6];
		multiKill = field.int32_value;
		field = m_field_list[7];
		multiKillExp = field.double_value;
	}
}
/// <summary>
/// Element type of PersonalBattleShenFuList. Slots 0 to 2 and slot 4 are ints; slot 3, tm, is a
/// double.
/// </summary>
public class PersonalBattleShenFu:ProtoMessage, IDisposable, IObjectInPool
{
	public int flag = 0;
	public int posX = 0;
	public int posY = 0;
	/// <summary>
	/// Carried as a double, while totalTm beside it is an int.
	/// </summary>
	public double tm = 0;
	public int totalTm = 0;
	public PersonalBattleShenFu() 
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
		flag = 0;
		field = m_field_list[1];
		field.field_type = 1;
		field.int32_value = 0;
		posX = 0;
		field = m_field_list[2];
		field.field_type = 1;
		field.int32_value = 0;
		posY = 0;
		field = m_field_list[3];
		field.field_type = 6;
		field.double_value = 0;
		tm = 0;
		field = m_field_list[4];
		field.field_type = 1;
		field.int32_value = 0;
		totalTm = 0;
	}

	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<PersonalBattleShenFu>("PersonalBattleShenFu", this);
	}

	public override void Serialize(ProtoWriterStream stream)
	{
		m_field_list[0].int32_value = flag;
		m_field_list[1].int32_value = posX;
		m_field_list[2].int32_value = posY;
		m_field_list[3].double_value = tm;
		m_field_list[4].int32_value = totalTm;
		serialize_stream(stream);
	}

	public override void Deserialize(ProtoReaderStream stream)
	{
		reset();
		unserialize_stream(stream);
		ProtoField field = null;
		field = m_field_list[0];
		flag = field.int32_value;
		field = m_field_list[1];
		posX = field.int32_value;
		field = m_field_list[2];
		posY = field.int32_value;
		field = m_field_list[3];
		tm = field.double_value;
		field = m_field_list[4];
		totalTm = field.int32_value;
	}
}
/// <summary>
/// Wraps one list slot of PersonalBattleShenFu children, disposing every entry on reset like the
/// other list messages.
/// </summary>
public class PersonalBattleShenFuList:ProtoMessage, IDisposable, IObjectInPool
{
	public List<PersonalBattleShenFu> shenFuList = new List<PersonalBattleShenFu>();
	public PersonalBattleShenFuList() 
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
		field.field_type_name = "PersonalBattleShenFu";
		if(null != shenFuList && shenFuList.Count > 0)
		{
			for(int i = 0; i < shenFuList.Count; i++)
			{
				shenFuList[i].Dispose();
			}
			shenFuList.Clear();
		}
		if (null == field.object_value)
		{
			field.object_value = shenFuList;
		}
		else
		{
			IList container = field.object_value as IList;
			container.Clear();
		}
	}

	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<PersonalBattleShenFuList>("PersonalBattleShenFuList", this);
	}

	public override void Serialize(ProtoWriterStream stream)
	{
		// The slot is pointed at shenFuList again, because Deserialize leaves it null.
		m_field_list[0].object_value = shenFuList;
		serialize_stream(stream);
	}

	public override void Deserialize(ProtoReaderStream stream)
	{
		reset();
		unserialize_stream(stream);
		ProtoField field = null;
		IList container;
		field = m_field_list[0];
		// Moves the entries from the slot into shenFuList, nulls the slot and clears the
		// container, so each entry ends up held only by shenFuList.
		container = field.object_value as IList;
		field.object_value = null;
		if(null != container)
		{
			for(int i = 0; i < container.Count; i++)
			{
				shenFuList.Add(container[i] as PersonalBattleShenFu);
			}
			container.Clear();
		}
	}
}
/// <summary>
/// Three slots: two ints followed by a double. param1 and param2 differ in type, so their slots use
/// different value members.
/// </summary>
public class PersonalBattleTips:ProtoMessage, IDisposable, IObjectInPool
{
	public int type = 0;
	public int param1 = 0;
	public double param2 = 0;
	public PersonalBattleTips() 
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
		type = 0;
		field = m_field_list[1];
		field.field_type = 1;
		field.int32_value = 0;
		param1 = 0;
		field = m_field_list[2];
		field.field_type = 6;
		field.double_value = 0;
		param2 = 0;
	}

	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<PersonalBattleTips>("PersonalBattleTips", this);
	}

	public override void Serialize(ProtoWriterStream stream)
	{
		m_field_list[0].int32_value = type;
		m_field_list[1].int32_value = param1;
		// param2 is written through double_value to match the type 6 that reset gave slot 2.
		m_field_list[2].double_value = param2;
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
		param1 = field.int32_value;
		field = m_field_list[2];
		param2 = field.double_value;
	}
}
/// <summary>
/// Four slots, with the double flagObjId first and then three ints.
/// </summary>
public class FactionBattleFlag:ProtoMessage, IDisposable, IObjectInPool
{
	public double flagObjId = 0;
	public int camp = 0;
	public int posX = 0;
	public int posY = 0;
	public FactionBattleFlag() 
	{
		m_field_size = 4;
		init_fields();
		reset();
	}

	public void reset()
	{
		ProtoField field = null;
		field = m_field_list[0];
		field.field_type = 6;
		field.double_value = 0;
		flagObjId = 0;
		field = m_field_list[1];
		field.field_type = 1;
		field.int32_value = 0;
		camp = 0;
		field = m_field_list[2];
		field.field_type = 1;
		field.int32_value = 0;
		posX = 0;
		field = m_field_list[3];
		field.field_type = 1;
		field.int32_value = 0;
		posY = 0;
	}

	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<FactionBattleFlag>("FactionBattleFlag", this);
	}

	public override void Serialize(ProtoWriterStream stream)
	{
		m_field_list[0].double_value = flagObjId;
		m_field_list[1].int32_value = camp;
		m_field_list[2].int32_value = posX;
		m_field_list[3].int32_value = posY;
		serialize_stream(stream);
	}

	public override void Deserialize(ProtoReaderStream stream)
	{
		// reset zeroes all four slots and fields before the stream is read, so any value the
		// stream does not fill comes back as zero.
		reset();
		unserialize_stream(stream);
		ProtoField field = null;
		field = m_field_list[0];
		flagObjId = field.double_value;
		field = m_field_list[1];
		camp = field.int32_value;
		field = m_field_list[2];
		posX = field.int32_value;
		field = m_field_list[3];
		posY = field.int32_value;
	}
}
}
