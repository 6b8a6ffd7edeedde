/*
 * Builds and drives the in-dungeon side panel for a guard-the-city copy: a collapsible info box
 * with two tabs (wave objectives and a damage ranking), up to three radial health rings for the
 * defended towers, and two on-screen notices. initUI creates every widget from the panel's data,
 * then seeds the display from the snapshots FuBenManager already holds. The public update methods
 * later overwrite the same widgets when new messages arrive. Countdowns run on MonoBehaviour
 * InvokeRepeating in one-second steps rather than in Update, and each is cancelled before it is
 * restarted, so two never tick at once.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

public class CopyGuardCityPanel:BaseCopyInfoPanel
{
    private enum btnType
    {
        baseInfo = 1,
        rankInfo = 2,
    }

    private GameObject infoParent;

    UILabel titleLabel;
    UISprite infoBG;

    UILabel copyAims;
    /// <summary>
    /// Format string from the panel data's "tips" entry; updateCopyAimsLabel formats it with five
    /// arguments in this order: current wave, total waves, kill count, exp and seconds left.
    /// </summary>
    private string copyAimsLabel;
    /// <summary>
    /// Seconds left in the wave warning countdown; updataTimer shows it, then decrements it once
    /// per second.
    /// </summary>
    private int curTimer = 0;
    private msg.FactionGuardInfo Info;

    GameObject tabContainer;
    GameObject taskContainer;
    public UISprite btnExpand;


    List<CustomInlayButton> btnList = new List<CustomInlayButton>();

    GameObject baseInfoPanel;
    GameObject rankInfopanel;
    List<UILabel> rankNameList = new List<UILabel>();
    List<UILabel> rankDamageList = new List<UILabel>();
    msg.FactionGuardDamage rankInfo;
    UILabel myRank;
    UILabel myDamage;

    UISprite GuardTips;
    UILabel GuardTimer;

    msg.FactionGuardObjInfo ObjInfo;


    /// <summary>
    /// Health ring per tower, keyed by the tower's occ number as a string; updataGuardObj looks
    /// rings up by the same key.
    /// </summary>
    Dictionary<string, UIAtlasSimpleBg> headBG_xueDec = new Dictionary<string, UIAtlasSimpleBg>();
    /// <summary>
    /// Fixed positions for the tower rings, used in creation order by intHead; there are three
    /// slots, so at most three towers can be placed.
    /// </summary>
    Vector3[] headPoint = { new Vector3(-270f, -60f, 0f), new Vector3(-183f, -60f, 0f), new Vector3(-100f, -140f, 0f) };
    int intHeadCount = 0;

    /// <summary>
    /// Seconds left on the guard countdown shown in GuardTimer.
    /// </summary>
    int curEndTimer = 0;

    protected override void registerMediator()
    {
        AppFacade.getInstance().RegisterMediator(new CopyGuardCityMediator(this));
    }


    protected override void removeMediator()
    {
        AppFacade.getInstance().RemoveMediator(CopyGuardCityMediator.NAME);
    }

    protected override void initUI()
    {
        base.initUI();

        // Everything that slides when the arrow is toggled hangs under this container, so one
        // tween moves the whole info box.
        infoParent = new GameObject();
        infoParent.name = "infoParent";
        infoParent.transform.parent = gameObject.transform;
        infoParent.transform.localPosition = Vector3.zero;
        infoParent.transform.localScale = Vector3.one;

        spTitleBg = UICreate.createUISprite(infoParent, "renwulan_Btn4", MainPanel.bottomLeft.transform.localPosition.x + 15, 34, null, MyUISettings.atlas2);
        spTitleBg.SetDimensions(30, 167);
        tabContainer = UICreate.createGameObject(spTitleBg.gameObject, 0f, 36f);
        tabContainer.transform.name = "TabContainer";

        infoBG = UICreate.createUISprite(spTitleBg.gameObject, "renwuzhuizong", 137, 10);
        infoBG.depth = 1;
        infoBG.SetDimensions(245, 186);
        infoBG.gameObject.AddComponent<BoxCollider>().size = new Vector3(245, 176);

        taskContainer = UICreate.createGameObject(infoBG.gameObject, 0f, 0f);

        btnExpand = UICreate.createUISprite(spTitleBg.gameObject, "renwulan_Btn1", 0, 95, onArrowChange, MyUISettings.atlas2);
        btnExpand.depth = 2;
        btnExpand.SetDimensions(30, 50);

        baseInfoPanel = UICreate.createGameObject(taskContainer, 0f, 0f);
        copyAims = UICreate.createLabelType(baseInfoPanel.gameObject, "", 101, 0, 0, 1, 1, 15);
        copyAims.pivot = UIWidget.Pivot.TopLeft;
        copyAims.transform.localPosition = new Vector3(-116, 80);
        copyAims.depth = 2;
        copyAims.spacingY = 7;
        // Read here, before any update runs, because updateCopyAimsLabel formats with it.
        copyAimsLabel = JsonUtil.getString(data, "tips");
        

        rankInfopanel = UICreate.createGameObject(taskContainer, 0f, 75f);
        // Five ranking rows spaced 25 units apart (y = 0, -25, ..., -100). Each damage label is a
        // child of its name label, so hiding a name row in updataRank hides its damage too.
        for (int i = 0; i < 5; i++)
        {
            UILabel tempLabel = UICreate.createLabelType(rankInfopanel, LanUtil.getValue(310429), 139018, -115, i * -25, 1, 1, 20);
            tempLabel.pivot = UIWidget.Pivot.Left;
            tempLabel.transform.localPosition = new Vector3(-115, i * -25);
            tempLabel.depth = infoBG.depth + 1;
            rankNameList.Insert(i, tempLabel);
            UILabel tempLabe2 = UICreate.createLabelType(tempLabel.gameObject, LanUtil.getValue(310430), 139018, 230, 0, 1, 1, 20);
            tempLabe2.pivot = UIWidget.Pivot.Right;
            tempLabe2.transform.localPosition = new Vector3(230, 0);
            tempLabe2.depth = infoBG.depth + 1;
            rankDamageList.Insert(i, tempLabe2);
        }
        rankInfopanel.gameObject.SetActive(false);

        // The own-rank row sits below the fifth row at y = -130 and is never hidden by updataRank.
        myRank = UICreate.createLabelType(rankInfopanel, LanUtil.getValue(310431), 131018, -115, -130, 1, 1, 20);
        myRank.pivot = UIWidget.Pivot.Left;
        myRank.transform.localPosition = new Vector3(-115, -130);
        myRank.depth = infoBG.depth + 1;
        myDamage = UICreate.createLabelType(myRank.gameObject, LanUtil.getValue(310430), 131018, 230, 0, 1, 1, 20);
        myDamage.pivot = UIWidget.Pivot.Right;
        myDamage.transform.localPosition = new Vector3(230, 0);
        myDamage.depth = infoBG.depth + 1;

        // Creates the base-info tab, then the rank tab, so btnList[0] is base info and btnList[1]
        // is ranking; the lines below and OnClickTab rely on that order.
        for (int i = 1; i <= 2; i++)
        {
            createTabBtn(i);
        }
        // Start with the base-info tab highlighted (brown text, selected sprite) to match the
        // panel that is made visible just after.
        btnList[0].setTextlabelColor(new Color(130 / 255.0f, 70 / 255.0f, 10 / 255.0f));
        btnList[0].setSpriteName("renwulan_Btn2_1", "", "", "");
        btnList[1].setTextlabelColor(new Color(60 / 255.0f, 100 / 255.0f, 110 / 255.0f));
        btnList[1].setSpriteName("renwulan_Btn3", "", "", "");

        baseInfoPanel.gameObject.SetActive(true);
        rankInfopanel.gameObject.SetActive(false);


        // GuardTips and GuardTimer are parented to the panel itself, outside infoParent, so they
        // stay in place when the info box slides away; both start hidden until showTimerHint shows
        // them.
        GuardTips = UICreate.createUISprite(gameObject.gameObject, "xgnkq_jd", 0, -100);
        UILabel GuardTipsLabel = UICreate.createLabelType(GuardTips.gameObject, LanUtil.getValue(310432) + JsonUtil.getString(data, "GuardTips"), 101028, 0, 0);
        GuardTipsLabel.effectStyle = UILabel.Effect.Outline8;
        GuardTipsLabel.effectDistance = new Vector2(0.1f, 0.1f);
        GuardTipsLabel.applyGradient = true;
        GuardTipsLabel.gradientTop = new Color32(255, 250, 215, 255);
        GuardTipsLabel.gradientBottom = new Color32(255, 215, 35, 255);
        GuardTipsLabel.fontStyle = FontStyle.BoldAndItalic;

        GuardTips.gameObject.SetActive(false);
        GuardTimer= UICreate.createLabelType(gameObject.gameObject, LanUtil.getValue(310433), 101028, 0, 200);
        GuardTimer.effectStyle = UILabel.Effect.Outline8;
        GuardTimer.effectDistance = new Vector2(0.1f, 0.1f);
        GuardTimer.applyGradient = true;
        GuardTimer.gradientTop = new Color32(255, 250, 215, 255);
        GuardTimer.gradientBottom = new Color32(255, 215, 35, 255);
        GuardTimer.gameObject.SetActive(false);


        // Builds one health ring per tower entry; rings start empty (fillAmount 0) until
        // updataGuardObj reports hp. Each occ must be unique, because Dictionary.Add throws on a
        // repeated key.
        List<object> lt = JsonUtil.getMiniObject(data, "tower") as List<object>;
        for (int i = 0; i < lt.Count; i++)
        {
            int occ = JsonUtil.getInt(lt[i],"occ");
            int mainTower = JsonUtil.getInt(lt[i], "mainTower");
            UIAtlasSimpleBg UITEmpHead = intHead(occ.ToString(), mainTower);
            if (UITEmpHead != null)
            {
                headBG_xueDec.Add(occ.ToString(), UITEmpHead);
                headBG_xueDec[occ.ToString()].fillAmount = 0;
            }
        }
 
        // Seed the widgets from whatever snapshots FuBenManager already holds, since those
        // messages may have arrived before this panel was built; each one is skipped if it has not
        // been received yet.
        Info = FuBenManager.getInstance().FactionGuardInfo;

        rankInfo = FuBenManager.getInstance().FactionGuardDamage;
        ObjInfo = FuBenManager.getInstance().AllfactionGuardObjInfo;



        if (Info != null)
        {
            updateCopyAimsLabel(Info);
        }

        if (rankInfo != null)
        {
            updataRank(rankInfo);
        }

        if (ObjInfo != null)
        {
            updataGuardObj(ObjInfo);
        }

    }

    /// <summary>
    /// Index 1 makes the base-info tab at the top of the strip; any other index makes the rank tab
    /// 85 units lower. The GameObject names set here are what OnClickTab matches on.
    /// </summary>
    private void createTabBtn(int index)
    {
        CustomInlayButton UIBaseInfoBtn;
        if (index == 1)
        {
            UIBaseInfoBtn = UICreate.createCustomInlayButton(tabContainer, "baseInfoBtn", "renwulan_Btn2", "renwulan_Btn2_1", "", 0, 0, OnClickBtnTab);
            UIBaseInfoBtn.setText(LanUtil.getValue(LanUtil.getValue(310434)), false);
        }

        else
        {
            UIBaseInfoBtn = UICreate.createCustomInlayButton(tabContainer, "rankInfoBtn", "renwulan_Btn3_1", "renwulan_Btn3_1", "", 0, -85, OnClickBtnTab);
            UIBaseInfoBtn.setText(LanUtil.getValue(LanUtil.getValue(310435)), false);
        }
        UIBaseInfoBtn.needBold = false;
        UIBaseInfoBtn.setTextlabelColor(new Color(60 / 255.0f, 100 / 255.0f, 110 / 255.0f));
        UIBaseInfoBtn.initState = "click";
        UIBaseInfoBtn.SettextAotuScale(30, 70);
        UIBaseInfoBtn.plabelEffect = UILabel.Effect.None;

        UIBaseInfoBtn.width = 30;
        UIBaseInfoBtn.height = 97;

        btnList.Add(UIBaseInfoBtn);
    }

    private void OnClickBtnTab(GameObject go)
    {
        OnClickTab(go, true);
    }

    /// <summary>
    /// Swaps the highlight colour and sprite between the two tabs and shows the matching content
    /// panel; a null or unrecognised object leaves everything unchanged.
    /// </summary>
    private void OnClickTab(GameObject go, bool isClick = false)
    {
        string name = "";
        if (go)
            name = go.transform.name;

        if (name == "baseInfoBtn")
        {
            btnList[0].setTextlabelColor(new Color(130 / 255.0f, 70 / 255.0f, 10 / 255.0f));
            btnList[0].setSpriteName("renwulan_Btn2_1", "", "", "");
            btnList[1].setTextlabelColor(new Color(60 / 255.0f, 100 / 255.0f, 110 / 255.0f));
            btnList[1].setSpriteName("renwulan_Btn3", "", "", "");

            baseInfoPanel.gameObject.SetActive(true);
            rankInfopanel.gameObject.SetActive(false);
        }
        else if (name == "rankInfoBtn")
        {
            btnList[1].setTextlabelColor(new Color(130 / 255.0f, 70 / 255.0f, 10 / 255.0f));
            btnList[1].setSpriteName("renwulan_Btn3_1", "", "", "");
            btnList[0].setTextlabelColor(new Color(60 / 255.0f, 100 / 255.0f, 110 / 255.0f));
            btnList[0].setSpriteName("renwulan_Btn2", "", "", "");

            baseInfoPanel.gameObject.SetActive(false);
            rankInfopanel.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Stores the info and restarts the countdown; cancelling first keeps a previous countdown from
    /// ticking alongside the new one. With no warning time, the label is written at once with 0
    /// seconds.
    /// </summary>
    private void updateCopyAimsLabel(msg.FactionGuardInfo info)
    {
        Info = info;
        curTimer = info.warningTime;
        CancelInvoke("updataTimer");
        if (curTimer > 0)
        {
            InvokeRepeating("updataTimer", 0.0f, 1.0f);
        }
        else
        {
            copyAims.text = string.Format(copyAimsLabel, Info.curWave, Info.totalWave, Info.killCount, Info.exp, 0);
        }
    }

    /// <summary>
    /// Called every second, starting immediately. Tracing warningTime 3: the label shows 3, 2 and 1
    /// on three ticks, then the fourth tick finds 0 and stops, leaving the last text in place.
    /// </summary>
    private void updataTimer()
    {
        if (curTimer > 0)
        {
            copyAims.text = string.Format(copyAimsLabel, Info.curWave, Info.totalWave, Info.killCount, Info.exp, curTimer);
            curTimer -= 1;
        }
        else
        {
            CancelInvoke("updataTimer");
        }
    }

    /// <summary>
    /// Entry point for a fresh guard info message; the body must be a msg.FactionGuardInfo for
    /// updateCopyAimsLabel to read it.
    /// </summary>
    internal void rUpdate_PetCopyPanel(System.Object body)
    {
        Info = body as msg.FactionGuardInfo;

        updateCopyAimsLabel(Info);
    }

    /// <summary>
    /// The arrow's sprite name doubles as the open/closed state. Closing moves infoParent to x -300
    /// and the arrow to local x +300; because the arrow sits under infoParent, the two offsets
    /// cancel, so the arrow stays put while the box slides off. Opening returns both to their start
    /// positions over 0.1 s.
    /// </summary>
    private void onArrowChange(GameObject go)
    {
        UISprite us = go.GetComponent<UISprite>();
        if (us.spriteName == "renwulan_Btn1")
        {
            us.spriteName = "renwulan_Btn4right";
            TweenPosition.Begin(infoParent, 0.1f, new Vector3(-300f, 0, 0)).method = UITweener.Method.Linear;
            TweenPosition.Begin(us.gameObject, 0.1f, new Vector3(300f, 95, 0)).method = UITweener.Method.Linear;
        }
        else
        {
            us.spriteName = "renwulan_Btn1";
            TweenPosition.Begin(infoParent, 0.1f, new Vector3(0, 0, 0)).method = UITweener.Method.Linear;
            TweenPosition.Begin(us.gameObject, 0.1f, new Vector3(0, 95, 0)).method = UITweener.Method.Linear;
        }

    }


    /// <summary>
    /// Fills up to five rows from the ranking list in order and hides rows past its length; for
    /// example, a list of 3 shows rows 1 to 3 and hides rows 4 and 5. The player's own rank and
    /// damage are written in every case.
    /// </summary>
    public void updataRank(System.Object body)
    {
        rankInfo = body as msg.FactionGuardDamage;
        List<msg.DamageRank> rank = rankInfo.list;
        int rankCount = rankInfo.list.Count;

        for (int i = 1; i <= 5; i++)
        {
            if (rankCount >= i)
            {
                rankNameList[i - 1].text = rank[i - 1].rank + " " + rank[i - 1].name;
                rankDamageList[i - 1].text = rank[i - 1].damage + LanUtil.getValue(310436);
                rankNameList[i - 1].gameObject.SetActive(true);
            }
            else
                rankNameList[i - 1].gameObject.SetActive(false);

        }

        myRank.text = LanUtil.getValue(310437) + rankInfo.rank;
        myDamage.text = rankInfo.damage + LanUtil.getValue(310436);
       

    }

    /// <summary>
    /// Each ring's fill is curHp / totalHp; for example, 300 of 1200 hp fills 0.25 of the radial
    /// circle. Every occ in the message needs a ring created in initUI, or the dictionary lookup
    /// throws.
    /// </summary>
    public void updataGuardObj(System.Object msg)
    {
        msg.FactionGuardObjInfo ObjInfos = msg as msg.FactionGuardObjInfo;
        List<msg.FactionGuardObj> users = new List<msg.FactionGuardObj>(ObjInfos.list);
        for (int i = 0; i < users.Count; i++)
        {
            headBG_xueDec[users[i].occ.ToString()].fillAmount = (float)users[i].curHp / (float)users[i].totalHp;
        }
    }

    /// <summary>
    /// Type 0 shows the GuardTips banner for 3 seconds, restarting the 3 seconds if it is already
    /// shown. Any other type starts the GuardTimer countdown from the message's time, replacing any
    /// countdown already running.
    /// </summary>
    public void showTimerHint(System.Object msg)
    {
        msg.FactionGuardTips TimerHints = msg as msg.FactionGuardTips;

        if (TimerHints.type == 0)
        {
            if (IsInvoking("closeGuardTips"))
            {
                CancelInvoke("closeGuardTips");
            }
            Invoke("closeGuardTips", 3.0f);
            GuardTips.gameObject.SetActive(true);
        }
        else
        {
            if (IsInvoking("closeGuardTimer"))
            {
                CancelInvoke("closeGuardTimer");
            }
            curEndTimer = TimerHints.time;
            InvokeRepeating("closeGuardTimer", 0.0f, 1.0f);
            GuardTimer.gameObject.SetActive(true);
        }
    }


    /// <summary>
    /// Builds one ring at the next free headPoint slot: an outer sprite filled radially (the health
    /// ring), a backing ring one depth below it and the occ icon one depth above. Non-main towers
    /// are drawn at 90% scale. Incrementing intHeadCount is what moves the next ring to the next
    /// slot.
    /// </summary>
    private UIAtlasSimpleBg intHead(string iconStr, int mainTower)
    {
        UIAtlasSimpleBg UIEmpSpHeadBg = UICreate.createUIAtlasSimpleBg(objBtns, UrlManager.ModuleAtlasPath("gameCopy", "swxm_quan"), (int)headPoint[intHeadCount].x, (int)headPoint[intHeadCount].y, 68, 68);
        UIEmpSpHeadBg.setDepth(30);

        UIAtlasSimpleBg UIEmpSpHeadBg2 = UICreate.createUIAtlasSimpleBg(UIEmpSpHeadBg.gameObject, UrlManager.ModuleAtlasPath("gameCopy", "zddb_quan"), 0,0, 68, 68);
        UIEmpSpHeadBg2.setDepth(UIEmpSpHeadBg.depth-1);

        UIEmpSpHeadBg.type = UISprite.Type.Filled;
        UIEmpSpHeadBg.fillDirection = UISprite.FillDirection.Radial360;
        UIEmpSpHeadBg.fillAmount = 1.0f;
        if (mainTower == 0)
            UIEmpSpHeadBg.SetLocScale(0.9f, 0.9f, 0.9f);

        UISprite HeadImage = UICreate.createUISprite(UIEmpSpHeadBg.gameObject, iconStr, 0, 0, null, MyUISettings.atlas2);
        HeadImage.depth = UIEmpSpHeadBg.depth + 1;
        HeadImage.SetDimensions(63, 63);
        intHeadCount += 1;
        return UIEmpSpHeadBg;
    }

    private void closeGuardTips()
    {
        GuardTips.gameObject.SetActive(false);
    }

    /// <summary>
    /// Ticks each second: shows the time left, then counts down; at 0 it hides the label and stops
    /// repeating.
    /// </summary>
    private void closeGuardTimer()
    {
        if (curEndTimer>0)
        {
            GuardTimer.text = LanUtil.getValue(310438)+getStringForTimer(curEndTimer);
            curEndTimer -= 1;
        }
        else
        {
            GuardTimer.gameObject.SetActive(false);
            CancelInvoke("closeGuardTimer");
        }
    }

    /// <summary>
    /// Formats seconds as mm:ss, with a leading zero on minutes below 10; for example, 7 gives
    /// 00:07, 75 gives 01:15 and 605 gives 10:05.
    /// </summary>
    private string getStringForTimer(int timer)
    {
        string str = "";

        if (timer < 10)
        {
            return "00:0" + timer;
        }
        if (timer >= 10 && timer < 60)
        {
            return "00:" + timer;
        }

        if (timer >= 60 && timer < 600)
        {
            return "0" + timer / 60 + ":" + (timer % 60).ToString("00");
        }

        if (timer >= 600)
        {
            return "" + timer / 60 + ":" + (timer % 60).ToString("00");
        }

        return str;

    }











}
