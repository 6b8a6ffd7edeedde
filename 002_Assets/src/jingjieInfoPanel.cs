/*
 * Builds a collapsible copy-info panel with a career-specific equipment reward. init loads the
 * equipment atlas, and loadAtlas waits until both the gameCopy and equippart atlases are present.
 * initUI then lays out the title, objective label and expand arrow, and createGoodsUI adds the
 * equipment frame with its skill tooltip. The frame flies into place by tween, and the tooltip
 * opens only after that flight ends. Progress arrives through jingjieInfoMediator as
 * rUpdate_JingjieCopyPanel, which re-renders the label and resizes the background around it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using PureMVC.Patterns;
using LuaInterface;
using msg;

public class jingjieInfoPanel : BaseCopyInfoPanel
{
    private GameObject infoParent;
    private UISprite btnExpand;

    private UILabel copyAims;
    private string copyAimsLabel;

    private string[] strname = new string[10] { LanUtil.getValue(310444), LanUtil.getValue(310445), LanUtil.getValue(310446),
                                             LanUtil.getValue(310447), LanUtil.getValue(310448), LanUtil.getValue(310449),
                                             LanUtil.getValue(310450), LanUtil.getValue(310451), LanUtil.getValue(310452), 
                                             LanUtil.getValue(310453)};

    private UISprite equipBG;//装备框
    private UIEffect efBG;//框动画
    private UIAtlas equipAtlas;

    private float equipY;//装备的高度

    private UISprite infoBG;//框

    private BoxCollider box;//复位碰撞盒子

    /// <summary>
    /// False while the equipment frame is still tweening; onSkillTips ignores clicks until
    /// onFlyStop sets it to true.
    /// </summary>
    private bool isFlyStop;//是否停止了飞行
    private UISprite spSkillTips;
    private UILabel lblSkillName;
    private UILabel lblSkillDesc;

    private UISprite spEquip;

    protected override void registerMediator()
    {
        //注册任务消息
        AppFacade.getInstance().RegisterMediator(new jingjieInfoMediator(this));
    }

    protected override void removeMediator()
    {
        AppFacade.getInstance().RemoveMediator(jingjieInfoMediator.NAME);
    }

    //初始化
    protected override void init()
    {
        base.init();
        //加载完图集再创建UI
        LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath("equippart", "").Replace("?",""), loadAtlas);
    }

    /// <summary>
    /// Runs once for each loaded atlas and stores it by name. The UI is built only when both fields
    /// are set, so whichever atlas arrives second triggers initUI and mediator registration. An
    /// atlas with any other name changes neither field.
    /// </summary>
    protected override void loadAtlas(LoadParam param)
    {
        if (param.uiatlas.name == "gameCopy")
        {
            atlas = param.uiatlas;
        }
        else if (param.uiatlas.name == "equippart")
        {
            equipAtlas = param.uiatlas;
        }

        if (atlas == null || equipAtlas==null)
            return;

        //加载完图集再创建UI
        initUI();
        registerMediator();
    }

    protected override void initUI()
    {
        base.initUI();
        infoParent = new GameObject();
        infoParent.name = "infoParent";
        infoParent.transform.parent = this.gameObject.transform;
        infoParent.transform.localPosition = Vector3.zero;
        infoParent.transform.localScale = Vector3.one;

        spTitleBg = UICreate.createUISprite(infoParent, "renwulan_Btn4", MainPanel.bottomLeft.transform.localPosition.x + 15f, 34f, null,MyUISettings.atlas2);
        spTitleBg.SetDimensions(40, 237);

        UILabel lblTitle = UICreate.createLabelType(spTitleBg.gameObject, JsonUtil.getString(data, "name"), 107, -13, 0, 26, 200, 24);
        lblTitle.depth = 3;
        infoBG = UICreate.createUISprite(spTitleBg.gameObject, "renwuzhuizong", 150f, 7, null, null);
        infoBG.depth = 1;
        infoBG.SetDimensions(260, 188);
        box = infoBG.gameObject.AddComponent<BoxCollider>();

        copyAims = UICreate.createLabelType(spTitleBg.gameObject, "", 101, 0, 0, 1, 1, 20);
        copyAims.pivot = UIWidget.Pivot.TopLeft;
        copyAims.transform.localPosition = new Vector3(30f, 96f);
        copyAims.spacingY = 4;
        copyAims.depth = 2;
        // The format string comes from the copy data; updateCopyAimsLabel fills {0} with the count
        // and {1} with 0.
        copyAimsLabel = JsonUtil.getString(data, "tips");

        btnExpand = UICreate.createUISprite(spTitleBg.gameObject, "renwulan_Btn1", 0f, 100, onArrowChange, MyUISettings.atlas2);
        btnExpand.depth = 2;
        btnExpand.SetDimensions(40, 57);

        // Must run before createGoodsUI, because it sets equipY, which moveEquipItem uses as the
        // flight target.
        updateCopyAimsLabel(0);
        createGoodsUI();
    }

    private void onSkillTips(GameObject obj)
    {
        if (isFlyStop)
            spSkillTips.gameObject.SetActive(true);
    }

    private void createGoodsUI()
    {
        // Both lists are indexed by career minus one, so career 1 reads entry 0; a career beyond a
        // list's length throws.
        List<object> lsP = data["texture"] as List<object>;
        List<object> titleP = data["uititle"] as List<object>;

        equipBG = UICreate.createUISprite(spTitleBg.gameObject, "", 400f, 13, null, null);
        equipBG.depth = 2;

        efBG = UICreate.createEffect(equipBG.gameObject, UrlManager.ModelPath("GUI_mubiao", "effects/mainUI"), 0, 0, 0, null);
        spEquip = UICreate.createUISprite(equipBG.gameObject, lsP[PlayerData.getInstance().data.career-1].ToString(), 0, 0, null, equipAtlas);//装备框
        spEquip.depth = 3;
        // The 100x100 collider makes the equipment sprite clickable for onSkillTips. This local
        // box shadows the field of the same name.
        BoxCollider box = spEquip.gameObject.AddComponent<BoxCollider>();
        box.size = new Vector3(100f, 100f, 0);
        UIEventListener.Get(spEquip.gameObject).onClick = onSkillTips;
        UILabel lblEquipBG = UICreate.createLabelType(equipBG.gameObject,titleP[PlayerData.getInstance().data.career-1].ToString(), 140024, 0, -78, 1, 1, 20);//描述文字
        lblEquipBG.depth = 2;
        lblEquipBG.pivot = UIWidget.Pivot.Center;
        lblEquipBG.fontSize = 24;

        // Schedules moveEquipItem through FrameTimerManager, and clears isFlyStop so the tooltip
        // stays closed until the tween completes.
        FrameTimerManager.getInstance().add(60, 1, moveEquipItem);
        isFlyStop = false;

        spSkillTips = UICreate.createUISprite(equipBG.gameObject, "tips", 62, 126, null, null);
        spSkillTips.name = "spSkillTips";
        spSkillTips.depth = 3;
        spSkillTips.pivot = UIWidget.Pivot.TopLeft;
        spSkillTips.transform.localPosition = new Vector3(80, 126);
        // The skill id is read under skillID.<career-1> and then used as a key prefix into the
        // player skill config for the name and the description.
        string skillID = JsonUtil.getString(data, "skillID."+(PlayerData.getInstance().data.career-1));
        lblSkillName = UICreate.createLabelType(spSkillTips.gameObject, LanUtil.getValue(JsonUtil.getString(SkillConfig.getPlayerConfig(), skillID + ".name")), 138, 20, -16, 1, 1, 22);
        lblSkillDesc = UICreate.createLabelType(spSkillTips.gameObject, LanUtil.getValue(JsonUtil.getString(SkillConfig.getPlayerConfig(), skillID + ".description")), 101, 20, -44, 240, 1, 22);
        lblSkillDesc.overflowMethod = UILabel.Overflow.ResizeHeight;
        lblSkillName.pivot = lblSkillDesc.pivot = UIWidget.Pivot.TopLeft;
        lblSkillName.transform.localPosition = new Vector3(20f, -16f);
        lblSkillDesc.transform.localPosition = new Vector3(20f, -44-6);
        spSkillTips.gameObject.SetActive(false);

        // The tooltip height is both label heights plus 46 of padding; for example, heights of 22
        // and 66 give 134. ResizeHeight above lets the description's height follow its text.
        spSkillTips.SetDimensions(270, lblSkillName.height + lblSkillDesc.height + 46);
    }

    private void moveEquipItem()
    {
        // Moves the frame to x 200 at equipY over 3 seconds. Clearing onFinished before
        // SetOnFinished keeps repeated calls from stacking onFlyStop.
        TweenPosition t = TweenPosition.Begin(equipBG.gameObject, 3f, new Vector3(200, equipY, 0));
        t.onFinished.Clear();
        t.SetOnFinished(onFlyStop);
    }

    private bool isScale()
    {
        // True when the scene id divided by 1000 is 3004, as for any id from 3004000 to 3004999.
        int a = MapConfig.currSceneId;
        int b = a / 1000;
        return b == 3004;
    }

    private void onFlyStop()
    {
        isFlyStop = true;
    }

    internal void rCopyFinish()
    {
        if (efBG != null)
            efBG.gameObject.SetActive(false);
    }

    /// <summary>
    /// Toggles by reading the arrow's current sprite name. Collapsing slides infoParent 300 to the
    /// left while the arrow, a descendant of it, moves to local x 294, which roughly cancels the
    /// shift so the arrow stays reachable. Expanding returns both to 0.
    /// </summary>
    void onArrowChange(GameObject go)
    {
        UISprite sprite = go.GetComponent<UISprite>();
        if (sprite.spriteName == "renwulan_Btn1")
        {
            sprite.spriteName = "renwulan_Btn4right";
        
            TweenPosition position = TweenPosition.Begin(infoParent, 0.1f, new Vector3(-300f, 0f, 0f));
            position.method = UITweener.Method.EaseIn;
            TweenPosition positionBtn = TweenPosition.Begin(sprite.gameObject, 0.1f, new Vector3(294f, 100f, 0f));
            positionBtn.method = UITweener.Method.EaseIn;
        }
        else
        {
            sprite.spriteName = "renwulan_Btn1";

            TweenPosition position = TweenPosition.Begin(infoParent, 0.1f, new Vector3(0, 0f, 0f));
            position.method = UITweener.Method.EaseIn;
            TweenPosition positionBtn = TweenPosition.Begin(sprite.gameObject, 0.1f, new Vector3(0, 100f, 0f));
            positionBtn.method = UITweener.Method.EaseIn;
        }
    }

    #region 更新文本 Label
    private void updateCopyAimsLabel(int num)
    {
        // For example, num 3 renders {0} as 3; {1} is always 0 here.
        copyAims.text = string.Format(copyAimsLabel, num, 0);
        copyAims.MakePixelPerfect();
        // With the label top at y 96, a label 60 high gives equipY = 96 - 60 - 22 = 14.
        equipY = copyAims.transform.localPosition.y - copyAims.height - 22f;//装备的高度
        // The background and its collider grow with the text, always 140 taller than the label.
        infoBG.SetDimensions(260, copyAims.height +140);
        box.size = new Vector3(260, copyAims.height+140);
    }
    #endregion

    void Update()
    {
        // Any left-button press hides an open skill tooltip. The null checks cover presses that
        // come before createGoodsUI has run.
        if (Input.GetMouseButtonDown(0) && spSkillTips != null && spSkillTips.gameObject != null)
        {
            spSkillTips.gameObject.SetActive(false);
        }
    }

    internal void rUpdate_JingjieCopyPanel(object body)
    {
        // The body's string form must parse as an int; otherwise int.Parse throws FormatException.
        updateCopyAimsLabel(int.Parse(body.ToString()));
    }
}
