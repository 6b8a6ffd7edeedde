/// <summary>
/// Two members: LevelUser is 0 and default, LevelYingZhao is 1.
/// </summary>
public enum SkillOpenType {
        LevelUser,
        LevelYingZhao,
    }
