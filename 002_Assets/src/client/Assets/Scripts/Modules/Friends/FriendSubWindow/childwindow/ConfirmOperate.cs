/// <summary>
/// 好友申请的处理 (ConfirmFriendInfo.opt)
/// </summary>
public enum ConfirmOperate
{
    Confirm_AGREE = 0,      //同意
    Confirm_REFUSE = 1,     //拒绝
    Confirm_ALLAGREE = 2,   //全部同意
    Confirm_ALLREFUSE = 3,  //全部拒绝
}
