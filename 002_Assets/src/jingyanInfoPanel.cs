/*
 * Builds the experience-copy info panel: two buff buttons under objBtns with speech bubbles, a
 * collapsible objective label, and a repeating shake on whichever buff is still worth taking.
 * initUI creates everything, renders either the cached FuBenManager.ExpInfo or zeros, and starts
 * loopToShake after 2 s and then every 5 s. Updates arrive through jingyanInfoMediator in
 * rUpdateTelvarelYanFuben, which stores panelInfo, re-renders the label, refreshes bubble
 * visibility and stops the shake once neither buff condition holds.
 */
using UnityEngine;
using PureMVC.Patterns;
using LuaInterface;
using msg;

public class jingyanInfoPanel : BaseCopyInfoPanel
{
    private GameObject infoParent;
    private UISprite btnExpand;

    private UILabel copyAims;
    private string copyAimsLabel;

    /// <summary>
    /// Holds the last ExpPanel received; it is null until the first update, and isGuWuShake treats
    /// null as a reason to shake.
    /// </summary>
    private msg.ExpPanel panelInfo;
    private CustomInlayButton btnGuwu;
    private CustomInlayButton btnXiaolv;
    private UISprite spGuWuPaoPao;
    private UISprite spXiaoLvPaoPao;
    private UILabel lblXiaolvPaoPao;


    protected override void registerMediator()
    {
        //注册任务消息
        AppFacade.getInstance().RegisterMediator(new jingyanInfoMediator(this));
    }

    /// <summary>
    /// Besides unregistering, stops the iTweens on the buttons, the panel root and the arrow so no
    /// tween keeps running on them.
    /// </summary>
    protected override void removeMediator()
    {
        AppFacade.getInstance().RemoveMediator(jingyanInfoMediator.NAME);
        if (btnGuwu != null && btnGuwu.gameObject != null)
            iTween.Stop(btnGuwu.gameObject);

        if (btnXiaolv != null && btnXiaolv.gameObject != null)
            iTween.Stop(btnXiaolv.gameObject);

        if (infoParent != null)
            iTween.Stop(infoParent.gameObject);

        if (btnExpand != null && btnExpand.gameObject != null)
            iTween.Stop(btnExpand.gameObject);
    }
    protected override void initUI()
    {
        base.initUI();
        btnGuwu = UICreate.createCustomInlayButton(objBtns, "guwu", "guwu", "click_Mask", "", -260, -60, null, atlas.name, false);
        btnGuwu.onClick = guwuBuff;

        spGuWuPaoPao = UICreate.createUISprite(objBtns, "z-xuanz5", 0, 0, null, atlas);
        spGuWuPaoPao.SetDimensions(130, 88);
        spGuWuPaoPao.transform.localPosition = new Vector3(-282, -(30 + 108));
        // Bubbles show only for players at level 200 or below, and only while the matching shake
        // condition holds; rUpdateTelvarelYanFuben re-evaluates them.
        spGuWuPaoPao.gameObject.SetActive(isLowLevel() && isGuWuShake());
        UILabel lblGuwuPaoPao = UICreate.createLabelType(spGuWuPaoPao.gameObject, LanUtil.getValue(104114), 101, -38, -12, 80, 40, 20);
        lblGuwuPaoPao.depth = 1;
        lblGuwuPaoPao.spacingY = 2;


        btnXiaolv = UICreate.createCustomInlayButton(objBtns, "xiaolv", "xiaolv", "click_Mask", "", -180, -60, null, atlas.name, false);
        btnXiaolv.onClick = jingyanBuff;

        spXiaoLvPaoPao = UICreate.createUISprite(objBtns, "z-xuanz5", 0, 0, null, atlas);
        spXiaoLvPaoPao.SetDimensions(130, 88);
        spXiaoLvPaoPao.transform.localPosition = new Vector3(-282 + 126, -(30 + 108));
        // This bubble is mirrored by a 180-degree Y rotation. Its label is parented to objBtns
        // instead of the bubble so the text is not flipped, which is why the label is positioned
        // and toggled separately.
        spXiaoLvPaoPao.transform.localRotation = Quaternion.Euler(0, 180, 0);
        spXiaoLvPaoPao.gameObject.SetActive(isLowLevel() && isXiaolvShake());
        lblXiaolvPaoPao = UICreate.createLabelType(objBtns, LanUtil.getValue(104115), 101, -282 + 90, -(30 + 108 + 12), 80, 40, 20);
        lblXiaolvPaoPao.spacingY = 2;
        lblXiaolvPaoPao.depth = 1;
        lblXiaolvPaoPao.gameObject.SetActive(isLowLevel() && isXiaolvShake());


        infoParent = new GameObject();
        infoParent.name = "infoParent";
        infoParent.transform.parent = this.gameObject.transform;
        infoParent.transform.localPosition = Vector3.zero;
        infoParent.transform.localScale = Vector3.one;

        spTitleBg = UICreate.createUISprite(infoParent, "renwulan_Btn4", MainPanel.bottomLeft.transform.localPosition.x + 15f, 34f, null, MyUISettings.atlas2);
        spTitleBg.SetDimensions(30, 167);

        UILabel lblTitle = UICreate.createLabelType(spTitleBg.gameObject, JsonUtil.getString(data, "name"), 107, -13, 0, 26, 200, 22);
        UISprite infoBG = UICreate.createUISprite(spTitleBg.gameObject, "renwuzhuizong", 138, 16, null, null);
        infoBG.SetDimensions(245, 190);
        infoBG.depth = 1;
        BoxCollider box = infoBG.gameObject.AddComponent<BoxCollider>();
        box.size = new Vector3(245, 190, 0);

        copyAims = UICreate.createLabelType(infoBG.gameObject, "", 101, 0, 0, 1, 1, 18);
        copyAims.pivot = UIWidget.Pivot.TopLeft;
        copyAims.depth = 2;
        copyAims.spacingY = 4;
        copyAims.transform.localPosition = new Vector3(-110 - 6, 88);
        copyAimsLabel = JsonUtil.getString(data, "tips");

        btnExpand = UICreate.createUISprite(spTitleBg.gameObject, "renwulan_Btn1", 0f, 30 * 1 + 65, onArrowChange, MyUISettings.atlas2);
        btnExpand.depth = 2;
        btnExpand.SetDimensions(30, 50);

        // The buttons and bubbles above must already exist, because rUpdateTelvarelYanFuben
        // touches them.
        if (FuBenManager.getInstance().ExpInfo == null)
        {
            updateCopyAimsLabel(0);
        }
        else
        {
            rUpdateTelvarelYanFuben(FuBenManager.getInstance().ExpInfo);
        }

        //每5s摇动一次小鹿和小樽
        InvokeRepeating("loopToShake", 2, 5);
    }

