/*
 * Caches the ladder mode's server data in a singleton that is created on first use, with one field
 * per message: base panel info, the task list, honour rewards, the season top list and the current
 * round. Proxy handlers call the make* methods to replace a cached message and the update* methods
 * to merge a partial one. Panels then read the data through the getters and list builders. The
 * getters read the cached message directly, so a make* call must come first; isBaseData and
 * isSeasonTopData let callers check for that. isCurRoundWin treats curRound as 1-based, so round 3
 * reads winStateList[2] and 0 there means a win.
 */
using System;
using System.Collections.Generic;
using idlrpc;
using msg;
/**
 * @创建时间:[2016/10/10]
 * @功能说明:天梯管理器类
 * 
 **/
public class SkyStairMgr
{ 
    private static SkyStairMgr instance;
    /// <summary>
    /// Shared atlas; the against panel reads it for its level badge sprite.
    /// </summary>
    public static UIAtlas atlas;
    private CrossPvpInfo _basePanelInfo;
    private List<LadderTask> _missionInfo;
    private HonorAwardInfo _honorData;
    private SeasonTopPanel _seasonTopInfo;
    private CrossPvpRoundInfo _curRoundInfo;

    /** 单例 */
    public static SkyStairMgr getInstance()
    {
        // Created lazily on the first call without locking, so every caller shares this one
        // instance.
        if (instance == null) { instance = new SkyStairMgr(); }
        return instance;
    }

    /** 制作基础面板数据 */
    public void makeBasePanelInfo(CrossPvpInfo vo) { this._basePanelInfo = vo; }
    /** 是否可取到数据 */
    public bool isBaseData() { return this._basePanelInfo == null ? false : true; }
    /** 是否要隐藏图标 */
    public bool isHideIcon() { return isBaseData() && _basePanelInfo.needIcon == 0 ? true : false; }
    /** 我的战斗场次 */
    public int myBattleNum { get { return _basePanelInfo.battleNum; } }
    /** 我的当前赛季 */
    public int myCurSeason { get { return _basePanelInfo.curSeason; } }
    /** 当前VIP购买次数 */
    public int curVIPBuyTimes { get { return _basePanelInfo.hadBuy; } }
    /** 我的服务器名称 */
    public string myServerName { get { return _basePanelInfo.serverName; } }
    /** 我的天梯积分 */
    public long myScore { get { return (long)_basePanelInfo.score; } }
    /** 我的战斗胜率 */
    public int myWinRate { get { return _basePanelInfo.winRate; } }
    /** 我的战斗连杀数 */
    public int myStreakNum { get { return _basePanelInfo.winStreak; } }
    /** 我的赛季参与次数 */
    public int mySeasonJoinTime { get { return _basePanelInfo.battleNum; } }
    /** 我的赛季结束时间 */
    public string endTime
    {
        get
        {
            // endTime is taken as seconds since the Unix epoch, shifted to the device's local
            // zone. For example, 86400 gives the local time of 1970-01-02 00:00 UTC, printed as
            // month-day and time with no year.
            DateTime time = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1)).AddSeconds(_basePanelInfo.endTime);
            return time.ToString("MM-dd HH:mm:ss");
        }
    }
    /** 我的总参与次数 */
    public int myTotalJoinTime { get { return _basePanelInfo.totalBattleNum; } }
    /** 我的剩余挑战次数 */
    public int myChallengeTimesLeft { get { return _basePanelInfo.chance; } }
    /** 我的当前段位id */
    public int myCurGradeID { get { return _basePanelInfo.gradeId; } }

    /** 制作任务数据 */
    public void makeMissionInfo(LadderTaskInfo vo) { this._missionInfo = vo.list; }
    /** 更新任务数据 */
    public void updateMissionInfo(LadderTaskInfo vo)
    {
        // Merges a partial task message into the cached list entry by entry.
        for (int i = 0; i < vo.list.Count; ++i)
        {
            modifyMission(vo.list[i]);
        }
    }
    /** 修改任务数据 */
    private void modifyMission(LadderTask vo)
    {
        // Replaces every cached entry with the same taskId, so a duplicate id is updated in each
        // place. A task not already cached is ignored, and nothing happens before makeMissionInfo
        // has stored a list.
        for (int i = 0; _missionInfo != null && i < _missionInfo.Count; ++i)
        {
            if (_missionInfo[i].taskId == vo.taskId)
            {
                _missionInfo[i] = vo;
            }
        }
    }
    /** 获取任务数据 */
    public List<object> getMissionList()
    {
        // Copies into a List<object> for the UI list code. This needs makeMissionInfo to have run,
        // because _missionInfo is read without a null check.
        List<object> missions = new List<object>();
        for (int i = 0; i < _missionInfo.Count; ++i)
        {
            missions.Add(_missionInfo[i]);
        }
        return missions;
    }

    /** 制作荣誉列表 */
    public void makeHonorRewardList(HonorAwardInfo msg)
    {
        _honorData = msg;
    }
    /** 更新荣誉列表 */
    public void updateHonorRewardList(HonorAwardInfo msg)
    {
        // A merge before any full honour message has been cached is dropped entirely.
        if (_honorData != null)
        {
            // The honour value is overwritten. Claimed ids are unioned without duplicates: cached
            // [1,2] plus incoming [2,3] gives [1,2,3].
            _honorData.honor = msg.honor;
            for (int i = 0; i < msg.hadGetList.Count; i++)
            {
                if (!_honorData.hadGetList.Contains(msg.hadGetList[i]))
                {
                    _honorData.hadGetList.Add(msg.hadGetList[i]);
                }
            }
        }
    }
    /** 判断是否已领取对应等级的奖励 */
    public bool isHonorGet(int id)
    {
        // Needs makeHonorRewardList to have run first.
        return _honorData.hadGetList.Contains(id);
    }
    /** 获取荣誉值 */
    public int honorScore { get { return _honorData.honor; } }

    /** 制作赛季前100面板数据 */
    public void makeSeasonTopInfo(SeasonTopPanel vo) { this._seasonTopInfo = vo; }
    /** 我的赛季前100积分 */
    public long mySeasonTopScore { get { return (long)_seasonTopInfo.score; } }
    /** 获取赛季前100列表 */
    public List<object> getSeasonTopList()
    {
        // Same copy-to-object-list pattern as getMissionList; makeSeasonTopInfo must have stored
        // data.
        List<object> ranks = new List<object>(); 
        for (int i = 0; i < _seasonTopInfo.topList.Count; ++i)
        {
            ranks.Add(_seasonTopInfo.topList[i]);
        }
        return ranks;
    }
    /** 我的赛季前100排名 */
    public long mySeasonTopRank { get { return _seasonTopInfo.selfIndex; } }
    /** 是否有赛季前100数据 */
    public bool isSeasonTopData() { return _seasonTopInfo == null ? false : true; }

    /** 制作回合数据 */
    public void makeRoundInfo(CrossPvpRoundInfo vo) { this._curRoundInfo = vo; }
    /** 获取当前回合数据 */
    public List<int> roundList { get { return _curRoundInfo.winStateList; } }
    /** 获取当前回合次数 */
    public int curRound { get { return _curRoundInfo.curRound; } }
    /** 获取本场胜负 true胜 false负 */
    public bool isCurRoundWin { get { return _curRoundInfo.winStateList[curRound -1] == 0; } }
}
