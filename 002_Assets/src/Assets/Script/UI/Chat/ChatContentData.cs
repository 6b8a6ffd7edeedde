/*
 * Holds one chat message: its text plus a list of equipment entries, each carrying only an
 * equipment ID.
 */
using System.Collections.Generic;

//单条聊天信息
public class ChatContentData
{
	private string chatContent;//聊天内容
	public string ChatContent{get{return chatContent;} set{chatContent = value;}}
	
	private List<ChatEquip> equips;//聊天装备
	public List<ChatEquip> Equips{get{return equips;} set{equips = value;}}
}

public class ChatEquip
{
	private int _equipID;
	public int equipID{get{return _equipID;} set{_equipID = value;}}
}
