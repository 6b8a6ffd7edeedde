/*
 * Bridges server messages and player state. The constructor registers byte-message listeners and
 * assigns handlers on four RPC objects fetched by name. Each handler writes into the PlayerData
 * singleton or another manager, then raises facade notifications that mediators such as
 * PlayerInfoMediator react to. Public s-prefixed methods send requests through the connection and
 * RPC objects set in the constructor, and their replies return through the matching handlers wired
 * there. Remind, exp, level, combat and PK-mode updates come in through handlers that take an
 * rpc.Context.
 */
using System.Collections;
using Proto;
using msg;
using System.Collections.Generic;
using PureMVC.Patterns;

namespace AssemblyCSharp
{
    public class PlayerInfoProxy : Proxy
    {
        IConnection con;
        public new static string NAME = "PlayerInfoProxy";

        private idlrpc.RPCC2mScene RPCC2mScene;
        private idlrpc.RPCM2cScene RPCM2cScene;
        private idlrpc.RPCUCHuman RPCUCHuman;
        private idlrpc.RPCCUHuman RPCCUHuman;
        /// <summary>
        /// Holds the addExp of the most recent exp update whose type is 1; each such update
        /// overwrites it, and nothing in this class resets it.
        /// </summary>
        public static long ItemExp = 0;
        public PlayerInfoProxy()
            : base(NAME)
        {
            // Listeners are keyed by the reply's message number as a string.
            // rGetPlayerPropertyInfo, rEquipDetail and rGetRandomName each check the error code
            // before they read the body.
            con = ConnectionManager.getConnection("default");
            MsgUtil.addEventListener("50400600", rGetPlayerPropertyInfo);
            MsgUtil.addEventListener("51400650", rEquipDetail);
            MsgUtil.addEventListener("51400335", rGetRandomName);
            // Each as-cast yields null if the registered object has another type, and the handler
            // assignment on the next line would then throw, so these names must match the
            // registrations.
            RPCC2mScene = rpc.ObjectMgr.getRegisterBy("C2mScene") as idlrpc.RPCC2mScene;
            RPCC2mScene.requesCombatAttr_response = rCombatAttr;

            RPCUCHuman = rpc.ObjectMgr.getRegisterBy("UCHuman") as idlrpc.RPCUCHuman;
            RPCUCHuman.updateHumanExp = rUpdateHumanExp;
            RPCUCHuman.updateHumanLevel = rUpdateHumanLevel;
            RPCUCHuman.updateRemind = rUpdateRemind;
            RPCUCHuman.updateGeneralInfo = rUpdateGeneralInfo;
            RPCUCHuman.updateName = new idlrpc.RPCUCHuman.updateNameHandler(rupdateName);
            RPCUCHuman.updateCompanion = rUpdateCompanion;
            RPCM2cScene = rpc.ObjectMgr.getRegisterBy("M2cScene") as idlrpc.RPCM2cScene;
            RPCM2cScene.changeCombatInfo = rChangeCombatInfo;
            RPCM2cScene.updatePkMode = rUpdatePkMode;
            RPCM2cScene.updateAttrSelf = rUpdateAttrSelf;
            RPCCUHuman = rpc.ObjectMgr.getRegisterBy("CUHuman") as idlrpc.RPCCUHuman;
            RPCCUHuman.getRemind_response = rGetRemind;

            // Replies to the two rename requests arrive here, and they only report success through
            // a notification.
            RPCCUHuman.resetObjName_response = resetObjName;
            RPCCUHuman.resetFactionName_response = resetFactionName;
        }
       
        private void rUpdateCompanion(rpc.Context cont, msg.CompanionInfo msg)
        {
            PlayerData.getInstance().parseCompanionInfo(msg);
        }

        private void rGetRemind(msg.Remind msg)
        {
            ParseRemind(msg);
        }

        public void sGetRemind()
        {
            // The reply is handled by rGetRemind, which feeds the same ParseRemind path that
            // rUpdateRemind uses.
            RPCCUHuman.getRemind_async(10);
        }

        private void rUpdateRemind(rpc.Context cont, msg.Remind msg)
        {
            ParseRemind(msg);
        }

        private void rUpdateGeneralInfo(rpc.Context cont, GeneralInfo msg)
        {
            ObtainTreasureManager.getinstance().setObtainTreasureTimes((int)msg.bossTimes);
            ObtainTreasureManager.getinstance().setObtainCrystalTimes((int)msg.bigCrystalTimes);
            ObtainTreasureManager.getinstance().setObtainLingShouTimes((int)msg.lingShouBossTimes);
        }

