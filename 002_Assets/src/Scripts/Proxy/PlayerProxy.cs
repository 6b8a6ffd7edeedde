/*
 * Sends the player's actions to the server as async RPC requests and handles the replies. Those
 * actions are revive, move, skill, pickup, dash, jump, scene entry and boss rank. The constructor
 * fetches the three registered RPC objects and binds this proxy's handlers onto them, so it must
 * run before any send method is used. Replies change shared static state in FightControl,
 * GlobalVar and RolePlayer, or post facade notifications for boss events.
 */
using idlrpc;
using msg;
using PureMVC.Patterns;
using rpc;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace AssemblyCSharp
{
    class PlayerProxy : Proxy
    {
        /// <summary>
        /// Set back to 0 by readySkill_response on a successful reply; nothing in this class sets
        /// any other value.
        /// </summary>
        public static int errorSkillId = 0;

        public static string NAME = "PlayerProxy";

        private IConnection con;

        private RPCC2mScene RPCC2mScene;
        private RPCCUHuman RPCCUHuman;
        private RPCUCHuman RPCUCHuman;
        /// <summary>
        /// Remembers the revive type of the last request, because the RetCode reply does not carry
        /// it and requesRelive_response needs it.
        /// </summary>
        private int fhType = 0;

        public PlayerProxy() :
            base(NAME)
        {
            this.con = ConnectionManager.getConnection("default");
            PlayerConnect.init(this);
            // The registry must hold these objects under these keys; if a lookup returns null or
            // another type, the handler bindings below throw.
            this.RPCCUHuman = ObjectMgr.getRegisterBy("CUHuman") as RPCCUHuman;
            this.RPCC2mScene = ObjectMgr.getRegisterBy("C2mScene") as RPCC2mScene;

            this.RPCUCHuman = ObjectMgr.getRegisterBy("UCHuman") as RPCUCHuman;

            // Assignment replaces any handler already on these shared RPC objects, so replies are
            // routed to this proxy instance only.
            this.RPCC2mScene.readySkill_response = new RPCC2mScene.readySkill_responseHandler(this.readySkill_response);
            this.RPCC2mScene.playSkill_response = new RPCC2mScene.playSkill_responseHandler(this.playSkill_response);
            this.RPCC2mScene.move_response = new RPCC2mScene.move_responseHandler(this.move_response);

            this.RPCC2mScene.requesRelive_response = new RPCC2mScene.requesRelive_responseHandler(this.requesRelive_response);
            this.RPCC2mScene.pickup_response = rPickUp;
            this.RPCC2mScene.instantMove_response = rRushing;
            this.RPCCUHuman.getBossRank_response = rGetBossRank;

            // These three take an rpc.Context and are not paired with any request sent from this
            // class; each turns a boss event into a notification.
            this.RPCUCHuman.updateBossBeAttack=rUpdateBossBeAttack;
            this.RPCUCHuman.updateBossHome=rUpdateBossHome;
            this.RPCUCHuman.updateBossDead=rUpdateBossDead;
        }

        public void sPlayerRevive(int type)
        {
            Relive relive = new Relive();
            relive.type = type;
            // Stored before sending so the reply handler can check which revive type was asked
            // for.
            this.fhType = type;
            this.RPCC2mScene.requesRelive_async(relive, 10);
        }

        private void requesRelive_response(RetCode msg)
        {
            if (msg.code == 0)
            {
                AudioUtil.isStop = false;
                AudioManager.play("relive", false);
                RolePlayer.getInstance().revive();
                // Hook control is restarted only on melee maps after a successful revive.
                if (FuBenUtil.isMeleeMap())
                {
                    HookControl.Instance.Start();
                }

                if (ServerConfig.rvtype == 0 && fhType==0)
                {
                    {
                        // Walks each entry of the "Outdoor" config and matches the player level
                        // against the range (level.0, level.1], which excludes the lower bound and
                        // includes the upper. For a range 0 to 10, level 10 matches and level 0
                        // does not.
                        Dictionary<string, object> dic = JsonUtil.getMiniObject(UpgradeConfig.getConfig(), "Outdoor") as Dictionary<string, object>;
                        foreach (KeyValuePair<string, object> item in dic)
                        {
                            Dictionary<string, object> dic2 = JsonUtil.getMiniObject(dic, item.Key.ToString()) as Dictionary<string, object>;
                            if (PlayerData.getInstance().data.level > JsonUtil.getInt(dic2, "level.0") && PlayerData.getInstance().data.level <= JsonUtil.getInt(dic2, "level.1"))
                            {
                                System.Random ra = new System.Random();
                                // Next(1, 100) yields 1 to 99 because the upper bound is
                                // exclusive, so a "gailv" of 99 or more always passes.
                                int ran = ra.Next(1, 100);
                                if (ran <= JsonUtil.getInt(dic2, "gailv"))
                                {
                                }
                            }
                        }
                    }
                }
            }
        }

        public void sRequestScene()
        {
            this.RPCC2mScene.requestScene_async(10);
        }

        public void sPlayerMove(BlockPlayerMove obj)
        {
            // Copies the move fields one for one; move_response ignores the reply.
            PkMove move = new PkMove();
            move.curX = obj.curX;
            move.curY = obj.curY;
            move.desX = obj.desX;
            move.desY = obj.desY;
            move.moveType = obj.moveType;
            move.speed = obj.speed;
            this.RPCC2mScene.move_async(move, 10);
        }

        public void sPlayerAttack(AttackVO data)
        {
            // The attack time and stop interval are stamped before the request, and
            // readySkill_response zeroes the time again on code 50102.
            FightControl.attackTime = Time.realtimeSinceStartup;
            FightControl.STOP_INTERVAL = 0.01f;
            SkillId skillId = new SkillId();
            skillId.objId = data.attackId;
            skillId.skillId = data.skillId;
            skillId.seg = data.attack_step;
            skillId.desObjId = data.targetId;

            // The local player's own skill plays at once without waiting for the server;
            // readySkill_response undoes the attack state if the server refuses it.
            if (data.attackId == PlayerData.getInstance().data.roleId)
            {
                FightPlay.getInstance().playSkill(data);
            }
            this.RPCC2mScene.readySkill_async(skillId, 10);
        }

        public void sPlayerAttacked()
        {
            this.RPCC2mScene.playSkill_async(10);
        }

        private void readySkill_response(RetCode msg)
        {
            // On any non-zero code the client is allowed to send attacks again, the hook is told
            // the skill failed, and the pending attack and last skill are cleared.
            if (msg.code != 0)
            {
                FightControl.can_send_attack = true;
                if (msg.code == 50102)
                {
                    FightControl.attackTime =0f;
                }
                HookControl.Instance.useSkillError();

                // Pre-decrement steps the attack segment back by one, clamped to 1: a step of 3
                // becomes 2, and a step of 1 becomes 0 and is reset to 1.
                if ((--GlobalVar.fight._attack_step) < 1)
                    GlobalVar.fight._attack_step = 1;
                GlobalVar.fight.cancelAttack();
                GlobalVar.fight.clearLastSkill();
            }
            else
            {
                if (errorSkillId != 0)
                    errorSkillId = 0;
            }
        }

        private void playSkill_response(RetCode msg)
        {
            // Re-enables attack sending whatever the reply code is.
            FightControl.can_send_attack = true;
        }

        private void move_response(RetCode msg)
        {
        }

        public void pickUp(long id)
        {
            ObjId objId = new ObjId();
            objId.objId = id;
            this.RPCC2mScene.pickup_async(objId, 10);
        }

        private void rPickUp(RetCode msg)
        {
            if (msg.code == 0)
            {
            }
        }


        public void sAskRushing(long targetID, Vector2 targetPos)
        {
            InstantMove move = new InstantMove();

            // The pixel target is converted to map cells; the current skill must be set, or
            // reading its kid throws.
            move.desX = MapUtil.getCellPointX(targetPos.x);
            move.desY = MapUtil.getCellPointY(targetPos.y);
            move.objId = PlayerData.getInstance().data.roleId;
            move.skillId = GlobalVar.fight.currSkill.kid;
            this.RPCC2mScene.instantMove_async(move, 10);
        }

        private void rRushing(InstantMoveResult msg)
        {
            // On refusal the local player snaps back to the server's cell position, converted to
            // pixels. The target tile is set to the current point, which drops any pending
            // destination.
            if (msg.code != 0)
            {
                if (GlobalVar.player != null)
                {
                    int x = MapUtil.getPixelPointX(msg.curX);
                    int y = MapUtil.getPixelPointY(msg.curY);

                    GlobalVar.player.data.px = x;
                    GlobalVar.player.data.py = y;
                    GlobalVar.player.setPosition(x, y);
                    GlobalVar.player.targetTilePoint = GlobalVar.player.currentPoint;
                }
            }
        }

        public void enterScene(int id)
        {
            // The entry id is derived from the map id through MapUtil.
            RPCCUHuman.enterScene_async(new SceneID { mapId = id, entryId = MapUtil.getEntryId(id) }, 10);
        }

        public void sGetBossRank(int id)
        {
            RPCCUHuman.getBossRank_async(new Int { val = id }, 10);
        }
        public void sjumpDown()
        {
            RPCC2mScene.jumpDown_async(10);
        }

        void rGetBossRank(BossRankInfo msg)
        {
            // The rank data is stored in the manager before the notification, so listeners can
            // read it when they are told.
            ObtainTreasureManager.getinstance().makeBossHurtInfo(msg);
            AppFacade.getInstance().SendNotification("rUpdateMainBossHurt");
        }

        private void rUpdateBossBeAttack(rpc.Context cont, Int msg)
        {
            AppFacade.getInstance().SendNotification("rUpdateBossBeAttack", msg.val);
        }

        private void rUpdateBossHome(rpc.Context cont, Int msg)
        {
            // Nothing is shown for an unknown boss id. Both this handler and rUpdateBossDead post
            // rUpdateBossBeAttack with -1 instead of a boss id.
            Dictionary<string, object> boss = ObtainTreasureManager.getinstance().getBossByID(msg.val);
            if (boss != null)
            {
                FloatTextControl.addCenterMulti(string.Format(LanUtil.getValue(115093), boss["name"].ToString()));
                AppFacade.getInstance().SendNotification("rUpdateBossBeAttack", -1);
            }
        }

        private void rUpdateBossDead(rpc.Context cont, Int msg)
        {
            AppFacade.getInstance().SendNotification("rUpdateBossBeAttack", -1);
        }
    }
}
