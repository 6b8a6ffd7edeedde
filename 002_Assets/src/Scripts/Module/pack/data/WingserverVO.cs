/// <summary>
/// Wing stats: color, grade, level, ratio, current and maximum hp and hurt-attach values, plus
/// their increments.
/// </summary>
public class WingserverVO
{
    public int color;
    public int grade;//当前阶数
    public float ratio;
    public float hp;
    public int hpMax;
    public float hurtAttach;
    public float hurtAttachMax;
    public int level;
    public int addHp;
    public float addHurtAttach;
}
