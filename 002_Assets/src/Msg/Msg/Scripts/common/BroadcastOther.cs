/// <summary>
/// 喇叭走马灯: 每遍从文字原本的位置 (喇叭图标右侧) 开始滚, 先读得到整句再滚走
/// </summary>
public class BroadcastOther : Broadcast
{
    protected override float startX()
    {
        return labelX;
    }
}
