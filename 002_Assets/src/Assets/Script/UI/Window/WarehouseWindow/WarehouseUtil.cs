/*
 * Keeps static warehouse item tables, keyed by uuid and by slot index, plus a singleton that
 * tracks how many warehouse cells are open. addToTable and delFromTable keep uuidTable, indexTable
 * and one per-kind table in step: indexEquips for EquipVO, indexPropss for anything else. All four
 * tables must be non-null before either method is called, because nothing here assigns them.
 * getNextNullIndex finds the first free slot below capacity. The updateWareCount setter keeps the
 * previous count so the window can open only the newly added cells.
 */
using AssemblyCSharp;
using Proto;
using System.Collections;
public class WarehouseUtil
{
    public static int capacity = 100;
    public static Hashtable indexTable;
    public static Hashtable uuidTable;

    public static Hashtable indexEquips;
    public static Hashtable indexPropss;

    public static string takeOutItemId;

    private static WarehouseUtil instance;

    private int warehouseUserCount;

    //已经开放的仓库格子数量
    public int old_warehouseUserCount;

    public int maxCount = 100;

    public static int initTimes = 0;
    public static bool isReachLvl = false;
    public static bool openOnNpc = false;
    private WarehouseUtil()
    {  
        
    }

    public static WarehouseUtil getInstance()
    {
        if (instance == null)
        {
            instance = new WarehouseUtil();
        }

        return instance;
    }



    public int updateWareCount
    {
        get 
        {
            return warehouseUserCount;
        }
        set 
        {
            if (warehouseUserCount == value)
            {
                return;
            }
            // Example: setting 25 when the count is 20 leaves old_warehouseUserCount at 20.
            // Setting the same value returns early and keeps the old count unchanged.
            old_warehouseUserCount = warehouseUserCount; 
            warehouseUserCount = value;
        }
    }

    public static IToolVO getData(string uuid)
    {
        if (uuidTable == null)
            return null;

        return uuidTable[uuid] as IToolVO;
    }

    public static void addToTable(IToolVO vo)
    {
        // Hashtable.Add throws on a duplicate uuid, while the index tables are written through the
        // indexer and simply overwrite.
        uuidTable.Add(vo.uuid, vo);

        if (vo is EquipVO)
        {
            indexEquips[vo.index] = vo;
        }
        else
        {
            indexPropss[vo.index] = vo;
        }

        if (indexTable.ContainsKey(vo.index))
        {
            indexTable[vo.index] = vo;
        }
        else
        {
            indexTable.Add(vo.index, vo);
        }

    }

    public static void delFromTable(IToolVO vo)
    {
        uuidTable.Remove(vo.uuid);
        if (vo is EquipVO)
        {
            indexEquips[vo.index] = null;
        }
        else
        {
            indexPropss[vo.index] = null;
        }

        // Slots are set to null instead of being removed, so getNextNullIndex treats them as free
        // again.
        indexTable[vo.index] = null;
    }

    public static int getNextNullIndex()
    {
        int end = capacity;
        for (int i = 0; i < end; i++)
        {
            // A missing key and a key set to null both read as null, so either counts as free. If
            // slots 0 to capacity-1 are all taken, capacity itself is returned.
            if (indexTable[i] == null)
            {
                return i;
            }
        } 
        return end;
    }


}
