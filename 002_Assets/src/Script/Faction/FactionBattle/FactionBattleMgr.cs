/*
 * Lazily created singleton that holds the latest faction battle server messages: the matchup
 * panel, the popup and main temple panels, the live fight panel, and the finish ranking. Each make
 * method replaces the stored message. Getters turn the stored data into UI text, flags and model
 * data, and most fall back to a default when their message has not arrived. getBattleTimeLeftStr
 * is the one getter that changes state: it decrements the popup time. atlas and curStreakItem are
 * public fields shared with the UI, and FactionBattleStreakPanel reads atlas.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;

public class FactionBattleMgr
{
	public bool isNeedntLoadFengLu = false;

	public int curOpenHandleType = 0;
	public int curPickTime = 5;

    private static FactionBattleMgr _instance;
    private msg.KingTemplePanel _popUpInfo;
    private msg.KingTemplePanel _mainInfo;
    private msg.FactionAgainstPanel _againstInfo;
    private msg.FactionBattlePanelInfo _factionBattleFightInfo;

    public UIAtlas atlas;

    public static FactionBattleMgr getInstance()
    {
        if (_instance == null)
        {
            _instance = new FactionBattleMgr();
        }
        return _instance;
    }

    public void makeAgainstInfo(msg.FactionAgainstPanel vo)
    {
        this._againstInfo = vo;
    }

    public bool getIsBattleCanIn()
    {
        // Entry is allowed only if the player's faction appears in the matchups, the state is 1
        // and isReady is non-zero. isBattleReady reads the same flag the other way round, as
        // isReady == 0.
        if (this.isMeAttendMatch())
        {
            return this._againstInfo != null && this._againstInfo.state == 1 && this._againstInfo.isReady != 0;
        }
        return false;
    }

    private bool isMeAttendMatch()
    {
        if (FactionManager.GetInstance().MFactionInfo == null)
        {
            return false;
        }
        // Matching is by faction name string, not by ID.
        string text = FactionManager.GetInstance().MFactionInfo.introduce.name;
        if (this._againstInfo != null)
        {
            int i;
            // The against list takes priority; group name lists are checked only when against is
            // null or empty.
            if (this._againstInfo.against != null && this._againstInfo.against.Count > 0)
            {
                for (i = 0; i < this._againstInfo.against.Count; i++)
                {
                    if (this._againstInfo.against[i].firstGroup.left == text || this._againstInfo.against[i].firstGroup.right == text || this._againstInfo.against[i].secondGroup.left == text || this._againstInfo.against[i].secondGroup.right == text)
                    {
                        return true;
                    }
                }
            }
            else if (this._againstInfo.group != null && this._againstInfo.group.Count > 0)
            {
                for (i = 0; i < this._againstInfo.group.Count; i++)
                {
                    if (this._againstInfo.group[i].nameList != null && this._againstInfo.group[i].nameList.Contains(text))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        return false;
    }

    public int getBattleState()
    {
        return (this._againstInfo != null) ? this._againstInfo.state : 0;
    }

    public bool isBattleStepOne()
    {
        return this._againstInfo != null && this._againstInfo.step == 1;
    }

    public bool isBattleReady()
    {
        return this._againstInfo != null && this._againstInfo.isReady == 0;
    }

    public bool isCanJoin()
    {
        return this._againstInfo != null && this._againstInfo.joinBattle == 1;
    }

    public string getTimeOpenStr()
    {
        string result = "";

        // time is multiplied by 1000 before getNow. DayOfWeek.ToString("d") gives the day number,
        // Sunday 0 to Saturday 6, which indexes WEEK_CONST. This method needs makeAgainstInfo to
        // have stored a message first.
        int tempWeek = Convert.ToInt32(TimeUtil.getNow((long)_againstInfo.time * 1000L).DayOfWeek.ToString("d"));
        string tempS = LanUtil.getValue(FactionConst.WEEK_CONST[tempWeek]);
        int dis = tempWeek - Convert.ToInt32(TimeUtil.getNow(TimeUtil.getNowTick()).DayOfWeek.ToString("d"));
        // dis is the number of days until the battle day. A Friday battle (5) seen on Wednesday
        // (3) gives 2; a Monday battle (1) seen on Saturday (6) gives -5 + 7 = 2; the same day
        // gives 0, which selects the no-count text.
        dis = dis < 0 ? dis + 7 : dis;
        if (dis == 0)
        {
            result = string.Format(LanUtil.getValue(108284), tempS);
        }
        else
        {
            result = string.Format(LanUtil.getValue(108285), tempS, dis);
        }

        return result;
    }

    public string getOpenWeek()
    {
        return LanUtil.getValue(FactionConst.WEEK_CONST[Convert.ToInt32(TimeUtil.getNow((long)_againstInfo.time * 1000L).DayOfWeek.ToString("d"))]);
    }

    public List<object> getBattleAgainstList()
    {
        List<object> ls = new List<object>();
        int i;
        // Uses the same against-before-group priority as isMeAttendMatch, and sets only one of the
        // two fields on each VO; the list is empty when both are empty.
        if (this._againstInfo.against != null && this._againstInfo.against.Count > 0)
        {
            for (i = 0; i < this._againstInfo.against.Count; i++)
            {
                ls.Add(new FactionBattleVSItemVO() {againstData = this._againstInfo.against[i]});
            }
        }
        else if (this._againstInfo.group != null && this._againstInfo.group.Count > 0)
        {
            for (i = 0; i < this._againstInfo.group.Count; i++)
            {
                ls.Add(new FactionBattleVSItemVO() {groupData = this._againstInfo.group[i]});
            }
        }
        return ls;
    }

    public string getFinishBestFamily()
    {
        // Returns the first name of the first group, or an empty string when no group or name
        // exists.
        if (this._againstInfo != null && this._againstInfo.group != null && this._againstInfo.group.Count > 0 && this._againstInfo.group[0].nameList.Count > 0)
        {
            return this._againstInfo.group[0].nameList[0];
        }
        return "";
    }

    public List<string> getBattleReadyGroup()
    {
        List<string> vs = new List<string>();
        int i;
        if (this._againstInfo != null)
        {
            // When against info is stored, the result always has 16 entries, 4 groups of 4 slots,
            // with missing slots filled by placeholder text. For example, groups holding 3 names
            // and 1 name give 3 names and 1 placeholder, then 1 name and 3 placeholders, then 8
            // placeholders. With no info the list is empty.
            for (int j = 0; j < 4; j++)
            {
                if (j < this._againstInfo.group.Count)
                {
                    for (i = 0; i < 4; i++)
                    {
                        vs.Add((i < this._againstInfo.group[j].nameList.Count) ? this._againstInfo.group[j].nameList[i] : LanUtil.getValue(310355));
                    }
                }
                else
                {
                    for (i = 0; i < 4; i++)
                    {
                        vs.Add(LanUtil.getValue(310355));
                    }
                }
            }
        }
        return vs;
    }

    public void makePopUpInfo(msg.KingTemplePanel vo)
    {
        this._popUpInfo = vo;
    }

    public bool isPopUpHasStrongest()
    {
        return this._popUpInfo != null && !string.IsNullOrEmpty(this._popUpInfo.factionName);
    }

    public long getPopUpStrongestRoleID()
    {
        // Returns 0 when no role is known, which onRole in the popup treats as no one to look up.
        return (this._popUpInfo != null && this._popUpInfo.baseInfo != null) ? ((long)this._popUpInfo.baseInfo.objId) : 0L;
    }

    public string getBattleTimeLeftStr()
    {
        string result = LanUtil.getValue(108275);
        if (this._popUpInfo != null )
        {
            // Each call that finds time above zero lowers it by 1, so callers must pace their
            // calls; the popup calls once per second.
            if (this._popUpInfo.time > 0)
            {
                result = DateUtil.MsToStr((int)this._popUpInfo.time, true);
                this._popUpInfo.time -= 1;
            }
        }
        return result;
    }

    public bool isBattleStart()
    {
        // Also true when no popup info has arrived, which stops the popup countdown loop.
        return this._popUpInfo == null || this._popUpInfo.time <= 0;
    }

    public int getPopWorldLevel()
    {
        // Falls back to the local player's level when no popup info exists.
        return (this._popUpInfo != null) ? this._popUpInfo.worldLevel : PlayerData.getInstance().data.level;
    }

    public string getPopLeaderName()
    {
        if (this._popUpInfo != null && this._popUpInfo.baseInfo != null && !string.IsNullOrEmpty(this._popUpInfo.baseInfo.name))
        {
            return LanUtil.getValue(310356) + PlayerTitleManager.GetInstance().GetTitleName(this._popUpInfo.baseInfo.title) + this._popUpInfo.baseInfo.name;
        }
        return LanUtil.getValue(108276);
    }

    /// <summary>
    /// Builds display-only model data for a role. Fashion entries are added only for non-zero IDs
    /// that FashionManager resolves; equipment only for non-zero IDs; the wing only for a positive
    /// ID. Each part key is added at most once per list, so the dictionary Adds cannot collide.
    /// </summary>
    public UsData getUsData(msg.BaseInfo b, msg.HumanShow show)
    {
        UsData data = new UsData
        {
            roleId = (long) b.objId,
            occCareer = b.occ,
            kind = AnKind.USER,
            hp = 1.0,
            category = "roles",
            nickname = "",
            IsUI = true
        };
        data.isShowFahion = show.hide == 0;
        FashionVO item = null;
        if (show.coatId != 0)
        {
            item = FashionManager.GetInstance().RetrunFashionVo(show.coatId, data.career);
            if (item != null)
            {
                data.fashionList.Add(ToolUtil.PART_CLOTH, item);
            }
        }
        if (show.weaponId != 0)
        {
            item = FashionManager.GetInstance().RetrunFashionVo(show.weaponId, data.career);
            if (item != null)
            {
                data.fashionList.Add(ToolUtil.PART_WEAPON_1, item);
            }
        }
        if (show.armId != 0)
        {
            item = FashionManager.GetInstance().RetrunFashionVo(show.armId, data.career);
            if (item != null)
            {
                data.fashionList.Add(ToolUtil.PART_WEAPON_2, item);
            }
        }

        EquipVO vo2 = new EquipVO();
        if (show.cloth != 0)
        {
            vo2 = new EquipVO();
            vo2 = vo2.getInstanceEquipVo(vo2, show.cloth.ToString());
            vo2.index = ToolUtil.PART_CLOTH;
            data.equipList.Add(ToolUtil.PART_CLOTH, vo2);
        }
        if (show.weaponMain != 0)
        {
            vo2 = new EquipVO();
            vo2 = vo2.getInstanceEquipVo(vo2, show.weaponMain.ToString());
            vo2.index = ToolUtil.PART_WEAPON_1;
            data.equipList.Add(ToolUtil.PART_WEAPON_1, vo2);
        }
        if (show.weaponExtend != 0)
        {
            vo2 = new EquipVO();
            vo2 = vo2.getInstanceEquipVo(vo2, show.weaponExtend.ToString());
            vo2.index = ToolUtil.PART_WEAPON_2;
            data.equipList.Add(ToolUtil.PART_WEAPON_2, vo2);
        }
        if (show.wing > 0)
        {
            data.wingId = show.wing;
        }
        if (show.shouhu != 0)
        {
            vo2 = new EquipVO();
            vo2 = vo2.getInstanceEquipVo(vo2, show.shouhu.ToString());
            vo2.index = ToolUtil.PART_CUFF;
            data.equipList.Add(ToolUtil.PART_CUFF, vo2);
        }
        if (show.gangGas != 0)
        {
            data.GangGas = show.gangGas;
        }
        // srcCid is worked out from career and gender after all the parts are filled in.
        data.srcCid = AnUtil.getUserCId(data.career, data.gender);
        return data;
    }

    public UsData getPopLeaderData()
    {
        if (this._popUpInfo == null || this._popUpInfo.baseInfo == null)
        {
            return null;
        }
        return this.getUsData(this._popUpInfo.baseInfo, this._popUpInfo.humanShow);
    }

    public void makeMainInfo(msg.KingTemplePanel vo)
    {
        this._mainInfo = vo;
    }

    public string getMainStrongest()
    {
        if (this._mainInfo != null && !string.IsNullOrEmpty(this._mainInfo.factionName))
        {
            return LanUtil.getValue(310357) + this._mainInfo.factionName;
        }
        return LanUtil.getValue(108276);
    }

    public string getMainStreakTimes(int langIndex)
    {
        if (this._mainInfo != null)
        {
            // Formats the language string with the win streak, or with 0 when no main info exists.
            return string.Format(LanUtil.getValue(langIndex), this._mainInfo.winStreak);
        }
        return string.Format(LanUtil.getValue(langIndex), 0);
    }

    public bool isMainHasStrongest()
    {
        return this._mainInfo != null && !string.IsNullOrEmpty(this._mainInfo.factionName);
    }

    public UsData getMainLeaderData()
    {
        if (this._mainInfo == null || this._mainInfo.baseInfo == null)
        {
            return null;
        }
        return this.getUsData(this._mainInfo.baseInfo, this._mainInfo.humanShow);
    }

    public int getMainWorldLevel()
    {
        return (this._mainInfo == null) ? PlayerData.getInstance().data.level : this._mainInfo.worldLevel;
    }

    public int getStreakScollIndex()
    {
        // Config maps the win streak to a row index; FactionBattleStreakPanel uses it as the
        // initial scroll position.
        return (this._mainInfo != null) ? FactionBattleConfig.getInstance().getStreakScollIndex(this._mainInfo.winStreak) : 0;
    }

    public int getMainStreakTimes()
    {
        return (this._mainInfo != null) ? this._mainInfo.winStreak : 0;
    }

    public bool isMeStrongest()
    {
        // Compares faction names, so it is false when the player has no faction or no main info
        // exists.
        return this._mainInfo != null && !(FactionManager.GetInstance().MFactionInfo == null) && this._mainInfo.factionName == FactionManager.GetInstance().MFactionInfo.introduce.name;
    }

    public int getNeedStreakMore()
    {
        int curIndex = this.getStreakScollIndex();
        int nextIndex = 0;
        // Looks for the first later index where isHasBothByIndex holds; if none is found,
        // nextIndex stays 0. For example, if index 1 needs 5 wins and index 3 is the first match
        // needing 15, the result is 10.
        for (int i = curIndex + 1; i < FactionBattleConfig.getInstance().getStreakItemMaxCount(); i++)
        {
            if (FactionBattleConfig.getInstance().isHasBothByIndex(i))
            {
                nextIndex = i;
                break;
            }
        }
        return FactionBattleConfig.getInstance().getStreakTimesByIndex(nextIndex) - FactionBattleConfig.getInstance().getStreakTimesByIndex(curIndex);
    }

    public bool isRewardsCanAssign(bool isBoth)
    {
        if (isBoth)
        {
            // An empty name1 or name2 marks a free reward slot. These three methods read _mainInfo
            // without a null check, so main info must be stored first.
            return string.IsNullOrEmpty(this._mainInfo.name1) || string.IsNullOrEmpty(this._mainInfo.name2);
        }
        return string.IsNullOrEmpty(this._mainInfo.name1);
    }

    public bool isRewardsCanAssignByFlag(bool isRed)
    {
        // isRed selects the name1 slot; false selects name2.
        return string.IsNullOrEmpty(isRed ? this._mainInfo.name1 : this._mainInfo.name2);
    }

    public string getRewardsCanAssignByFlag(bool isRed)
    {
        return isRed ? this._mainInfo.name1 : this._mainInfo.name2;
    }

    public bool isHaveAssign()
    {
        // Only the main leader of the strongest faction, whose streak exactly equals a configured
        // times value, can have a reward to assign.
        if (FactionManager.GetInstance().isMainLeader() && getInstance().isMeStrongest() && this.isMatchStreak())
        {
            List<string> ids = FactionBattleConfig.getInstance().getStreakItemIDsByIndex(getStreakScollIndex(), getMainWorldLevel());
            // Two item IDs at this index mean two slots, and either free slot is enough; otherwise
            // only the name1 slot counts.
            if (ids.Count == 2)
            {
                return this.isRewardsCanAssignByFlag(true) || this.isRewardsCanAssignByFlag(false);
            }
            return this.isRewardsCanAssignByFlag(true);
        }
        return false;
    }

    private bool isMatchStreak()
    {
        int tempTimes;
        List<object> items = FactionBattleConfig.getInstance().getStreakItems();
        // Stops at the first entry whose times exceeds the streak, so it relies on entries being
        // in ascending order of times. With times 3, 5 and 10, a streak of 5 returns true at the
        // second entry, and a streak of 4 returns false there.
        for (int i = 0; i < items.Count; i++)
        {
            tempTimes = int.Parse((items[i] as Dictionary<string, object>)["times"].ToString());
            if (tempTimes == getInstance().getMainStreakTimes())
            {
                return true;
            }
            if (tempTimes > getInstance().getMainStreakTimes())
            {
                return false;
            }
        }
        return false;
    }


    public string getMainLeaderName()
    {
        if (this._mainInfo != null && this._mainInfo.baseInfo != null && !string.IsNullOrEmpty(this._mainInfo.baseInfo.name))
        {
            // Unlike getPopLeaderName, no prefix text is put before the title and name.
            return PlayerTitleManager.GetInstance().GetTitleName(this._mainInfo.baseInfo.title) + this._mainInfo.baseInfo.name;
        }
        return LanUtil.getValue(108276);
    }

    public long getMainStrongestRoleID()
    {
        return (this._mainInfo != null && this._mainInfo.baseInfo != null) ? ((long)this._mainInfo.baseInfo.objId) : 0L;
    }

    public int getMainDailyReward()
    {
        return (this._mainInfo != null) ? this._mainInfo.dailyReward : 0;
    }

    public void makeFactionBattleFightInfo(msg.FactionBattlePanelInfo vo)
    {
        this._factionBattleFightInfo = vo;
    }

    public int getFactionBattleFightBScore()
    {
        // The fight getters return 0, or null for lists, until makeFactionBattleFightInfo has
        // stored data.
        return (this._factionBattleFightInfo != null) ? this._factionBattleFightInfo.scoreB : 0;
    }

    public int getFactionBattleFightBRes()
    {
        return (this._factionBattleFightInfo != null) ? this._factionBattleFightInfo.resNumB : 0;
    }

    public int getFactionBattleFightAScore()
    {
        return (this._factionBattleFightInfo != null) ? this._factionBattleFightInfo.scoreA : 0;
    }

    public int getFactionBattleFightARes()
    {
        return (this._factionBattleFightInfo != null) ? this._factionBattleFightInfo.resNumA : 0;
    }

    public List<msg.FactionBattleFlag> getFactionBattleFlags()
    {
        return (this._factionBattleFightInfo != null) ? this._factionBattleFightInfo.flag : null;
    }

    public List<msg.FactionBattleObj> getFactionBattleRoles()
    {
        return (this._factionBattleFightInfo != null) ? this._factionBattleFightInfo.objs : null;
    }

    public bool isFlagNotMyCamp(long id)
    {
        // A flag counts as not the player's camp when no fight info exists or its ID is not found;
        // otherwise its camp is compared with the player's camp.
        if (this._factionBattleFightInfo != null)
        {
            for (int i = 0; i < this._factionBattleFightInfo.flag.Count; i++)
            {
                if ((long)this._factionBattleFightInfo.flag[i].flagObjId == id)
                {
                    return this._factionBattleFightInfo.flag[i].camp != PlayerData.getInstance().data.camp;
                }
            }
            return true;
        }
        return true;
    }

    private List<object> _lsFactionBattleFinishRank;
    public void makeFinishItem(msg.FactionBattleFinish vo)
    {
        // One list is kept and cleared on each finish message, so any caller holding the result of
        // getFinishRank sees it refilled. It stays null until the first finish message.
        if (this._lsFactionBattleFinishRank == null)
        {
            this._lsFactionBattleFinishRank = new List<object>();
        }
        this._lsFactionBattleFinishRank.Clear();
        if (vo.rank != null)
        {
            for (int i = 0; i < vo.rank.Count; i++)
            {
                this._lsFactionBattleFinishRank.Add(vo.rank[i]);
            }
        }
        this._winCamp = vo.winCamp;
    }

    public List<object> getFinishRank()
    {
        return this._lsFactionBattleFinishRank;
    }

    private int _winCamp;
    public bool isBattleWin()
    {
        // _winCamp is 0 until makeFinishItem stores a winning camp.
        return PlayerData.getInstance().data.camp == this._winCamp;
    }

    public FactionBattleStreakItem curStreakItem;
}
