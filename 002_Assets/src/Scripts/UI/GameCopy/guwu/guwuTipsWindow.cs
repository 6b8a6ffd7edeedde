/*
 * Lets the player buy an inspire buff inside a game copy, paying with copper (isSelect 1) or gold
 * (isSelect 2), by sending sGuwuBuff with 1 or 2. The ExpPanel from SetOpenData, later replaced
 * through refreshInfo, supplies goldTimes and gemTimes: goldTimes gates the copper path and
 * gemTimes the gold path at 5 each, and both buttons are disabled once their sum reaches 10.
 * GameCopyUtil.buyGuwuBuff blocks further requests after one is sent. The one-key button buys one
 * step at a time, each refreshInfo rerunning oneKeyGuwu until the limit is reached or a path stops
 * it.
 */
using System;
using UnityEngine;
using AssemblyCSharp;

public class guwuTipsWindow : SubWindow
{


    #region 状态

    private msg.ExpPanel panelInfo;
   
    private UILabel guwuTips, guwuTips1;
    private UISprite MoneyTips;
    private UILabel MoneyTips1;
    private UILabel useMoney, useMoney1;
    private ToolImage toolImg, toolImg1;

    private Button btnOnce;
    private Button btnOneKey;
    private CheckBox CopperBox, GoldBox;
    //enough状态
    private bool isGold = false;
    private bool isCopper = false;
    private bool isBindGold = false;
    private bool isOneKey = false;

    /// <summary>
    /// 1 selects copper, 2 gold; setBtnStatus forces 2 once goldTimes reaches 5.
    /// </summary>
    private int isSelect = 1;


    #endregion

    protected override void OnStart()
    {
        AppFacade.getInstance().RegisterMediator(new guwuTipsMediator(this));
        initUI();
    }

    public override void destroy()
    {
        base.destroy();
        // The literal has to match the name guwuTipsMediator registered under, or the mediator
        // stays registered.
        AppFacade.getInstance().RemoveMediator("guwuTipsMediator");
    }

    public override void SetOpenData(object data)
    {
        base.SetOpenData(data);
        if(data == null)
        {
            panelInfo = new msg.ExpPanel();
        }
        else
        {
            panelInfo = data as msg.ExpPanel;
        }
    }
    #region initialization
    private void initUI()
    {
        this.setSize(490, 284);

        abt = LanUtil.getValue(181138);


        UISprite board2 = UICreate.createUISprite(this.gameObject, "board2", 0, 0);

        board2.SetDimensions(455, 196);
        board2.transform.localPosition = new Vector3(244, -112);


        // Rearms the purchase lock each time the window is built.
        GameCopyUtil.buyGuwuBuff = true;
     
        // Each purchase of either kind counts 10 here, e.g. goldTimes 2 and gemTimes 1 show 30.
        guwuTips = UICreate.createLabel(board2.gameObject, string.Format(LanUtil.getValue(309001), panelInfo.gemTimes * 10 + panelInfo.goldTimes * 10), 0, 0, 100, 30, 20);
        guwuTips.pivot = UIWidget.Pivot.Center;
        guwuTips.fontSize = 22;
        guwuTips.transform.localPosition = new Vector3(0, 70);
       
        CopperBox = UICreate.createCheckBox(board2.gameObject, LanUtil.getValue(309002), -155, 30);
        CopperBox.onClick = OnCheckBoxClick;
        CopperBox.name = "CopperBox";
        CopperBox.Selected = true;
        CopperBox.setLabelColor(new Color32(60, 100, 110, 255));
        CopperBox.transform.localPosition = new Vector3(-165, 20, 0);

        GoldBox = UICreate.createCheckBox(board2.gameObject, LanUtil.getValue(309003), -155, -10);
        GoldBox.onClick = OnCheckBoxClick;
        GoldBox.name = "GoldBox";
        GoldBox.Selected = false;
        GoldBox.setLabelColor(new Color32(60, 100, 110, 255));
        GoldBox.transform.localPosition = new Vector3(-165, -30, 0);

        // The 8000 and 20 in these cost labels are the amounts checkMoneyEnough and onUseBtn test
        // against.
        useMoney = UICreate.createLabelType(board2.gameObject, string.Format(LanUtil.getValue(309011), 8000), 124022, 0, 0, 1, 1, 20);
        useMoney.pivot = UIWidget.Pivot.Left;
        useMoney.transform.localPosition = new Vector3(-30, 17);
        useMoney.depth = 2;
        useMoney1 = UICreate.createLabelType(board2.gameObject, string.Format(LanUtil.getValue(309007), 20), 124022, 0, 0, 1, 1, 20);
        useMoney1.depth = 2;
        useMoney1.pivot = UIWidget.Pivot.Left;
        useMoney1.transform.localPosition = new Vector3(-30, -33);
        MoneyTips = UICreate.createUISprite(board2.gameObject, "icon_quan_ym", 145, 17);
        UILabel MoneyTips1 = UICreate.createLabelType(MoneyTips.gameObject, LanUtil.getValue(309008), 125, 0, 0, 1, 1, 20);
        MoneyTips1.pivot = UIWidget.Pivot.Center;
        MoneyTips1.transform.localPosition = Vector3.zero;
        // Hidden at first; checkMoneyEnough shows it when copper is short, setBtnStatus when
        // goldTimes reaches 5.
        MoneyTips.gameObject.SetActive(false);

        btnOnce = UICreate.createButton(this.gameObject, LanUtil.getValue(309005), 140, -242, 150, 50, 28);
        btnOnce.name = "btnOnce";
        btnOnce.styleName = "ButtonAutono";
        btnOnce.onClick = onUseBtn;

        btnOneKey = UICreate.createButton(this.gameObject, LanUtil.getValue(309006), 352, -242, 150, 50, 28);
        btnOneKey.name = "btnOneKey";
        btnOneKey.styleName = "ButtonOrange";
        btnOneKey.onClick = onUseBtn;

        guwuTips1 = UICreate.createLabelType(board2.gameObject, LanUtil.getValue(309004), 129022, 0, 0, 1, 1, 20);
        guwuTips1.pivot = UIWidget.Pivot.Center;
        guwuTips1.fontSize = 22;
        guwuTips1.transform.localPosition = new Vector3(150, -33);

        UILabel guwuTips2 = UICreate.createLabelType(board2.gameObject, LanUtil.getValue(309010), 124020, 0, 0, 1, 1, 20);
        guwuTips2.pivot = UIWidget.Pivot.Center;
        guwuTips2.transform.localPosition = new Vector3(0, -73, 0);



        checkMoneyEnough();
        setBtnStatus();
    }

