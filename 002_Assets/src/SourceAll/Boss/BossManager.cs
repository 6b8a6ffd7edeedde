/*
 * Keeps one boss id and type in static fields and reports whether the counter on
 * ObtainTreasureManager that matches that boss's kind has reached zero.
 */
using System;
using AssemblyCSharp;

class BossManager
{
    public static long currTiredBoss;
    public static int currTiredBossType;

    public static void setTiredBoss(long roleId,int type = 1)
    {
        currTiredBoss = roleId;
        currTiredBossType = type;
    }

    public static void clearTiredBoss()
    {
        currTiredBoss = 0;
        currTiredBossType = 0;
    }

    public static Boolean isTired()
    {
        // A zero id, as set by clearTiredBoss, or a missing or non-AnimalPlayer thing gives false;
        // isTired reads the thing's anData.boss value (1, or 5 and 6), not the stored type.
        if (currTiredBoss > 0)
        {
            AnimalPlayer thing = ThingUtil.getThingById(currTiredBoss) as AnimalPlayer;

            if (thing != null)
            {
                if (thing.anData.boss == 1)
                {
                    return ObtainTreasureManager.getinstance().getObtainTreasureTimes() == 0;
                }

                if (thing.anData.boss == 5 || thing.anData.boss == 6)
                {
                    return ObtainTreasureManager.getinstance().lingshouBossTimes == 0;
                }
            }
        }

        return false;
    }
}
