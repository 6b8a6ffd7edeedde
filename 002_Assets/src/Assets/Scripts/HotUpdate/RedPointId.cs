/// <summary>
/// 红点类型 (RedPointManager.SetState 的 type, 与 redPoint 配置里的编号对应)
/// </summary>
public class RedPointId
{
    //二转
    public const int CHANGE_OCC2_01 = 401;
    /// <summary>
    /// The second job change ids run consecutively from 401 to 413, one per item.
    /// </summary>
    public const int CHANGE_OCC2_BY = 402;
    public const int CHANGE_OCC2_JN = 403;
    public const int CHANGE_OCC2_SZ = 404;
    public const int CHANGE_OCC2_JX = 405;
    public const int CHANGE_OCC2_SJ = 406;
    public const int CHANGE_OCC2_CN = 407;
    public const int CHANGE_OCC2_TP = 408;
    public const int CHANGE_OCC2_TX = 409;
    public const int CHANGE_OCC2_SS = 410;
    public const int CHANGE_OCC2_MJ = 411;
    public const int CHANGE_OCC2_SP = 412;
    public const int CHANGE_OCC2_SY = 413;
    //合成
    public const int 材料合成 = 420;
    /// <summary>
    /// The compose ids start a new block at 420, so 414 to 419 are not used in this class.
    /// </summary>
    public const int 兑换券合成 = 421;
}