    /// <summary>
    /// The flags are refreshed only here, at build time and from showGuwuTips, so later decisions,
    /// including one-key steps, use the balances seen at the last check.
    /// </summary>
    void checkMoneyEnough()
    {
        isCopper = MoneyConfig.isEnoughMoney(8000, 1);
        if (!isCopper)
        {
            MoneyTips.gameObject.SetActive(true);
        }
        
        isBindGold = MoneyConfig.isEnoughMoney(10, 2);
        isGold = MoneyConfig.isNewEnoughGold(20);
    } 
    #endregion

    #region 多选框


    /// <summary>
    /// Keeps the two boxes mutually exclusive and records the choice in isSelect.
    /// </summary>
    void OnCheckBoxClick(GameObject go)
    {
        if (go.name == "CopperBox")
        {
            isSelect = 1;
            CopperBox.Selected = true;
            GoldBox.Selected = false;
            
        }
        else if (go.name == "GoldBox")
        {
            isSelect = 2;
            CopperBox.Selected = false;
            GoldBox.Selected = true;
            
        }
    }
    #endregion

    #region 按钮事件注册
    void onUseBtn(GameObject go)
    {
        // Clicks do nothing while a sent request still holds the lock.
        if (!GameCopyUtil.buyGuwuBuff)
            return;
        if (go.name == "btnOnce")
        {
        if (isSelect == 1)
        {
            if (isCopper)
            { 
                AppFacade.getInstance().SendNotification("sGuwuBuff", 1);
                GameCopyUtil.buyGuwuBuff = false;
            }
            else
            {
                FloatTextControl.addCenterMulti(LanUtil.getValue(105209));
            }
        }
        else if (isSelect == 2)
        {
            // If isEnoughMoney(20, 2) also passes, the buff is bought at once; otherwise a confirm
            // dialog showing needGold(20) leads to gotoguwu.
            if (isGold)
            {
                if (MoneyConfig.isEnoughMoney(20, 2))
                {
                    gotoguwu();
                }
                else
                {
                    MyAlert.getInstance().showWindow(string.Format(LanUtil.getValue(110105),MoneyConfig.needGold(20)), gotoguwu, "", null, 0, false, 24, 520, 325, 480, false);
                }
            }
            else
            {
                // Without enough gold the charge window opens instead.
                AssemblyCSharp.AppFacade.getInstance().SendNotification("menuOpen", new AssemblyCSharp.ModuleParam("ChargeWindow", 0, 0, null,null));
            }
        }
        }
        else if (go.name == "btnOneKey")
        {
            // isOneKey keeps the chain alive: setBtnStatus calls oneKeyGuwu again after each
            // refresh.
            isOneKey = true;
            oneKeyGuwu();
        }
    }
    void gotoguwu()
    {
        AppFacade.getInstance().SendNotification("sGuwuBuff", 2);
        GameCopyUtil.buyGuwuBuff = false;
    }
    bool isgong = true;
    /// <summary>
    /// going is true until goyuanbao or canbuy runs; after that gold steps skip the dialog, and if
    /// canbuy ran, isgong false stops them entirely.
    /// </summary>
    bool going = true;
    /// <summary>
    /// Takes copper when it is affordable and goldTimes is under 5, otherwise gold while gemTimes
    /// is under 5. E.g. both affordable with goldTimes 5 and gemTimes 2: copper is skipped and the
    /// gold branch runs. Without copper or usable gold a message shows and the chain stops; with
    /// copper affordable, gold not, and goldTimes at 5, the charge window opens and the chain
    /// stops.
    /// </summary>
    void oneKeyGuwu()
    {
        if (!isCopper)
        {
            if (isGold && panelInfo.gemTimes < 5)
            {
                if (going)
                {
                    MyAlert.cancelEnable = true;
                    MyAlert.getInstance().showWindow(LanUtil.getValue(181070), goyuanbao, "", canbuy, 0, false, 24, 400, 250, 480, true);
                }
                else
                {
                    if (isgong)
                    {
                        goyuanbao();
                    }
                }

            }
            else
            {
                FloatTextControl.addCenterMulti(LanUtil.getValue(105209));
                isOneKey = false;
            }
        }
        else
        {
            if (!isGold)
            {
                
                if (isCopper && panelInfo.goldTimes < 5)
                {
                    AppFacade.getInstance().SendNotification("sGuwuBuff", 1);
                    GameCopyUtil.buyGuwuBuff = false;
                }
                else
                {
                    AssemblyCSharp.AppFacade.getInstance().SendNotification("menuOpen", new AssemblyCSharp.ModuleParam("ChargeWindow", 0, 0, null, null));
                    isOneKey = false;
                }
            }
            else if (isCopper && panelInfo.goldTimes < 5)
            {

                AppFacade.getInstance().SendNotification("sGuwuBuff", 1);
                GameCopyUtil.buyGuwuBuff = false;

            }
            else if (isGold && panelInfo.gemTimes < 5)
            {
                if (going)
                {
                MyAlert.cancelEnable = true;
                MyAlert.getInstance().showWindow(LanUtil.getValue(181070), goyuanbao, "", canbuy, 0, false, 24, 400, 250, 480, true);
                }
                else
                {
                    if (isgong)
                    {
                        goyuanbao();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Cancel of the gold dialog: stops later gold steps from running and sends menuOpen for
    /// guwuTips with the current panelInfo.
    /// </summary>
    void canbuy()
    {
        going = false;
        isgong = false;
        AssemblyCSharp.AppFacade.getInstance().SendNotification("menuOpen", new AssemblyCSharp.ModuleParam("guwuTips", -1, 0, null,panelInfo));

    }
    void goyuanbao()
    {

        AppFacade.getInstance().SendNotification("sGuwuBuff", 2);
        GameCopyUtil.buyGuwuBuff = false;
        going = false;
    }
    #endregion

    /// <summary>
    /// Takes a fresh ExpPanel; setBtnStatus then updates labels and buttons and, during a one-key
    /// chain, runs its next step.
    /// </summary>
    internal void refreshInfo(System.Object obj)
    {
        panelInfo = obj as msg.ExpPanel;
        setBtnStatus();
    }

    void setBtnStatus()//根据属性赋值
    {
        guwuTips.text = string.Format(LanUtil.getValue(309001), panelInfo.gemTimes * 10 + panelInfo.goldTimes * 10);
        // Once goldTimes reaches 5 the copper path is closed, so gold is selected and the copper
        // message shown.
        if (panelInfo.goldTimes >= 5)
        {
            isSelect = 2;
            CopperBox.Selected = false;
            GoldBox.Selected = true;
            MoneyTips.gameObject.SetActive(true);
        }
        btnOnce.enable = panelInfo.goldTimes + panelInfo.gemTimes < 10;
        btnOnce.SetBtnGray(panelInfo.goldTimes + panelInfo.gemTimes >= 10);
        btnOneKey.enable = panelInfo.goldTimes + panelInfo.gemTimes < 10;
        btnOneKey.SetBtnGray(panelInfo.goldTimes + panelInfo.gemTimes >= 10);
        if (isOneKey)
        {
            // The chain ends when the combined count reaches 10; otherwise the next step runs with
            // the new panel data.
            if (panelInfo.goldTimes + panelInfo.gemTimes >= 10)
            {
                isOneKey = false;
            }
            else
                oneKeyGuwu();
            
        }
    }
    internal void showGuwuTips()
    {
        // Rechecks balances first so later one-key steps see what was spent.
        checkMoneyEnough();
        // inspirePer is shown as a truncated percentage, e.g. 0.5 becomes 50.
        FloatTextControl.addCenterMulti(string.Format(LanUtil.getValue(181100), (int)(panelInfo.inspirePer * 100)));
    }
}
