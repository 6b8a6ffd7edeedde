/*
 * Lazily created singleton that caches the latest personal-battle messages: base info, rank list,
 * shenfu list and battle panel. The make methods overwrite a cache wholesale (MeleeProxy feeds
 * base info and the rank list from its replies), and the getters read single fields, returning 0,
 * Vector2.zero or false while nothing is cached. Per-index shenfu queries guard against a missing
 * list or an index past its end.
 */
using UnityEngine;
using System.Collections.Generic;
using msg;
using AssemblyCSharp;

public class MeleeManager
{
    private static MeleeManager _instance;
    private PersonalBattleInfo _baseInfoVO;
    private List<PersonalBattleRankItem> _lsRank;
    private PersonalBattleShenFuList _shenfuVO;
    private PersonalBattlePanel _battlePanelInfo;

    public bool isFirstIn = true;

    public static MeleeManager getInstance()
    {
        if (_instance == null)
        {
            _instance = new MeleeManager();
        }
        return _instance;
    }

    //基础信息
    public void makeBaseInfo(PersonalBattleInfo vo)
    {
        // isFirstIn is cleared by the first base info received and stays false afterwards.
        if (isFirstIn && _baseInfoVO == null)
        {
            isFirstIn = false;
        }

        _baseInfoVO = vo;
    }

    //排行榜信息
    public void makeRankList(List<PersonalBattleRankItem> ls)
    {
        _lsRank = ls;
    }

    /// <summary>
    /// Returns the stored list itself, or null before any rank reply.
    /// </summary>
    public List<PersonalBattleRankItem> getRankList()
    {
        return _lsRank;
    }

    public int getMyScore()
    {
        return _baseInfoVO != null ? _baseInfoVO.score : 0;
    }

    public int getMyRank()
    {
	    return _baseInfoVO != null ? _baseInfoVO.rank : 0;
    }

    public int getMaxKill()
    {
        return _baseInfoVO != null ? _baseInfoVO.maxMultiKill : 0;
    }

    public int getAwardFlag()
    {
        return _baseInfoVO != null ? _baseInfoVO.awardFlag : 0;
    }

    //圣妖信息
    public void makeShenFuInfo(PersonalBattleShenFuList vo)
    {
        _shenfuVO = vo;
    }

    //打斗界面信息
    public void makeBattlePanelInfo(PersonalBattlePanel vo)
    {
        _battlePanelInfo = vo;
    }


    public long getBattlePanelInfoExp()
    {
        // exp values are widened to long; absent panel info reads as 0.
        return _battlePanelInfo != null ? (long)_battlePanelInfo.exp : 0L;
    }

    public long getBattlePanelInfoDstExp()
    {
        return _battlePanelInfo != null ? (long)_battlePanelInfo.dstExp : 0L;
    }

    public int getBattlePanelInfoStep()
    {
        return _battlePanelInfo != null ? _battlePanelInfo.step : 0;
    }

    public int getBattlePanelInfoMaxStep()
    {
        return _battlePanelInfo != null ? _battlePanelInfo.maxStep : 0;
    }

    public int getBattlePanelInfoScore()
    {
        return _battlePanelInfo != null ? _battlePanelInfo.score : 0;
    }

    public int getBattlePanelInfoDstScore()
    {
        return _battlePanelInfo != null ? _battlePanelInfo.dstScore : 0;
    }

    public int getBattlePanelInfoMutiKill()
    {
        return _battlePanelInfo != null ? _battlePanelInfo.multiKill : 0;
    }

    public long getMutiKillExp()
    {
        return _battlePanelInfo != null ? (long)_battlePanelInfo.multiKillExp : 0L;
    }

    public Vector2 getShenFuPos(int index)
    {
        // index must not be negative: the Count check only rejects indices at or past the end.
        if (_shenfuVO != null && _shenfuVO.shenFuList != null && _shenfuVO.shenFuList.Count > index)
        {
            return new Vector2(MapUtil.getPixelPointX(_shenfuVO.shenFuList[index].posX), MapUtil.getPixelPointY(_shenfuVO.shenFuList[index].posY));
        }

        return Vector2.zero;
    }

    public bool isShenFuExist(int index)
    {
        if (_shenfuVO != null && _shenfuVO.shenFuList != null && _shenfuVO.shenFuList.Count > index)
        {
            // Any flag other than STATE_SHENFU_EXIST counts as absent.
            return _shenfuVO.shenFuList[index].flag == MeleeConst.STATE_SHENFU_EXIST;
        }

        return false;
    }

    /// <summary>
    /// True as soon as any shenfu entry is in its countdown state; false for an empty or missing
    /// list.
    /// </summary>
    public bool isShenFuLoop()
    {
        if (_shenfuVO != null && _shenfuVO.shenFuList != null)
        {
            for (int i = 0; i < _shenfuVO.shenFuList.Count; i++)
            {
                if (_shenfuVO.shenFuList[i].flag == MeleeConst.STATE_SHENFU_CD)
                {
                    return true;
                }
            }
        }

        return false;
    }

    public int getCDTime(int index)
    {
        if (_shenfuVO != null && _shenfuVO.shenFuList != null && _shenfuVO.shenFuList.Count > index)
        {
            // Remaining ticks divided by 1000 and rounded up; e.g. 2500 left gives 3, and -500
            // gives 0.
            return Mathf.CeilToInt((float)((_shenfuVO.shenFuList[index].tm - TimeUtil.getNowTick()) / 1000d));
        }

        return 0;
    }

    //百分比
    public float getCDPercent(int index)
    {
        if (_shenfuVO != null && _shenfuVO.shenFuList != null && _shenfuVO.shenFuList.Count > index)
        {
            // A fraction, not 0 to 100: 3000 left of a totalTm of 10000 gives 0.3. The division is
            // in float, so a totalTm of zero gives infinity or NaN instead of throwing.
            return (float)(_shenfuVO.shenFuList[index].tm - TimeUtil.getNowTick()) / _shenfuVO.shenFuList[index].totalTm;
        }

        return 0;
    }
}
