/*
 * Carries Fayin data as pooled protocol messages, each mapping its public fields onto an indexed
 * list of ProtoField slots inherited from ProtoMessage. Every class follows one cycle. The
 * constructor sets the slot count, builds the slots and calls reset to give each slot its type
 * code and a zero value. Serialize copies the public fields into the slots before serialize_stream
 * writes them, and Deserialize resets, lets unserialize_stream fill the slots, then copies them
 * back out. Instances are pooled through ProtoFactory, and FayinInfo nests UnlockFayin, FayinGrids
 * and FayinBag, the latter two holding lists of Fayin.
 */
using System;
using System.Collections.Generic;
using System.Collections;


namespace msg
{
/// <summary>
/// uuid sits in slot 0 and index in slot 1, the reverse of the field declarations, and reset,
/// Serialize and Deserialize all depend on that same slot mapping.
/// </summary>
public class InlayFayin : ProtoMessage, IDisposable, IObjectInPool
{
	public int index;
	public string uuid = "";

	public InlayFayin()
	{
		// reset indexes m_field_list, so it has to run after init_fields has built the slots; the
		// slot count is assigned just before that.
		m_field_size = 2;
		init_fields();
		reset();
	}

	/// <summary>
	/// Gives each slot its type code (7 with string_value for uuid, 1 with int32_value for index)
	/// and zeroes both the slot and the matching public field.
	/// </summary>
	public void reset()
	{
		ProtoField field = m_field_list[0];//uuid
		field.field_type = 7;
		field.string_value = "";
		uuid = "";
		field = m_field_list[1];//index
		field.field_type = 1;
		field.int32_value = 0;
		index = 0;
	}

	public void Dispose()
	{
		// Hands this object back to the ProtoFactory pool under the key "InlayFayin"; Dispose
		// itself clears no field.
		ProtoFactory.Instance().recycle_instance<InlayFayin>("InlayFayin", this);
	}

	/// <summary>
	/// The public fields are the source of truth: they are copied into the slots right before
	/// writing, so a value put straight into m_field_list would be overwritten here.
	/// </summary>
	public override void Serialize(ProtoWriterStream stream)
	{
		m_field_list[0].string_value = uuid;//m_field_list[0]
		m_field_list[1].int32_value = index;//m_field_list[1]
		serialize_stream(stream);
	}

	public override void Deserialize(ProtoReaderStream stream)
	{
		// reset runs first so that any slot unserialize_stream does not assign reads back as 0 or
		// an empty string instead of the previous message's value.
		reset();
		unserialize_stream(stream);
		ProtoField field = null;
		field = m_field_list[0];//uuid
		uuid = field.string_value;
		field = m_field_list[1];//index
		index = field.int32_value;
	}

}
/// <summary>
/// Both id and color use type code 1 with int32_value, id in slot 0 and color in slot 1.
/// </summary>
public class ExchangeFayin : ProtoMessage, IDisposable, IObjectInPool
{
	public int id;
	public int color;

	public ExchangeFayin()
	{
		m_field_size = 2;
		init_fields();
		reset();
	}

	public void reset()
	{
		ProtoField field = m_field_list[0];//id
		field.field_type = 1;
		field.int32_value = 0;
		id = 0;
		field = m_field_list[1];//color
		field.field_type = 1;
		field.int32_value = 0;
		color = 0;
	}

	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<ExchangeFayin>("ExchangeFayin", this);
	}

	public override void Serialize(ProtoWriterStream stream)
	{
		m_field_list[0].int32_value = id;//m_field_list[0]
		m_field_list[1].int32_value = color;//m_field_list[1]
		serialize_stream(stream);
	}

	public override void Deserialize(ProtoReaderStream stream)
	{
		reset();
		unserialize_stream(stream);
		ProtoField field = null;
		field = m_field_list[0];//id
		id = field.int32_value;
		field = m_field_list[1];//color
		color = field.int32_value;
	}

}
/// <summary>
/// Carries a list of uuid strings in a single slot of type code 107, whose object_value holds the
/// list itself rather than a scalar.
/// </summary>
public class ResolveFayin : ProtoMessage, IDisposable, IObjectInPool
{
	public List<string> uuids = new List<string>();

	public ResolveFayin()
	{
		m_field_size = 1;
		init_fields();
		reset();
	}

