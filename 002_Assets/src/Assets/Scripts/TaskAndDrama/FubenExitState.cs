/// <summary>
/// FubenTypeVo.fubenExitState 的值
/// </summary>
public class FubenExitState
{
    public const int STATE_1 = 1;
}
