/*
 * Runs the follow-up work after the player enters a scene. It stops auto-pathing, updates newbie
 * and function-open state, and in game copies may show a purchase bubble for the shanCai or
 * xiaoYingLong equipment. It then either plays an into-scene effect and continues from that
 * effect's onOver callback, or continues at once. ContinueMove resumes a pending world-map move,
 * starts hooking, runs a queued task and shows the newbie guide for the scene.
 * GlobalVar.isEntering stays true from the effect's start until ContinueMove runs.
 */
using System.Collections.Generic;
using UnityEngine;
using PureMVC.Interfaces;
using PureMVC.Patterns;

namespace AssemblyCSharp
{
    class SceneEnterAfterCommand : SimpleCommand
    {
        public SceneEnterAfterCommand()
        {
        }

        override public void Execute(INotification notification)
        {
            base.Execute(notification);
            TaskAndTeamPanel.freeTime = Time.time;
            
            RolePlayer.getInstance().cancelAutoPath();

			// 场景进入后， 创角步骤状态为 校园新手村
			if(PhpStatistics.zhangbiOver == true)
			{
				PhpStatistics.SetCreateRoleStep(12);
			}

            if (FuBenUtil.isNormalScene() && TaskManager.GetInstance().isNewBie && ServerConfig.rvtype != 2 && ServerConfig.rvtype != 3)
            {
                AppFacade.getInstance().SendNotification("hellPropressState", false);//关闭虚拟待办中新手箭头
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("taskStartWindow", 0, 0, null, null));
            }
            // Sent on every entry, carrying true outside normal scenes and false inside them.
            AppFacade.getInstance().SendNotification("FunctionOpenPause", !FuBenUtil.isNormalScene());
            FightManager.resetFightedRoleList();

            // Re-arms the flag that PlayerConnect.sPlayerRevive reads and clears on melee maps, so
            // each scene entry allows the prompt again.
            FightManager.isCanShowXiaoYingLong = true;

            //场景切换打断闪采的气泡
            if (SpeciaEquipQiPao.isShow && !FuBenUtil.isPKMap())
            {
                SpeciaEquipQiPao.getInstance().CloseClick(null);
            }

            //副本场景显示气泡
            if (FuBenUtil.isInGameCopy()&&!FuBenUtil.isPKMap())
            {
                // Set once the scene is a shanCai copy and the level fits, whether or not the
                // bubble was actually shown; it alone decides whether the xiaoYingLong check runs.
                bool isBuy = false;
                EquipVO curEquip = PlayerData.getInstance().getEquipPart((int)PackKind.skin, true);//装备
                Dictionary<string, object> ShanCaiCopyData = JsonUtil.getMiniObject(GameCopyUtil.GetGameCopyConfig(), "shanCai") as Dictionary<string, object>;//闪采

                List<object> shanChaiId = JsonUtil.getMiniObject(ShanCaiCopyData, "copyId") as List<object>;//副本id
                string buyShanChaiId = JsonUtil.getString(ShanCaiCopyData, "buyId");//购买id

                for (int i = 0; i < shanChaiId.Count; i++)
                {
                    // Matches on the first four characters of the scene id, e.g. scene 10010203
                    // matches a copyId of 1001; a scene id under four digits throws.
                    if (MapConfig.currSceneId.ToString().Substring(0, 4) == shanChaiId[i].ToString())//在副本
                    {
                        if (ChatLvLimit(ShanCaiCopyData))//权限
                        {
                            // The bubble is skipped when the skin slot holds an item whose id has
                            // "1" at index 10 ("2" in the xiaoYingLong check below).
                            if (curEquip == null ||(curEquip!=null && curEquip.id.Substring(10, 1) != "1"))//不是同类型
                            {
                                if (PackProxy.GetFlagIsShow(FlagType.shanChai))//标志位
                                {
                                    if (MallConfig.goodList.Count > 0)//配置读取完成
                                    {
                                        SpeciaEquipQiPao qiPao = SpeciaEquipQiPao.getInstance();
                                        qiPao.SetUIData(1, buyShanChaiId);
                                    }
                                }
                            }                            
                            isBuy = true;
                        }
                        // Only the first matching copyId is considered.
                        break;
                    }
                }

                if (!isBuy)
                {
                    Dictionary<string, object> XiaoYingLongCopyData = JsonUtil.getMiniObject(GameCopyUtil.GetGameCopyConfig(), "xiaoYingLong") as Dictionary<string, object>;

                    List<object> xiaoYingLongId = JsonUtil.getMiniObject(XiaoYingLongCopyData, "copyId") as List<object>;
                    // buyShanChaiId is reused for the xiaoYingLong purchase id, which is passed
                    // with UI type 2 instead of 1.
                    buyShanChaiId = JsonUtil.getString(XiaoYingLongCopyData, "buyId");

                    for (int i = 0; i < xiaoYingLongId.Count; i++)
                    {
                        if (MapConfig.currSceneId.ToString().Substring(0, 4) == xiaoYingLongId[i].ToString())//在副本
                        {
                            if(ChatLvLimit(XiaoYingLongCopyData))
                            {
                                if (curEquip == null || (curEquip != null && curEquip.id.Substring(10, 1) != "2"))
                                {
                                    if (PackProxy.GetFlagIsShow(FlagType.xiaoYingLong))
                                    {
                                        if (MallConfig.goodList.Count > 0)//配置读取完成
                                        {
                                            SpeciaEquipQiPao qiPao = SpeciaEquipQiPao.getInstance();
                                            qiPao.SetUIData(2, buyShanChaiId);
                                        }
                                    }
                                }
                            }                           
                            break;
                        }
                    }
                }
            }

