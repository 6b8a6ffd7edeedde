/// <summary>
/// Protocol player record plus a flag that grays out RecomFriendCell's add button.
/// </summary>
public class NewPlayerInfo : msg.PlayerInfo
{
    
   public bool isAddFriend=false;
   
}
