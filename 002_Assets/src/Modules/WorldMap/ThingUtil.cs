/*
 * Keeps one static registry of every scene object (players, monsters, NPCs, pets, effects, drops
 * and the rest) in a shared ThingMap and gives the rest of the game factories, lookups, removal
 * and per-frame helpers around it. Each add* factory builds a typed player object, attaches its
 * data and registers it through add, which also marks depth ordering as stale so the next
 * sortDepth reassigns render queues. removeThing disposes an object and unregisters it, and
 * monster objects are kept for reuse by addAnimal; thunder effects have a similar pool. Server
 * position and jump messages, mouse picks and skill targeting all find objects by their id string
 * in the map. When too many objects would appear at once, addNewObj queues their data and a frame
 * timer adds one queued entry per tick until the queue is empty.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace AssemblyCSharp
{
    public class ThingUtil
    {
        public static bool isWatchStatue = false; //是否围观雕像状态 默认为false
        public const int angle = -90; //角度
        private const string NAME_ROOT = "root";
        //所有怪物、npc、npc
        private static ThingMap _map = new ThingMap();
        /// <summary>
        /// Set by add and removeThing and cleared by sortDepth, so render queues are recomputed at
        /// most once per sortDepth call, and only after the set of objects has changed.
        /// </summary>
        public static bool isDepthSort;
        /// <summary>
        /// Not read or written anywhere in this class.
        /// </summary>
        public static bool isMoveChage;

        public static ThingPlayer selectEntity; // 被选中的对象

        /// <summary>
        /// Keys recorded by addUnitBornEffData and checked by isNotPlayUnitBornEff; emptied only by
        /// clearUnitBornEffData.
        /// </summary>
        private static List<string> lsUnitBornEff = new List<string>();

        /// <summary>
        /// Rotating value passed to _map.eachValue, cycling 0 through 5.
        /// </summary>
        private static int each_index = 0;

        // 在本次过图里 看见过的怪物活对象 动态生成小怪居多
        private static List<AnimalPlayer> animalList = new List<AnimalPlayer>();

        /// <summary>
        /// Shared scratch list for thingMove; the same instance is passed to walking on every call
        /// and is cleared at the start of the next call.
        /// </summary>
        private static ArrayList move_paths = new ArrayList();


        // 物品ID 都是从一千万开始 小于一千万的id都是怪物和npc
        private static long dropId = 10000000;


        //玩家或玩家宠物处于过滤列表里的才会dowork(每帧更新)
        public static ArrayList filterList;

        /// <summary>
        /// Scratch fields overwritten on each onMouseDown call.
        /// </summary>
        private static Ray ray;
        private static RaycastHit hit;
        private static GameObject target;
        private static ThingPlayer target_player;


        /// <summary>
        /// (增)记录所有全场景角色
        /// </summary>
        /// <param name="thing">Thing.</param>
        public static void add(ThingPlayer thing)
        {
            // Registering a new object always invalidates the depth order, so the render queues
            // are rebuilt on the next sortDepth call.
            _map.add(thing);

            isDepthSort = true;
        }

        //获取map全部物件
        public static ThingMap getAllOtherThingPlayer()
        {
            return _map;
        }

        /// <summary>
        /// Sorts the depth.排出renderQueue值给3000开始
        /// </summary>
        public static void sortDepth()
        {
            if (isDepthSort == true)
            {
                adjustDepth();
                isDepthSort = false;
            }
        }

        /// <summary>
        /// Gives each object's avatar child renderers a queue of 3000 + rq * 100, following the
        /// order in which the dictionary enumerates its entries. For example, the first counted
        /// object gets 3100 and the second gets 3200. Effects and exits are skipped and do not
        /// advance rq, but an object without an avatar still advances rq and so takes up a slot.
        /// Children named "root" and children without a renderer are left unchanged.
        /// </summary>
        private static void adjustDepth()
        {
            Transform child;
            int rq = 0;
            foreach (KeyValuePair<string, ThingPlayer> pair in _map.things)
            {
                if (pair.Value.data.kind == AnKind.EFFECT || pair.Value.data.kind == AnKind.EXIT)
                    continue;

                rq++;
                if (pair.Value == null || pair.Value.avatar == null)
                    continue;

                int childCount = pair.Value.avatar.transform.childCount;

                for (int i = 0; i < childCount; i++)
                {
                    child = pair.Value.avatar.transform.GetChild(i);

                    if (child.name == NAME_ROOT || child.renderer == null)
                        continue;

                    child.renderer.material.renderQueue = 3000 + rq * 100;
                }
            }
        }

        /// <summary>
        /// Resets the index once it reaches 6, so successive calls pass 0,1,2,3,4,5,0,... to
        /// eachValue together with onUpdateInViewState.
        /// </summary>
        public static void eachThing()
        {
            if (each_index >= 6)
            {
                each_index = 0;
            }

            _map.eachValue(onUpdateInViewState, each_index);

            each_index++;
        }

        /// <summary>
        /// With no filter list, or an empty one, every object updates; scene effects always update;
        /// otherwise only objects whose roleId appears in filterList update.
        /// </summary>
        public static void onUpdateInViewState(ThingPlayer thing)
        {
            if (filterList == null || filterList.Count == 0 || thing.data.category == "sceneEffect")
            {
                thing.updateInView();
            }
            else
            {
                if (filterList.IndexOf(thing.data.roleId) >= 0)
                    thing.updateInView();
            }
        }

        /// <summary>
        /// Registers the user before applying equipment, so updateShouHu and updateGirlGod run on
        /// an object that is already in the map. The guard equipment slot is applied only when
        /// equipList has a PART_CUFF entry, and the girl god only when girlGodId is non-zero.
        /// </summary>
        public static UserPlayer addUser(UsData data)
        {
            UserPlayer player = new UserPlayer();
            player.data = data;
            add(player);
            //初始化装备
            if (data.equipList.ContainsKey(ToolUtil.PART_CUFF))
            {
                player.updateShouHu(data.equipList[ToolUtil.PART_CUFF]);
            }
            if (data.girlGodId != 0)
                player.updateGirlGod();
            return player;
        }
        /// <summary>
        /// (添加)动物
        /// </summary>
        /// <param name="data">Data.</param>
        public static AnimalPlayer addAnimal(AnData data)
        {
            AnimalPlayer player = null;
            if (animalList.Count > 0)
            {
                player = animalList[0];
                player.play();
                animalList.RemoveAt(0);
            }
            else
            {
                player = new AnimalPlayer();
            }

            player.data = data;
            add(player);
            return player;
        }

        public static FlowerCarPlayer addFlowerCar(AnData data)
        {
            FlowerCarPlayer player = new FlowerCarPlayer();

            player.data = data;

            add(player);

            return player;
        }

        public static NpcPlayer addNpc(AnData data)
        {
            NpcPlayer player = new NpcPlayer();

            player.data = data;
            add(player);
            return player;
        }

        /// <summary>
        /// 加入婚礼NPC
        /// </summary>
        /// <param name="data">Data.</param>
        public static MarryNpcPlayer addMarryNpcPlayer(AnData data)
        {
            MarryNpcPlayer marryNpcPlayer = new MarryNpcPlayer();

            marryNpcPlayer.data = data;

            add(marryNpcPlayer);

            return marryNpcPlayer;
        }

        /// <summary>
        /// The object may come from the thunder pool, in which case getThunderPlayer has already
        /// updated its id and position.
        /// </summary>
        public static ThunderPlayer addThunder(AnData data)
        {
            ThunderPlayer thunderEffect = getThunderPlayer(data);

            add(thunderEffect);

            return thunderEffect;
        }

        /// <summary>
        /// (添加)特效
        /// </summary>
        /// <param name="data">Data,from s_scene_effect</param>
        public static SceneEffect addEffect(ScData data)
        {
            SceneEffect effect = new SceneEffect();
            effect.data = data;

            add(effect);

            return effect;
        }

        //得到主角锁定的目标
        public static AnimalPlayer getSkillUseTarget()
        {
            AnimalPlayer target = null;
            if (_map.thingDic != null)
            {
                //优先选择手动点选的目标
                ThingPlayer thing = getThingById(FightConfig.selectedId);
                if (thing != null && thing.data.kind == AnKind.MONSTER && RolePlayer.getInstance().fight.isInAttackRange(thing.currentPoint))
                {
                    return thing as AnimalPlayer;
                }
                target = null;
                float nearest_distance = float.MaxValue;
                float distance;
                Dictionary<string, ThingPlayer>.Enumerator em = _map.thingDic.GetEnumerator();
                while (em.MoveNext())
                {
                    if (em.Current.Value is AnimalPlayer && (em.Current.Value as AnimalPlayer).data.kind == AnKind.MONSTER && RolePlayer.getInstance().fight.isInAttackRange((em.Current.Value as AnimalPlayer).currentPoint))
                    {
                        distance = Vector2.Distance(RolePlayer.getInstance().currentPoint, (em.Current.Value as AnimalPlayer).currentPoint);
                        // Strict less-than keeps the first candidate found when two monsters are
                        // at the same distance.
                        if (distance < nearest_distance)
                        {
                            nearest_distance = distance;
                            target = em.Current.Value as AnimalPlayer;
                        }
                    }
                }
            }

            return target == null ? RolePlayer.getInstance() : target;
        }
        /// <summary>
        /// Returns true as soon as any living monster with the given cid has hp / maxHp at or above
        /// percent. Dead monsters, and the case where no monster matches, return false.
        /// </summary>
        public static bool checkMosnterBlood(float percent, string monsterID)
        {
            if (_map.thingDic != null)
            {
                Dictionary<string, ThingPlayer>.Enumerator em = _map.thingDic.GetEnumerator();
                while (em.MoveNext())
                {
                    if (em.Current.Value is AnimalPlayer && (em.Current.Value as AnimalPlayer).data.kind == AnKind.MONSTER && (em.Current.Value as AnimalPlayer).data.cid == monsterID)
                    {
                        if ((em.Current.Value as AnimalPlayer).anData.hp > 0 && (em.Current.Value as AnimalPlayer).anData.hp / (em.Current.Value as AnimalPlayer).anData.maxHp >= percent)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Collects matches into a new list rather than acting on them, so callers such as
        /// removeSceneEffectBySrc can remove entries without altering the dictionary while it is
        /// being enumerated.
        /// </summary>
        public static List<SceneEffect> getSceneEffectBySrc(string src)
        {
            List<SceneEffect> retList = new List<SceneEffect>();
            if (_map.thingDic != null)
            {
                Dictionary<string, ThingPlayer>.Enumerator em = _map.thingDic.GetEnumerator();
                while (em.MoveNext())
                {
                    if (em.Current.Value is SceneEffect && (em.Current.Value as SceneEffect).data.srcCid == src)
                    {
                        retList.Add(em.Current.Value as SceneEffect);
                    }
                }
            }

            return retList;
        }

        /// <summary>
        /// 批量删特效
        /// </summary>
        /// <param name="src">Source.</param>
        public static void removeSceneEffectBySrc(string src)
        {
            List<SceneEffect> deleList = getSceneEffectBySrc(src);

            for (int i = 0; i < deleList.Count; i++)
            {
                removeThing(deleList[i].data.roleId);
            }
        }

        /// <summary>
        /// (添加)可跳转的动画特效
        /// </summary>
        /// <param name="data">Data,from s_jump_effect</param>
        public static JumpEffect addJumpEffect(ScData data)
        {
            JumpEffect jumpEffect = new JumpEffect();
            jumpEffect.data = data;

            add(jumpEffect);

            return jumpEffect;
        }

        public static ActivityEffect addActivityThing(ActivityData data)
        {
            ActivityEffect activityEffect = new ActivityEffect();
            activityEffect.data = data;

            add(activityEffect);

            return activityEffect;
        }

        /// <summary>
        /// 添加宠物
        /// </summary>
        /// <param name="data"></param>
        public static Pet addPet(PetData data)
        {
            Pet pet = getThingById(data.roleId) as Pet;
            if (pet == null)
            {
                if (!data.self)
                    pet = new Pet();
                else
                    pet = new MyPet();

                pet.data = data;
                UserPlayer player = getThingById(data.ownerId) as UserPlayer;
                if (player != null)
                {
                    player.CallOutPet(pet);
                }

                add(pet);

            }
            else
            {
                pet.data = data;
                UserPlayer player = getThingById(data.ownerId) as UserPlayer;
                if (player != null)
                {
                    player.CallOutPet(pet);
                }
            }
            return pet;
        }

        public static ShouHuModle addShouHu(ShouHuData data)
        {
            ShouHuModle shouHu = new ShouHuModle();
            shouHu.data = data;

            add(shouHu);
            return shouHu;
        }

        public static GirlGodPlayer addGirlGod(GirlGodData data)
        {
            GirlGodPlayer girlGod = new GirlGodPlayer();
            girlGod.data = data;
            add(girlGod);
            return girlGod;
        }

        /// <summary>
        /// (添加)退出地图魔法
        /// </summary>
        /// <param name="data">Data,from s_exit_effect</param>
        public static ExitEffect addExitEffect(ScData data)
        {
            ExitEffect exitEffect = new ExitEffect();
            exitEffect.data = data;

            add(exitEffect);

            return exitEffect;
        }

        public static SequenceThing addSquenceEffect(SquenceData data)
        {
            SequenceThing sequenceThing = new SequenceThing();
            sequenceThing.data = data;

            add(sequenceThing);

            return sequenceThing;
        }

        public static DropItemThing addDropThing(DropItemData data)
        {
            DropItemThing dropThing = new DropItemThing();
            dropThing.data = data;

            add(dropThing);

            return dropThing;
        }

        //判断地图是否含有物品
        public static bool isSceneContainDropThing()
        {
            if (_map.thingDic != null)
            {
                Dictionary<string, ThingPlayer>.Enumerator em = _map.thingDic.GetEnumerator();
                while (em.MoveNext())
                {
                    if (em.Current.Value is DropItemThing)
                    {
                        return true;
                    }
                }
            }
            return false;
        }


        /// <summary>
        /// 添加thing
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static ThingPlayer addThing(ThingData data)
        {
            ThingPlayer player = new ThingPlayer();
            player.data = data;

            add(player);

            return player;
        }

        /// <summary>
        /// (删/leave scene
        /// </summary>
        /// <param name="id">rid</param>
        public static void removeThing(long id)
        {
            ThingPlayer thing = _map.get(id.ToString());

            if (thing != null)
            {
                isDepthSort = true;
                if (thing.data.kind == AnKind.MONSTER)
                    animalList.Add(thing as AnimalPlayer);

                thing.dispose();
                _map.remove(thing);

                thing = null;
            }
        }

        /// <summary>
        /// 物件跳跃
        /// </summary>
        /// <param name="id"></param>
        /// <param name="px"></param>
        /// <param name="py"></param>
        public static void jumpThing(long id, float px, float py)
        {
            // The cast yields null for ids that are missing or that belong to objects other than
            // AnimalPlayer, and the jump is then skipped.
            AnimalPlayer animal = _map.get(id.ToString()) as AnimalPlayer;

            if (animal != null)
            {
                animal.jumpTo(px, py, 600, 700, jumptype.Upward, 1.0f);
            }
        }

        /// <summary>
        /// Starts a slide action that carries only the thing id; px and py are not passed on to it.
        /// </summary>
        public static void slideThing(long id, int px, int py)
        {
            DramaExeVO vo = new DramaExeVO();
            vo.thingId = id;

            new DramaExeSlide { data = vo }.start();
        }


        //得到所有特定怪物对象
        public static List<ThingPlayer> getThingsByCid(string cid)
        {
            List<ThingPlayer> lsThing = new List<ThingPlayer>();
            foreach (ThingPlayer th in _map.thingDic.Values)
            {
                if (th.data.cid == cid)
                {
                    lsThing.Add(th);
                }
            }
            return lsThing;
        }

        //异妖界交锋面板 获取相应职业对线的目标
        public static List<UserPlayer> getThingsByCampRole(int occ, bool isSame)
        {
            List<UserPlayer> lsThing = new List<UserPlayer>();
            if (_map.playerDic != null)
            {
                Dictionary<string, UserPlayer>.Enumerator em = _map.playerDic.GetEnumerator();
                while (em.MoveNext())
                {
                    UserPlayer otherplayer = em.Current.Value;
                    if (occ == otherplayer.usData.occCareer && PlayerData.getInstance().data.roleId != otherplayer.data.roleId)
                    {
                        if ((isSame && otherplayer.usData.camp == 2) || (!isSame && otherplayer.usData.camp != PlayerData.getInstance().data.camp))
                        {
                            lsThing.Add(em.Current.Value);
                        }
                    }
                }
            }
            return lsThing;
        }

        //异妖界挑战玩家获取信息
        public static ThingPlayer getThingById(long id)
        {
            ThingPlayer thing = _map.get(id.ToString());
            return thing;
        }

        public static ThingPlayer getThingById(string id)
        {
            ThingPlayer thing = _map.get(id);

            return thing;
        }

        public static bool hasThingById(long id)
        {
            return getThingById(id) != null;
        }

        public static UserPlayer getUserPlayerById(long id)
        {
            UserPlayer thing = _map.getUserPlayer(id.ToString());
            return thing;
        }

        //刷新玩家宠物ID
        public static void updateUserPet(long masterId, long petId)
        {
            UserPlayer player = _map.getUserPlayer(masterId.ToString());
            if (player != null)
            {
                player.usData.petId = 0;
                player.callOut_pet_id = 0;
            }
        }

        /// <summary>
        /// (查)所有物体
        /// </summary>
        /// <returns>The list.</returns>
        public static Dictionary<string, ThingPlayer> things()
        {
            return _map.things;
        }

        /// <summary>
        /// (删)
        /// </summary>
        /// <param name="thing">Thing.</param>
        public static void remove(ThingPlayer thing)
        {
            _map.remove(thing);
        }

        public static Dictionary<string, UserPlayer> playerDic()
        {
            return _map.playerDic;
        }

        /// <summary>
        /// 物件移动 s_move
        /// </summary>
        /// <param name="roleId">Role identifier.</param>
        /// <param name="pointArr">Point arr.</param>
        public static void thingMove(long roleId, ArrayList pointArr, int dir = 1)
        {
            AnimalPlayer animate = _map.get(roleId.ToString()) as AnimalPlayer;

            if (animate == null)
                return;

            Vector2 destPixel = (Vector2)pointArr[pointArr.Count - 1];

            //目标是否在视野
            bool destInView = SceneRange.isInView(destPixel.x, destPixel.y);

            if (!destInView)
            {
                if (!animate.inView || !animate.isInitComplete)
                {
                    animate.data.px = (int)((Vector2)pointArr[pointArr.Count - 1]).x;
                    animate.data.py = (int)((Vector2)pointArr[pointArr.Count - 1]).y;
                    animate._currentPoint.x = animate.data.px;
                    animate._currentPoint.y = animate.data.py;
                    animate.setTilePoint(animate.data.px, animate.data.py);
                    return;
                }
            }

            // The path is rebuilt from pointArr on every call; with changeIndex fixed at -1, the
            // first branch below always runs.
            move_paths.Clear();

            //路径接续
            int changeIndex = -1;
            if (move_paths.Count == 0 || changeIndex == -1)
            {
                move_paths.AddRange(pointArr);
            }
            else
            {
                int count = move_paths.Count;
                move_paths.RemoveRange(changeIndex, count - changeIndex);
                move_paths.AddRange(pointArr);
            }

            if (animate != null && (animate.inView || destInView))
            {
                // 怪物 根据轨迹强制更新自己的坐标 其他物件（包括自己） 重新规划路径移动 

                // 怪的速度是客户端写死的 策划亲自手写 不存在最新速度滞后的问题
                if (animate.data.kind != AnKind.MONSTER)
                    animate.changePath();

                if (move_paths.Count > 0)
                    animate.walking(move_paths);
            }
            else
            {
                if (move_paths != null && move_paths.Count == 0)
                    return;

                if (!animate.isMove())
                {
                    if (aboveRange(animate, destPixel))
                    {
                        //离开视野
                        if (animate.anData.boss == 1)
                        {
                            Debug.Log(animate.data.roleId + "," + move_paths[0] + "-" + destPixel);
                        }
                        animate.clearWalkSteps();
                        animate.setTilePoint((int)destPixel.x, (int)destPixel.y);
                    }
                }
            }
        }

        //判断ＡＩ坐标是不是已经到达终点了
        private static bool aboveRange(AnimalPlayer thing, Vector2 pixel)
        {
            return !SceneRange.isInView(pixel.x, pixel.y);
        }

        /// <summary>
        /// 响应场景鼠标事件
        /// </summary>
        /// <param name="position"></param>
        public static bool onMouseDown(Vector3 position)
        {
            if (FightConfig.useMulit)
                return false;

            ray = Camera.main.ScreenPointToRay(position);

            if (Physics.Raycast(ray, out hit))
            {
                target = hit.collider.gameObject;
                if (target != null)
                {
                    target_player = _map.get(target.name);
                    if (target_player != null)
                    {
                        if (!MainWinUtil.canSelected(target_player.data))
                            return true;

                        if (target_player.data.kind == AnKind.NPC)
                            HookControl.Instance.Stop();

                        if (target_player is DropItemThing)
                        {
                            (target_player as DropItemThing).onPickup(null);
                        }
                        else if (target_player.data.canSelect)
                        {
                            GlobalVar.player.clickThing(target_player);
                        }
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// 坐骑骑乘跳转通知
        /// </summary>
        /// <param name="roleId">骑乘坐骑的角色id</param>
        /// <param name="mounts_cid">骑乘坐骑的cid</param>
        public static void rideJumpMounts(long roleId, int mounts_cid)
        {
            UserPlayer player = getThingById(roleId) as UserPlayer;
            if (player != null)
            {
                if (mounts_cid > 0)
                {
                    MountsData mountsData = new MountsData();
                    mountsData.cid = mounts_cid.ToString();
                    mountsData.srcCid = mounts_cid.ToString();

                    // 如果上来就是骑乘状态，必须先判断是否有骑乘
                    if (player.usData.mountsData != null)
                    {
                        player.jumpDownMounts();
                    }

                    player.usData.mountsData = mountsData;
                    player.rideOnMounts(mountsData);
                }
                else
                {
                    player.jumpDownMounts();
                }
            }
        }

        /// <summary>
        /// Reads the "bodily" config entry for cid. When that entry is missing it returns a default
        /// of (80, 180, 80); when the entry exists, it parses all three size components as floats.
        /// </summary>
        public static Vector3 getBodilySize(string cid)
        {
            Dictionary<string, object> conf = JsonUtil.getMiniObject(ConfigManager.getInstance().getMiniJson("bodily"), cid) as Dictionary<string, object>;

            if (conf == null)
            {
                return new Vector3(80, 180, 80);
            }

            return new Vector3(
                float.Parse(JsonUtil.getString(conf, "size.0")),
                float.Parse(JsonUtil.getString(conf, "size.1")),
                float.Parse(JsonUtil.getString(conf, "size.2"))
                );
        }

        /// <summary>
        /// Uses an explicit "center" when the config provides one; otherwise it uses half the
        /// configured height. For example, a size.1 of 180 gives (0, 90, 0), which is also the
        /// default returned for a missing entry.
        /// </summary>
        public static Vector3 getBodilyCenter(string cid)
        {
            Dictionary<string, object> conf = JsonUtil.getMiniObject(ConfigManager.getInstance().getMiniJson("bodily"), cid) as Dictionary<string, object>;

            if (conf == null)
            {
                return new Vector3(0, 90, 0);
            }

            if (conf.ContainsKey("center"))
            {
                return new Vector3(
                    float.Parse(JsonUtil.getString(conf, "center.0")),
                    float.Parse(JsonUtil.getString(conf, "center.1")),
                    float.Parse(JsonUtil.getString(conf, "center.2")));
            }
            return new Vector3(0, float.Parse(JsonUtil.getString(conf, "size.1")) / 2, 0);
        }

        // 中断技能
        public static void cancelSkill(long id, int skillId, int flag)
        {
            AnimalPlayer animal = _map.get(id.ToString()) as AnimalPlayer;
            if (animal != null)
            {
                animal.cancelSkill(skillId, flag);
            }
        }

        // 清空所有其他物件
        public static void removeAll()
        {
            List<string> delete = new List<string>();
            foreach (KeyValuePair<string, ThingPlayer> th in _map.thingDic)
            {
                if (th.Key != null && th.Value != null && th.Value.data.kind != AnKind.PLAYER)
                {
                    delete.Add(th.Key);
                }
            }
            int count = delete.Count;
            for (int i = 0; i < count; i++)
            {
                removeThing(long.Parse(delete[i]));
            }
            delete.Clear();
            delete = null;

            delayAddList.Clear();
        }

        public static void removeDynamicThing()
        {
            List<string> delete = getAllLsNeedToDel();

            for (int i = 0; i < delete.Count; i++)
            {
                removeThing(long.Parse(delete[i]));
            }
        }

        /// <summary>
        /// 整理出来所有可以删除的物件
        /// </summary>
        private static List<string> getAllLsNeedToDel()
        {
            List<string> delete = new List<string>();

            if (_map.thingDic != null)
            {
                Dictionary<string, ThingPlayer>.Enumerator em = _map.thingDic.GetEnumerator();
                while (em.MoveNext())
                {
                    ThingPlayer th = em.Current.Value;

                    bool keep = false;
                    if (th.data.kind != AnKind.MONSTER || !isNotPickMonster((th as AnimalPlayer).anData.roleId))
                        if (th.data.kind != AnKind.DROP_ITEM)
                            if (th.data.kind != AnKind.USER)
                                if (th.data.kind != AnKind.NPC || (th as AnimalPlayer).anData.npcType == 0)
                                { keep = true; }

                    if (!keep)
                        delete.Add(em.Current.Key.ToString());
                }
            }

            return delete;
        }

        //猎场剿灭地图里的怪不删除特殊判定
        public static bool isNotPickMonster(long id)
        {
            // Uses integer division to take the id's prefix. For example, 505000123 / 1000000 =
            // 505 gives false, while 101000001 gives 101 and returns true.
            return id / 1000000 != 505;
        }

        /// <summary>
        /// 清空
        /// </summary>
        public static void clear()
        {
            thunderList.Clear();
            _map.thingDic.Clear();
            _map.playerDic.Clear();
            if (filterList != null) filterList.Clear();
        }

        ////处理围观特效
        public static void SetWatchingStatue()
        {
            foreach (ThingPlayer player in playerDic().Values)
            {
                if (player.data.roleId == PlayerData.getInstance().data.roleId)
                    player.SetWatchingStatue();
            }
            foreach (ThingPlayer player in things().Values)
            {
                if (player is MyPet) player.SetWatchingStatue();
            }
        }

        /// <summary>
        /// Builds display data from the "robot" config entry for key; key is also parsed as the
        /// integer roleId, so it must be numeric. A head_src that reads as null falls back to
        /// srcCid. A configured scale of 0 gives Vector3.zero and is replaced by Vector3.one. hp
        /// and maxHp are both set to 1. canSelect is true only when no_select is 0.
        /// </summary>
        public static AnData createAnData(string key)
        {
            AnData data = new AnData();
            data.roleId = int.Parse(key);
            data.cid = key;
            System.Object robotConf = JsonUtil.getMiniObject(ConfigManager.getInstance().getMiniJson("robot"), data.cid);

            data.nickname = JsonUtil.getString(robotConf, "name");
            data.headSrc = JsonUtil.getString(robotConf, "head_src");
            if (data.headSrc == null)
                data.headSrc = data.srcCid;

            data.scale = Vector3.one * JsonUtil.getFloat(robotConf, "scale");
            if (data.scale == Vector3.zero)
                data.scale = Vector3.one;
            data.material = JsonUtil.getString(robotConf, "material");
            data.modelSrc = JsonUtil.getString(robotConf, "model_src");
            data.effect = JsonUtil.getStringNull(robotConf, "effect");
            data.effectHook = JsonUtil.getStringNull(robotConf, "effect_hook");
            data.hp = data.maxHp = 1;
            data.lvl = JsonUtil.getInt(robotConf, "lvl");

            data.canSelect = JsonUtil.getInt(robotConf,"no_select") == 0 ? true : false;
            data.anger = JsonUtil.getInt(robotConf, "anger");

            return data;
        }

        // 掉落物计数
        public static long getDropId()
        {
            long id = dropId;
            dropId += 1;

            return id;
        }

        public static void clearUnitBornEffData()
        {
            lsUnitBornEff.Clear();
        }


        public static void addUnitBornEffData(string key)
        {
            lsUnitBornEff.Add(key);
        }

        /// <summary>
        /// Returns true only on a map for which FuBenUtil.isZhuangBiMap() holds and whose key has
        /// not been recorded through addUnitBornEffData; on any other map it returns false.
        /// </summary>
        public static bool isNotPlayUnitBornEff(string key)
        {
            bool found = FuBenUtil.isZhuangBiMap() && lsUnitBornEff.IndexOf(key) == -1;

            return found;
        }


        private static List<ThunderPlayer> thunderList = new List<ThunderPlayer>();

        /// <summary>
        /// A pooled thunder object keeps its earlier data object: only roleId and its position are
        /// updated from the new data, and showRoot makes it visible again. A new object takes the
        /// given data as a whole.
        /// </summary>
        private static ThunderPlayer getThunderPlayer(AnData data)
        {
            ThunderPlayer player;
            if (thunderList.Count > 0)
            {
                player = thunderList[0];
                thunderList.RemoveAt(0);
                player.data.roleId = data.roleId;
                player.showRoot();
                player.setPosition(data.px, data.py);
            }
            else
            {
                player = new ThunderPlayer();
                player.data = data;
            }

            return player;
        }

        /// <summary>
        /// Adds the object to the pool that getThunderPlayer draws from; it is not removed from the
        /// map here.
        /// </summary>
        public static void returnThunderPlayer(ThunderPlayer thing)
        {
            thunderList.Add(thing);
        }

        #region 同屏过多时 角色延后几帧出现
        static List<AnData> delayAddList = new List<AnData>();
        /// <summary>
        /// The frame timer is registered only when the queue grows from empty to one entry.
        /// OnDelayAdd unregisters it once the queue is empty, so the next add starts a new timer
        /// and a single timer is not registered twice.
        /// </summary>
        public static void addNewObj(AnData data)
        {
            delayAddList.Add(data);

            if (delayAddList.Count == 1)
            {
                FrameTimerManager.getInstance().add(3, 0, OnDelayAdd, null);
            }
        }

        /// <summary>
        /// Removes only the first queued entry with the given roleId.
        /// </summary>
        public static void removeDelayObj(long id)
        {
            for (int i = 0; i < delayAddList.Count; i++)
            {
                if (delayAddList[i].roleId == id)
                {
                    delayAddList.RemoveAt(i);
                    break;
                }
            }
        }

        public static AnData getInDelayList(long id)
        {
            for (int i = 0; i < delayAddList.Count; i++)
            {
                if (delayAddList[i].roleId == id)
                {
                    return delayAddList[i];
                }
            }

            return null;
        }

        /// <summary>
        /// Adds at most one queued entry per tick, in queue order. Monsters, users and pets are
        /// routed to their factories, while entries of any other kind are dequeued without being
        /// added.
        /// </summary>
        static void OnDelayAdd()
        {
            if (delayAddList.Count > 0)
            {
                AnData data = delayAddList[0];
                delayAddList.RemoveAt(0);

                if (data.kind == AnKind.MONSTER)
                {
                    addAnimal(data);
                }
                else if (data.kind == AnKind.USER)
                {
                    addUser(data as UsData);
                }
                else if (data.kind == AnKind.PET)
                {
                    addPet(data as PetData);
                }
            }

            if (delayAddList.Count == 0)
            {
                FrameTimerManager.getInstance().remove(OnDelayAdd);

            }
        }
        #endregion
    }
}
