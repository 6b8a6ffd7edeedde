/*
 * Lazily parses the "rankingList" config entry into a static list of menuData and keeps it for
 * every later call. If the config or its rankedList field is missing, nothing is stored and null
 * is returned, so the next call tries the parse again.
 */
using UnityEngine;
using System.Collections.Generic;

public class RankingConfig {
    private static List<menuData> rankList;
    private RankingConfig()
    {
    }

    public static List<menuData> getRankConfig()
    {
        if (rankList == null)
        {
            object data = AssemblyCSharp.ConfigManager.getInstance().getMiniJson("rankingList");
            if (data != null)
            {

                List<object> rankedList = JsonUtil.getMiniObject(data, "rankedList") as List<object>;
                if (rankedList != null)
                {
                    rankList = new List<menuData>();
                    for (int i = 0; i < rankedList.Count; i++)
                    {
                        menuData vo = new menuData();
                        // Each entry's menu array is read by position and needs at least four
                        // items, the first one parseable as an int; for example [3, a, b, c] gives
                        // id 3, name a, rankType b and rankMsg c.
                        List<object> menu = JsonUtil.getMiniObject(rankedList[i], "menu") as List<object>;
                        vo.id = int.Parse(menu[0].ToString());
                        vo.name = menu[1].ToString();
                        vo.rankType = menu[2].ToString();
                        vo.rankMsg = menu[3].ToString();
                        rankList.Add(vo);
                    }
                }
            }
        }
        return rankList;
    }
}

public class menuData
{
    public int id;
    public string name; //显示的名字
    public string rankType; //对应rank中的type
    public string rankMsg; //排行标签
}
