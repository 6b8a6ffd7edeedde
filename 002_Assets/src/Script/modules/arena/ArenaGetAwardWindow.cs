/*
 * Shows the rewards for one arena reward type and lets the player claim them. SetOpenData sets the
 * type before OnStart reads the matching award list from the Arena section of the GameCopy config.
 * OnLaterStart lays out the items and a claim button. A claim checks ArenaManager for an earlier
 * claim and enough wins, then checks for a free pack slot. Only then does it send sGetArenaReward
 * and mark the reward as claimed locally.
 */
using System.Collections.Generic;
using AssemblyCSharp;
using UnityEngine;

public class ArenaGetAwardWindow : SubWindow
{
    /// <summary>
    /// Stored as a string because SetOpenData keeps the ToString of whatever it receives; the
    /// default is the first-win type.
    /// </summary>
    private string awardType = ArenaConst.REWARD_TYPE_FIRST.ToString();
    private List<ToolVO> awards = new List<ToolVO>();

    protected override void OnStart()
    {
        base.OnStart();
        abt = LanUtil.getValue(LanUtil.getValue(310175));
        // The config key is used exactly as written and must match the config entry character for
        // character.
        string type = "fisrtWinAward";
        if (awardType == ArenaConst.REWARD_TYPE_FIVE.ToString())
        {
            abt = LanUtil.getValue(LanUtil.getValue(310176));
            type = "fiveWinAward";
        }
        base.OnStart();
        setSize(425, 300);
        Dictionary<string, object> dic = (ConfigManager.getInstance().getMiniJson("GameCopy") as
            Dictionary<string, object>)["Arena"] as Dictionary<string, object>;

        var data = JsonUtil.getMiniObject(dic, type) as List<object>;

        for (int i = 0; i < data.Count; i++)
        {
            var item = data[i] as List<object>;
            ToolVO vo = MoreUtil.getVoById(item[0].ToString());
            // Each config entry is an id and count pair, e.g. [id, 3] gives a ToolVO with counts
            // 3.
            vo.counts = int.Parse(item[1].ToString());

            awards.Add(vo);
        }
    }

    protected override void OnLaterStart()
    {
        base.OnLaterStart();
        var uiSprite = UICreate.createUISprite(content,"board2",212,-40);
        uiSprite.SetDimensions(390,170);
       
        var min = -100;

        // An odd count starts at x -100 and an even count at -50, with items 100 apart; e.g. three
        // awards sit at -100, 0 and 100, and two at -50 and 50.
        if (awards.Count % 2 == 0)
        {
            min = -50;
        }


        for (int i = 0; i < awards.Count; i++)
        {
            var action = UICreate.create<ToolImage>(uiSprite.gameObject, min + i * 100, 0f, 0f);
            action.Value           = awards[i];
            action.showItemCount = true;
            action.cellType         = PackConfig.cellClickType.DEFAULT;
        }
        
        Button btn = UICreate.createButton(content, LanUtil.getValue(LanUtil.getValue(310146)), 212, -175, 154, 56, 28);
        btn.styleName = "ButtonOrange";
        btn.onClick = GetClick;

    }

    private void GetClick(GameObject go)
    {
        if (awardType == ArenaConst.REWARD_TYPE_FIRST.ToString())
        {
            toGetReward(ArenaConst.REWARD_TYPE_FIRST);
            RedPointManager.GetInstance().SetState(RedPointType.ArenaFirstWin,false);
        }
        else if(awardType == ArenaConst.REWARD_TYPE_FIVE.ToString())
        {
            toGetReward(ArenaConst.REWARD_TYPE_FIVE);
            RedPointManager.GetInstance().SetState(RedPointType.ArenaFiveWin,false);
        }

    }



    private void toGetReward(int type)
    {
        var isgot = type == ArenaConst.REWARD_TYPE_FIRST ? ArenaManager.GetInstance().isFirstWinGot() : ArenaManager.GetInstance().isFiveWinGot();
        if (isgot)
        {
            FloatTextControl.addCenterMulti(type == ArenaConst.REWARD_TYPE_FIRST ? LanUtil.getValue(104136) : LanUtil.getValue(104137));
            return;
        }

        // The first-win reward needs more than 0 wins and the five-win reward more than 4; e.g. 4
        // wins still blocks the five-win claim.
        if (ArenaManager.GetInstance().getMyWinTimes() <= (type == ArenaConst.REWARD_TYPE_FIRST ? 0 : 4))
        {
            FloatTextControl.addCenterMulti(
                type == ArenaConst.REWARD_TYPE_FIRST ? LanUtil.getValue(104138) : LanUtil.getValue(104139));
            return;
        }

        if (PackListUtil.getInstance().isFull())
        {
            FloatTextControl.addCenterMulti(LanUtil.getValue(104135));
        }
        else
        {
            AppFacade.getInstance().SendNotification("sGetArenaReward", type);
            // The claimed flag is set right after sending, before any server reply, so reopening
            // the window reports the reward as already claimed.
            ArenaManager.GetInstance().setWinGot(type == ArenaConst.REWARD_TYPE_FIRST);
        }
    }
    
    public override void SetOpenData(object data)
    {
        awardType = data.ToString();
    }

    public override void destroy()
    {
        base.destroy();
    }
}
