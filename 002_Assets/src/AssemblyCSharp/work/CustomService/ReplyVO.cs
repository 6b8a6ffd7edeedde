/// <summary>
/// 回复VO
/// </summary>
public class ReplyVO
{
    /// <summary>
    /// Public field with no validation; an unset id stays 0.
    /// </summary>
    public long id;
    /// <summary>
    /// No range is enforced here; an unset score stays 0.
    /// </summary>
    public int score;
}
