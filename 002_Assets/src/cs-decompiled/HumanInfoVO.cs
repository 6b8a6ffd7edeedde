/*
 * Public data record for one character's level, name, bag, occupation and worn item ids, with a
 * lazily created shared instance.
 */
using msg;

public class HumanInfoVO
{
    private static HumanInfoVO instance;

    public double objId;
    public int lvl;
    public string name;
    public int title;
    public string faction;
    public double ce;
    public BagMsg bag;
    public int occ;
    public string srcId;
    public string cid;
    public int coatId;
    public int weaponId;
    public bool showFashion;
    public int armId;

    public MarryRing isMarryActive;

    /// <summary>
    /// Creates the shared instance on first call and returns that same object afterwards; the
    /// public constructor still allows separate instances.
    /// </summary>
    public static HumanInfoVO getInstance()
    {
        if (instance == null)
        {
            instance = new HumanInfoVO();
        }

        return instance;
    }

    public HumanInfoVO()
    {
    }
}
