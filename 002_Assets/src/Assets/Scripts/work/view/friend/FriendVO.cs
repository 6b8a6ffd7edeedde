/// <summary>
/// 好友列表里的一个玩家
/// </summary>
public class FriendVO
{
	/// <summary>
	/// Plain data with public fields and no logic; each field keeps its default (0, null or false)
	/// until it is filled.
	/// </summary>
	public long id;
	public string name;
	public int lvl;
	public int career;
	public string factionName;
	public bool isOnline;
	/// <summary>亲密度</summary>
	public int intimacy;
	public int sceneId;
	public int posX;
	public int posY;
	public int name_color;
	/// <summary>推送的优先级</summary>
	public int priority;
}