    void loopToShake()
    {
        // Clears tweens on objBtns before queuing new ones. Icons whose condition no longer holds
        // are snapped back to zero rotation.
        iTween.Stop(objBtns.gameObject);
        if (btnGuwu == null || btnXiaolv == null)
            return;

        if (isGuWuShake())
        {
            // Two calls, the second delayed 0.25 s, give two back-to-back wiggles lasting 0.5 s in
            // total.
            shakeIcon(btnGuwu.gameObject, 0);
            shakeIcon(btnGuwu.gameObject, 0.25f);
        }
        else
        {
            btnGuwu.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
        }

        if (isXiaolvShake())
        {
            shakeIcon(btnXiaolv.gameObject, 0);
            shakeIcon(btnXiaolv.gameObject, 0.25f);
        }
        else
        {
            btnXiaolv.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
        }
    }

    /// <summary>
    /// Chains three local z rotations by delay: to -20 over 0.0625 s, then to +20 over 0.125 s
    /// starting at delay+0.0625, then back to 0 over 0.0625 s starting at delay+0.1875. One call
    /// therefore spans 0.25 s.
    /// </summary>
    void shakeIcon(GameObject obj, float delay)
    {
        iTween.RotateTo(obj, iTween.Hash("z", -20, "time", 0.0625f, "easeType", iTween.EaseType.easeInOutExpo, "islocal", true, "loopType", "none", "delay", delay));
        iTween.RotateTo(obj, iTween.Hash("z", 20, "time", 0.125f, "easeType", iTween.EaseType.easeInOutExpo, "islocal", true, "loopType", "none", "delay", delay + 0.0625f));
        iTween.RotateTo(obj, iTween.Hash("z", 0, "time", 0.0625f, "easeType", iTween.EaseType.easeInOutExpo, "islocal", true, "loopType", "none", "delay", delay + 0.1875d));
    }

    bool isGuWuShake()
    {
        // Shakes while no panel data exists or while either count is under 5. For example,
        // goldTimes 5 with gemTimes 3 still shakes, but 5 and 5 does not.
        return panelInfo == null || (panelInfo.goldTimes < 5 || panelInfo.gemTimes < 5);
    }

