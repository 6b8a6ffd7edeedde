/*
 * Holds the client's performance level and turns it, together with the SettingVO shield options,
 * into per-object visibility. Each scene object gets a priority through setPerformanceVisible: 0
 * hidden, 1 shown last, 2 attack, 3 attacked. setUserVisible takes a player cap from the level,
 * shows RolePlayer at top priority, and keeps the highest-priority, nearest other players up to
 * the cap while hiding the rest. It then makes pets and carts follow their owners and applies
 * wing, title, talisman, pet and drop-name shielding. updateShield applies the all-player and
 * common-monster options, and a lazily built singleton is shared by all callers.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using msg;
using LuaInterface;

namespace AssemblyCSharp
{
    internal class SettingControl
    {
        /// <summary>
        /// Performance levels run from 1 to 4. The *_LIMIT constants give each level's cap on other
        /// players shown; for example, FLUENT allows none and MAGNIFICENT allows 15.
        /// </summary>
        public const int FLUENT = 1;
        public const int BALANCE = 2;
        public const int EXQUISITE = 3;
        public const int MAGNIFICENT = 4;
        const int FLUENT_LIMIT = 0;
        const int BALANCE_LIMIT = 3;
        const int EXQUISITE_LIMIT = 6;
        const int MAGNIFICENT_LIMIT = 15;
        const int ACTIVITIES_LIMIT = 15;
        const int FLUENT_RANGE = 1000;
        const int BALANCE_RANGE = 1000;
        const int EXQUISITE_RANGE = 1000;
        const int ACTIVITIES_RANGE = 1000;

        /// <summary>
        /// Priorities passed to setPerformanceVisible. When the player cap bites, larger values are
        /// kept first, and 0 hides.
        /// </summary>
        public static int ZERO_PRIORITY = 0;
        public static int LAST_VISIBEL_PRIORITY = 1;
        public static int ATTACK_PRIORITY = 2;
        public static int ATTACKED_PRIORITY = 3;

        /// <summary>
        /// Starts at MAGNIFICENT until SettingUtil sets a level.
        /// </summary>
        public int perpormance_level = SettingControl.MAGNIFICENT;
        public bool activities_perpormance = false;
        int _range = 0;
        int _limit_player = 0;
        /// <summary>
        /// A reused candidate list, cleared at the start of each setUserVisible pass.
        /// </summary>
        List<ThingPlayer> player_list = new List<ThingPlayer>();
        public SettingControl()
        {
            dataSort = new SortClass();
        }

        //在同屏内根据优先级进行显示的玩家数***************************************************
        //优先级排序类
        public class SortClass : IComparer<ThingPlayer>
        {
            /// <summary>
            /// Orders by priority descending, then by distance to GlobalVar.player ascending. For
            /// example, priority 3 at 50 units comes before priority 1 at 10, and two priority-1
            /// players at 10 and 40 stay in that order. Ties read GlobalVar.player, which must
            /// exist.
            /// </summary>
            public int Compare(ThingPlayer a, ThingPlayer b)
            {
                if (a.performancePriority == b.performancePriority)
                {
                    return Vector2.Distance(a.currentPoint, GlobalVar.player.currentPoint)
                            .CompareTo(Vector2.Distance(b.currentPoint, GlobalVar.player.currentPoint));
                }
                return b.performancePriority.CompareTo(a.performancePriority);
            }
        }

        private SortClass dataSort;

        //设置屏蔽类型
        public void updateShield()
        {
            // 0 hides when the option is on; otherwise 1 shows the object at the lowest visible
            // priority.
            int victim_playrType = SettingVO.isShieldAllPlayer ? ZERO_PRIORITY : LAST_VISIBEL_PRIORITY;
            int victim_monsterType = SettingVO.isShiledCommonMonster ? ZERO_PRIORITY : LAST_VISIBEL_PRIORITY;
            foreach (ThingPlayer t in ThingUtil.things().Values)
            {
                // RolePlayer and MyPet objects are tested first so that the shield options never
                // apply to them.
                if (t is RolePlayer)
                    continue;
                else if (t is MyPet)
                    continue;
                else if (t is UserPlayer)
                    t.setPerformanceVisible(victim_playrType);
                else if (t.data.kind == AnKind.MONSTER)
                {
                    AnData monster = (t as AnimalPlayer).anData;
                    // Only monsters whose anData.boss is 0 are affected; other monsters are left
                    // as they are.
                    if (monster.boss == 0)
                    {
                        t.setPerformanceVisible(victim_monsterType);
                    }
                }
                else if (t is Pet)
                    t.setPerformanceVisible(victim_playrType);
            }
        }

        //设置是否显示玩家
        public void setUserVisible()
        {
            // With all players shielded, updateShield has already set their visibility, so this
            // pass is skipped.
            if (SettingVO.isShieldAllPlayer) return;


            // A level outside 1 to 4 keeps the cap from the previous call, which is 0 on the first
            // call.
            switch (perpormance_level)
            {
                case FLUENT:
                    _limit_player = FLUENT_LIMIT;
                    _range = FLUENT_RANGE;
                    break;
                case BALANCE:
                    _limit_player = BALANCE_LIMIT;
                    _range = BALANCE_RANGE;
                    break;
                case EXQUISITE:
                    _limit_player = EXQUISITE_LIMIT;
                    _range = EXQUISITE_RANGE;
                    break;
                case MAGNIFICENT:
                    _limit_player = MAGNIFICENT_LIMIT;
                    _range = ACTIVITIES_RANGE;
                    break;

            }

            //在阵营战中
            if (FuBenUtil.isInFactionFighting || FuBenUtil.isInArea || FuBenUtil.isInTowards)
            {
                // In these modes the cap is skipped. Each RolePlayer and its pet get
                // ATTACKED_PRIORITY, and every other player gets priority 1 with its role-item
                // shielding refreshed.
                foreach (UserPlayer p in ThingUtil.playerDic().Values)
                {
                    ThingPlayer t = p;
                    if (t is RolePlayer)
                    {
                        t.performancePriority = ATTACKED_PRIORITY;
                        if ((t as RolePlayer).pet != null)
                        {
                            (t as RolePlayer).pet.setPerformanceVisible(ATTACKED_PRIORITY);
                        }
                        t.setPerformanceVisible(ATTACKED_PRIORITY);
                    }
                    else
                    {
                        t.performancePriority = LAST_VISIBEL_PRIORITY;
                        setShieldRoleThings(t);
                        setShieldPetAndTitle(t);
                    }
                }
            }
            else
            {
                player_list.Clear();
                foreach (UserPlayer player in ThingUtil.playerDic().Values)
                {
                    ThingPlayer t = player;
                    if (t is RolePlayer)
                    {
                        t.performancePriority = ATTACKED_PRIORITY;
                        t.setPerformanceVisible(ATTACKED_PRIORITY);
                    }
                    else if (t is UserPlayer && t.inView && SceneRange.isInSettingView(t.currentPoint.x, t.currentPoint.y))
                    {
                        // Candidates are other players that are in view and inside SceneRange's
                        // setting view; everyone else is hidden.
                        player_list.Add(t);
                    }
                    else
                    {
                        t.setPerformanceVisible(ZERO_PRIORITY);
                    }
                }
                // At or under the cap, every candidate is shown at its own priority, and a
                // priority of 0 is lifted to 1 so the player becomes visible. For example, with
                // FLUENT's cap of 0 and an empty list, nothing happens.
                if (player_list.Count <= _limit_player)
                {
                    for (int i = 0; i < player_list.Count; i++)
                    {
                        if (player_list[i].performancePriority == ZERO_PRIORITY)
                        {
                            player_list[i].setPerformanceVisible(LAST_VISIBEL_PRIORITY);
                        }
                        else
                        {
                            player_list[i].setPerformanceVisible(player_list[i].performancePriority);
                        }
                    }
                }
                else
                {
                    // Over the cap, the list is sorted and split. For example, BALANCE's cap of 3
                    // with 5 candidates shows indices 0 to 2 and hides 3 and 4. Under FLUENT,
                    // every candidate falls in the hidden part.
                    player_list.Sort(dataSort);
                    int i;
                    for (i = 0; i < _limit_player; i++)
                    {
                        if (player_list[i].performancePriority == ZERO_PRIORITY)
                        {
                            player_list[i].setPerformanceVisible(LAST_VISIBEL_PRIORITY);
                        }
                        else
                        {
                            player_list[i].setPerformanceVisible(player_list[i].performancePriority);
                        }
                    }
                    for (i = _limit_player; i < player_list.Count; i++)
                    {
                        player_list[i].setPerformanceVisible(ZERO_PRIORITY);
                    }
                }

                // A second pass over every scene object, so pets and carts can follow owners whose
                // priority was just set.
                foreach (ThingPlayer player in ThingUtil.things().Values)
                {
                    ThingPlayer t = player;

                    // A MyPet is always shown at top priority and skips the shielding calls.
                    if (t is MyPet)
                    {
                        t.setPerformanceVisible(ATTACKED_PRIORITY);
                        continue;
                    }
                    else if (t is Pet && t.inView)
                    {
                        // A pet shows at its owner's priority only when it has an owner above 0
                        // and pets are not shielded.
                        if ((t as Pet).owner != null && (t as Pet).owner.performancePriority > 0 && SettingVO.isShieldPet == false)
                        {

                            t.setPerformanceVisible((t as Pet).owner.performancePriority);
                        }
                        else
                        {

                            t.setPerformanceVisible(ZERO_PRIORITY);
                        }
                    }
                    else if (PlayerData.getInstance().data.sceneId == 10200 && t.data.kind == AnKind.BiaoChe && t.inView)
                    {
                        //镖车
                        if (t.data.flag == PlayerData.getInstance().data.roleId)
                        {
                            // Applies only in scene 10200 to in-view things of kind BiaoChe, whose
                            // data.flag is matched against role ids. A cart flagged with the local
                            // role id is hidden in fluency mode and otherwise shown at top
                            // priority; continue then skips the shielding calls.
                            if (SettingVO.isFluency)
                            {
                                t.setPerformanceVisible(ZERO_PRIORITY);
                            }
                            else
                            {
                                t.setPerformanceVisible(ATTACKED_PRIORITY);
                            }
                            continue;
                        }
                        else
                        {
                            // Any other cart follows the priority of the thing its flag names. It
                            // is hidden when that thing is not found or is at 0.
                            ThingPlayer p = ThingUtil.getThingById(t.data.flag);
                            if (p != null && p.performancePriority > 0)
                            {
                                t.setPerformanceVisible(p.performancePriority);
                            }
                            else
                            {
                                t.setPerformanceVisible(ZERO_PRIORITY);
                            }
                        }
                    }
                    // Applied to everything not skipped by continue above, including pets, so
                    // setShieldPetAndTitle re-derives each pet's visibility after the pet branch.
                    setShieldRoleThings(t);
                    setShieldPetAndTitle(t);
                }
            }
        }
        /// <summary>
        /// Only other in-view players are touched. Each of wing, title and talisman gets false when
        /// its SettingVO flag is set or the player is at ZERO_PRIORITY, and true otherwise.
        /// </summary>
        public void setShieldRoleThings(ThingPlayer thing)
        {
            if (thing is RolePlayer)
            {
                return;
            }
            else if (thing is UserPlayer && thing.inView)
            {
                if (SettingVO.isShieldWing || thing.performancePriority == ZERO_PRIORITY)
                {
                    thing.shieldWing(false);
                }
                else
                {
                    thing.shieldWing(true);
                }
                if (SettingVO.isShieldRoleTitle || thing.performancePriority == ZERO_PRIORITY)
                {
                    thing.shieldRoleTitle(false);
                }
                else
                {
                    thing.shieldRoleTitle(true);
                }
                if (SettingVO.isShieldTalisman || thing.performancePriority == ZERO_PRIORITY)
                {
                    thing.shieldTalisman(false);
                }
                else
                {
                    thing.shieldTalisman(true);
                }
            }
        }
        /// <summary>
        /// Pets other than MyPet are hidden when pets are shielded or they are at 0; otherwise they
        /// take the owner's priority, and a pet with no owner is left as it is. In-view drop items
        /// get shieldMonsterName with the inverse of isShieldToolName.
        /// </summary>
        public void setShieldPetAndTitle(ThingPlayer thing)
        {
            if (thing is MyPet)
            {
                return;
            }
            else if (thing is Pet && thing.inView)
            {
                if (SettingVO.isShieldPet || thing.performancePriority == ZERO_PRIORITY)
                {
                    thing.setPerformanceVisible(ZERO_PRIORITY);
                }
                else
                {
                    if ((thing as Pet).owner != null)
                    {
                        thing.setPerformanceVisible((thing as Pet).owner.performancePriority);
                    }
                }
            }
            else if (thing is DropItemThing && thing.data.kind == AnKind.DROP_ITEM && thing.inView)
            {
                if (SettingVO.isShieldToolName)
                {
                    thing.shieldMonsterName(false);
                }
                else
                {
                    thing.shieldMonsterName(true);
                }
            }
        }

        /// <summary>
        /// 给游戏物体添加拖拽支持
        /// </summary>
        public void AddDragDropContaier(GameObject go, int width, int height)
        {
            // Adds a drag component and a box collider covering width by height, centred half the
            // width to the right and half the height down. For example, 200 by 100 gives a centre
            // of (100, -50). Integer division drops odd halves, and the Vector2 converts to a
            // Vector3 with z 0.
            go.AddComponent<UIDragPanelContents>();
            BoxCollider box = go.AddComponent<BoxCollider>();
            box.size = new Vector2(width, height);
            box.center = new Vector2(width / 2, -height / 2);
        }

        public void SliderLifeBar(int value)
        {
            // Index 0 of HookUtil.lifeAndMagic holds the life value and index 1 the magic value,
            // matching getSetting_response in SettingProxy.
            HookUtil.lifeAndMagic[0] = value;
        }

        public void SliderMagicBar(int value)
        {
            HookUtil.lifeAndMagic[1] = value;
        }

        public void HookRange(string name)
        {
            // The name "Point" selects hang range 2; any other name selects 1.
            if (name == "Point")
            {
                HookUtil.HangRange = 2;
            }
            else
            {
                HookUtil.HangRange = 1;
            }
        }

        //以下为单例
        private static SettingControl _instance;
        /// <summary>
        /// Created on the first call and shared afterwards. FpsControl and SettingUtil both read
        /// and set perpormance_level through it.
        /// </summary>
        public static SettingControl getInstance()
        {
            if (_instance == null)
            {
                _instance = new SettingControl();
            }
            return _instance;
        }
    }
}
