/// <summary>
/// 宠物功能标签页下标 (PetTabPanel)
/// </summary>
public enum PetFuncType
{
    Infomations = 0,
    ShenMelverix = 1,   //成长
    Xilian = 2,         //洗炼
    Fuse = 3,
}
