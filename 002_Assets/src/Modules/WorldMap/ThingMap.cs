/*
 * Keeps scene objects keyed by their roleId string, and keeps UserPlayer objects in a second
 * dictionary as well. add and remove update both dictionaries, and adding the same roleId again
 * replaces the earlier entry. eachValue spreads work over six calls by visiting every sixth
 * object. It copies the values first, so the callback may add or remove objects.
 */
using System;
using System.Collections.Generic;

namespace AssemblyCSharp
{
    /// <summary>
    /// 场景物件表: roleId -> 物件, 玩家另记一份
    /// </summary>
    public class ThingMap
    {
        public Dictionary<string, ThingPlayer> thingDic = new Dictionary<string, ThingPlayer>();
        public Dictionary<string, UserPlayer> playerDic = new Dictionary<string, UserPlayer>();

        public Dictionary<string, ThingPlayer> things
        {
            get { return thingDic; }
        }

        public void add(ThingPlayer thing)
        {
            string id = thing.data.roleId.ToString();
            thingDic[id] = thing;
            if (thing is UserPlayer)
                playerDic[id] = thing as UserPlayer;
        }

        public void remove(ThingPlayer thing)
        {
            string id = thing.data.roleId.ToString();
            thingDic.Remove(id);
            playerDic.Remove(id);
        }

        public ThingPlayer get(string id)
        {
            ThingPlayer thing;
            thingDic.TryGetValue(id, out thing);
            return thing;
        }

        public UserPlayer getUserPlayer(string id)
        {
            UserPlayer player;
            playerDic.TryGetValue(id, out player);
            return player;
        }

        // 分帧遍历: 每次只处理序号 % 6 == index 的物件
        public void eachValue(Action<ThingPlayer> callback, int index)
        {
            int i = 0;
            foreach (ThingPlayer thing in new List<ThingPlayer>(thingDic.Values))
            {
                // With index 2, objects at positions 2, 8, 14 and so on are visited; only index
                // values from 0 to 5 reach anything.
                if (i++ % 6 == index)
                    callback(thing);
            }
        }
    }
}
