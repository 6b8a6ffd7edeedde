/*
 * A singleton store for the fayin bag list, with lookups by id, index, uuid and type, each
 * returning the first match or null. SetData swaps in the caller's list reference. FayinIsUpLevel
 * adds up the recycle exp of type 1 bag items and asks the equipped data whether any slot can
 * level with that total. isHave reports whether the bag holds an item of a type other than 1 that
 * the equipped data does not already hold.
 */
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;
using msg;
using ProtoBuf.Meta;
using ProtoBuf;

public class FayinBagData
{
    /// <summary>
    /// Bag capacity, shown by FayinBagWindow as the denominator of the count; it is set from
    /// outside this class.
    /// </summary>
    public int maxSize;
    private List<FayinVO> fayinBagDatas;
    private static FayinBagData instance;
    public static FayinBagData getInstance()
    {
        if (instance==null)
        {
            instance = new FayinBagData();
        }

        return instance;
    }
    private FayinBagData()
    {
        fayinBagDatas = new List<FayinVO>();
    }
    public void SetData(List<FayinVO> fayinBagDatas)
    {
        // Stores the caller's list reference, so later changes to that list show through every
        // getter here.
        this.fayinBagDatas = fayinBagDatas;
    }
    /// <summary>
    /// 返回具体Data
    /// </summary>
    /// <param name="id">TipbasicID</param>
    /// <returns></returns>
    public FayinVO getFayinBy_Id(int id)
    {
        return fayinBagDatas.Find(f => f.id == id);
    }
    /// <summary>
    /// 返回具体Data
    /// </summary>
    /// <param name="index">索引</param>
    /// <returns></returns>
    public FayinVO GetData(int index)
    {
        return fayinBagDatas.Find(f => f.index == index);
    }
    public FayinVO GetData(string uuid)
    {
        return fayinBagDatas.Find(f => f.uuid == uuid);
    }
    public List<FayinVO> GetData()
    {
        return fayinBagDatas;
    }
    /// <summary>
    /// 返回印记是否具有升级可能
    /// </summary>
    /// <returns></returns>
    public bool FayinIsUpLevel()
    {
        // Only type 1 items add to the pool, and the total is compared against each equipped slot
        // below.
        double allRecycleExp = 0f;
        //印记的背包里的·经验印记的回收经验
        for (int i = 0; i < fayinBagDatas.Count; i++)
        {
            if (fayinBagDatas[i].type == 1)
            {
                allRecycleExp += fayinBagDatas[i].recycleExp;
            }
        }
        //印记升级设置的回收经验
        FayinManager theManager = FayinManager.GetInstance();
        int length = theManager.data.size;
        // Checks slots 0 to size-1 and returns true at the first slot that isUpLevel accepts with
        // the pooled exp, otherwise false.
        for (int i = 0; i < length; i++)
        {
            FayinVO fayinVo = theManager.data.GetData(i);
            if (theManager.data.isUpLevel(fayinVo, allRecycleExp))
            {
                return true;
            }

        }
        return false;
    }
    public FayinVO Find(int type)
    {
        return fayinBagDatas.Find(f => f.type == type);
    }
    public int GetFayinCount()
    {
        return fayinBagDatas.Count;
    }

    public bool isHave()
    {
        bool isHave = false;
        for (int i = 0; i < fayinBagDatas.Count; i++)
        {
            // Both conditions must hold: the type is not found by HaveType(type, false), and the
            // type is not 1.
            if (!FayinManager.GetInstance().data.HaveType(fayinBagDatas[i].type, false))
            {
                if (fayinBagDatas[i].type != 1)            
                    return true;           
            }
        }
        return isHave;
    }   
}
