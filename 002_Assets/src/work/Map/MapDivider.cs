/*
 * Loads the current scene's jump points from MapUtil configuration and searches routes between map
 * blocks connected by them. updateMapDivider rebuilds jumpList. findJumpPoint returns the first
 * point whose radius contains a position. findPath runs a breadth-first search in which each jump
 * point is an edge from the block at its origin to the block at its target, and returns the chain
 * of steps. jumpList is created only by updateMapDivider, so that must run before any lookup.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace AssemblyCSharp
{
    class MapDivider
    {
        private static MapDivider _instance;
        private ArrayList jumpList;
        public static MapDivider instance
        {
            get
            {
                if (_instance == null) _instance = new MapDivider();
                return _instance;
            }
        }

        public void updateMapDivider()
        {
            if (jumpList == null) jumpList = new ArrayList();
            jumpList.Clear();
            // A null or non-dictionary result leaves jumpList empty.
            Dictionary<string, object> obj = MapUtil.getJumps(MapConfig.currSceneId) as Dictionary<string, object>;

            if (obj == null) return;

            foreach (string key in obj.Keys)
            {
                Dictionary<string, object> o = obj[key] as Dictionary<string, object>;
                JumpPoint jp = new JumpPoint();
                jp.key = key;
                // r, posX, posY, targetX, targetY and action are parsed with int.Parse, so each
                // must be present and numeric.
                jp.r = int.Parse(o["r"].ToString());
                // Squaring once lets findJumpPoint compare distances without a square root: r = 50
                // gives 2500.
                jp.r_square = jp.r * jp.r;
                jp.posX = int.Parse(o["posX"].ToString());
                jp.posY = int.Parse(o["posY"].ToString());
                jp.targetX = int.Parse(o["targetX"].ToString());
                jp.targetY = int.Parse(o["targetY"].ToString());
                jp.action = int.Parse(o["action"].ToString());
                // The block types at origin and target are the nodes that findPath connects.
                jp.from = MapUtil.getBlockType(jp.posX, jp.posY);
                jp.jumpTo = MapUtil.getBlockType(jp.targetX, jp.targetY);
                jp.jumpSpeed = JsonUtil.getInt(o, "jumpSpeed");
                jp.scale = JsonUtil.getFloat(o, "scale");
                jp.jumpAcc = JsonUtil.getInt(o, "jumpAcc");
                jp.Jumptype = (jumptype)JsonUtil.getInt(o, "Jumptype");
                jp.process = JsonUtil.getFloat(o, "process");
                jp.rolescale = JsonUtil.getFloat(o, "rolescale");
                // rolescale always ends as 0, whatever the configuration holds.
                jp.rolescale = 0;
                jp.jumpEffect = JsonUtil.getString(o, "JumpEffect");
                jumpList.Add(jp);

            }

        }

        public JumpPoint findJumpPoint(float posx, float posy)
        {
            for (int i = 0; i < jumpList.Count; i++)
            {
                JumpPoint jp = jumpList[i] as JumpPoint;
                // The edge of the radius counts: a point at (100, 100) with r = 50 matches (130,
                // 140), since 900 + 1600 = 2500. The first match in list order wins.
                float d0 = (jp.posX - posx) * (jp.posX - posx) + (jp.posY - posy) * (jp.posY - posy);
                if (d0 <= jp.r_square)
                {
                    return jp;
                }
            }
            return null;
        }

        private List<int> closeArea = new List<int>();
        private List<LinkStruct> openArea = new List<LinkStruct>();

       


        public ArrayList findPath(int startA, int endA)
        {
            // Block 0 as a target gives null, while an equal start and end gives an empty route.
            if (endA == 0) return null;
            if (startA == endA)
            {
                return new ArrayList();
            }
            LinkStruct ls = null;
            LinkStruct ls00 = new LinkStruct();
            ls00.curData = startA;
            closeArea.Clear();
            openArea.Clear();
            openArea.Add(ls00);
            // Taking from the front makes the search breadth-first, so a route with the fewest
            // jumps is found first.
            while (openArea.Count != 0)
            {
                LinkStruct a = openArea[0];
                openArea.RemoveAt(0);
                ls = doFindPath(a, endA);
                if (ls != null && ls.rs)
                {
                    break;
                }
            }
            // ls is non-null only when the goal was reached, because doFindPath returns null
            // otherwise and a hit breaks the loop.
            if (ls != null)
            {
                ArrayList al = new ArrayList();
                // The start step has no parent and is left out. With jumps 1→2 via "a" and 2→3 via
                // "b", findPath(1, 3) returns steps {2, "a"} then {3, "b"} after the reverse.
                while (ls.parent != null)
                {
                    al.Add(ls);
                    ls = ls.parent;
                }
                al.Reverse();
                return al;
            }
            return null;
        }

        public JumpPoint getJumpPointData(string key)
        {
            for (int i = 0; i < jumpList.Count; i++)
            {
                JumpPoint jb = (JumpPoint)jumpList[i];
                if (jb.key == key)
                {
                    return jb;
                }
            }
            return null;
        }

        public JumpPoint getJumpPointDatabyend(Vector2 end)
        {
            for (int i = 0; i < jumpList.Count; i++)
            {
                JumpPoint jb = (JumpPoint)jumpList[i];
                // Float coordinates are compared exactly with the integer target.
                if(jb.targetX == end.x && jb.targetY == end.y)
                {
                    return jb;
                }
            }
            return null;
        }

        private LinkStruct doFindPath(LinkStruct ls, int endA)
        {
            int fromA = ls.curData;

            // Each block is expanded only once, even if it was queued from several parents.
            if (closeArea.IndexOf(fromA) == -1)
            {
                closeArea.Add(fromA);
                for (int i = 0; i < jumpList.Count; i++)
                {
                    JumpPoint jb = (JumpPoint)jumpList[i];
                    //找到并列的格子
                    if (jb.from == fromA && closeArea.IndexOf(jb.jumpTo) == -1)
                    {
                        LinkStruct lsn = new LinkStruct();
                        lsn.curData = jb.jumpTo;
                        lsn.jumpPointKey = jb.key;
                        lsn.parent = ls;
                        // The goal is tested when a step is created, not when it is dequeued.
                        if (jb.jumpTo == endA)
                        {
                            lsn.rs = true;
                            return lsn;
                        }
                        openArea.Add(lsn);
                    }

                }
            }
            return null;
        }


    }

    /// <summary>
    /// One route step: curData is the block reached, jumpPointKey the jump used to reach it, parent
    /// the previous step, and rs marks the goal.
    /// </summary>
    class LinkStruct
    {

        public int curData;
        public string jumpPointKey;
        public LinkStruct parent;
        public bool rs = false;
    }

    class JumpPoint
    {
        public string key;//id
        /// <summary>
        /// Parses key on every access and throws for non-numeric keys.
        /// </summary>
        public int id { get { return int.Parse(key); } }
        public int r;
        public int r_square;
        public int from;
        public int jumpTo;
        public int posX;
        public int posY;
        public int targetX;
        public int targetY;
        public int action;
        public int jumpSpeed;
        public float scale;
        public jumptype Jumptype;
        public int jumpAcc;
        public float process;
        public float rolescale;
        public string jumpEffect;
    }
}
