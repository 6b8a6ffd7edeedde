/*
 * Fills the current scene with its configured things each time the scene changes. These are exit
 * portals, NPCs, task-dependent pickable monsters, background music, a hell-instance award NPC
 * and, outside excluded scenes, scene effects. All are built from MapUtil configuration and added
 * through ThingUtil. The scene id is read from the player data object fetched when the container
 * is constructed. Generated things get fixed roleId ranges: exits from 50, effects from 100,
 * pickable monsters from their cid. RemovePickNPC and ThingUtil lookups rely on those ranges.
 * exitData and effectData are cleared and refilled on each change.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;



namespace AssemblyCSharp
{

    public class ThingContainer
    {
        public ThingContainer()
        {
        }

        private UsData userData = PlayerData.getInstance().data;
        /// <summary>
        /// Holds the type 1 scene effects from the last genrateEffect. They are only recorded here,
        /// not spawned.
        /// </summary>
        public ArrayList effectData = new ArrayList();
        /// <summary>
        /// Holds the exit records of the current scene, rebuilt by genrateExit.
        /// </summary>
        public ArrayList exitData = new ArrayList();

        public void sceneChanged()
        {
            genrateExit();
            genrateNpc();
            genratePickNpc();
            genrateSound();
            genrateHellAward();

            if (canShowSceneEffect())
            {
                genrateEffect();
            }


            // The title color is refreshed after the scene's things are rebuilt. The global player
            // may be null here, so the call is guarded.
            if (GlobalVar.player != null)
            {
                GlobalVar.player.changeTitleColor();
            }
        }

        /**生成场景音乐**/
        private void genrateSound()
        {
            AudioUtil.isStop = false;
            // Clears AudioUtil's stop flag before starting the track keyed by the current scene id
            // as a string.
            AudioManager.play(MapConfig.currSceneId.ToString(), true);
        }

        private bool canShowSceneEffect()
        {
            if (userData.sceneId == 30201)
            {
                return false;
            }
            else if (FuBenUtil.isWorldBossFuBen(userData.sceneId))
            {
                return false;
            }
            else if (FuBenUtil.isBeiJiFuBen()) return false;
            else if (FuBenUtil.isBeastIsland()) return false;
            return true;
        }



        private void genrateHellAward()
        {
            // Only hell instances get an award. An empty award string from MapUtil means there is
            // nothing to place.
            if (!FuBenUtil.isHellFuBen()) return;
            int px, py, dir;
            String award = MapUtil.getHellAward(MapConfig.currSceneId, out px, out py, out dir);
            if (string.IsNullOrEmpty(award)) return;
            AnData data = ThingUtil.createAnData(award);
            data.kind = AnKind.NPC;
            data.px = px;
            data.py = py;
            data.dir = dir;
            ThingUtil.addNpc(data);
        }


        private void genrateNpc()
        {
            IDictionary npcs = MapUtil.getNpcs(userData.sceneId) as IDictionary;
            if (npcs == null) return;

            // Each key is an NPC cid. posX, posY and dir must be present and must parse as
            // integers, or int.Parse throws.
            foreach (String key in npcs.Keys)
            {
                IDictionary item = npcs[key] as IDictionary;

                AnData result = ThingUtil.createAnData(key);
                result.kind = AnKind.NPC;
                result.px = int.Parse(item["posX"].ToString());
                result.py = int.Parse(item["posY"].ToString());
                result.dir = int.Parse(item["dir"].ToString());
                ThingUtil.addNpc(result);
            }
        }

        public void genratePickNpc()
        {
            IDictionary pickNpcs = MapUtil.getPickNpcs(userData.sceneId) as IDictionary;

            if (pickNpcs == null) return;
            foreach (String key in pickNpcs.Keys)
            {
                Dictionary<string, object> obj = pickNpcs[key] as Dictionary<string, object>;
                String task = JsonUtil.getString(obj, "task");
                bool isEnter = false;

                // A pick NPC with no task is always placed. One tied to a task appears only while
                // that task is PROCESSING.
                if (String.IsNullOrEmpty(task))
                {
                    isEnter = true;
                }
                else
                {
                    TaskVO taskvo = TaskManager.GetInstance().GetTaskVO(task);
                    if (taskvo != null && taskvo.state == TaskState.PROCESSING)
                        isEnter = true;
                }
                if (isEnter)
                {
                    // count copies are spawned as monsters with consecutive ids starting at the
                    // cid, which must be numeric. Each copy reads its position from indexed keys,
                    // e.g. cid 2001 with count 2 gives ids 2001 and 2002 at posX.0/posY.0 and
                    // posX.1/posY.1.
                    int count = int.Parse(obj["count"].ToString());
                    for (int i = 0; i < count; i++)
                    {
                        AnData result = ThingUtil.createAnData(key);
                        result.sceneId = userData.sceneId;
                        result.kind = AnKind.MONSTER;
                        result.dir = int.Parse(obj["dir"].ToString());
                        result.roleId = int.Parse(result.cid) + i;
                        result.px = JsonUtil.getInt(obj, "posX." + i);
                        result.py = JsonUtil.getInt(obj, "posY." + i);
                        ThingUtil.addAnimal(result);
                    }
                }
            }
        }


        public void RemovePickNPC(string id)
        {
            // Rebuilds genratePickNpc's ids (cid + index) to find each spawned copy. Copies that
            // are not found are skipped, and a copy whose current action is 4 is left in the
            // scene.
            IDictionary pickNpcs = MapUtil.getPickNpcs(userData.sceneId) as IDictionary;
            if (pickNpcs == null) return;
            if (!pickNpcs.Contains(id)) return;
            IDictionary obj = pickNpcs[id] as IDictionary;
            int count = int.Parse(obj["count"].ToString());
            for (int i = 0; i < count; i++)
            {
                int rid = int.Parse(id) + i;
                AnimalPlayer animal = ThingUtil.getThingById(rid) as AnimalPlayer;

                if (animal == null) continue;

                if (animal.animationControl == null || animal.animationControl.CurAction != 4)
                {
                    ThingUtil.removeThing(rid);
                }
            }
        }

        public void genrateEffect()
        {
            effectData.Clear();
            IList effects = MapUtil.getEffects(userData.sceneId) as IList;

            if (effects == null) return;
            int count = 0;
            for (int i = 0; i < effects.Count; i++)
            {
                // In a faction battle with isNeedntLoadFengLu set, every entry is skipped. The
                // flag is cleared after the loop, so only this one call is affected.
                if (FuBenUtil.isFactionBattle())
                    if (FactionBattleMgr.getInstance().isNeedntLoadFengLu) continue;

                Dictionary<string, object> obj = effects[i] as Dictionary<string, object>;
                int type = JsonUtil.getInt(obj, "type");
                ScData data = new ScData();
                // Effect ids come out as 100 + index, e.g. the fourth entry gets 103. Type 2
                // entries use this id to find a thing already added under it.
                data.roleId = count + (i + 100);
                data.kind = AnKind.EFFECT;
                data.category = "sceneEffect";
                data.srcCid = obj["src"].ToString();
                data.px = int.Parse(obj["px"].ToString());
                data.py = int.Parse(obj["py"].ToString());
                // Facing defaults to 180 unless the entry has its own dir. The rotation field
                // holds three comma-separated integers such as "0,90,0".
                data.dir = 180;
                if (obj.ContainsKey("pz")) data.pz = int.Parse(obj["pz"].ToString());
                if (obj.ContainsKey("scale"))
                    data.scale = Vector3.one * float.Parse(obj["scale"].ToString());
                if (obj.ContainsKey("isModel"))
                    data.isModel = int.Parse(obj["isModel"].ToString()) == 1;
                if (obj.ContainsKey("dir"))
                    data.dir = int.Parse(obj["dir"].ToString());
                if (obj.ContainsKey("rotation"))
                {
                    string[] rotation = obj["rotation"].ToString().Split(',');
                    data.rotation = new Vector3(int.Parse(rotation[0]), int.Parse(rotation[1]), int.Parse(rotation[2]));
                }
                // Type 1 entries are only recorded in effectData with their circle center and
                // radius. Type 2 entries become jump effects toward endX/endY, and any other type
                // is added as a plain effect.
                if (type == 1)
                {
                    data.endX = int.Parse(obj["cx"].ToString());
                    data.endY = int.Parse(obj["cy"].ToString());
                    data.radius = int.Parse(obj["radius"].ToString());
                    effectData.Add(data);
                }
                else if (type == 2)
                {
                    data.endX = int.Parse(obj["endX"].ToString());
                    data.endY = int.Parse(obj["endY"].ToString());
                    data.category = "effects";
                    ThingPlayer t = ThingUtil.getThingById(data.roleId);
                    // An existing thing with the same id has its avatar shown again before the
                    // jump effect is added.
                    if (t != null && t.avatar != null)
                    {
                        t.avatar.SetActive(true);
                    }
                    ThingUtil.addJumpEffect(data);
                }
                else
                {
                    ThingUtil.addEffect(data);
                }
            }

            FactionBattleMgr.getInstance().isNeedntLoadFengLu = false;

        }

        private void genrateExit()
        {
            exitData.Clear();
            Dictionary<String, object> cfg = MapUtil.getSceneConfig(userData.sceneId);
            IList exits = JsonUtil.getMiniObject(cfg, "exits") as IList;
            if (exits == null) return;
            // Exit ids are 50 + index, e.g. the third exit is 52. The target scene comes from id,
            // and npc_id is optional.
            int start = 50;
            for (int i = 0; i < exits.Count; i++)
            {
                IDictionary obj = exits[i] as IDictionary;
                ExitData data = new ExitData();
                data.roleId = start + i;
                data.sceneId = int.Parse(obj["id"].ToString());
                if(obj.Contains("npc_id"))
                    data.npcId = int.Parse(obj["npc_id"].ToString());
                data.kind = AnKind.EXIT;
                data.category = "sceneEffect";
                data.srcCid = "chuansong";
                data.px = int.Parse(obj["posX"].ToString());
                data.py = int.Parse(obj["posY"].ToString());
                ThingUtil.addExitEffect(data);
                exitData.Add(data);
            }
        }

        private void genrateSequenceEffect()
        {
            List<Vector2> list = new List<Vector2>();
            list.Add(new Vector2(2295, 615));
            list.Add(new Vector2(2115, 705));
            list.Add(new Vector2(1925, 826));
            for (int i = 0; i < list.Count; i++)
            {
                ThingUtil.addSquenceEffect(new SquenceData
                {
                    roleId = i,
                    srcCid = "shumu",
                    px = (int)list[i].x,
                    py = (int)list[i].y,
                    row = 3,
                    col = 4
                });
            }
        }


        public void dispose()
        {
            // Cleanup is delegated to ThingUtil.removeAll. exitData and effectData are left as
            // they are.
            ThingUtil.removeAll();
        }
    }
}