	public void reset()
	{
		// Empties uuids, then links the slot to that list if the slot holds none; if the slot
		// still holds a list, such as the one Serialize assigned, that list is emptied instead of
		// replaced.
		ProtoField field = m_field_list[0];//uuids
		field.field_type = 107;
		uuids.Clear();
		if (field.object_value == null) {
			field.object_value = uuids;
		} else {
			(field.object_value as IList).Clear();
		}
	}

	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<ResolveFayin>("ResolveFayin", this);
	}

	public override void Serialize(ProtoWriterStream stream)
	{
		m_field_list[0].object_value = uuids;//m_field_list[0]
		serialize_stream(stream);
	}

	public override void Deserialize(ProtoReaderStream stream)
	{
		reset();
		unserialize_stream(stream);
		ProtoField field = null;
		field = m_field_list[0];//uuids
		// The decoded list from the slot becomes uuids, replacing the previous list instance, and
		// the slot is cleared so this message alone holds it; the next reset finds the slot null
		// and links it back to uuids.
		uuids = field.object_value as List<string>;
		field.object_value = null;
	}

}
/// <summary>
/// Seven slots in declaration order: id, color, level and index as ints with code 1, uuid as a
/// string with code 7, and levelExp and totalExp as doubles with code 6.
/// </summary>
public class Fayin : ProtoMessage, IDisposable, IObjectInPool
{
	public int id;
	public int color;
	public int level;
	public int index;
	public string uuid = "";
	public double levelExp;
	public double totalExp;

	public Fayin()
	{
		m_field_size = 7;
		init_fields();
		reset();
	}

	public void reset()
	{
		ProtoField field = m_field_list[0];//id
		field.field_type = 1;
		field.int32_value = 0;
		id = 0;
		field = m_field_list[1];//color
		field.field_type = 1;
		field.int32_value = 0;
		color = 0;
		field = m_field_list[2];//level
		field.field_type = 1;
		field.int32_value = 0;
		level = 0;
		field = m_field_list[3];//index
		field.field_type = 1;
		field.int32_value = 0;
		index = 0;
		field = m_field_list[4];//uuid
		field.field_type = 7;
		field.string_value = "";
		uuid = "";
		field = m_field_list[5];//levelExp
		field.field_type = 6;
		field.double_value = 0;
		levelExp = 0;
		field = m_field_list[6];//totalExp
		field.field_type = 6;
		field.double_value = 0;
		totalExp = 0;
	}

	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<Fayin>("Fayin", this);
	}

	public override void Serialize(ProtoWriterStream stream)
	{
		m_field_list[0].int32_value = id;//m_field_list[0]
		m_field_list[1].int32_value = color;//m_field_list[1]
		m_field_list[2].int32_value = level;//m_field_list[2]
		m_field_list[3].int32_value = index;//m_field_list[3]
		m_field_list[4].string_value = uuid;//m_field_list[4]
		m_field_list[5].double_value = levelExp;//m_field_list[5]
		m_field_list[6].double_value = totalExp;//m_field_list[6]
		serialize_stream(stream);
	}

	public override void Deserialize(ProtoReaderStream stream)
	{
		reset();
		unserialize_stream(stream);
		ProtoField field = null;
		field = m_field_list[0];//id
		id = field.int32_value;
		field = m_field_list[1];//color
		color = field.int32_value;
		field = m_field_list[2];//level
		level = field.int32_value;
		field = m_field_list[3];//index
		index = field.int32_value;
		field = m_field_list[4];//uuid
		uuid = field.string_value;
		field = m_field_list[5];//levelExp
		levelExp = field.double_value;
		field = m_field_list[6];//totalExp
		totalExp = field.double_value;
	}

}
/// <summary>
/// Same list pattern as ResolveFayin, but with int ids under type code 101.
/// </summary>
public class UnlockFayin : ProtoMessage, IDisposable, IObjectInPool
{
	public List<int> ids = new List<int>();

	public UnlockFayin()
	{
		m_field_size = 1;
		init_fields();
		reset();
	}