    bool isXiaolvShake()
    {
        // Shakes while the role lacks any buff of type 40100.
        return !BuffManager.getInstance().isRoleHasBuffByType(40100);
    }

    bool isLowLevel()
    {
        return PlayerData.getInstance().data.level <= 200;
    }

    /// <summary>
    /// Collapsing slides infoParent to x -300 while the arrow moves to local x 300, so the arrow
    /// stays near its screen spot; expanding returns both.
    /// </summary>
    void onArrowChange(GameObject go)
    {
        UISprite sprite = go.GetComponent<UISprite>();
        if (sprite.spriteName == "renwulan_Btn1")
        {
            sprite.spriteName = "renwulan_Btn4right";

            TweenPosition position = TweenPosition.Begin(infoParent, 0.1f, new Vector3(-300f, 0f, 0f));
            position.method = UITweener.Method.EaseIn;
            TweenPosition positionBtn = TweenPosition.Begin(sprite.gameObject, 0.1f, new Vector3(300f, 95f, 0f));
            positionBtn.method = UITweener.Method.EaseIn;
        }
        else
        {
            sprite.spriteName = "renwulan_Btn1";

            TweenPosition position = TweenPosition.Begin(infoParent, 0.1f, new Vector3(0, 0f, 0f));
            position.method = UITweener.Method.EaseIn;
            TweenPosition positionBtn = TweenPosition.Begin(sprite.gameObject, 0.1f, new Vector3(0, 95f, 0f));
            positionBtn.method = UITweener.Method.EaseIn;
        }
    }

    #region 更新文本 Label
    private void updateCopyAimsLabel(int wave=0,int kill=0,double exp=0,double inspirePer=0,double potionPer=0,double groupPer=0)
    {
        string inspireStr = "";
        string potionStr = "";
        string groupStr = "";
        // Each rate is a fraction shown as a truncated percentage, so 0.255 becomes 25%. An exact
        // zero shows a localized text instead.
        if (inspirePer == 0)
        {
            inspireStr = LanUtil.getValue(310454);//"无";
        }
        else
        {
            inspireStr = ((int)(inspirePer*100)) + "%";
        }

        if (potionPer == 0)
        {
            potionStr = LanUtil.getValue(310454);//"无";
        }
        else
        {
            potionStr = ((int)(potionPer*100)) + "%";
        }

        // A zero group rate uses a different localized text from the two rates above.
        if (groupPer == 0)
        {
            groupStr = LanUtil.getValue(310455);//"未组队";
        }
        else
        {
            groupStr = ((int)(groupPer * 100)) + "%";
        }
        // copyAimsLabel takes six slots: wave, kill, exp (cast to long and formatted by
        // NumberUtil.FormatCount), then the three rate strings.
        copyAims.text = string.Format(copyAimsLabel, wave, kill, NumberUtil.FormatCount((long)exp), inspireStr, potionStr, groupStr);
    }
    #endregion

    void guwuBuff(GameObject go)
    {
        // Opens the named tips module with the current panelInfo, which is null before the first
        // update.
        AppFacade.getInstance().SendNotification(NotificationName.MENU_Open, new ModuleParam("guwuTips", 0, 0, null, panelInfo));

    }

    void jingyanBuff(GameObject go)
    {
        AppFacade.getInstance().SendNotification(NotificationName.MENU_Open, new ModuleParam("xiaolvTips",0,0,null,panelInfo));
    }

    internal void rUpdateTelvarelYanFuben(object body)
    {
        // A body that is not a msg.ExpPanel becomes null, and the field reads below then throw.
        panelInfo = body as msg.ExpPanel;
        // Rebroadcasts the same body as UpdateGuwuInfo.
        AppFacade.getInstance().SendNotification(NotificationName.UpdateGuwuInfo, body);
        updateCopyAimsLabel(panelInfo.wave,panelInfo.kill,panelInfo.exp,panelInfo.inspirePer,panelInfo.potionPer,panelInfo.groupPer);
        // When neither buff is worth prompting, the repeating shake is cancelled and both icons
        // are reset; this method never restarts it.
        if (!isXiaolvShake() && !isGuWuShake())
        {
            CancelInvoke("loopToShake");
            btnGuwu.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
            btnXiaolv.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
        }
        spGuWuPaoPao.gameObject.SetActive(isLowLevel() && isGuWuShake());
        spXiaoLvPaoPao.gameObject.SetActive(isLowLevel() && isXiaolvShake());
        lblXiaolvPaoPao.gameObject.SetActive(isLowLevel() && isXiaolvShake());
    }
}
