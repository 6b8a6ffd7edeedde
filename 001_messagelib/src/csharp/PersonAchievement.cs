/*
 * Defines pooled achievement messages on the same slot scheme: scalar members mirror int32 and
 * string slots, and lists are passed through slots. PersonGrownUp also nests a LevelAchieve
 * message in a single-object slot. Serialize rebinds the slots to the current members before
 * serialize_stream, and Deserialize calls reset before pulling values out of the slots that
 * unserialize_stream filled. On reset, AchievementCommon lists are disposed element by element,
 * while string lists are only cleared; on Deserialize, string lists are taken over whole instead
 * of being copied.
 */
using System.Collections.Generic;

namespace msg{
/// <summary>
/// Three slots: id as a string, and achieveCount and hadReward as int32 values. This type is the
/// element type for the lists in PersonGrownUp, PetCulture and EquipBuild, whose reset calls
/// Dispose on each instance.
/// </summary>
public class AchievementCommon : ProtoMessage, System.IDisposable, IObjectInPool {
public string id ="" ;
public int achieveCount;
public int hadReward;



public AchievementCommon()
{
	m_field_size = 3;
	init_fields();
	reset();
}

/// <summary>
/// Zeroes every slot and member, and sets id to an empty string rather than null.
/// </summary>
public void reset() {

	ProtoField field=null;

	field = m_field_list[0];
	field.field_type = 7;
	field.string_value = "";
	id = "";
	field = m_field_list[1];
	field.field_type = 1;
	field.int32_value = 0;
	achieveCount = 0;
	field = m_field_list[2];
	field.field_type = 1;
	field.int32_value = 0;
	hadReward = 0;
}

public void Dispose(){
	ProtoFactory.Instance().recycle_instance<AchievementCommon>("AchievementCommon", this);
}

public override void Serialize(ProtoWriterStream stream) 
{


	m_field_list[0].string_value = id;
	m_field_list[1].int32_value = achieveCount;
	m_field_list[2].int32_value = hadReward;
	serialize_stream(stream);

}

/// <summary>
/// A slot that the stream step does not set reads back as the zero or empty value that reset placed
/// there.
/// </summary>
public override void Deserialize(ProtoReaderStream stream) 
{
	reset();
	unserialize_stream(stream);

ProtoField field=null;

	field = m_field_list[0];
	id = field.string_value;
	field = m_field_list[1];
	achieveCount = field.int32_value;
	field = m_field_list[2];
	hadReward = field.int32_value;
}

}

/// <summary>
/// Seven int32 point totals in slots 0 to 6 and a string list in slot 7. The string list uses type
/// code 107 with no element type name, unlike the message lists, which use 108 plus a name.
/// </summary>
public class AchievementOverview : ProtoMessage, System.IDisposable, IObjectInPool {
public int totalPoint;
public int grownPoint;
public int petPoint;
public int equipPoint;
public int dailyPoint;
public int socialPoint;
public int journeyPoint;
public List<string> endIdList =new List<string>();



public AchievementOverview()
{
	m_field_size = 8;
	init_fields();
	reset();
}

public void reset() {

	ProtoField field=null;

	field = m_field_list[0];
	field.field_type = 1;
	field.int32_value = 0;
	totalPoint = 0;
	field = m_field_list[1];
	field.field_type = 1;
	field.int32_value = 0;
	grownPoint = 0;
	field = m_field_list[2];
	field.field_type = 1;
	field.int32_value = 0;
	petPoint = 0;
	field = m_field_list[3];
	field.field_type = 1;
	field.int32_value = 0;
	equipPoint = 0;
	field = m_field_list[4];
	field.field_type = 1;
	field.int32_value = 0;
	dailyPoint = 0;
	field = m_field_list[5];
	field.field_type = 1;
	field.int32_value = 0;
	socialPoint = 0;
	field = m_field_list[6];
	field.field_type = 1;
	field.int32_value = 0;
	journeyPoint = 0;
	// Strings need no disposal, so endIdList is only cleared. It is dereferenced without a null
	// check, so it must not be null when reset runs.
	field = m_field_list[7];
	field.field_type = 107;
	endIdList.Clear();
	if(field.object_value == null)
	{
		field.object_value = endIdList;
	}else{
		(field.object_value as System.Collections.IList).Clear();
	}
}

public void Dispose(){
	ProtoFactory.Instance().recycle_instance<AchievementOverview>("AchievementOverview", this);
}

public override void Serialize(ProtoWriterStream stream) 
{


	m_field_list[0].int32_value = totalPoint;
	m_field_list[1].int32_value = grownPoint;
	m_field_list[2].int32_value = petPoint;
	m_field_list[3].int32_value = equipPoint;
	m_field_list[4].int32_value = dailyPoint;
	m_field_list[5].int32_value = socialPoint;
	m_field_list[6].int32_value = journeyPoint;
	m_field_list[7].object_value = endIdList;
	serialize_stream(stream);

}

/// <summary>
/// The scalar slots are copied out first. endIdList is then replaced by the slot's own list rather
/// than filled entry by entry.
/// </summary>
public override void Deserialize(ProtoReaderStream stream) 
{
	reset();
	unserialize_stream(stream);

ProtoField field=null;

	field = m_field_list[0];
	totalPoint = field.int32_value;
	field = m_field_list[1];
	grownPoint = field.int32_value;
	field = m_field_list[2];
	petPoint = field.int32_value;
	field = m_field_list[3];
	equipPoint = field.int32_value;
	field = m_field_list[4];
	dailyPoint = field.int32_value;
	field = m_field_list[5];
	socialPoint = field.int32_value;
	field = m_field_list[6];
	journeyPoint = field.int32_value;
	field = m_field_list[7];
	// The member takes over the slot's list and the slot is set to null, so the next reset binds
	// this list to the slot. If the slot holds anything other than a List<string>, the `as` cast
	// leaves endIdList null.
	endIdList = field.object_value as List<string>;
	field.object_value=null;
}

}

/// <summary>
/// An int32 level in slot 0 and a string list in slot 1, handled like AchievementOverview's
/// endIdList; PersonGrownUp holds one of these in its slot 0.
/// </summary>
public class LevelAchieve : ProtoMessage, System.IDisposable, IObjectInPool {
public int level;
public List<string> endIdList =new List<string>();



public LevelAchieve()
{
	m_field_size = 2;
	init_fields();
	reset();
}

public void reset() {

	ProtoField field=null;

	field = m_field_list[0];
	field.field_type = 1;
	field.int32_value = 0;
	level = 0;
	field = m_field_list[1];
	field.field_type = 107;
	endIdList.Clear();
	if(field.object_value == null)
	{
		field.object_value = endIdList;
	}else{
		(field.object_value as System.Collections.IList).Clear();
	}
}

public void Dispose(){
	ProtoFactory.Instance().recycle_instance<LevelAchieve>("LevelAchieve", this);
}

public override void Serialize(ProtoWriterStream stream) 
{


	m_field_list[0].int32_value = level;
	m_field_list[1].object_value = endIdList;
	serialize_stream(stream);

}

public override void Deserialize(ProtoReaderStream stream) 
{
	reset();
	unserialize_stream(stream);

ProtoField field=null;

	field = m_field_list[0];
	level = field.int32_value;
	field = m_field_list[1];
	// Same takeover as in AchievementOverview: the slot's list becomes endIdList, and the slot is
	// cleared.
	endIdList = field.object_value as List<string>;
	field.object_value=null;
}

}

/// <summary>
/// Combines one nested LevelAchieve in slot 0 with two AchievementCommon lists, occChange and
/// legendArmy, in slots 1 and 2.
/// </summary>
public class PersonGrownUp : ProtoMessage, System.IDisposable, IObjectInPool {
/// <summary>
/// Field initializers run before the constructor body, so reset finds this instance and resets it
/// in place. If the factory returns another type, the `as` cast gives null, and reset then asks the
/// factory again.
/// </summary>
public LevelAchieve levelInfo = ProtoFactory.Instance().create_instance("LevelAchieve") as LevelAchieve;
public List<AchievementCommon> occChange =new List<AchievementCommon>();
public List<AchievementCommon> legendArmy =new List<AchievementCommon>();



public PersonGrownUp()
{
	m_field_size = 3;
	init_fields();
	reset();
}

public void reset() {

	ProtoField field=null;

	// Type code 8 with a type name is used for the nested message. Unlike the list slots, this
	// slot is bound to levelInfo on every reset, not only when it is null.
	field = m_field_list[0];
	field.field_type = 8;
	field.field_type_name = "LevelAchieve";
	if(levelInfo!=null){
		levelInfo.reset();
	}else{
		levelInfo = ProtoFactory.Instance().create_instance("LevelAchieve") as LevelAchieve;
	}
	field.object_value = levelInfo;
	field = m_field_list[1];
	field.field_type = 108;
	field.field_type_name = "AchievementCommon";
	if(occChange != null && occChange.Count>0)
	{
		for(int i=0;i<occChange.Count;i++)
		{
			occChange[i].Dispose();
		}
		occChange.Clear();
	}
	if(field.object_value == null)
	{
		field.object_value = occChange;
	}else{
		(field.object_value as System.Collections.IList).Clear();
	}
	field = m_field_list[2];
	field.field_type = 108;
	field.field_type_name = "AchievementCommon";
	if(legendArmy != null && legendArmy.Count>0)
	{
		for(int i=0;i<legendArmy.Count;i++)
		{
			legendArmy[i].Dispose();
		}
		legendArmy.Clear();
	}
	if(field.object_value == null)
	{
		field.object_value = legendArmy;
	}else{
		(field.object_value as System.Collections.IList).Clear();
	}
}

public void Dispose(){
	ProtoFactory.Instance().recycle_instance<PersonGrownUp>("PersonGrownUp", this);
}

public override void Serialize(ProtoWriterStream stream) 
{


	m_field_list[0].object_value = levelInfo;
	m_field_list[1].object_value = occChange;
	m_field_list[2].object_value = legendArmy;
	serialize_stream(stream);

}

public override void Deserialize(ProtoReaderStream stream) 
{
	reset();
	unserialize_stream(stream);

ProtoField field=null;
System.Collections.IList are =null;

	// The current levelInfo is disposed and replaced by the object the stream step left in slot 0.
	// If that object is not a LevelAchieve, levelInfo stays null until the next reset creates one.
	field = m_field_list[0];
	if(levelInfo !=null)
	{
		levelInfo.Dispose();
	}
	levelInfo = field.object_value as LevelAchieve;
	// Clearing the slot keeps it from holding a second reference to the new levelInfo; reset binds
	// it again anyway.
	field.object_value = null;
	// The two lists use the staged copy seen in FriendPanelAllInfo: detach the slot's list, append
	// each entry with an `as` cast, then clear the staged list.
	field = m_field_list[1];
	are = field.object_value as System.Collections.IList;
	field.object_value = null;
	if(are!=null) {
		for(int i=0; i<are.Count;i++){
			occChange.Add(are[i] as AchievementCommon);
		}
		are.Clear();
	}
	field = m_field_list[2];
	are = field.object_value as System.Collections.IList;
	field.object_value = null;
	if(are!=null) {
		for(int i=0; i<are.Count;i++){
			legendArmy.Add(are[i] as AchievementCommon);
		}
		are.Clear();
	}
}

}

/// <summary>
/// Two AchievementCommon lists, rideInfo in slot 0 and faQi in slot 1, each reset, written and read
/// back with the same staged-list steps.
/// </summary>
public class PetCulture : ProtoMessage, System.IDisposable, IObjectInPool {
public List<AchievementCommon> rideInfo =new List<AchievementCommon>();
public List<AchievementCommon> faQi =new List<AchievementCommon>();



public PetCulture()
{
	m_field_size = 2;
	init_fields();
	reset();
}

public void reset() {

	ProtoField field=null;

	field = m_field_list[0];
	field.field_type = 108;
	field.field_type_name = "AchievementCommon";
	if(rideInfo != null && rideInfo.Count>0)
	{
		for(int i=0;i<rideInfo.Count;i++)
		{
			rideInfo[i].Dispose();
		}
		rideInfo.Clear();
	}
	if(field.object_value == null)
	{
		field.object_value = rideInfo;
	}else{
		(field.object_value as System.Collections.IList).Clear();
	}
	field = m_field_list[1];
	field.field_type = 108;
	field.field_type_name = "AchievementCommon";
	if(faQi != null && faQi.Count>0)
	{
		for(int i=0;i<faQi.Count;i++)
		{
			faQi[i].Dispose();
		}
		faQi.Clear();
	}
	if(field.object_value == null)
	{
		field.object_value = faQi;
	}else{
		(field.object_value as System.Collections.IList).Clear();
	}
}

public void Dispose(){
	ProtoFactory.Instance().recycle_instance<PetCulture>("PetCulture", this);
}

public override void Serialize(ProtoWriterStream stream) 
{


	m_field_list[0].object_value = rideInfo;
	m_field_list[1].object_value = faQi;
	serialize_stream(stream);

}

/// <summary>
/// reset disposes the old rideInfo and faQi entries first, so a second Deserialize on the same
/// instance replaces the lists instead of appending to them.
/// </summary>
public override void Deserialize(ProtoReaderStream stream) 
{
	reset();
	unserialize_stream(stream);

ProtoField field=null;
System.Collections.IList are =null;


	field = m_field_list[0];
	are = field.object_value as System.Collections.IList;
	field.object_value = null;
	if(are!=null) {
		for(int i=0; i<are.Count;i++){
			rideInfo.Add(are[i] as AchievementCommon);
		}
		are.Clear();
	}
	field = m_field_list[1];
	are = field.object_value as System.Collections.IList;
	field.object_value = null;
	if(are!=null) {
		for(int i=0; i<are.Count;i++){
			faQi.Add(are[i] as AchievementCommon);
		}
		are.Clear();
	}
}

}

/// <summary>
/// Three AchievementCommon lists in slots 0 to 2: equipInfo, xiLian and wing. The slot order must
/// match across reset, Serialize and Deserialize.
/// </summary>
public class EquipBuild : ProtoMessage, System.IDisposable, IObjectInPool {
public List<AchievementCommon> equipInfo =new List<AchievementCommon>();
public List<AchievementCommon> xiLian =new List<AchievementCommon>();
public List<AchievementCommon> wing =new List<AchievementCommon>();



public EquipBuild()
{
	m_field_size = 3;
	init_fields();
	reset();
}

public void reset() {

	ProtoField field=null;

	field = m_field_list[0];
	field.field_type = 108;
	field.field_type_name = "AchievementCommon";
	if(equipInfo != null && equipInfo.Count>0)
	{
		for(int i=0;i<equipInfo.Count;i++)
		{
			equipInfo[i].Dispose();
		}
		equipInfo.Clear();
	}
	if(field.object_value == null)
	{
		field.object_value = equipInfo;
	}else{
		(field.object_value as System.Collections.IList).Clear();
	}
	field = m_field_list[1];
	field.field_type = 108;
	field.field_type_name = "AchievementCommon";
	if(xiLian != null && xiLian.Count>0)
	{
		for(int i=0;i<xiLian.Count;i++)
		{
			xiLian[i].Dispose();
		}
		xiLian.Clear();
	}
	if(field.object_value == null)
	{
		field.object_value = xiLian;
	}else{
		(field.object_value as System.Collections.IList).Clear();
	}
	field = m_field_list[2];
	field.field_type = 108;
	field.field_type_name = "AchievementCommon";
	if(wing != null && wing.Count>0)
	{
		for(int i=0;i<wing.Count;i++)
		{
			wing[i].Dispose();
		}
		wing.Clear();
	}
	if(field.object_value == null)
	{
		field.object_value = wing;
	}else{
		(field.object_value as System.Collections.IList).Clear();
	}
}

/// <summary>
/// Hands the instance back to ProtoFactory, keyed by its type name, without resetting; the entries
/// in all three lists remain until the next reset.
/// </summary>
public void Dispose(){
	ProtoFactory.Instance().recycle_instance<EquipBuild>("EquipBuild", this);
}

public override void Serialize(ProtoWriterStream stream) 
{


	m_field_list[0].object_value = equipInfo;
	m_field_list[1].object_value = xiLian;
	m_field_list[2].object_value = wing;
	serialize_stream(stream);

}

public override void Deserialize(ProtoReaderStream stream) 
{
	reset();
	unserialize_stream(stream);

ProtoField field=null;
System.Collections.IList are =null;


	field = m_field_list[0];
	are = field.object_value as System.Collections.IList;
	field.object_value = null;
	if(are!=null) {
		for(int i=0; i<are.Count;i++){
			equipInfo.Add(are[i] as AchievementCommon);
		}
		are.Clear();
	}
	field = m_field_list[1];
	are = field.object_value as System.Collections.IList;
	field.object_value = null;
	if(are!=null) {
		for(int i=0; i<are.Count;i++){
			xiLian.Add(are[i] as AchievementCommon);
		}
		are.Clear();
	}
	// The last slot fills wing in stream order; for example, two entries read give wing two items,
	// with the first read at index 0.
	field = m_field_list[2];
	are = field.object_value as System.Collections.IList;
	field.object_value = null;
	if(are!=null) {
		for(int i=0; i<are.Count;i++){
			wing.Add(are[i] as AchievementCommon);
		}
		are.Clear();
	}
}

}

}
