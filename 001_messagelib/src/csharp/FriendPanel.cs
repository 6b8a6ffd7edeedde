/*
 * Defines pooled wire messages for contact-list panels, member deletion, private chat lines and
 * stranger lookups, each keeping its data twice: in public members and in m_field_list slots read
 * and written by the base stream code. Serialize copies members into the slots and then calls
 * serialize_stream. Deserialize calls reset, lets unserialize_stream fill the slots, then copies
 * the slot values back into the members. List slots are staged: after a read, the slot's list is
 * drained into the member list and the slot is set to null, so the next reset binds the member
 * list again. Dispose hands the instance to ProtoFactory under its type name.
 */
using System.Collections.Generic;

namespace msg{
/// <summary>
/// Carries five personCommonInfo lists in slots 0 to 4, in the order contact, stranger, friend,
/// enemy, black; reset, Serialize and Deserialize must all use that same slot order.
/// </summary>
public class FriendPanelAllInfo : ProtoMessage, System.IDisposable, IObjectInPool {
public List<personCommonInfo> contactList =new List<personCommonInfo>();
public List<personCommonInfo> strangerList =new List<personCommonInfo>();
public List<personCommonInfo> friendList =new List<personCommonInfo>();
public List<personCommonInfo> enemyList =new List<personCommonInfo>();
public List<personCommonInfo> blackList =new List<personCommonInfo>();



public FriendPanelAllInfo()
{
	// The slot count is set before init_fields, and reset runs after both, because reset reads
	// m_field_list[0] through [4].
	m_field_size = 5;
	init_fields();
	reset();
}

/// <summary>
/// Brings the message back to empty. For each list slot it sets type code 108 and the element type
/// name, disposes every element the member list holds, and clears the list. If the slot is empty,
/// it binds the slot to the member list; otherwise it empties the list already in the slot.
/// </summary>
public void reset() {

	ProtoField field=null;

	field = m_field_list[0];
	field.field_type = 108;
	field.field_type_name = "personCommonInfo";
	// Each element is disposed before Clear so that its own Dispose runs; Clear alone would only
	// drop the references.
	if(contactList != null && contactList.Count>0)
	{
		for(int i=0;i<contactList.Count;i++)
		{
			contactList[i].Dispose();
		}
		contactList.Clear();
	}
	// A null slot means Deserialize detached its list, so the member list is bound again.
	// Otherwise the slot's list is cleared, and that list is the member list itself when Serialize
	// last bound it.
	if(field.object_value == null)
	{
		field.object_value = contactList;
	}else{
		(field.object_value as System.Collections.IList).Clear();
	}
	field = m_field_list[1];
	field.field_type = 108;
	field.field_type_name = "personCommonInfo";
	if(strangerList != null && strangerList.Count>0)
	{
		for(int i=0;i<strangerList.Count;i++)
		{
			strangerList[i].Dispose();
		}
		strangerList.Clear();
	}
	if(field.object_value == null)
	{
		field.object_value = strangerList;
	}else{
		(field.object_value as System.Collections.IList).Clear();
	}
	field = m_field_list[2];
	field.field_type = 108;
	field.field_type_name = "personCommonInfo";
	if(friendList != null && friendList.Count>0)
	{
		for(int i=0;i<friendList.Count;i++)
		{
			friendList[i].Dispose();
		}
		friendList.Clear();
	}
	if(field.object_value == null)
	{
		field.object_value = friendList;
	}else{
		(field.object_value as System.Collections.IList).Clear();
	}
	field = m_field_list[3];
	field.field_type = 108;
	field.field_type_name = "personCommonInfo";
	if(enemyList != null && enemyList.Count>0)
	{
		for(int i=0;i<enemyList.Count;i++)
		{
			enemyList[i].Dispose();
		}
		enemyList.Clear();
	}
	if(field.object_value == null)
	{
		field.object_value = enemyList;
	}else{
		(field.object_value as System.Collections.IList).Clear();
	}
	field = m_field_list[4];
	field.field_type = 108;
	field.field_type_name = "personCommonInfo";
	if(blackList != null && blackList.Count>0)
	{
		for(int i=0;i<blackList.Count;i++)
		{
			blackList[i].Dispose();
		}
		blackList.Clear();
	}
	if(field.object_value == null)
	{
		field.object_value = blackList;
	}else{
		(field.object_value as System.Collections.IList).Clear();
	}
}

/// <summary>
/// Does not call reset, so the lists still hold their elements when the instance is handed to
/// ProtoFactory under its type name.
/// </summary>
public void Dispose(){
	ProtoFactory.Instance().recycle_instance<FriendPanelAllInfo>("FriendPanelAllInfo", this);
}

/// <summary>
/// Each slot is pointed at the current member list right before writing, because callers may have
/// assigned a different list to a public field since the last reset.
/// </summary>
public override void Serialize(ProtoWriterStream stream) 
{


	m_field_list[0].object_value = contactList;
	m_field_list[1].object_value = strangerList;
	m_field_list[2].object_value = friendList;
	m_field_list[3].object_value = enemyList;
	m_field_list[4].object_value = blackList;
	serialize_stream(stream);

}

/// <summary>
/// reset runs first, so the previous elements are disposed rather than merged with the new ones.
/// </summary>
public override void Deserialize(ProtoReaderStream stream) 
{
	reset();
	unserialize_stream(stream);

ProtoField field=null;
System.Collections.IList are =null;


	// The slot's list is detached by setting the slot to null, and its entries are appended to
	// contactList in order; for example, three entries read leave contactList with three items.
	// The `as` cast turns an entry of any other type into a null item instead of throwing. If the
	// slot holds no list, contactList stays empty.
	field = m_field_list[0];
	are = field.object_value as System.Collections.IList;
	field.object_value = null;
	if(are!=null) {
		for(int i=0; i<are.Count;i++){
			contactList.Add(are[i] as personCommonInfo);
		}
		// The staged list is emptied after copying, so it keeps no second reference to elements
		// that contactList now holds.
		are.Clear();
	}
	// Slots 1 to 4 repeat the same detach, append and clear steps, each into its own member list.
	field = m_field_list[1];
	are = field.object_value as System.Collections.IList;
	field.object_value = null;
	if(are!=null) {
		for(int i=0; i<are.Count;i++){
			strangerList.Add(are[i] as personCommonInfo);
		}
		are.Clear();
	}
	field = m_field_list[2];
	are = field.object_value as System.Collections.IList;
	field.object_value = null;
	if(are!=null) {
		for(int i=0; i<are.Count;i++){
			friendList.Add(are[i] as personCommonInfo);
		}
		are.Clear();
	}
	field = m_field_list[3];
	are = field.object_value as System.Collections.IList;
	field.object_value = null;
	if(are!=null) {
		for(int i=0; i<are.Count;i++){
			enemyList.Add(are[i] as personCommonInfo);
		}
		are.Clear();
	}
	field = m_field_list[4];
	are = field.object_value as System.Collections.IList;
	field.object_value = null;
	if(are!=null) {
		for(int i=0; i<are.Count;i++){
			blackList.Add(are[i] as personCommonInfo);
		}
		are.Clear();
	}
}

}

/// <summary>
/// Single-list variant: one personCommonInfo list in slot 0, with the same reset, staging and
/// copy-back steps as FriendPanelAllInfo.
/// </summary>
public class RecentContactPanel : ProtoMessage, System.IDisposable, IObjectInPool {
public List<personCommonInfo> contactList =new List<personCommonInfo>();



public RecentContactPanel()
{
	m_field_size = 1;
	init_fields();
	reset();
}

public void reset() {

	ProtoField field=null;

	field = m_field_list[0];
	field.field_type = 108;
	field.field_type_name = "personCommonInfo";
	if(contactList != null && contactList.Count>0)
	{
		for(int i=0;i<contactList.Count;i++)
		{
			contactList[i].Dispose();
		}
		contactList.Clear();
	}
	if(field.object_value == null)
	{
		field.object_value = contactList;
	}else{
		(field.object_value as System.Collections.IList).Clear();
	}
}

public void Dispose(){
	ProtoFactory.Instance().recycle_instance<RecentContactPanel>("RecentContactPanel", this);
}

public override void Serialize(ProtoWriterStream stream) 
{


	m_field_list[0].object_value = contactList;
	serialize_stream(stream);

}

public override void Deserialize(ProtoReaderStream stream) 
{
	// Without this reset, entries from a second read on a reused instance would be appended after
	// the old contacts.
	reset();
	unserialize_stream(stream);

ProtoField field=null;
System.Collections.IList are =null;


	field = m_field_list[0];
	are = field.object_value as System.Collections.IList;
	field.object_value = null;
	if(are!=null) {
		for(int i=0; i<are.Count;i++){
			contactList.Add(are[i] as personCommonInfo);
		}
		are.Clear();
	}
}

}

/// <summary>
/// Same single-slot scheme as RecentContactPanel, with the list held in strangerList.
/// </summary>
public class StrangerPanel : ProtoMessage, System.IDisposable, IObjectInPool {
public List<personCommonInfo> strangerList =new List<personCommonInfo>();



public StrangerPanel()
{
	m_field_size = 1;
	init_fields();
	reset();
}

public void reset() {

	ProtoField field=null;

	field = m_field_list[0];
	field.field_type = 108;
	field.field_type_name = "personCommonInfo";
	if(strangerList != null && strangerList.Count>0)
	{
		for(int i=0;i<strangerList.Count;i++)
		{
			strangerList[i].Dispose();
		}
		strangerList.Clear();
	}
	if(field.object_value == null)
	{
		field.object_value = strangerList;
	}else{
		(field.object_value as System.Collections.IList).Clear();
	}
}

public void Dispose(){
	ProtoFactory.Instance().recycle_instance<StrangerPanel>("StrangerPanel", this);
}

public override void Serialize(ProtoWriterStream stream) 
{


	m_field_list[0].object_value = strangerList;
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
			strangerList.Add(are[i] as personCommonInfo);
		}
		are.Clear();
	}
}

}

