/// <summary>
/// 祭祀请求: 选中的球和祭祀类型
/// </summary>
public class SacrificeSendVO
{
    public int index;   //球的序号 (SacrificeBallType)
    public int type;    //0 普通祭祀, 1 高级祭祀
}
