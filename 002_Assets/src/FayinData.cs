/*
 * Holds a list of fayins with lookups and upgrade checks. Lookups use List.Find, so each returns
 * the first match or null. The upgrade checks share one rule: a fayin can level when level is
 * below fullLevel and levelExp is at most the available telvarelHua. That amount is read from
 * FayinManager or passed in. IsHaveReplaceFayin reads FayinManager's bag data rather than this
 * list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class FayinData
{

    public List<FayinVO> GetData()
    {
        return fayinDatas;
    }

     
    public int size;//拥有总格子数
    public int maxSize;
    private List<FayinVO> fayinDatas;//列表  数据

    public FayinData()
    {
        fayinDatas = new List<FayinVO>();
    }

    public void SetData(List<FayinVO> fayinBagDatas)
    {
        // Keeps the caller's list itself, not a copy, so later changes to that list show here.
        fayinDatas = fayinBagDatas;
    }

    /// <summary>
    /// 获取背包的指定格子的法印数据
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    public FayinVO GetData(int index)
    {
        return fayinDatas.Find(delegate(FayinVO f)
        {
            return f.index == index;
        });
    }

    /// <summary>
    /// 获取背包的指定唯一ID的法印数据
    /// </summary>
    /// <param name="uuid"></param>
    /// <returns></returns>
    public FayinVO GetData(string uuid)
    {
        return fayinDatas.Find(delegate(FayinVO f)
        {
            return f.uuid == uuid;
        });
    }

    /// <summary>
    /// 获取背包的id为参数的法印数据
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public FayinVO GetDataById(int id)
    {
        return fayinDatas.Find(delegate(FayinVO f)
        {
            return f.id == id;
        });
    }

    /// <summary>
    /// 拥有了指定类型的法印
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public bool HaveType(int type,bool isBag=false)
    {
        // In bag mode, the type currently chosen in FayinInlayWindow counts as not owned, even if
        // the list holds it.
        if (isBag)
        {
            if (type == FayinInlayWindow.m_chooseType)
            {
                return false;
            }
        }

        FayinVO f= fayinDatas.Find(delegate(FayinVO f1)
        {
            return f1.type == type;
        });

        if (f != null)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// 是否有空位，可填充未激活的法印
    /// </summary>
    /// <returns></returns>
    public bool isHaveNull()
    {
        // More slots than entries means a free slot. For example, size 6 with 4 entries gives
        // true.
        if (size > fayinDatas.Count)
        {
            return true;
        }
        return false;
    }

    public bool IsCanLevel()
    {
        double jinghua=FayinManager.GetInstance().telvarelHua;
        // Returns true as soon as any one entry passes the upgrade rule; an empty list gives
        // false.
        for (int i = 0; i < fayinDatas.Count; i++)
        {
            if (fayinDatas[i].fullLevel > fayinDatas[i].level)
            {
                if (fayinDatas[i].levelExp <= jinghua)
                {
                    return true;
                }
            }
        }
        return false;
    }

    //是否可以升级 vo.level<vo.fullLevel and 所需经验<=精华
    public bool IsOneLeve(FayinVO vo)
    {

        double jinghua = FayinManager.GetInstance().telvarelHua;
        if (vo.fullLevel > vo.level)
        {
            if (vo.levelExp <= jinghua)
            {
                return true;
            }
        }
        return false;
    }

    public bool IsHaveReplaceFayin(FayinVO vo)
    {
        List<FayinVO> fayinVOFromBag = FayinManager.GetInstance().bagData.GetData();
        for (int i = 0; i < fayinVOFromBag.Count; i++)
        {
            // Only a strictly higher quality of the same type counts, so equal quality gives
            // false.
            if (fayinVOFromBag[i].type == vo.type && fayinVOFromBag[i].quality > vo.quality)
            {
                return true;
            }
        }
        return false;

    }


    /// <summary>
    /// 是否满足升级条件
    /// </summary>
    /// <param name="vo"></param>
    /// <param name="jinghua"></param>
    /// <returns></returns>
    public bool isUpLevel(FayinVO vo, double jinghua)
    {
        if (vo.fullLevel > vo.level)
        {
            if (vo.levelExp <= jinghua)
            {
                return true;
            }
        }
        return false;
    }
}
