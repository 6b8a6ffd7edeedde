/*
 * Keeps the player's skill state in static fields: the panel slot list, in which slot 0 holds the
 * base skill, per-skill data keyed by skill ID, cooldown start times, the highest MP cost seen,
 * and skill points (sp). parseSkillInfo rebuilds the slot list and skill data from a server
 * SkillInfo message, and the lookup methods only give real answers after it has run. The slot edit
 * methods change skillIDList in place and then send "sChangeSkillScheme" with the whole list.
 * Setting sp to a new value, or parsing, recomputes the red points for sub skills from skillData.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using msg;
using AssemblyCSharp;

public class SkillDataCenter {

    public static List < int > skillIDList = new List < int > ();

    public static Dictionary<int, double> skillCDList = new Dictionary<int, double>();
	
    public static Dictionary < int, SkillListVO > skillData = new Dictionary < int, SkillListVO > ();

    private static bool isHasMp = true;

    public static int maxMp;

	public static bool isSilence = false;

    public static List<int> autoSkillList;

    /// <summary>
    /// Backing value for sp. The setter recomputes red points only when the value actually changes,
    /// so assigning the same amount does nothing.
    /// </summary>
    private static double _sp;
    public static double sp {
        get
        {
            return _sp;
        }
        set
        {
            if (_sp == value) return;
            _sp = value;
            UpdateHellRedPoint();
        }
    }

    /// <summary>
    /// Clears only the skill data and maxMp. The slot list and cooldown map are kept, unlike
    /// dispose, which clears all three collections.
    /// </summary>
    public static void Reset(){
        skillData.Clear();
        maxMp = 0;
    }
	
    public static bool HasData() {
        return skillData.Count > 0;
    }

    /// <summary>
    /// Uses the given list itself as the slot list, not a copy, and forces slot 0 to the player's
    /// base skill. The list must therefore have at least one entry.
    /// </summary>
    public static void UpdateSchemeSkill(List < int > skill_list) {
        skillIDList = skill_list;
        skillIDList[0] = PlayerData.getInstance().baseSkill;
    }

    /// <summary>
    /// Valid slots run from 1 to Count-1. Slot 0, the base skill, is never accepted, so it cannot
    /// be swapped.
    /// </summary>
    private static bool CheckIndex(int index) {
        if (index >= skillIDList.Count || index < 1) {
            DebugManager.LogError("Invalid Index Value: " + index);
            return false;
        }
        return true;
    }

    /// <summary>
    /// Puts skillID into slot index. If the skill already sits in another slot above 0, that slot
    /// takes the skill being replaced, so a skill never shows twice. Example: [b, 5, 7] with 7
    /// equipped at index 1 gives [b, 7, 5]. Only skills present in skillData are accepted.
    /// </summary>
    public static void UpdateSchemeSkill(int index, int skillID) {
        if (!CanEquiped(skillID)) return;

        int oriSkill = 0;
        if (skillIDList.Count > index) oriSkill = skillIDList[index];

        int i = skillIDList.IndexOf(skillID);
        if (i > 0) skillIDList[i] = oriSkill;

        skillIDList[index] = skillID;
        UpdatePanelSkill data = new UpdatePanelSkill();
        data.panelSkills = skillIDList;
        AppFacade.getInstance().SendNotification("sChangeSkillScheme", data);
    }

    /// <summary>
    /// Swaps two non-base slots and broadcasts the whole list. Nothing is sent when either index
    /// fails CheckIndex.
    /// </summary>
    public static void InterchangeSkill(int index1, int index2) {
        if (!CheckIndex(index1) || !CheckIndex(index2)) return;

        int temp = skillIDList[index1];
        skillIDList[index1] = skillIDList[index2];
        skillIDList[index2] = temp;

        UpdatePanelSkill data = new UpdatePanelSkill();
        data.panelSkills = skillIDList;
        AppFacade.getInstance().SendNotification("sChangeSkillScheme", data);
    }

    /// <summary>
    /// Replaces the map with the caller's dictionary reference, so later edits through either name
    /// affect the same object.
    /// </summary>
    public static void UpdateSkillData(Dictionary<int, SkillListVO> data) {
        skillData = data;
    }

    public static void UpdateSkillData(int skillID, SkillListVO data) {
        skillData[skillID] = data;
    }

    public static void UpdateSkillCDList(int skillID, double playTime) {
        skillCDList[skillID] = playTime;
    }

    /// <summary>
    /// maxMp only grows, so it holds the highest MP cost passed in since the last Reset.
    /// UpdatePlayerMp compares against it.
    /// </summary>
    public static void UpdateMp(int mp) {
        if (mp > maxMp) maxMp = mp;
    }

    /// <summary>
    /// While the player's MP is below maxMp, the panel is told on every call. Once MP reaches maxMp
    /// the panel is told a single time, and the isHasMp flag stops repeats until MP drops again.
    /// </summary>
    public static void UpdatePlayerMp(uint playerMp)
    {
        if (playerMp < maxMp)
        {
            isHasMp = false;
            SkillIconPanel.getInstance().UpdateMp(isHasMp, playerMp);
        }
        else if (!isHasMp)
        {
            isHasMp = true;
            SkillIconPanel.getInstance().UpdateMp(isHasMp, playerMp);
        }
    }

    /// <summary>
    /// Reads the new MP cost from the player config at "&lt;id&gt;.magic.&lt;level&gt;" and raises
    /// maxMp if needed. Unknown skills are ignored.
    /// </summary>
    public static void UpgradeSkill(int skillId, int lvl) {
        SkillListVO data;
        if (skillData.TryGetValue(skillId, out data)) {
            data.skillLvl = lvl;
            data.mp = JsonUtil.getInt(SkillConfig.getPlayerConfig(), data.skillID + ".magic." + data.skillLvl);
            UpdateMp(data.mp);
        }      
    }

    /// <summary>
    /// With start, the icon panel begins the cooldown. Without it, the guide is shown again only if
    /// a newbie guide is running for this skill.
    /// </summary>
    public static void SkillCool(int skillId, bool start=true) {
        SkillListVO data;
        if (skillData.TryGetValue(skillId, out data)) {
            if (start)
            {
                SkillIconPanel.getInstance().SkillCool(skillId);
            }else
            {
                if (NewBieUtil.IsGuiding(skillId + ""))
                {
                    SkillIconPanel.getInstance().ShowNewbie();
                }
            }
        }
    }

    public static bool HasEquipped(int skillID) {
        return skillIDList.IndexOf(skillID) >= 0;
    }

    public static int GetIndexIDList(int skillID)
    {
        return skillIDList.IndexOf(skillID);
    }

    /// <summary>
    /// A skill can be equipped only when it has an entry in skillData.
    /// </summary>
    public static bool CanEquiped(int skillID) {
        bool canEquip = true;
        SkillListVO tmp = null;
        canEquip = canEquip && skillData.TryGetValue(skillID, out tmp);
        return canEquip;
    }

    /// <summary>
    /// Returns null for IDs of 0 or less and the stored object for a known ID. Otherwise it returns
    /// a new placeholder with only skillID set, and that placeholder is not stored.
    /// </summary>
    public static SkillListVO GetSkillDataByID(int skillID) {
        SkillListVO data = null;
        if (skillID > 0 && !skillData.TryGetValue(skillID, out data)) {
            data = new SkillListVO();
            data.skillID = skillID;
        }
        return data;
    }

    /// <summary>
    /// Out-of-range slots read as 0, the same value that empty slots hold.
    /// </summary>
    public static int GetSkillIdByIndex(int index) {
        if (skillIDList.Count > index)
            return skillIDList[index];
        else
            return 0;
    }

    /// <summary>
    /// Checks run in this order: stunned player, then silence (which still allows base skills),
    /// then the error ID, then ownership, and last the usable flag and whether the skill's MP cost
    /// fits the player's current MP.
    /// </summary>
    public static bool IsCanUseSkill(int skillID) {
        if (PlayerData.vertigo) return false;
        if (isSilence && !SkillUtil.isBase(skillID)) return false;
        if (skillID != PlayerProxy.errorSkillId) {
            SkillListVO data;
            if (skillData.TryGetValue(skillID, out data)) {
                if (data.isCanUse && data.mp <= PlayerData.getInstance().data.mp) {
                    return true;
                }
            }
        }
        return false;
    }

	public static void parseSkillInfo(SkillInfo skillInfo)
	{
        List<msg.Skill> skills = skillInfo.activeSkills;
        List<int> panelSkillsID = skillInfo.panelSkills;
        // The message's panel list becomes skillIDList itself. It is padded with zeros up to seven
        // entries (indices 0 to 6), so four slots from the server gain three zeros.
        skillIDList = panelSkillsID;
        for (int slot = skillIDList.Count; slot <= 6; slot++)
        {
            skillIDList.Add(0);
        }
		// Main skills from the message always start at level 1.
		skillData.Clear();

		for(int i=0;i<skills.Count;i++)
		{
			msg.Skill tmpSkill = skills[i];
            int mainID = tmpSkill.mainSkillId;

			SkillListVO mainSkill = new SkillListVO();
            mainSkill.skillID = mainID;
            mainSkill.skillLvl = 1;
            // The MP cost comes from the level config at "1.mp" and falls back to "<id>.mp" in the
            // player config when that gives 0. maxLvl is the number of entries in the level
            // config, or 1 when there is none.
            mainSkill.mp = JsonUtil.getInt(SkillConfig.getLevelConfig(mainID), mainSkill.skillLvl + ".mp");
            if (mainSkill.mp == 0) mainSkill.mp = JsonUtil.getInt(SkillConfig.getPlayerConfig(), mainID + ".mp");

            int maxLvl = 1;
            if (SkillConfig.getLevelConfig(mainID) != null) maxLvl = SkillConfig.getLevelConfig(mainID).Count;
            mainSkill.maxLvl = maxLvl;
			UpdateSkillData(mainSkill.skillID, mainSkill);

            // Only hell main skills have sub skills. childSkillsLv[j] is the level of the sub
            // skill subs[j], so subs needs at least as many entries as the message has levels. Sub
            // skills cost no MP.
            if (!HellConfig.IsSkillMain(mainID)) continue;
            int[] subs = HellConfig.GetSkillSub(mainID);
            for (int j = 0; j < tmpSkill.childSkillsLv.Count; j++)
            {
                SkillListVO subSkill = new SkillListVO();
                int subID = subs[j];
                subSkill.skillID = subID;
                subSkill.skillLvl = tmpSkill.childSkillsLv[j];
                subSkill.mp = 0;

                maxLvl = 1;
                if (SkillConfig.getLevelConfig(subID) != null) maxLvl = SkillConfig.getLevelConfig(subID).Count;
                subSkill.maxLvl = maxLvl;

                UpdateSkillData(subSkill.skillID, subSkill);
            }
		}
        // The auto skill list and the hook control both read skillData, so they run after it has
        // been rebuilt.
        autoSkillList = getAutoSkills();
        HookControl.Instance.initSkill();

        sp = skillInfo.sp;

        // Called again because the sp setter skips the refresh when sp is unchanged, even though
        // skillData has just been rebuilt.
        UpdateHellRedPoint();
	}

    public static bool IsActive(int id)
    {
        return skillData.ContainsKey(id);
    }

    /// <summary>
    /// Keeps, in config order, the career's configured skill IDs that the player has in skillData.
    /// </summary>
    public static List<int> getActiveSkills()
    {
        List<object> ids = SkillConfig.getSkillList(PlayerData.getInstance().data.career);
        List<int> datas = new List<int>();
        for (int i = 0; i < ids.Count; i++)
        {
            int id = int.Parse(ids[i].ToString());
            if (skillData.ContainsKey(id))
            {
                datas.Add(id);
            }
        }
        return datas;
    }

    public static bool IsAngerSkill(int id)
    {
        int[] angerSkill = SkillConfig.GetAngerSkills(-1);
        for (int i = 0; i < angerSkill.Length; i++)
        {
            if (angerSkill[i] == id) return true;
        }
        return false;
    }

    /// <summary>
    /// Applies the same filter as getActiveSkills, but over the career's auto skill list.
    /// </summary>
    public static List<int> getAutoSkills()
    {
        List<object> ids = SkillConfig.getAutoSkillList(PlayerData.getInstance().data.career);
        List<int> datas = new List<int>();
        for (int i = 0; i < ids.Count; i++)
        {
            int id = int.Parse(ids[i].ToString());
            if (skillData.ContainsKey(id))
            {
                datas.Add(id);
            }
        }
        return datas;
    }

    /// <summary>
    /// Sets one red point for each skill whose ID starts with "43", using the map from HellConfig,
    /// which must hold every such ID. A point is off when the next level's costSP is 0 or above sp,
    /// when the level is 25, or when the player is below level 190. Otherwise, IDs ending in "1"
    /// are on, and other IDs need the skill found by GetSubSkillPreLevel to be at level 13 or more.
    /// </summary>
    public static void UpdateHellRedPoint() {
        if (!HasData()) return;
        Dictionary<int, int> skillPoint = HellConfig.GetSubSkillRedPoint();
        IDictionaryEnumerator enumerator = skillData.GetEnumerator();
        while (enumerator.MoveNext()) {
            string key = enumerator.Key.ToString();
            if (!key.StartsWith("43")) continue;
            int skillID = int.Parse(key);
            SkillListVO data = enumerator.Value as SkillListVO;
            int lvl = data.skillLvl;
            var dic = SkillConfig.getLevelConfig(skillID);
            int pointDisplay = skillPoint[skillID];
            long cost = JsonUtil.getInt64(dic, ((lvl + 1)) + ".costSP");
            if (cost == 0 || sp < cost ||
                lvl == 25 || PlayerData.getInstance().data.lvl < 190)
            {
                RedPointManager.GetInstance().SetState(pointDisplay, false);
            }
            else if (!key.EndsWith("1"))
            {
                int pre = GetSubSkillPreLevel(skillID);
                if (pre >= 13 && PlayerData.getInstance().data.lvl >= 190)
                    RedPointManager.GetInstance().SetState(pointDisplay, true);
                else RedPointManager.GetInstance().SetState(pointDisplay, false);
            }
            else RedPointManager.GetInstance().SetState(pointDisplay, true);
        }
    }

    /// <summary>
    /// Finds a prerequisite by taking skillID minus one and setting its fifth digit to '0', then to
    /// '1'. Example: 43012 becomes 43011, which is tried as 43010 and then as 43011. Returns the
    /// level of the first one found in skillData, else 0. The ID needs at least five digits.
    /// </summary>
    private static int GetSubSkillPreLevel(int skillID)
    {
        int preID = 0;
        char[] cids = (skillID - 1).ToString().ToCharArray();
        SkillListVO data = null;
        cids[4] = '0';
        if (int.TryParse(new string(cids), out preID))
        {
            if (skillData.TryGetValue(preID, out data))
            {
                return data.skillLvl;
            }
        }

        cids[4] = '1';
        if (int.TryParse(new string(cids), out preID))
        {
            if (skillData.TryGetValue(preID, out data))
            {
                return data.skillLvl;
            }
        }
        return 0;
    }

    /// <summary>
    /// Clears the slot list, skill data and cooldown map, but leaves maxMp, sp and autoSkillList as
    /// they are.
    /// </summary>
    public static void dispose()
    {
        if (skillIDList != null)skillIDList.Clear();
        if (skillData != null)skillData.Clear();
        if (skillCDList != null) skillCDList.Clear();
    }
}
