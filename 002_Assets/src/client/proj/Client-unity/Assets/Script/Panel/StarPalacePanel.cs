/*
 * Builds a star-palace progress panel once its sprite atlas has loaded. OnStart requests the atlas
 * asynchronously, and OnInitUI, the load callback, creates the labels, the rebirth button, twelve
 * node icons and eleven connecting lines from entries under key "4" of the ChangeoccManager
 * config, then calls Initdata. Initdata restyles those widgets from ChangeoccManager's
 * ChangeOccInfo (schedule and num) and the player level, and can be called again to refresh them.
 * Clicking a node opens StarTipWindow for that node, and clicking the button sends "sDoChangeLife"
 * unless num is 4. dispose releases the atlas resource.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using AssemblyCSharp;

public class StarPalacePanel : BasePanel
{
    string[] arrt = { LanUtil.getValue(261025), LanUtil.getValue(261026), LanUtil.getValue(261027) };
    string[] chinanum = { LanUtil.getValue(261028), LanUtil.getValue(261029), LanUtil.getValue(261030), LanUtil.getValue(261031) };
    /// <summary>
    /// OnInitUI indexes nameArrt (current label) and _nameArrt (target label) by the first digit of
    /// the player's occCareer. Each array has three entries, so that digit must be 0, 1 or 2.
    /// </summary>
    string[] nameArrt = { LanUtil.getValue(310207), LanUtil.getValue(310208), LanUtil.getValue(310209) };
    string[] _nameArrt = { LanUtil.getValue(310210), LanUtil.getValue(310211), LanUtil.getValue(310212) };
    private Button AwakenBtn;//转生变将按钮
    private UILabel Nowocc;//当前职业
    private UILabel Nextocc;//目标职业

    private UILabel Unlockequipname;
    private UILabel baseAttrtxt, TaskName, TaskMes;
    private int index;

    private string mtaskid;//任务ID
    private UIAtlasImage processbtn;

    private UIAtlasImage bg_title;
    private UILabel Tasktitle;
    private UIAtlasImage cgwz;
    private UILabel cgwztxt;

    public UIAtlas changoccAtlas;

    /// <summary>
    /// Twelve node sprites built in OnInitUI, named "1" to "12" so that Initdata and onTipHandler
    /// can recover each node number from the name.
    /// </summary>
    public List<UISprite> iconlist;
    /// <summary>
    /// Eleven connector sprites; Initdata pairs Linelist[i] with iconlist[i] for every i below 11.
    /// </summary>
    public List<UISprite> Linelist;

    private UILabel nowmes;//当前进度
    /// <summary>
    /// Level requirement read from config key "4.unlockleve". Initdata compares the player level
    /// with it to pick the colour tag of the requirement line.
    /// </summary>
    private int unlockleve;//解锁等级
    protected override void OnStart()
    {
        base.OnStart();
        //设置面板名
        transform.name = "StarPalacePanel";
        index = 1;

        // The widgets exist only after this asynchronous load delivers the atlas to OnInitUI, so
        // the widget fields stay null until then. The "?" is stripped from the path before
        // loading.
        LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath("changocc", "").Replace("?", ""), OnInitUI, null, null, null, 2);
    }

    private void OnInitUI(LoadParam param)
    {
        changoccAtlas = param.uiatlas;

        unlockleve = JsonUtil.getInt(ChangeoccManager.GetInstance().GetChangeoccconfig(), "4.unlockleve");

        //展示图片
        Image m_icon = UICreate.createImage(gameObject, UrlManager.GetImagesPath("changeocc/Zz_bg1.png"), 648, -235, 666, 440);
        m_icon.setEnable(false);
        m_icon.setGray(false);

        var tmpspr = UICreate.createUISprite(gameObject, "board2", 163, -234);
        tmpspr.depth = -1;
        tmpspr.SetDimensions(290, 446);

        Nowocc = UICreate.createLabelType(gameObject, LanUtil.getValue(310207), 124022, 77, -34);
        Nowocc.depth = 2;

        Nextocc = UICreate.createLabelType(gameObject, LanUtil.getValue(310210), 129022, 214, -33);
        Nextocc.depth = 2;

        string _oldocc = PlayerData.getInstance().data.occCareer.ToString();
        // Example: an occCareer of 205 gives the digit 2, so both labels take the third entry of
        // their arrays.
        Nowocc.text = nameArrt[int.Parse(_oldocc.Substring(0, 1))];
        Nextocc.text = _nameArrt[int.Parse(_oldocc.Substring(0, 1))];

        UISprite Linesprite = UICreate.createUISprite(gameObject, "board1", 163, -35);
        Linesprite.SetDimensions(290, 42);

        var _arrow = UICreate.createUISprite(gameObject, "jiantou", 130, -35);

        UISprite Linesprite2 = UICreate.createUISprite(gameObject, "board1", 163, -308);
        Linesprite2.SetDimensions(287, 40);

        UICreate.createLabelType(gameObject, LanUtil.getValue(261098), 127024, 163, -310);

        UILabel txt = UICreate.createLabelType(gameObject, "", 107020, 40, -90);
        txt.effectStyle = UILabel.Effect.None;
        txt.pivot = UIWidget.Pivot.TopLeft;
        txt.depth = 2;
        txt.spacingY = 12;
        txt.text = LanUtil.getValue(261099);

        nowmes = UICreate.createLabelType(gameObject, "", 101020, 40, -365);
        nowmes.effectStyle = UILabel.Effect.None;
        nowmes.pivot = UIWidget.Pivot.TopLeft;
        nowmes.depth = 2;
        nowmes.spacingY = 10;

        txt = UICreate.createLabelType(gameObject, "", 107020, 30, -488);
        txt.effectStyle = UILabel.Effect.None;
        txt.pivot = UIWidget.Pivot.Left;
        txt.depth = 2;
        txt.text = string.Format(LanUtil.getValue(261100), unlockleve);

        AwakenBtn = UICreate.createButton(gameObject, LanUtil.getValue(261101), 858, -490, 154, 56, 28);//转生
        AwakenBtn.setDepth(2);
        AwakenBtn.onClick = onClickHandler;
        AwakenBtn.setSize(150, 50);
        var mBtnRedPoint373 = UICreate.createRedPoint(AwakenBtn.gameObject, "btnChangeStarPalace", 68, 18);
        mBtnRedPoint373.depth = 3;

        iconlist = new List<UISprite>();

        // Each node reads its position from "4.i.pos" as a two-element list. Its sprite is the
        // "iconh" base name plus "1"; Initdata later swaps this suffix.
        for (int i = 1; i <= 12; i++)
        {
            List<object> listpos = JsonUtil.getMiniObject(ChangeoccManager.GetInstance().GetChangeoccconfig(), "4." + i + ".pos") as List<object>;
            UISprite _icon = UICreate.createUISprite(gameObject, JsonUtil.getString(ChangeoccManager.GetInstance().GetChangeoccconfig(), "4." + i + ".iconh") + "1", int.Parse(listpos[0].ToString()), int.Parse(listpos[1].ToString()), onTipHandler, changoccAtlas);
            // The red point is keyed by the bare iconh name, without the suffix.
            var mBtnRedPoint15 = UICreate.createRedPoint(_icon.gameObject, JsonUtil.getString(ChangeoccManager.GetInstance().GetChangeoccconfig(), "4." + i + ".iconh"), 23, 35);
            mBtnRedPoint15.depth = 3;
            _icon.depth = 2;
            // The name carries the 1-based node number that Initdata and onTipHandler parse back.
            _icon.name = i + "";
            iconlist.Add(_icon);
        }

        Linelist = new List<UISprite>();

        // Connectors read position, size and Z rotation in degrees from "4.linedatd.i". All start
        // visible until Initdata hides the ones not yet reached.
        for (int i = 1; i <= 11; i++)
        {
            List<object> listpos = JsonUtil.getMiniObject(ChangeoccManager.GetInstance().GetChangeoccconfig(), "4.linedatd." + i + ".pos") as List<object>;
            int resis = JsonUtil.getInt(ChangeoccManager.GetInstance().GetChangeoccconfig(), "4.linedatd." + i + ".RotationZ");
            List<object> listsize = JsonUtil.getMiniObject(ChangeoccManager.GetInstance().GetChangeoccconfig(), "4.linedatd." + i + ".size") as List<object>;

            UISprite _arrow1 = UICreate.createUISprite(gameObject, "gline", int.Parse(listpos[0].ToString()), int.Parse(listpos[1].ToString()), null, changoccAtlas);
            _arrow1.SetDimensions(int.Parse(listsize[0].ToString()), int.Parse(listsize[1].ToString()));
            _arrow1.transform.localEulerAngles = new Vector3(0, 0, resis);
            _arrow1.depth = 2;
            Linelist.Add(_arrow1);
        }

        // Fills the new widgets from current progress. Initdata returns at once while
        // ChangeOccInfo is still null.
        Initdata();
    }

    /// <summary>
    /// Uses the widgets created in OnInitUI, so it is meant to run after that callback. A node
    /// counts as reached when its number is at most schedule. Once num reaches 4, every node, every
    /// connector and the full 12/12 count are shown, whatever schedule is.
    /// </summary>
    public  void Initdata()
    {
        if (ChangeoccManager.GetInstance().ChangeOccInfo == null) { return; }
        for (int i = 0; i < iconlist.Count; i++)
        {
            int _valueindex = int.Parse(iconlist[i].name);
            // Example: with schedule 5 and num 2, nodes 1 to 5 get the "2" sprite at 92x102, and
            // nodes 6 to 12 keep "1" at 82x96.
            iconlist[i].spriteName = _valueindex > ChangeoccManager.GetInstance().ChangeOccInfo.schedule && ChangeoccManager.GetInstance().ChangeOccInfo.num < 4 ? JsonUtil.getString(ChangeoccManager.GetInstance().GetChangeoccconfig(), "4." + _valueindex + ".iconh") + "1" :
                JsonUtil.getString(ChangeoccManager.GetInstance().GetChangeoccconfig(), "4." + _valueindex + ".iconh") + "2";

            if (_valueindex <= ChangeoccManager.GetInstance().ChangeOccInfo.schedule || ChangeoccManager.GetInstance().ChangeOccInfo.num >= 4)
            {
                iconlist[i].SetDimensions(92, 102);
            }
            else
            { iconlist[i].SetDimensions(82, 96); }

            if (i < 11)
            {
                // Connector i shows when i <= schedule - 2. With schedule 5 that is indices 0 to
                // 3, four connectors for five reached nodes. With schedule 0 or 1, none show.
                Linelist[i].gameObject.SetActive(i <= ChangeoccManager.GetInstance().ChangeOccInfo.schedule - 2 || ChangeoccManager.GetInstance().ChangeOccInfo.num >= 4);
            }
        }

        // The button is visible only when schedule equals the node count, 12; num is not
        // considered here.
        AwakenBtn.gameObject.SetActive(ChangeoccManager.GetInstance().ChangeOccInfo.schedule == iconlist.Count);
        string _valueinfo = "";
        if (ChangeoccManager.GetInstance().ChangeOccInfo.num >= 4)
        {
            _valueinfo += string.Format(LanUtil.getValue(261102), iconlist.Count, iconlist.Count);
        }
        else
        {
            _valueinfo += string.Format(LanUtil.getValue(261102), ChangeoccManager.GetInstance().ChangeOccInfo.schedule, iconlist.Count);
        }
        // The first argument is one of two colour tags, chosen by whether the player level reaches
        // unlockleve. The level requirement is passed twice.
        _valueinfo += string.Format(LanUtil.getValue(261103), PlayerData.getInstance().data.level >= unlockleve ? "[007819]" : "[e61e1e]", unlockleve, PlayerData.getInstance().data.level, unlockleve);
        nowmes.text = _valueinfo;
    }

    private void onClickHandler(GameObject go)
    {
        // When num equals 4, a floating message replaces the request; Initdata treats any value of
        // 4 or more as complete.
        if (ChangeoccManager.GetInstance().ChangeOccInfo.num == 4)
        {
            FloatTextControl.addCenterMulti(LanUtil.getValue(261104)); 
        }
        else
        AppFacade.getInstance().SendNotification("sDoChangeLife", 0);
    }
    private void onTipHandler(GameObject go)
    {
        // The sprite name set in OnInitUI is the node number, 1 to 12.
        StarTipWindow.getInstance(int.Parse(go.name));
    }

    public override void dispose()
    {
        // Releases the changocc atlas resource before the base disposal. OnDestroy routes here, so
        // destruction by Unity releases it too.
        LoadManager.getInstance().removeResource(UrlManager.ModelPath("changocc", "uiatlas"));
        base.dispose();
    }

    public void OnDestroy()
    {
        dispose();
    }

    public void Updatashowdata() { }
}
