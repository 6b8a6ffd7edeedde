/*
 * WingVO keeps shared static wing state, such as the wing list, the current wing and a level cap
 * of 30. WingInfo holds one wing's id, level and progress.
 */
using AssemblyCSharp;
using System.Collections.Generic;

public class WingVO
{
    public static List<WingInfo> wingInfoList = new List<WingInfo>();
    public static int currentWingId;
    public static int lastLvl = -1;
    public static int maxLvl = 30;
    public static int wingSkillId;
    public static int wingSkillLvl;
}

public class WingInfo
{
    public int wingId;
    public int wingLvl;
    public int wingProcess;
}