/// <summary>
/// Same single-slot scheme, with the list held in friendList.
/// </summary>
public class FriendPanel : ProtoMessage, System.IDisposable, IObjectInPool {
public List<personCommonInfo> friendList =new List<personCommonInfo>();



public FriendPanel()
{
	m_field_size = 1;
	init_fields();
	reset();
}

public void reset() {

	ProtoField field=null;

	field = m_field_list[0];
	field.field_type = 108;
	field.field_type_name = "personCommonInfo";
	if(friendList != null && friendList.Count>0)
	{
		for(int i=0;i<friendList.Count;i++)
		{
			friendList[i].Dispose();
		}
		friendList.Clear();
	}
	if(field.object_value == null)
	{
		field.object_value = friendList;
	}else{
		(field.object_value as System.Collections.IList).Clear();
	}
}

public void Dispose(){
	ProtoFactory.Instance().recycle_instance<FriendPanel>("FriendPanel", this);
}

public override void Serialize(ProtoWriterStream stream) 
{


	m_field_list[0].object_value = friendList;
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
			friendList.Add(are[i] as personCommonInfo);
		}
		are.Clear();
	}
}

}

/// <summary>
/// Same single-slot scheme, with the list held in enemyList.
/// </summary>
public class EnemyPanel : ProtoMessage, System.IDisposable, IObjectInPool {
public List<personCommonInfo> enemyList =new List<personCommonInfo>();



public EnemyPanel()
{
	m_field_size = 1;
	init_fields();
	reset();
}

public void reset() {

	ProtoField field=null;

	field = m_field_list[0];
	field.field_type = 108;
	field.field_type_name = "personCommonInfo";
	if(enemyList != null && enemyList.Count>0)
	{
		for(int i=0;i<enemyList.Count;i++)
		{
			enemyList[i].Dispose();
		}
		enemyList.Clear();
	}
	if(field.object_value == null)
	{
		field.object_value = enemyList;
	}else{
		(field.object_value as System.Collections.IList).Clear();
	}
}

public void Dispose(){
	ProtoFactory.Instance().recycle_instance<EnemyPanel>("EnemyPanel", this);
}

public override void Serialize(ProtoWriterStream stream) 
{


	m_field_list[0].object_value = enemyList;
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
			enemyList.Add(are[i] as personCommonInfo);
		}
		are.Clear();
	}
}

}