        /// <summary>
        /// Marks each listed red point type as active. Type 81 follows two extra rules: its red
        /// point is set only while GuildRedPacketManager reports m_isopen, yet isShowRed and the
        /// updateRedPoint notification happen either way. A throw for one id, such as a type
        /// SetState cannot handle, is logged and the loop moves on to the next id. For 81, a throw
        /// from SetState also skips the isShowRed step.
        /// </summary>
        private void ParseRemind(msg.Remind msg)
        {
            for (int i = 0; i < msg.list.Count; i++)
            {
                try
                {
                    if (msg.list[i] == 81)
                    {
                        if (GuildRedPacketManager.GetInstance().m_isopen)
                        {
                            RedPointManager.GetInstance().SetState(msg.list[i], true);
                        }
                    }
                    else
                    {
                        RedPointManager.GetInstance().SetState(msg.list[i], true);
                    }
                if (msg.list[i] == 81)
                    {
                        GuildRedPacketManager.GetInstance().isShowRed = true;
                        AppFacade.getInstance().SendNotification("updateRedPoint", true);
                    }
                }
                catch
                {
                    OutLog.Log("找不到红点类型：" + msg.list[i]);
                }
            }
        }

        private void rUpdateHumanExp(rpc.Context cont, msg.UpdateHumanExp msg)
        {
            // Stores the server's current exp total, reruns the career-change red point check and
            // notifies listeners. Only when addExp is positive does it also report the gain in an
            // ExpAddVO, so a zero gain still updates the total.
            PlayerData.getInstance().data.exp = (long)msg.curExp;
            ChangeoccManager.GetInstance().Checkstarredpoint();
            AppFacade.getInstance().SendNotification("updatePlayerExp");


            if (msg.addExp > 0)
            {
                ExpAddVO evo = new ExpAddVO();
                evo.exp = (long)msg.addExp;
                // Type 3 gains also go to the HookExpCalc.showExp callback, but only when one is
                // assigned.
                if (HookExpCalc.showExp!=null && msg.type == 3)
                {
                    HookExpCalc.showExp(msg.addExp);
                }

                if (msg.type == 1)
                {
                    ItemExp = (long)msg.addExp;
                }
                evo.type = (int)msg.type;
                evo.ratio = msg.ratio;
                evo.sp = msg.sp;
                AppFacade.getInstance().SendNotification("PlayerExpAdd", evo);
               
            }
        }

