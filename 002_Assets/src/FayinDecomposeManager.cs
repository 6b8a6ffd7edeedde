/*
 * Singleton holding the bag fayins marked for decomposition and the qualities selected by default.
 * InitDecomposeData seeds the list from the bag, and UpdateDecomposeData narrows it after bag
 * changes. Cells query and edit the list by uuid or by reference, and GetDecomposeUuid and
 * GetRecycleExp read the result.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 法印分解管理器
/// </summary>
public class FayinDecomposeManager
{
    private List<FayinVO> decompseVOs;
    private static FayinDecomposeManager instance;
    public static FayinDecomposeManager GetIntance()
    {
        if (instance == null)
        {
            instance = new FayinDecomposeManager();
        }
        return instance;
    }



    //需要分解的品质索引退出页面，
    //重新打开，分解的品质选项不会重置
    //存储各分解品质状态。保证重新打开时的显示状态一致。
    bool[] decompseQualutys = new bool[6] { true, true, true, false, false, false };


    public FayinDecomposeManager()
    {

    }
    /// <summary>
    /// quality indexes the six-flag array directly, so only 0 to 5 are valid; qualities 0, 1 and 2
    /// start true.
    /// </summary>
    public bool IsDecomposeQuality(int quality)
    {
       bool b=  decompseQualutys[quality] ;
        return b;
    }

    public void SetDecomposeQuality(int quality, bool isDecompose)
    {
        decompseQualutys[quality] = isDecompose;
    }

    public void InitDecomposeData()
    {
        List<FayinVO> vos = FayinManager.GetInstance().bagData.GetData();
        // Type 1 entries are always included; others only when their quality flag is set.
        decompseVOs = vos.FindAll(delegate(FayinVO vo) { return (vo.type == 1 || IsDecomposeQuality(vo.quality)); });
    }

    public void UpdateDecomposeData()
    {
        List<FayinVO> vos = FayinManager.GetInstance().bagData.GetData();
        // Keeps only bag entries that still pass the filter and were already listed by uuid.
        // Removed items and cleared qualities drop out, and nothing new is added.
        decompseVOs = vos.FindAll(delegate (FayinVO vo) { return (vo.type == 1 || IsDecomposeQuality(vo.quality)) && IsDecompose(vo.uuid); });
    }

    public bool IsDecompose(string uuid)
    {
       return decompseVOs.Find(delegate(FayinVO vo) {return vo.uuid==uuid; })!=null;
    }

    public void AddDecompose(FayinVO vo)
    {
        int indexInList = decompseVOs.IndexOf(vo);
        // Skips a vo already in the list by List equality.
        if (indexInList < 0) decompseVOs.Add(vo);
    }

    public void RemoveDecompose(FayinVO vo)
    {
        decompseVOs.Remove(vo);
    }


    private void RemoveDecompose(int quality)
    {
        decompseVOs.RemoveAll(delegate(FayinVO vo) { return vo.quality == quality; });
    }

    public List<string> GetDecomposeUuid()
    {
        List<string> uuidList = new List<string>();
        for (int i = 0; i < decompseVOs.Count; i++)
        {
            uuidList.Add(decompseVOs[i].uuid);
        }
        return uuidList;
    }


    /// <summary>
    /// 可能多个分解后的数值
    /// </summary>
    /// <returns></returns>
    public double GetRecycleExp()
    {
        // An empty list gives 0; two entries of 10 and 25 give 35.
        double telvarelHuaAdd = 0;

        for (int i = 0; i < decompseVOs.Count; i++)
        {
            telvarelHuaAdd += decompseVOs[i].recycleExp;
        }
        return telvarelHuaAdd;
    }

}