/// <summary>
/// Same single-slot scheme, with the list held in blackList.
/// </summary>
public class BlackPanel : ProtoMessage, System.IDisposable, IObjectInPool {
public List<personCommonInfo> blackList =new List<personCommonInfo>();



public BlackPanel()
{
	m_field_size = 1;
	init_fields();
	reset();
}

public void reset() {

	ProtoField field=null;

	field = m_field_list[0];
	field.field_type = 108;
	field.field_type_name = "personCommonInfo";
	if(blackList != null && blackList.Count>0)
	{
		for(int i=0;i<blackList.Count;i++)
		{
			blackList[i].Dispose();
		}
		blackList.Clear();
	}
	if(field.object_value == null)
	{
		field.object_value = blackList;
	}else{
		(field.object_value as System.Collections.IList).Clear();
	}
}

public void Dispose(){
	ProtoFactory.Instance().recycle_instance<BlackPanel>("BlackPanel", this);
}

public override void Serialize(ProtoWriterStream stream) 
{


	m_field_list[0].object_value = blackList;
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
			blackList.Add(are[i] as personCommonInfo);
		}
		are.Clear();
	}
}

}

/// <summary>
/// Two scalar slots: slot 0 pairs type with int32_value and slot 1 pairs objId with double_value;
/// no list staging is involved.
/// </summary>
public class DelMemberInfo : ProtoMessage, System.IDisposable, IObjectInPool {
public int type;
public double objId;



public DelMemberInfo()
{
	m_field_size = 2;
	init_fields();
	reset();
}

/// <summary>
/// Sets each slot's type code and a zero value, and zeroes the matching member. A slot that the
/// stream step leaves untouched therefore reads back as 0 in Deserialize.
/// </summary>
public void reset() {

	ProtoField field=null;

	field = m_field_list[0];
	field.field_type = 1;
	field.int32_value = 0;
	type = 0;
	field = m_field_list[1];
	field.field_type = 6;
	field.double_value = 0;
	objId = 0;
}

public void Dispose(){
	ProtoFactory.Instance().recycle_instance<DelMemberInfo>("DelMemberInfo", this);
}

/// <summary>
/// The members are copied into the slots first, so the output reflects member values and not slot
/// values left over from a previous read.
/// </summary>
public override void Serialize(ProtoWriterStream stream) 
{


	m_field_list[0].int32_value = type;
	m_field_list[1].double_value = objId;
	serialize_stream(stream);

}

public override void Deserialize(ProtoReaderStream stream) 
{
	reset();
	unserialize_stream(stream);

ProtoField field=null;

	field = m_field_list[0];
	type = field.int32_value;
	field = m_field_list[1];
	objId = field.double_value;
}

}

