using PureMVC.Patterns;

/// <summary>
/// 装备命令的通知名
/// </summary>
public class EquipCommand : SimpleCommand
{
    public const string ONEKEY_STRONG = "oneKeyStrong";	//一键强化
}
