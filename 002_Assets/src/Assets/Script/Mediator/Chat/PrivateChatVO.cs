/// <summary>
/// 私聊对象
/// </summary>
public class PrivateChatVO
{
	public string roleName;
	public string roleID;
}