            // The effect is skipped at level 1 or lower, so a brand-new character continues
            // without it.
            if (MapUtil.isIntoSceneEffect(MapConfig.currSceneId) && PlayerData.getInstance().data.lvl > 1)
            {
                GlobalVar.isEntering = true;
                DramaExeIntoSceneEffect0 exe = new DramaExeIntoSceneEffect0();
                exe.start();
                exe.onOver = this.ContinueMove;
            }
            else
            {
                ContinueMove(null);
            }
        }

        /// <summary>
        /// Checks the player level against the config's "level" pair [min, max], both inclusive:
        /// with [30, 60], levels 30 and 60 pass and 61 fails. A list with fewer than two entries
        /// throws.
        /// </summary>
        private static bool ChatLvLimit(Dictionary<string, object> CopyData)
        {
            List<object> levelList = JsonUtil.getMiniObject(CopyData, "level") as List<object>;
            int MinLevel = int.Parse(levelList[0].ToString());
            int MaxLevel = int.Parse(levelList[1].ToString());
            int selfLevel = PlayerData.getInstance().data.lvl;
            if (selfLevel <= MaxLevel && selfLevel >= MinLevel)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Called with null directly or as the effect's onOver callback; it does not read its
        /// argument.
        /// </summary>
        private void ContinueMove(GameObject go)
        {
            GlobalVar.isEntering = false;
            if (WorldMapUtil.endPoint != null && (FuBenUtil.isNormalScene() || FuBenUtil.isSpanvade()))
                WorldMapUtil.moveTo(WorldMapUtil.endPoint);

            if (MapUtil.getScenEnterHook(MapConfig.currSceneId))
                HookControl.Instance.Start();

            if (FuBenUtil.isNormalScene())//发送自动任务
            {
                // The queued task id runs once and is then cleared, so it is not repeated on the
                // next scene entry; in non-normal scenes it stays queued.
                if (!string.IsNullOrEmpty(TaskManager.GetInstance().outFubenAutoDoID))
                {
                    TaskManager.GetInstance().DoTask(TaskManager.GetInstance().outFubenAutoDoID);
                    TaskManager.GetInstance().outFubenAutoDoID = null;
                }
            }

            NewBieManager.GetInstance().ShowScene(MapConfig.currSceneId);
        }
    }
}
