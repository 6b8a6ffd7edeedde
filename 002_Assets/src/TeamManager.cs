/*
 * Holds the client's team state as a lazily created singleton. That state covers the player's own
 * team (MyTeamMes and its member list), the server lists of teams and requests, the selected kind
 * and target cells, the matching flags and two countdown counters. UI code reads and writes these
 * public fields directly. The query methods scan MyTeamMes.mems to find the leader, a member by
 * object id, or another member. ClearData drops the instance, so the next GetInstance call starts
 * again from the constructor defaults.
 */
using System;
using System.Collections.Generic;

using UnityEngine;
using AssemblyCSharp;

    public class TeamManager
    {
        public List<TeamVo> Teams;//和自己一起对战的队员们

        private static TeamManager instance;
        public TeamVo MyTeamMes;//自己队伍

        public msg.TeamInfoList TeamInfoList;

        public msg.TeamAskList TeamAskList;

        public int opentype = 0;

        public static int maxcount = 3;


        public Dictionary<string,msg.TeamInfo> invitaTeamlist;

        public int Choicemaxlv;


        public int Choiceminlv;

        public string Choicekind;

        /// <summary>
        /// Currently highlighted kind cell; TeamKindCell keeps this to a single cell.
        /// </summary>
        public TeamKindCell curTeamKindCell;

        public TeamlisttargetCell curTeamlisttargetCell;

        //正在匹配的东西

        public bool isMatching;

        public bool PisMatching;

        /// <summary>
        /// Starts at -1; GetTeamtragetname falls back to it when no target cell is selected.
        /// </summary>
        public int curTeamlistMatchingid;

        /// <summary>
        /// TeamListPanel compares this with curTeamlisttargetCell to choose between offering cancel
        /// and offering modify.
        /// </summary>
        public TeamlisttargetCell curTeamlistMatchingCell;

        public msg.TeamCopyList copyList;

        public bool ishaveApply;

        public string strSubIndex;


        public int cdcount;

        public int Invitation = 0;

        public int Remingcount;

        public msg.TeamAskList factionTeamAskList;

        public bool isShowtip;

        public int nowmactchid;

        public int isCloseView = 0;

        /// <summary>
        /// Both start at -1, and SetNoteamdata resets them to -1.
        /// </summary>
        public int Noteammax;
        public int Noteammin;

        private TeamManager()
        {
            factionTeamAskList = new msg.TeamAskList();
            Teams = new List<TeamVo>();
            MyTeamMes = new TeamVo();
            invitaTeamlist = new Dictionary<string, msg.TeamInfo>();
            isMatching = false;
            PisMatching = false;
            // The leader starts as the local player, so Myisleader returns true until leaderId is
            // overwritten; PlayerData must already hold data on the first GetInstance call.
            MyTeamMes.leaderId = PlayerData.getInstance().data.roleId;
            MyTeamMes.isMatching = false;
            ishaveApply = false;
            isShowtip = true;
            cdcount = 0;
            curTeamlistMatchingid = -1;
            Noteammax = -1;
            Noteammin = -1;
            

        }


        public bool ishaveTeam()
        {
            // Checks only for null: an empty teamId still counts as having a team, while
            // GetMyTeamid returns "" for both null and empty.
            if (MyTeamMes.teamId != null)
            {
                return true;
            }
            else
            {
                return false;
            }

        }

        public string GetMyTeamid()
        {
            if (MyTeamMes.teamId != null && MyTeamMes.teamId != "")
            {
                return MyTeamMes.teamId;
            }
            else
            {
                return "";
            }
        }


        public static TeamManager GetInstance()
        {
            if (instance == null) instance = new TeamManager();
            return instance;
        }

        public void SetNoteamdata()
        {
            Noteammax = -1;
            Noteammin = -1;
        }


        public void ClearData()
        {
            // Only the static reference is dropped; the next GetInstance builds a new object with
            // fresh defaults, while callers still holding the old object keep seeing its state.
            instance = null;
        }


        public bool isleader(double id)
        {

            if (id == MyTeamMes.leaderId) return true;
            else return false;
        }

        public bool Myisleader()
        {
            if (PlayerData.getInstance().data.roleId == MyTeamMes.leaderId) return true;
            else return false;
        }

        /// <summary>
        /// Scans every member and keeps the last one whose objId equals leaderId; with no match it
        /// returns a new empty TeamMemVo, not null.
        /// </summary>
        public TeamMemVo GetleaderMes()
        {
            TeamMemVo myleavder = new TeamMemVo();
            foreach (TeamMemVo vo in TeamManager.GetInstance().MyTeamMes.mems)
            {
                if (vo.objId == MyTeamMes.leaderId)
                {
                    myleavder = vo;
                }
            }
            return myleavder;
        }

     

        public string GetTeamtragetname()
        {
            if (curTeamlisttargetCell != null)
            {
                return GetName(curTeamlisttargetCell.name);

            }
            else
            {
                // With the initial -1 this passes "-1", which falls into GetName's default config
                // lookup.
                return GetName(TeamManager.GetInstance().curTeamlistMatchingid.ToString()); 
            }
        }

        /// <summary>
        /// Kinds "0" and "1" are special cases; every other kind is looked up as kind plus ".name"
        /// in the team config, for example "5" reads 5.name.
        /// </summary>
        public string GetName(string kind)
        {
            string str = "";
            switch (kind)
            {
                case "0":
                    str = LanUtil.getValue(281056);
                    break;
                case "1":
                    // Kind "1" uses the current scene's configured name followed by a localized
                    // suffix.
                    str = JsonUtil.getString(MapUtil.getSceneConfig(MapConfig.currSceneId), "name")+LanUtil.getValue(310773);
                    break;
                default:
                    str = JsonUtil.getString(ConfigManager.getInstance().getMiniJson("team"), kind + ".name");
                    break;

            }
            return str;
        }

        public string GetKindTxt(string kind)
        {
            string str = "";
            // The result is the kind's name, a new line, then "(" and the level labels of
            // MyTeamMes.minLevel and maxLevel joined by "-", then a localized suffix.
            List<object> startlvl = JsonUtil.getMiniObject(ConfigManager.getInstance().getMiniJson("team"), kind + ".dynamic_level") as List<System.Object>;

            if (startlvl == null)
            {
                List<object> mylvlobj = JsonUtil.getMiniObject(ConfigManager.getInstance().getMiniJson("team"), kind + ".level") as List<System.Object>;
                str = TeamManager.GetInstance().GetName(kind) + "\n(" + ChangeoccManager.GetInstance().GetLevellabbylv(TeamManager.GetInstance().MyTeamMes.minLevel) + "-" + ChangeoccManager.GetInstance().GetLevellabbylv(TeamManager.GetInstance().MyTeamMes.maxLevel) +LanUtil.getValue(310772);
            }
            else
            {
                int num = PlayerData.getInstance().data.level - int.Parse(startlvl[0].ToString());

                if (num < 0)
                {
                    num = 0;
                }
                str = TeamManager.GetInstance().GetName(kind) + "\n(" + ChangeoccManager.GetInstance().GetLevellabbylv(TeamManager.GetInstance().MyTeamMes.minLevel) + "-" + ChangeoccManager.GetInstance().GetLevellabbylv(TeamManager.GetInstance().MyTeamMes.maxLevel)+LanUtil.getValue(310772);
            }

            return str;
        }


        /// <summary>
        /// State 0 on the same entryId as the current map gives the first text, state 0 on another
        /// entry gives the second, and any nonzero state gives the third.
        /// </summary>
        public string GetstatetxtbyMemVo(TeamMemVo MemVo)
        {
            string str = "";
            if (MemVo.state == 0)
            {
                if(MemVo.entryId == MapConfig.entryId)
                {
                    str = LanUtil.getValue(281057);
                }
                else
                {
                    str =  LanUtil.getValue(281058);
                }
            }
            else
            {
                str = LanUtil.getValue(281059);
            }
            return str;
        }

        /// <summary>
        /// Numeric form of the same cases: 1 for the same entry, 2 for another entry, 3 for any
        /// nonzero state.
        /// </summary>
        public int GetstatetxtbyMemVo1(TeamMemVo MemVo)
        {
            int state = 1;
            if (MemVo.state == 0)
            {
                if (MemVo.entryId == MapConfig.entryId)
                {
                    state = 1;
                }
                else
                {
                    state = 2;
                }
            }
            else
            {
                state = 3;
            }
            return state;
        }
        /// <summary>
        /// Counts the local player as 1 and adds each other member whose entryId equals the current
        /// one; for the player plus two others, one of them on the same entry, the result is 2.
        /// </summary>
        public int GetaddexpbyMemVo()
        {
            int mycount = 1;
            foreach (TeamMemVo vo in TeamManager.GetInstance().MyTeamMes.mems)
            {
                if(vo.objId != PlayerData.getInstance().data.roleId)
                {
                    if(vo.entryId == MapConfig.entryId)
                    {
                        mycount++;
                    }
                }
            }
            return mycount;
        }

        /// <summary>
        /// Returns the first member with a matching objId, or a new empty TeamMemVo when none
        /// matches.
        /// </summary>
        public TeamMemVo GetMemVobyid(double ObjId)
        {
            TeamMemVo myleavder = new TeamMemVo();
            foreach (TeamMemVo vo in TeamManager.GetInstance().MyTeamMes.mems)
            {
                if (vo.objId == ObjId)
                {
                    myleavder = vo;
                    return myleavder;
                }
            }
            return myleavder;
        }

        public bool GetisMyteambyid(double ObjId)
        {
            // A null MyTeamMes gives false; otherwise the result is true when any member has the
            // id.
            bool isturn = false;

            if (MyTeamMes == null)
            {
                isturn = false;
            }
            else
            {
                foreach (TeamMemVo vo in MyTeamMes.mems)
                {
                    if (vo.objId == ObjId)
                    {
                        isturn = true;
                    }
                }
            }
            return isturn;
        }


        public void TodoCd()
        {
            cdcount = 20;
            FrameTimerManager.getTimer("default").add(1, 20, doCd);
        }


        /// <summary>
        /// Each call lowers cdcount by one, and the call that finds it at 0 removes the callback,
        /// so starting from 20 it takes 21 calls to unregister.
        /// </summary>
        public void doCd()
        {
            if (cdcount > 0)
            {
                cdcount--;
            }
            else
            {
                FrameTimerManager.getTimer("default").remove(doCd);
            }
        }


        public void TodoRemingCd()
        {
            Remingcount = 10;
            FrameTimerManager.getTimer("default").add(1, 10, doRemingCd);
        }


        /// <summary>
        /// Same pattern as doCd: starting from 10, the eleventh call finds 0 and unregisters.
        /// </summary>
        public void doRemingCd()
        {
            if (Remingcount > 0)
            {
                Remingcount--;
            }
            else
            {
                FrameTimerManager.getTimer("default").remove(doRemingCd);
            }
        }

        /// <summary>
        /// Returns the first member other than the local player, or a new empty TeamMemVo when the
        /// list holds only the player or is empty.
        /// </summary>
        public TeamMemVo GetMarryMes()
        { 
            TeamMemVo myleavder = new TeamMemVo();
            for (int i = 0; i < TeamManager.GetInstance().MyTeamMes.mems.Count; i++)
            {
                if (PlayerData.getInstance().data.roleId != TeamManager.GetInstance().MyTeamMes.mems[i].objId)
                {
                    myleavder = TeamManager.GetInstance().MyTeamMes.mems[i];
                    break;
                }
            }
            return myleavder;
        }

    }
