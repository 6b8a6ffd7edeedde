/// <summary>
/// buff的子类型 (Effect.childType / BuffVo.childType) the client checks
/// </summary>
public enum Buff
{
    IncreaseMapEx = 1,  //地图经验加成 (args[0]: 倍率*100)
}
