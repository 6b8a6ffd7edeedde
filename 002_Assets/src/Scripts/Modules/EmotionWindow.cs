/*
 * Builds a fixed table of eight property rows, comparing the values at the stored level with those
 * at the next level from the sworn config. showWindow stores the level and then calls show.
 * OnStart builds the rows and then fills them from the level held at that moment. getInstance
 * creates one shared instance on a new GameObject when none exists.
 */
using UnityEngine;
using System.Collections.Generic;

public class EmotionWindow : Window {
    private static EmotionWindow instance;

    /// <summary>
    /// 清理时使用
    /// </summary>
    private List<UISprite> cleanList = new List<UISprite>();
    /// <summary>
    /// Index i in nowPropList and nextPropList matches index i in the config list for a level.
    /// </summary>
    private List<UILabel> nowPropList = new List<UILabel>();
    private List<UILabel> nextPropList = new List<UILabel>();

    private int level;
    /// <summary>
    /// Sets the row count. Row index 7 gets a shifted caption and a percent sign.
    /// </summary>
    private int maxLevel = 8;

    private UILabel lblNext;

    protected override void OnStart()
    {
          initUI();
          setData();
    }

    private void initUI()
    {
        setSize(422, 457);
        setBGStyle("cellbg1");
        UISprite mainbg = UICreate.createUISprite(content, "defaultBaseboard2", 210, -190);
        mainbg.SetDimensions(395, 406);
        UIAtlasSimpleBg imgIcon = UICreate.createUIAtlasSimpleBg(content, UrlManager.ModuleAtlasPath("sworn", "buff"),  212, 30, 1, 1, 0);
        cleanList.Add(imgIcon);
        UISprite richbg = UICreate.createUISprite(content, "defaultBaseboard6", 210, -207);
        richbg.SetDimensions(374, 354);
        richbg.depth = 1;
        // Rows are 45 units apart. Row 0 sits at y -49 and row 7 at -49 - 45 * 7 = -364.
        for (int i = 0; i < maxLevel; i++)
        {
            UISprite jiantou = UICreate.createUISprite(content, "jiantou", 226, -49 - 45 * i);
            jiantou.depth = 2;
            cleanList.Add(jiantou);
            // Caption keys run from 110714 for row 0 to 110721 for row 7. The value is appended to
            // this caption later.
            UILabel lblNowProp = UICreate.createLabel(content, LanUtil.getValue(110714 + i), i == 7 ? 35 : 67, -49 - 45 * i, 100, 30, 20);
            lblNowProp.name = "lblNowProp" + i;
            lblNowProp.effectStyle = UILabel.Effect.None;
            lblNowProp.depth = 2;
            nowPropList.Add(lblNowProp);
            UILabel lblNextProp = UICreate.createLabel(content, "", 284, -49 - 45 * i, 100, 30, 20);
            lblNextProp.name = "lblNextProp" + i;
            lblNextProp.effectStyle = UILabel.Effect.None;
            lblNextProp.depth = 2;
            lblNextProp.color = Color.green;
            nextPropList.Add(lblNextProp);
            // Separators go only between rows, so seven are drawn for eight rows.
            if (i < 7)
            {
                UISprite stripesMid = UICreate.createUISprite(content, "cutoffRule2", 209, -68.0f - 45.6f * i);
                stripesMid.depth = 2;
                stripesMid.SetDimensions(350, 3);
            }
        }
        UISprite titlebg = UICreate.createUISprite(content, "titleBg4", 210, -10);
        titlebg.SetDimensions(392, 33);
        titlebg.depth = 1;
        UILabel lblNow = UICreate.createLabel(content, LanUtil.getValue(110712), 96, -11, 100, 30, 20);
        lblNow.name = "lblNow";
        lblNow.effectStyle = UILabel.Effect.None;
        lblNow.depth = 2;
        lblNext = UICreate.createLabel(content, LanUtil.getValue(110713), 284, -11, 100, 30, 20);
        lblNext.name = "lblNext";
        lblNext.effectStyle = UILabel.Effect.None;
        lblNext.depth = 2;

    }

    private void setData()
    {
        // At level 0 the rows keep only their captions and the next-level column stays empty.
        if (level == 0) return;
        // The config is keyed by the level as a string. The list must hold at least eight entries,
        // because every row index is read.
        List<object> nowList = JsonUtil.getMiniObject(SwornUtil.getSwornConfig(),level.ToString() ) as List<object>;
        List<object> nextList=null;
        // Below level 20 the next level is loaded for comparison. From level 20 up, nextList stays
        // null, so the next-level labels are never filled and the column header is hidden.
        if(level<20)
            nextList= JsonUtil.getMiniObject(SwornUtil.getSwornConfig(),(level + 1).ToString() ) as List<object>;
        else
        {
            for (int i = 0; i < cleanList.Count;i++)
            {
                if (cleanList[i].name == "arrow")
                {
                    cleanList[i].gameObject.SetActive(false);
                }
            }
            lblNext.gameObject.SetActive(false);
        }
        for (int i = 0; i < nowPropList.Count; i++)
        {
            // Appends the value after the caption set in initUI rather than replacing it.
            nowPropList[i].text += nowList[i].ToString();
            if (nextList != null) nextPropList[i].text =  nextList[i].ToString();
            // The last row is a percentage, so a value of 5 shows as "5%" in both columns.
            if (i == 7)
            {
                nowPropList[i].text += "%";
                if (nextList != null) nextPropList[i].text +=  "%";
            }
        }
    }

    internal void setSwornPanel(Proto.Proto50101702 data)
    {
    }

    internal void setSwornMissionPanel(Proto.Proto50100807 msg)
    {
    }

    public override void destroy()
    {
        base.destroy();
    }

    public void showWindow(int level)
    {
        this.level = level;
        show();
    }

    public static EmotionWindow getInstance()
    {
        if (instance == null)
        {
            GameObject go = new GameObject();
            instance = go.AddComponent<EmotionWindow>();
            go.name = "EmotionWindow";
        }
        return instance;
    }
 

}