	public void reset()
	{
		ProtoField field = m_field_list[0];//ids
		field.field_type = 101;
		ids.Clear();
		if (field.object_value == null) {
			field.object_value = ids;
		} else {
			(field.object_value as IList).Clear();
		}
	}

	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<UnlockFayin>("UnlockFayin", this);
	}

	public override void Serialize(ProtoWriterStream stream)
	{
		m_field_list[0].object_value = ids;//m_field_list[0]
		serialize_stream(stream);
	}

	public override void Deserialize(ProtoReaderStream stream)
	{
		reset();
		unserialize_stream(stream);
		ProtoField field = null;
		field = m_field_list[0];//ids
		ids = field.object_value as List<int>;
		field.object_value = null;
	}

}
/// <summary>
/// Holds maxSize, size and a list of pooled Fayin messages; slot 2 pairs code 108 with
/// field_type_name "Fayin", matching the element type of fayins.
/// </summary>
public class FayinGrids : ProtoMessage, IDisposable, IObjectInPool
{
	public int maxSize;
	public int size;
	public List<Fayin> fayins = new List<Fayin>();

	public FayinGrids()
	{
		m_field_size = 3;
		init_fields();
		reset();
	}

	public void reset()
	{
		ProtoField field = m_field_list[0];//maxSize
		field.field_type = 1;
		field.int32_value = 0;
		maxSize = 0;
		field = m_field_list[1];//size
		field.field_type = 1;
		field.int32_value = 0;
		size = 0;
		field = m_field_list[2];//fayins
		field.field_type = 108;
		field.field_type_name = "Fayin";
		// Each Fayin still in the list is disposed back to the pool before the list is cleared, so
		// no caller should keep a reference to an element across reset or Deserialize.
		if (fayins != null && fayins.Count > 0) {
			for (int i = 0; i < fayins.Count; ++i) {
				fayins[i].Dispose();
			}
			fayins.Clear();
		}
		if (field.object_value == null) {
			field.object_value = fayins;
		} else {
			(field.object_value as IList).Clear();
		}
	}

	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<FayinGrids>("FayinGrids", this);
	}

	public override void Serialize(ProtoWriterStream stream)
	{
		m_field_list[0].int32_value = maxSize;//m_field_list[0]
		m_field_list[1].int32_value = size;//m_field_list[1]
		m_field_list[2].object_value = fayins;//m_field_list[2]
		serialize_stream(stream);
	}

	public override void Deserialize(ProtoReaderStream stream)
	{
		reset();
		unserialize_stream(stream);
		ProtoField field = null;
		IList list = null;
		field = m_field_list[0];//maxSize
		maxSize = field.int32_value;
		field = m_field_list[1];//size
		size = field.int32_value;
		field = m_field_list[2];//fayins
		// The decoded Fayin objects are moved one by one into fayins, which reset left empty, then
		// the decoded list is emptied and detached from the slot so fayins is the only list
		// holding them; a stream with three entries ends with fayins.Count at 3 and the decoded
		// list at 0.
		list = field.object_value as IList;
		field.object_value = null;
		if (list != null) {
			for (int i = 0; i < list.Count; ++i) {
				fayins.Add(list[i] as Fayin);
			}
			list.Clear();
		}
	}

}
/// <summary>
/// Same layout as FayinGrids without size: maxSize in slot 0 and the Fayin list in slot 1.
/// </summary>
public class FayinBag : ProtoMessage, IDisposable, IObjectInPool
{
	public int maxSize;
	public List<Fayin> fayins = new List<Fayin>();

	public FayinBag()
	{
		m_field_size = 2;
		init_fields();
		reset();
	}

	public void reset()
	{
		ProtoField field = m_field_list[0];//maxSize
		field.field_type = 1;
		field.int32_value = 0;
		maxSize = 0;
		field = m_field_list[1];//fayins
		field.field_type = 108;
		field.field_type_name = "Fayin";
		if (fayins != null && fayins.Count > 0) {
			for (int i = 0; i < fayins.Count; ++i) {
				fayins[i].Dispose();
			}
			fayins.Clear();
		}
		if (field.object_value == null) {
			field.object_value = fayins;
		} else {
			(field.object_value as IList).Clear();
		}
	}

	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<FayinBag>("FayinBag", this);
	}

	public override void Serialize(ProtoWriterStream stream)
	{
		m_field_list[0].int32_value = maxSize;//m_field_list[0]
		m_field_list[1].object_value = fayins;//m_field_list[1]
		serialize_stream(stream);
	}

	public override void Deserialize(ProtoReaderStream stream)
	{
		reset();
		unserialize_stream(stream);
		ProtoField field = null;
		IList list = null;
		field = m_field_list[0];//maxSize
		maxSize = field.int32_value;
		field = m_field_list[1];//fayins
		list = field.object_value as IList;
		field.object_value = null;
		if (list != null) {
			for (int i = 0; i < list.Count; ++i) {
				fayins.Add(list[i] as Fayin);
			}
			list.Clear();
		}
	}

}
public class FayinInfo : ProtoMessage, IDisposable, IObjectInPool
{
	/// <summary>
	/// These initializers run before the constructor body, so the reset called from the constructor
	/// finds the three children present and resets them rather than creating new ones.
	/// </summary>
	public UnlockFayin unlockFayin = ProtoFactory.Instance().create_instance("UnlockFayin") as UnlockFayin;
	public FayinGrids fayinGrids = ProtoFactory.Instance().create_instance("FayinGrids") as FayinGrids;
	public FayinBag fayinBag = ProtoFactory.Instance().create_instance("FayinBag") as FayinBag;
	public double curExp;
	public double piece;
	public int code;

