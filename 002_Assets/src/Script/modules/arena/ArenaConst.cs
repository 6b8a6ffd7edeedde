/// <summary>
/// Reward type codes for the arena first-win and five-win rewards.
/// </summary>
public class ArenaConst
{
    public const int REWARD_TYPE_FIRST = 1;
    public const int REWARD_TYPE_FIVE = 2;
}