/// <summary>
/// Five scalar slots in the order objId, name, occ, content, type. Adding a field means changing
/// m_field_size, reset, Serialize and Deserialize together.
/// </summary>
public class PrivateChatContent : ProtoMessage, System.IDisposable, IObjectInPool {
public double objId;
public string name ="" ;
public int occ;
public string content ="" ;
public int type;



public PrivateChatContent()
{
	m_field_size = 5;
	init_fields();
	reset();
}

/// <summary>
/// The strings are reset to empty rather than null, so name and content read back as empty strings
/// when the stream step leaves their slots unset.
/// </summary>
public void reset() {

	ProtoField field=null;

	field = m_field_list[0];
	field.field_type = 6;
	field.double_value = 0;
	objId = 0;
	field = m_field_list[1];
	field.field_type = 7;
	field.string_value = "";
	name = "";
	field = m_field_list[2];
	field.field_type = 1;
	field.int32_value = 0;
	occ = 0;
	field = m_field_list[3];
	field.field_type = 7;
	field.string_value = "";
	content = "";
	field = m_field_list[4];
	field.field_type = 1;
	field.int32_value = 0;
	type = 0;
}

public void Dispose(){
	ProtoFactory.Instance().recycle_instance<PrivateChatContent>("PrivateChatContent", this);
}

public override void Serialize(ProtoWriterStream stream) 
{


	m_field_list[0].double_value = objId;
	m_field_list[1].string_value = name;
	m_field_list[2].int32_value = occ;
	m_field_list[3].string_value = content;
	m_field_list[4].int32_value = type;
	serialize_stream(stream);

}

public override void Deserialize(ProtoReaderStream stream) 
{
	reset();
	unserialize_stream(stream);

ProtoField field=null;

	field = m_field_list[0];
	objId = field.double_value;
	field = m_field_list[1];
	name = field.string_value;
	field = m_field_list[2];
	occ = field.int32_value;
	field = m_field_list[3];
	content = field.string_value;
	field = m_field_list[4];
	type = field.int32_value;
}

}

/// <summary>
/// Same two-slot layout as DelMemberInfo, with code in slot 0 as an int32 and objId in slot 1 as a
/// double.
/// </summary>
public class Stranger : ProtoMessage, System.IDisposable, IObjectInPool {
public int code;
public double objId;



public Stranger()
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
	code = 0;
	field = m_field_list[1];
	field.field_type = 6;
	field.double_value = 0;
	objId = 0;
}

public void Dispose(){
	ProtoFactory.Instance().recycle_instance<Stranger>("Stranger", this);
}

public override void Serialize(ProtoWriterStream stream) 
{


	m_field_list[0].int32_value = code;
	m_field_list[1].double_value = objId;
	serialize_stream(stream);

}

/// <summary>
/// Values come only from the slots after reset, so a stream that does not set code yields 0 rather
/// than the previous code.
/// </summary>
public override void Deserialize(ProtoReaderStream stream) 
{
	reset();
	unserialize_stream(stream);

ProtoField field=null;

	field = m_field_list[0];
	code = field.int32_value;
	field = m_field_list[1];
	objId = field.double_value;
}

}

}
