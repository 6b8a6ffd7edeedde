/*
 * Lazily created singleton that caches the "title" config on first use. It answers two questions
 * from that config: a title's display name, and whether red point 1 should be on for the next
 * title upgrade.
 */
using AssemblyCSharp;
using System.Collections.Generic;

public class PlayerTitleManager
{
    private static PlayerTitleManager instance;

    private Dictionary<string, object> PlayerTitleconfig;
    private PlayerTitleManager()
    {
    }

    public static PlayerTitleManager GetInstance()
    {
        if (instance == null)
            instance = new PlayerTitleManager();
        return instance;
    }

    public Dictionary<string, object> GetPlayerTitleconfig()
    {
        if (PlayerTitleconfig == null)
        {
            PlayerTitleconfig = ConfigManager.getInstance().getMiniJson("title") as Dictionary<string, object>;
        }
        return PlayerTitleconfig;
    }
    /// <summary>
    /// id 0 returns an empty string without touching the config. The default -1 means the player's
    /// current titleid, and any other id reads "&lt;id&gt;.name", e.g. 7 reads "7.name". On the -1
    /// path, a current titleid of 0 still looks up "0.name".
    /// </summary>
    public string GetTitleName(int id = -1)
    {
        string result = "";
        if (id == 0)
            return result;
        if (PlayerTitleconfig == null)
        {
            PlayerTitleconfig = ConfigManager.getInstance().getMiniJson("title") as Dictionary<string, object>;
        }
        if (id == -1)
        {
            result = JsonUtil.getString(PlayerTitleconfig, PlayerData.getInstance().data.titleid + ".name");
        }
        else
        {
            result = JsonUtil.getString(PlayerTitleconfig, id + ".name");
        }
        return result;
    }

    /// <summary>
    /// Checks the next title (titleid + 1) in order. When FuBenUtil.isZhuangBiFuBen is true it
    /// returns at once and leaves the red point unchanged. Otherwise the point is turned off above
    /// id 15, when fighting is below "&lt;id&gt;.ce", or when the "&lt;id&gt;.item" cost is not
    /// covered. If every check passes, the point is turned on only while the "Title" function is
    /// open, and is otherwise left as it was. Example: titleid 4 checks "5.ce" and "5.item".
    /// </summary>
    public void checkred()
    {
        if (FuBenUtil.isZhuangBiFuBen()) //在装逼副本里 屏蔽
        {
            return;
        }
        int id = PlayerData.getInstance().data.titleid + 1;
        if (id > 15)
        {
            RedPointManager.GetInstance().SetState(1, false);
            return;
        }
        int Ce = JsonUtil.getInt(GetInstance().GetPlayerTitleconfig(), id + ".ce");
        if (PlayerData.getInstance().data.fighting < Ce)
        {
            RedPointManager.GetInstance().SetState(1, false);
            return;
        }
        List<object> item = JsonUtil.getMiniObject(GetInstance().GetPlayerTitleconfig(), id + ".item") as List<object>;
        if (item != null)
        {
            // item holds the cost as [item id, required count]; owned counts come from
            // PackListUtil.
            if (PackListUtil.getInstance().getDragInfoVO(item[0].ToString(), true).counts < int.Parse(item[1].ToString()))
                RedPointManager.GetInstance().SetState(1, false);
            else
            {
                if (FunctionManager.GetInstance().IsOpenedFunction("Title"))
                {
                    RedPointManager.GetInstance().SetState(1, true);
                }
            }
        }
        else
        {
            if (FunctionManager.GetInstance().IsOpenedFunction("Title"))
            {
                RedPointManager.GetInstance().SetState(1, true);
            }
        }

    }
}