        //升级
        private void rUpdateHumanLevel(rpc.Context cont, msg.Int msg)
        {
            // The new level is stored first, so every later check in this handler and every
            // updatePlayerLevel listener sees it.
            PlayerData.getInstance().data.lvl = msg.val;
            AppFacade.getInstance().SendNotification("updatePlayerLevel");
            // Red point 129 is turned on at level 60 or above, and only while
            // ChargeData.isFirstLogin is 1.
            if (msg.val >= 60 && ChargeData.getInstance().isFirstLogin ==1)
            {
                RedPointManager.GetInstance().SetState(129, true);
            }

            //等级礼包提示
            List<ToolVO> lsitBox = PackListUtil.getInstance().quilkTipsItemsLvBox;
            // Queues a level-box tip for every box whose use_lvl is at or below the new level. The
            // list itself is not changed here.
            for (int i = 0; i < lsitBox.Count; i++)
            {
                if (PlayerData.getInstance().data.lvl < lsitBox[i].use_lvl)
                {
                    continue;
                }
                QuilkTipsPanel.GetInstance().Add(new QuilkTipsVO(QuilkTipsType.LEVEL_BOX, lsitBox[i]));
            }

            // Usable equipment uuids are gathered first and removed after the loop, because
            // standard dictionaries throw on the next MoveNext if they are modified while being
            // enumerated.
            List<string> removeList = new List<string>();
            IDictionaryEnumerator enumerator = QuilkTipsPanel.equipList_max.GetEnumerator();
            while (enumerator.MoveNext())
            {
                EquipVO vo = enumerator.Value as EquipVO;
                if (PlayerData.getInstance().data.lvl < vo.use_lvl)
                {
                    continue;
                }
                // Every usable item is dropped from equipList_max, but only those that
                // ItemCommand.isGoodEquip accepts produce a tip. At level 100 or above the tip is
                // EQUIP_DETAIL, and below it NEW_EQUIP. For example, a good item with use_lvl 80
                // at level 85 gets NEW_EQUIP.
                removeList.Add(vo.uuid);

                if (ItemCommand.isGoodEquip(vo))
                {
                    if (PlayerData.getInstance().data.lvl >= 100)
                    {
                        QuilkTipsPanel.GetInstance().Add(new QuilkTipsVO(QuilkTipsType.EQUIP_DETAIL, vo));
                    }
                    else
                    {
                        QuilkTipsPanel.GetInstance().Add(new QuilkTipsVO(QuilkTipsType.NEW_EQUIP, vo));
                    }
                }
            }

            for (int j = 0; j < removeList.Count; j++)
            {
                QuilkTipsPanel.equipList_max.Remove(removeList[j]);
            }
            
            EffectManager.getInstance().createFullScreen3DEffect(new FullScreen3DEffectVO { effID = "human_levelup", disposeTime = 3 });
            SDKInterface.UpdateLevel(msg.val);
            if (FunctionManager.GetInstance().IsOpenedFunction("LevelPack"))
            {
                AppFacade.getInstance().SendNotification("sgetGiftPackInfo");
            }
            // Charge prompts run only while chargeGoldTotal is 0 or less. Level 19 attaches a
            // MianPanelChargeQiPao bubble under the first task-and-team object unless
            // ServerConfig.rvtype is 3, and levels 42, 120 and 220 open FirstChargeWindow.
            if (VipInfoVO.getInstance().chargeGoldTotal <= 0)
            {
                if (msg.val == 19)
                {
                    if (ServerConfig.rvtype!=3)
                    {
                        UICreate.createGameObject(TaskAndTeamManager.GetInstance().getfrist().gameObject, 0, 0, 0).AddComponent<MianPanelChargeQiPao>();
                    }
                }
                else if (msg.val == 42 || msg.val == 120 || msg.val == 220)
                {
                    AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("FirstChargeWindow", 0, 0));
                }
            }
            // The strong button refresh needs rvtype 0 and a level inside the inclusive range from
            // openLevel.0 to openLevel.1 of the upgrade config; with a range of 30 to 50, both 30
            // and 50 qualify.
            if (ServerConfig.rvtype==0 && (msg.val >= JsonUtil.getInt(UpgradeConfig.getConfig(), "openLevel.0") &&msg.val<=JsonUtil.getInt(UpgradeConfig.getConfig(),"openLevel.1")))
            {
                AppFacade.getInstance().SendNotification("updataStrongButton");
            }
            if (msg.val == 14)
            {
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("Lua_RomanceWayWindow", 0, 0));
            }
        }

        public void sGetCombatAttr()
        {
            // The reply goes to rCombatAttr.
            RPCC2mScene.requesCombatAttr_async(10);
        }
        private void rCombatAttr(msg.CombatAttr attr)
        {
            PlayerData.getInstance().parseCombatAttr(attr);
        }

        private void rChangeCombatInfo(rpc.Context cont, msg.CombatInfo msg)
        {
            // Previous hp, max hp and fighting are read before parseCombatInfo overwrites them, so
            // each notification fires only when the incoming message differs. For example, hp
            // going from 500 to 480 with the same fight value raises updatePlayerHp alone.
            double preHp = PlayerData.getInstance().data.hp;
            double preMaxHp = PlayerData.getInstance().data.maxHp;
            int preFighting = PlayerData.getInstance().data.fighting;
            
            PlayerData.getInstance().parseCombatInfo(msg);
            
            if (preHp!=msg.curHp || preMaxHp!=msg.maxHp)
            {
                AppFacade.getInstance().SendNotification("updatePlayerHp");
            }
            if (preFighting != (int)msg.fight)
            {
                AppFacade.getInstance().SendNotification("updatePlayerFighting");
            }
        }
        
        public void sGetPlayerPropertyInfo()
        {
            BaseCmd cmd = new BaseCmd(10400600);
            con.sendMsg<BaseCmd>(cmd);
        }

        private void rGetPlayerPropertyInfo(object evt)
        {
            // The body is decoded only on error code 0. The server's avoid field lands in dodge,
            // and the league fields fill factionVo.
            if (((ByteCode)evt).getErrorCode() == 0)
            {
                Proto50400600 bodyMsg = MsgUtil.unSerialize(((ByteCode)evt).getBody(), typeof(Proto50400600)) as Proto50400600;
                PlayerData.getInstance().data.attack = bodyMsg.attack;
                PlayerData.getInstance().data.defence = bodyMsg.defence;
                PlayerData.getInstance().data.hit = bodyMsg.hit;
                PlayerData.getInstance().data.dodge = bodyMsg.avoid;
                PlayerData.getInstance().data.crit = bodyMsg.crit;
                PlayerData.getInstance().data.toughness = bodyMsg.toughness;
                PlayerData.getInstance().data.factionVo.index = bodyMsg.league_index;
                PlayerData.getInstance().data.factionVo.name = bodyMsg.league_name;
                PlayerData.getInstance().data.factionVo.position = bodyMsg.league_pos;
            }
        }

        public void sEquipDetail(object data)
        {
            // data must be a Hashtable whose packType and index values are boxed ints; an absent
            // key or another numeric type makes the unboxing cast throw.
            Hashtable det = data as Hashtable;
            Proto11400650 send = new Proto11400650();
            send.pkg_type = (int)det["packType"];
            send.pkg_index = (int)det["index"];
            con.sendMsg<Proto11400650>(send);
        }

        private void rEquipDetail(object evt)
        {
            if (((ByteCode)evt).getErrorCode() == 0)
            {
                SendNotification("rEquipDetail");
            }
        }

        public void sBattleMode(int pkMode)
        {
            // curPKMode is set before the server answers; rUpdatePkMode writes the confirmed mode
            // separately to data.pk_state.
            PlayerData.getInstance().curPKMode = pkMode;
            msg.PkMode mode = new msg.PkMode();
            mode.pkMode = (uint)pkMode;
            RPCC2mScene.changePkMode_async(mode, 10);           
        }

        private void rUpdatePkMode(rpc.Context cont, PkMode msg)
        {
            // The uint mode is cast through int to BattleModeEnum, then the rBattleMode
            // notification and the fight scene refresh follow.
            PlayerData.getInstance().data.pk_state = (BattleModeEnum)(int)msg.pkMode;
            SendNotification("rBattleMode");
            GlobalVar.fight.updateBattleMode();
        }

        private void rUpdateAttrSelf(rpc.Context cont, SelfAttr msg)
        {
            // Only attribute type 1 is applied; other types are ignored.
            if (msg.type == 1)
            {
                PlayerData.getInstance().data.skillCDReduce = msg.value;
            }
        }

        public void sGetRandomName()
        {
            BaseCmd cmd = new BaseCmd(11400335);
            con.sendMsg<BaseCmd>(cmd);
        }

        private void rGetRandomName(object evt)
        {
            if (((ByteCode)evt).getErrorCode() == 0)
            {
                // The decoded random name goes straight into the role creation panel.
                Proto51400335 data = MsgUtil.unSerialize(((ByteCode)evt).getBody(), typeof(Proto.Proto51400335)) as Proto51400335;

                CreateRolePanel.getInstance().SetRoleName(data.name);
            }
        }

        public void resetPlayerName(string name)
        {
            // The name is sent wrapped in MyString. resetObjName reports success, and a nonzero
            // code raises nothing.
            msg.MyString vo = new msg.MyString();
            vo.val = name;
            RPCCUHuman.resetObjName_async(vo, 10);
        }

        public void resetFaction(string name)
        {
            msg.MyString vo = new msg.MyString();
            vo.val = name;
            RPCCUHuman.resetFactionName_async(vo, 10);
        }
        public void retrunplayermsg()
        {
            
            // Runs the Lua main panel's ReturnPlayerInfo, then LuaUtil.ReturnPlayerInfo, in that
            // order.
            LuaManager.instance.playLua("Lua_MainPanel", "Lua_MainPanel.ReturnPlayerInfo");
            LuaUtil.ReturnPlayerInfo();
        }

        private void resetObjName(msg.RetCode msg)
        {
            // Only code 0 raises rresetplayername, which PlayerInfoMediator turns into a nickname
            // refresh; other codes are dropped without any message.
            if (msg.code == 0)
            {
                AppFacade.getInstance().SendNotification("rresetplayername");
            }
        }


        private void resetFactionName(msg.RetCode msg)
        {
            if (msg.code == 0)
            {
                AppFacade.getInstance().SendNotification("rresetfactionname");
            }
        }
        /// <summary>
        /// 改变名字
        /// </summary>
        private void rupdateName(rpc.Context cont, msg.MyString msg)
        {
            // Applies the received name to the player object held in GlobalVar.
            GlobalVar.player.rename(msg.val);
        }
    }
    

}
