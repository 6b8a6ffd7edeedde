/// <summary>
/// 完成标记的图 (FinishLabel.changefinish: "finish_" + 值)
/// </summary>
public enum FinishIconType
{
    yiLingQu = 0,       //已领取
    notFinished = 3,    //未达成
}
