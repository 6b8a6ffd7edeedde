/// <summary>
/// 装备升阶: isUpgrade 为真时, 背包在身上装备更新时播放升阶特效 (播完复位)
/// </summary>
public class UpgradeEquipUtil
{
    /// <summary>
    /// Static, so one flag is shared by all callers; nothing here resets it.
    /// </summary>
    public static bool isUpgrade = false;
}
