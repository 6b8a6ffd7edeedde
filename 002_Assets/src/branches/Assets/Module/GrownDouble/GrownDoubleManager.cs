/*
 * Lazily created singleton holding an activity state flag, its ActivityBase data and a map of
 * GrownDoubleUnit entries by int key. clearData drops the instance, so the next GetInstance starts
 * empty.
 */
using System.Collections.Generic;
using msg;

public class GrownDoubleManager
{

    private static GrownDoubleManager instance;
    public bool state;
    public ActivityBase ActivityBase;
    public Dictionary<int, GrownDoubleUnit> grownDoubleList;

    private GrownDoubleManager()
    {

    }

    public static GrownDoubleManager GetInstance()
    {
        if (instance == null)
        {
            instance = new GrownDoubleManager();
        }

        return instance;
    }

    public static void clearData()
    {
        instance = null;
    }

}

/// <summary>
/// Plain data record of a state, a type and used and total counts for items and equipment.
/// </summary>
public class GrownDoubleUnit
{
    public int state;
    public int type;
    public int usedItemCount;
    public int itemCount;
    public int usedEquipCount;
    public int equipCount;
}