	public FayinInfo()
	{
		m_field_size = 6;
		init_fields();
		reset();
	}

	public void reset()
	{
		// Child slots use code 8 with the child's type name; each child is reset in place, or
		// fetched from the factory when null, and the slot is pointed at it.
		ProtoField field = m_field_list[0];//unlockFayin
		field.field_type = 8;
		field.field_type_name = "UnlockFayin";
		if (unlockFayin != null) {
			unlockFayin.reset();
		} else {
			unlockFayin = ProtoFactory.Instance().create_instance("UnlockFayin") as UnlockFayin;
		}
		field.object_value = unlockFayin;
		field = m_field_list[1];//fayinGrids
		field.field_type = 8;
		field.field_type_name = "FayinGrids";
		if (fayinGrids != null) {
			fayinGrids.reset();
		} else {
			fayinGrids = ProtoFactory.Instance().create_instance("FayinGrids") as FayinGrids;
		}
		field.object_value = fayinGrids;
		field = m_field_list[2];//fayinBag
		field.field_type = 8;
		field.field_type_name = "FayinBag";
		if (fayinBag != null) {
			fayinBag.reset();
		} else {
			fayinBag = ProtoFactory.Instance().create_instance("FayinBag") as FayinBag;
		}
		field.object_value = fayinBag;
		field = m_field_list[3];//curExp
		field.field_type = 6;
		field.double_value = 0;
		curExp = 0;
		field = m_field_list[4];//piece
		field.field_type = 6;
		field.double_value = 0;
		piece = 0;
		field = m_field_list[5];//code
		field.field_type = 1;
		field.int32_value = 0;
		code = 0;
	}

	public void Dispose()
	{
		ProtoFactory.Instance().recycle_instance<FayinInfo>("FayinInfo", this);
	}

	public override void Serialize(ProtoWriterStream stream)
	{
		m_field_list[0].object_value = unlockFayin;//m_field_list[0]
		m_field_list[1].object_value = fayinGrids;//m_field_list[1]
		m_field_list[2].object_value = fayinBag;//m_field_list[2]
		m_field_list[3].double_value = curExp;//m_field_list[3]
		m_field_list[4].double_value = piece;//m_field_list[4]
		m_field_list[5].int32_value = code;//m_field_list[5]
		serialize_stream(stream);
	}

	public override void Deserialize(ProtoReaderStream stream)
	{
		reset();
		unserialize_stream(stream);
		ProtoField field = null;
		field = m_field_list[0];//unlockFayin
		// Each old child goes back to the pool before the decoded child from the slot takes its
		// place, and the slot is cleared afterwards; any outside reference to the old child is
		// stale once this returns.
		if (unlockFayin != null) {
			unlockFayin.Dispose();
		}
		unlockFayin = field.object_value as UnlockFayin;
		field.object_value = null;
		field = m_field_list[1];//fayinGrids
		if (fayinGrids != null) {
			fayinGrids.Dispose();
		}
		fayinGrids = field.object_value as FayinGrids;
		field.object_value = null;
		field = m_field_list[2];//fayinBag
		if (fayinBag != null) {
			fayinBag.Dispose();
		}
		fayinBag = field.object_value as FayinBag;
		field.object_value = null;
		field = m_field_list[3];//curExp
		curExp = field.double_value;
		field = m_field_list[4];//piece
		piece = field.double_value;
		field = m_field_list[5];//code
		code = field.int32_value;
	}

}
}
