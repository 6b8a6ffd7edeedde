/*
 * Converts scene positions to mini-map positions and starts automatic movement: to a point in the
 * current scene, to the exit toward another scene, or to the nearest monster for hooking. A
 * breadth-first search over each scene's configured exits picks the exit to head for when the
 * target is in another scene. The static endVo holds the pending destination shared by moveTo,
 * setEndVo, getSpecialExitPoint and transferPlayer, and endPoint is the route that randomPoint
 * checks before offsetting a destination next to an NPC. Scene data is read through MapUtil as
 * JSON-style dictionaries.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
namespace AssemblyCSharp
{
    public class WorldMapUtil
    {
        public static AutoRouteVO endPoint;
        public static BaseVo endVo = new BaseVo();
        public static int crossMapId;
        public static int action = 0;
        /// <summary>
        /// Size of the mini-map image that scene coordinates are scaled into.
        /// </summary>
        static public Vector2 miniMap = new Vector2(620, 440);
        static public List<int> sceneList = new List<int>();            //3,记录当前场景id
        public static int mainCityId = 10500;
        public static bool MAPINSTANCE = false;
        /// <summary>
        /// The cast requires point to be a boxed Vector2. With a scene width of 3100, xRatio is
        /// 620/3100 = 0.2, so world x 1000 maps to origin.x + 200.
        /// </summary>
        public static Vector2 getSmallMapPointByWorldPoint(object point, Vector2 origin, int sceneId)
        {
            Dictionary<string, object> sceneConfig = MapUtil.getSceneConfig(sceneId);
            float width = JsonUtil.getInt(sceneConfig, "size.width");
            float height = JsonUtil.getInt(sceneConfig, "size.height");
            float xRatio = miniMap.x / (float)width;
            float yRatio = WorldMapUtil.miniMap.y / (float)height;

            int pointx = (int)(xRatio * ((Vector2)point).x + origin.x);
            // The y axis is flipped. With yRatio 0.2 and world y 500, the result is origin.y -
            // 100.
            int pointy = -(int)(yRatio * ((Vector2)point).y - origin.y);
            return new Vector2(pointx, pointy);
        }

        public static void move(BaseVo endVo)
        {
            if(PlayerData.getInstance().data.sceneId == endVo.sceneId)
            {
				GlobalVar.gameWorld.moveToForMiniMap(new Vector2(endVo.posX, endVo.posY));
            }
            else
            {
                // findMapPath returns only the first exit to walk to, not the whole route.
                BaseVo exit = WorldMapUtil.findMapPath(PlayerData.getInstance().data.sceneId, endVo.sceneId);
                if (exit == null) return;
                ArrayList path = MoveUtil.gotoPoint(RolePlayer.getInstance().targetTilePoint, new Vector2(exit.posX, exit.posY));
                GlobalVar.gameWorld.moveToForMiniMap(new Vector2(exit.posX, exit.posY));
            }
        }

        public static void moveTo(AutoRouteVO vo)
        {
            MainWinUtil.isWaitTalk = false;
            endVo = new BaseVo();
            endVo.posX = (int)vo.absolute.x;
            endVo.posY = (int)vo.absolute.y;
            endVo.sceneId = vo.sceneId;

            // Scenes that share an entry id are handled as one map, so the player walks there
            // directly. Otherwise a scene-change request is sent and endVo keeps the destination.
            if (MapUtil.getEntryId(MapConfig.currSceneId) == MapUtil.getEntryId(endVo.sceneId))
            {
                GlobalVar.player.moveToObject(vo, vo.action);
                // With endVo cleared, setEndVo and transferPlayer no longer use it.
                endVo = null;
            }
            else
            {
                AppFacade.getInstance().SendNotification("sSceneChangeEntry", endVo.sceneId);
            }
        }

        public static void toFindNearMonsterAndHook()
        {
            Vector2 pos = MapUtil.getMonsterPos(MapConfig.currSceneId);
            // A zero position is taken to mean no monster was found in this scene.
            if (!pos.Equals(Vector2.zero))
            {
                HookControl.Instance.Stop();
                endPoint = new AutoRouteVO();
                endPoint.absolute = pos;
                endPoint.sceneId = MapConfig.currSceneId;
                endPoint.action = RolePlayer.HOOK;
                WorldMapUtil.moveTo(endPoint);
                PopupUtil.closeAllWin();
            }
        }

        //自动寻路时判断是否要换地图
        private static BaseVo getExitPoint(int sceneId)
        {
            BaseVo vo = new BaseVo();
            List<object> exits = MapUtil.getExits(MapConfig.currSceneId);
            for (int i = 0; i < exits.Count; i++)
            {
                if(sceneId == JsonUtil.getInt(exits[i], "id"))
                {
                    vo.sceneId = sceneId;
                    vo.posX = JsonUtil.getInt(exits[i], "posX");
                    vo.posY = JsonUtil.getInt(exits[i], "posY");
                    break;
                }
            }
            return vo;
        }

        /// <summary>
        /// Breadth-first search in which each queue entry is the list of scene ids walked so far.
        /// Paths that revisit a scene are not queued, and the search stops after 1000 dequeues.
        /// Example: for start 1 and path [1,2], if scene 2 has an exit to end 5, the path becomes
        /// [2,5] and the exit toward scene 2 is returned. If start links straight to end, the path
        /// becomes [end].
        /// </summary>
        public static BaseVo findMapPath(int start, int end)
        {
            List<object> queueing = new List<object>();
            queueing.Add(new List<int> { start });
            int totalWhile = 0;
            while (queueing.Count > 0)
            {
                List<int> currPath;
                int sceneid;
                List<object> exits;
                int id;
                List<int> newPath;
                if (totalWhile++ > 1000) 
                {
                    break;
                }
                    currPath = queueing[0] as List<int>;
                    queueing.RemoveAt(0);
                    sceneid = currPath[currPath.Count - 1];
                    exits = MapUtil.getExits(sceneid);
                    // A scene with no exit list ends the whole search with null.
                    if (exits == null) return null;
                    foreach (object kvp in exits)
                    {
                        id = JsonUtil.getInt(kvp, "id");
                        if (id == end)
                        {
                            currPath.RemoveAt(0);
                            currPath.Add(id);
                            return WorldMapUtil.getExitPoint(currPath[0]);
                        }
                        else if (currPath.IndexOf(id) == -1)
                        {
                            newPath = new List<int>();
                            for (int j = 0; j < currPath.Count; j++)
                            {
                                newPath.Add(currPath[j]);
                            }
                            newPath.Add(id);
                            queueing.Add(newPath);
                        }
                    }
            }
            return null;
        }
        //查找可到达目标场景的场景点（递归）
        private static bool findTargetExit(int end, ref List<int> sceneids, ref int depth)
        {
            depth++;
            if (depth > 4) return false;
            if (sceneids.Count == 0) return false;
            int currSceneId = sceneids[0];
            List<object> list = MapUtil.getExits(currSceneId);
            int i = 0;
            while (i < list.Count)
            {
                object kvp = list[i];
                int sceneid = JsonUtil.getInt(kvp, "id");
                if (end == sceneid)
                {
                    return true;
                }
                else
                {
                    sceneids.RemoveAt(0);
                    return findTargetExit(end, ref sceneids, ref depth);
                }
            }
            return false;
        }



        //获取跨地图的坐标点
        public static BaseVo getSpecialExitPoint(int sceneId)
        {
            BaseVo vo = new BaseVo();
            List<object> exits = MapUtil.getExits(sceneId);
            for (int i = 0; i < exits.Count; i++)
            {
                Dictionary<string, object> exit = exits[i] as Dictionary<string, object>;
                if (sceneId < endVo.sceneId)
                {
                    if (Convert.ToInt32(exit["id"]) > sceneId)
                    {
                        vo.posX = Convert.ToInt32(exit["posX"]);
                        vo.posY = Convert.ToInt32(exit["posY"]);
                        break;
                    }
                }
                else
                {
                    if (Convert.ToInt32(exit["id"]) < sceneId)
                    {
                        vo.posX = Convert.ToInt32(exit["posX"]);
                        vo.posY = Convert.ToInt32(exit["posY"]);
                        break;
                    }
                }
            }
            vo.sceneId = sceneId;
            return vo;
        }

        public static string getCurrentMapName(int sceneid)
        {
            return JsonUtil.getString(MapUtil.getSceneConfig(sceneid), "name");
        }

        /// <summary>
        /// Copies fields into the existing object, and does nothing while endVo is null.
        /// </summary>
        public static void setEndVo(BaseVo vo)
        {
            if (endVo != null)
            {
                endVo.posX = vo.posX;
                endVo.posY = vo.posY;
                endVo.sceneId = vo.sceneId;
            }
        }


        //根据点击获取目的点
        public static void transferPlayer()
        {
            if (endVo != null)
                AppFacade.getInstance().SendNotification("sTransferToSpecialPosition", randomPoint(endVo));
            AppFacade.getInstance().SendNotification("closeMiniMap");
        }

        /// <summary>
        /// Returns a copy of vo. If the copy sits exactly on an NPC, it is moved 80 units in the
        /// direction set by that NPC's dir. Example: dir 45 gives (+80, +80), dir -135 gives (-80,
        /// -80), and dir 90 gives (x, +80).
        /// </summary>
        public static BaseVo randomPoint(BaseVo vo)
        {
            BaseVo point = new BaseVo();
            point.posX = vo.posX;
            point.posY = vo.posY;
            point.sceneId = vo.sceneId;
            Dictionary<string, object> npcList = MapUtil.getNpcs(vo.sceneId) as Dictionary<string, object>;
            // Without a current auto-route or an NPC table for the scene, the point is returned
            // unchanged.
            if (endPoint == null || npcList == null) return point;
            int dire = -1;
            int distance = 80;
            foreach (string key in npcList.Keys)
            {
                Dictionary<string, object> npcdata = npcList[key] as Dictionary<string, object>;
                var npc = new AnData();
                npc.px = int.Parse(npcdata["posX"].ToString());
                npc.py = int.Parse(npcdata["posY"].ToString());
                if (point.posX == npc.px && point.posY == npc.py)
                {
                    dire = int.Parse(npcdata["dir"].ToString());
                    break;
                }
            }
            // No NPC stands exactly on the point.
            if (dire == -1) return point;
            if (dire == 0 || Mathf.Abs(dire) == 45) point.posX += distance;
            else if (Mathf.Abs(dire) == 90) point.posX = point.posX;
            else point.posX -= distance;

            if (dire == 180 || dire == 0) point.posY = point.posY;
            else if (dire > 0) point.posY += distance;
            else point.posY -= distance;
            return point;
        }

        /// <summary>
        /// Returns the larger of the two values.
        /// </summary>
        public static int compare(int a, int b)
        {
            return a > b ? a : b;
        }
    }
}
