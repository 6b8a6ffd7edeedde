/*
 * Builds the recharge screen: a vertically scrolling grid of recharge options, four per row, above
 * the player's gold and bind-gold totals. OnStart loads the option list into the static
 * chargeList, registers a ChargeMediator and starts loading the vip atlas. InitUI runs only from
 * that load callback, because the option sprites draw from the atlas. Clicking entry 0 opens a
 * box-details window, any other entry starts an SDK payment, and flyImage then refreshes the
 * purchase state and the totals. Bonus tags are kept in a static map keyed by charge index, so
 * UpdateGetBindGoldUI can hide them without an instance; destroy clears that map and reverses
 * OnStart's registration and notifications.
 */
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;


public class ChargeWindow : Window
{
    private ChargeMediator mediator;

    private UIScrollView ScrollView;

    private LuaButtonList buttonList;

    private UIAtlas vipAtlas;

    private bool showBoxWindow;

    private UIGrid grid;

    private UISprite contentBG;

    private UILabel limitTxt;

    /// <summary>
    /// Collider of entry 0; SetBoxBuyInfo turns it off once the box is bought.
    /// </summary>
    public static BoxCollider collider;

    private UISprite redPoint;

    private GameObject rechargeGo;

    private long roleId;

    public static List<ChargeOption> chargeList;

    /// <summary>
    /// Bonus-tag objects keyed by chargeInfo index. SetGiveBandYuan fills the map, and it is
    /// cleared on every rebuild and on destroy, because Dictionary.Add throws on a repeated key.
    /// </summary>
    private static Dictionary<int, GameObject> getBindGold = new Dictionary<int, GameObject>();

    /// <summary>
    /// goldBum and goldBumBand are created in InitUI; SetMoney and PlayeAnimationEnd read them, so
    /// those methods need InitUI to have run first.
    /// </summary>
    private static UILabel goldBum;

    private static UILabel goldBumBand;


    protected override void OnStart()
    {
        initChargeOption();
        gameObject.name = "ChargeWindow";
        setSize(1000, 527);
        z = -400;
        mediator = new ChargeMediator(this);
        AppFacade.getInstance().RegisterMediator(mediator);

        LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath("vip").Replace("?", ""), loadVipAtlas, null, null, null, 2);

        // These two notifications are sent with false here and with true in destroy, so they stay
        // paired over the window's life.
        AppFacade.getInstance().SendNotification("sSetHellTelvarelModel", false);
        AppFacade.getInstance().SendNotification("rSingleBagEff", false);

        // The VIP charge tab's red point is cleared only on first login, and only if it is
        // currently showing.
        if (ChargeData.getInstance().isFirstLogin == 1 && RedPointManager.GetInstance().IsShow(RedPointType.TabVIPCharge))
        {
            AppFacade.getInstance().SendNotification("sChangeRedPoint");
            RedPointManager.GetInstance().SetState(RedPointType.TabVIPCharge, false);
        }
    }

    private void loadVipAtlas(LoadParam param)
    {
        vipAtlas = param.uiatlas;
        InitUI();
    }

    public override void SetOpenData(object data)
    {
        // Any non-null data, whatever it contains, makes OnLaterStart open the box details one
        // second later.
        if (data != null)
        {
            showBoxWindow = true;
        }
    }


    private void InitUI()
    {
        updateReaderQ(3470);

        GameObject buttonListObj = new GameObject("ButtonList");
        buttonList = buttonListObj.AddComponent<LuaButtonList>();
        buttonListObj.layer = content.layer;
        buttonListObj.transform.parent = content.transform;
        buttonList.setType(19, "ChargeWindow", "ButtonSwitch");


        ScrollView = UICreate.create<UIScrollView>(base.gameObject, 145f, -197f);
        ScrollView.panel.depth = getParentDepth() + 1;
        ScrollView.gameObject.name = "ScrollView";
        ScrollView.movement = UIScrollView.Movement.Vertical;
        // The clip region is 962 by 435, with four 236-wide columns and 215-unit rows.
        ScrollView.panel.baseClipRegion = new Vector4(353, -105, 962f, 435f);
        ScrollView.panel.clipping = UIDrawCall.Clipping.SoftClip;
        grid = UICreate.create<UIGrid>(ScrollView.gameObject, 0, 0);
        grid.cellHeight = 215;
        grid.cellWidth = 236;
        grid._maxPerLine = 4;
        SetChargeData();

        UISprite hadGold = UICreate.createUISprite(base.gameObject, "board2", 118, -554);
        hadGold.SetDimensions(160, 30);
        UISprite hadGoldIcon = UICreate.createUISprite(hadGold.gameObject, "money_3", -80, 0);
        hadGoldIcon.depth = hadGold.depth + 1;
        goldBum = UICreate.createLabelType(hadGold.gameObject, PlayerData.getInstance().data.moneyData.gold.ToString(), 101, 0, 0, 1, 1, 22);
        goldBum.pivot = UIWidget.Pivot.Center;
        goldBum.color = new Color(30 / 255f, 30 / 255f, 30 / 255f); ;

        goldBum.transform.localPosition = Vector2.zero;

        UISprite hadGoldBand = UICreate.createUISprite(base.gameObject, "board2", 315, -554);
        hadGoldBand.SetDimensions(160, 30);
        UISprite hadGoldBandIcon = UICreate.createUISprite(hadGoldBand.gameObject, "money_2", -80, 0);
        hadGoldBandIcon.depth = hadGoldBand.depth + 1;
        goldBumBand = UICreate.createLabelType(hadGoldBand.gameObject, PlayerData.getInstance().data.moneyData.bind_gold.ToString(), 101, 0, 0, 1, 1, 22);
        goldBumBand.color = new Color(30 / 255f, 30 / 255f, 30 / 255f); ;
        goldBumBand.pivot = UIWidget.Pivot.Center;
        goldBumBand.transform.localPosition = Vector2.zero;

        UILabel charge_Tip = UICreate.createLabelType(base.gameObject, LanUtil.getValue("109102"), 124, 410, -563, 1, 1, 22);
        charge_Tip.pivot = UIWidget.Pivot.Right;
        charge_Tip.effectStyle = UILabel.Effect.None;
        charge_Tip.transform.localPosition = new Vector3(975, -554);
    }

    private void checkOtherWinNewBie()
    {
    }

    protected override void OnLaterStart()
    {
        base.OnLaterStart();
        abv.gameObject.SetActive(true);

        contentBG = UICreate.createUISprite(content, "board2", 500, -230);
        contentBG.SetDimensions(970, 440);
        contentBG.depth = abu.depth + 1;


        if (showBoxWindow)
        {
            // Invoke finds its target by method name, so renaming OpenBoxWindow makes this call do
            // nothing.
            Invoke("OpenBoxWindow", 1f);
        }

    }

    private void OpenBoxWindow()
    {
        // Shows the same tool list that entry 0 opens in BuyOption.
        BoxDetailsWindow.getInstance().showWindow(chargeList[0].toolList);
    }

    /// <summary>
    /// Once the box is bought, entry 0's label text changes and the entry stops taking clicks;
    /// otherwise its collider is turned back on. limitTxt and collider are created in
    /// SetChargeData, so this must run after the grid is built.
    /// </summary>
    private void SetBoxBuyInfo(bool isBuy)
    {
        if (isBuy)
        {
            limitTxt.text = LanUtil.getValue(LanUtil.getValue(310821));
            collider.enabled = false;
        }
        else
        {
            collider.enabled = true;
        }
    }

    private void SetChargeData()
    {
        getBindGold.Clear();
        int line = 0;

        // Rows are rounded up: 10 options give 10/4 + 1 = 3 rows, and 8 options give 2. Each row
        // gets a divider bar at y = 106 − 216·row, so 106, −110 and −326.
        if (chargeList.Count % 4 > 0)
            line = chargeList.Count / 4 + 1;
        else
            line = chargeList.Count / 4;

        for (int j = 0; j < line; j++)
        {
            UISprite backLine = UICreate.createUISprite(ScrollView.gameObject, "CZ_ganzi", 144 + 209f, -216 * j + 106, BuyOption, vipAtlas);
            backLine.SetDimensions(940, 14);
        }

        for (int i = 0; i < chargeList.Count; i++)
        {
            UISprite vip_Box = UICreate.createUISprite(grid.gameObject, "CZ_bg", 0, 0, BuyOption, vipAtlas);
            // BuyOption parses this name back into the option index, so it must stay a plain
            // number.
            vip_Box.gameObject.name = i.ToString();
            vip_Box.gameObject.AddComponent<UIDragScrollView>();
            if (i == 0)
            {
                // Kept so SetBoxBuyInfo can block repeat box purchases. It is disabled here and
                // then set by UpdateRechargeState at the end of this method.
                collider = vip_Box.GetComponent<BoxCollider>();
                collider.enabled = false;
            }

            string str_unit = LanUtil.getValue(310822);

            // The format "###,###" adds thousands separators, so 6480 becomes "6,480"; an RMB of 0
            // formats as an empty string.
            string str_count = chargeList[i].RMB.ToString("###,###");

            UILabel text1 = null;

            text1 = UICreate.createLabelType(vip_Box.gameObject, str_count + str_unit, 132025, 0, -80, 100, 30, 25);


            text1.overflowMethod = UILabel.Overflow.ResizeFreely;
            text1.MakePixelPerfect();
            text1.pivot = UIWidget.Pivot.Center;
            text1.depth = vip_Box.depth + 2;
            text1.transform.localPosition = new Vector3(0, -80, 0);

            // The first eight options use icons CZ_icon1 to CZ_icon8; later options reuse
            // CZ_icon8.
            if (i < 8)
            {
                UISprite icon_B = UICreate.createUISprite(vip_Box.gameObject, "CZ_icon" + (i + 1), 0, 0, null, vipAtlas);
                icon_B.depth = vip_Box.depth + 1;
            }
            else
            {
                UISprite icon_B = UICreate.createUISprite(vip_Box.gameObject, "CZ_icon8", 0, 0, null, vipAtlas);
                icon_B.depth = vip_Box.depth + 1;
            }

            switch (i)
            {
                case 0:
                    UISprite sprite = UICreate.createUISprite(vip_Box.gameObject, "tab_bq1", 61, 50, null);
                    sprite.depth = vip_Box.depth + 1;
                    limitTxt = UICreate.createLabel(sprite.gameObject, LanUtil.getValue("109103"), 0, 0, 100, 30, 20);
                    limitTxt.effectStyle = UILabel.Effect.None;
                    limitTxt.fontSize = 20;
                    limitTxt.transform.eulerAngles = new Vector3(0, 0, -45);
                    limitTxt.transform.localPosition = new Vector2(-8, 39);
                    limitTxt.overflowMethod = UILabel.Overflow.ShrinkContent;
                    limitTxt.SetDimensions(76, 36);
                    limitTxt.depth = sprite.depth + 1;

                    UILabel limit = UICreate.createLabelType(vip_Box.gameObject, LanUtil.getValue(LanUtil.getValue(310823)), 127022, -7, 65);
                    limit.depth = 1;
                    // continue skips SetGiveBandYuan, so entry 0 shows no gold amount and no bonus
                    // tag.
                    continue;
            }
            SetGiveBandYuan(i, vip_Box);

        }
        UpdateRechargeState();
    }

    /// <summary>
    /// Shows option i's obtainYuanBao. When chargeInfo[i].count is zero or less, it also adds a tag
    /// showing giveBandYuan. chargeInfo is read with the same i as chargeList, so the two lists
    /// must share order and chargeInfo must be at least as long.
    /// </summary>
    private void SetGiveBandYuan(int i, UISprite vip_Box)
    {
        UISprite sp1 = UICreate.createUISprite(vip_Box.gameObject, "money_3", -89, 69);
        sp1.SetDimensions(35, 28);
        sp1.depth = vip_Box.depth + 1;
        UILabel l1 = UICreate.createLabelType(sp1.gameObject, "x" + chargeList[i].obtainYuanBao, 125018, 16, 2, 1, 1, 18);
        l1.pivot = UIWidget.Pivot.Left;
        l1.transform.localPosition = new Vector3(16, 0, 0);

        if (ChargeData.getInstance().chargeInfo[i].count <= 0)
        {
            UISprite tag = UICreate.createUISprite(vip_Box.gameObject, "CZ_biaoqian", 61, -35, null, vipAtlas);
            tag.depth = vip_Box.depth + 1;
            UILabel priceLb = UICreate.createLabelType(tag.gameObject, LanUtil.getValue(LanUtil.getValue(310824)), 125020, -3, 20);

            UISprite sp2 = UICreate.createUISprite(tag.gameObject, "money_2", 25, -13, null, null);
            sp2.SetDimensions(35, 28);
            sp2.depth = tag.depth + 1;
            UILabel l2 = UICreate.createLabelType(sp2.gameObject, chargeList[i].giveBandYuan + "", 125018, -20, 2, 1, 1, 18);

            l2.pivot = UIWidget.Pivot.Right;
            l2.transform.localPosition = new Vector3(-18, 2, 0);

            // The key is the chargeInfo index rather than i, which matches what
            // UpdateRechargeState passes to UpdateGetBindGoldUI.
            getBindGold.Add(ChargeData.getInstance().chargeInfo[i].index, tag.gameObject);


            UISprite sprite = UICreate.createUISprite(tag.gameObject, "tab_bq1", 0, 85, null);
            sprite.depth = vip_Box.depth + 1;
            // This local limitTxt is separate from the field that SetBoxBuyInfo updates.
            UILabel limitTxt = UICreate.createLabel(sprite.gameObject, LanUtil.getValue(LanUtil.getValue(310825)), 0, 0, 100, 30, 20);
            limitTxt.effectStyle = UILabel.Effect.None;
            limitTxt.fontSize = 22;
            limitTxt.transform.eulerAngles = new Vector3(0, 0, -45);
            limitTxt.transform.localPosition = new Vector2(2, 30);
            limitTxt.depth = sprite.depth + 1;
        }

    }



    /// <summary>
    /// Indices not in the map are ignored, so calls made before the grid exists or after destroy do
    /// nothing.
    /// </summary>
    public static void UpdateGetBindGoldUI(int i, bool show)
    {
        if (getBindGold.ContainsKey(i))
        {
            getBindGold[i].SetActive(show);
        }
    }


    private void BuyOption(GameObject go)
    {
        // Stored so flyImage can play its effect on the option that was paid for.
        rechargeGo = go;
        int money = 0;
        int num = int.Parse(go.name);
        int index = 0;
        switch (num)
        {
            case 0:
                BoxDetailsWindow.getInstance().showWindow(chargeList[0].toolList);
                break;
            default:
                money = chargeList[num].RMB;
                index = chargeList[num].index;
                if (SDKInterface.Instance != null)
                {
                    ChargeOption chargeOption = chargeList[num];

                    // The option's name and description are saved in ChargeData before the payment
                    // starts. Nothing happens when no SDK instance exists.
                    ChargeData.getInstance().SetChargeData(chargeOption.name,chargeOption.Des);
                    SDKInterface.Instance.StartWork(money, index);
                    
                }

                break;
        }
    }



    private void ClickOk()
    {
    }



    private void initChargeOption()
    {
        chargeList = VipConfig.getRechargeOption();
    }

    /// <summary>
    /// Parses each label's number, compares it with the current amount and rewrites the label only
    /// when they differ. For example, text "1000" with gold 1200 becomes "1200".
    /// </summary>
    public void SetMoney()
    {
        double num = PlayerData.getInstance().data.moneyData.gold;
        double num2 = PlayerData.getInstance().data.moneyData.bind_gold;
        if (long.Parse(goldBum.text) != num)
        {
            goldBum.text = num.ToString();
        }
        if (long.Parse(goldBumBand.text) != num2)
        {
            goldBumBand.text = num2.ToString();
        }
    }

    /// <summary>
    /// Scales the object to double size. When the tween finishes, iTween calls PlayeAnimationEnd by
    /// name on this window's GameObject, which returns both amount labels to normal scale.
    /// </summary>
    private void UpdateGold(GameObject go, double data)
    {
        iTween.ScaleTo(go, iTween.Hash(new object[]
		{
			"scale",
			new Vector3(2f, 2f, 1f),
			"time",
			0.5f,
			"speed",
			4f,
			"oncomplete",
			"PlayeAnimationEnd",
			"oncompletetarget",
			base.gameObject
		}));
    }

    private void PlayeAnimationEnd()
    {
        iTween.ScaleTo(goldBum.gameObject, new Vector3(1f, 1f, 1f), 0.5f);
        iTween.ScaleTo(goldBumBand.gameObject, new Vector3(1f, 1f, 1f), 0.5f);
    }

    /// <summary>
    /// Runs after a purchase. It refreshes the bonus tags and box state, plays an effect on the
    /// last clicked option and destroys it after 5 seconds, updates the totals, and sends
    /// StartWorkBack "0" to the SDK.
    /// </summary>
    public void flyImage()
    {
        UpdateRechargeState();
        if (rechargeGo != null)
        {
            UIEffect uIEffect = UICreate.createEffect(rechargeGo, UrlManager.ModelPath("GUI_chongzhiyb", "effects/fight"), 110, -115, 0f, loadOver, true);
            UnityEngine.Object.Destroy(uIEffect.gameObject, 5f);
        }
        SetMoney();
        SDKInterface.SendMessage("StartWorkBack", "0");
    }

    private void loadOver(GameObject go)
    {
        EffectUtil.SetRenderQueueAdd(go.transform, 3990);
    }


    /// <summary>
    /// Any option whose chargeInfo count is above zero has its bonus tag hidden.
    /// </summary>
    private void UpdateRechargeState()
    {
        SetBoxBuyInfo(ChargeData.getInstance().isBuyBox);
        ChargeData data = ChargeData.getInstance();
        for (int i = 0; i < data.chargeInfo.Count; i++)
        {
            if (data.chargeInfo[i].count > 0)
            {
                UpdateGetBindGoldUI(data.chargeInfo[i].index, false);
            }
        }
    }

    public override void destroy()
    {
        // Clearing the static map first means a later UpdateGetBindGoldUI call finds no tags from
        // this window.
        getBindGold.Clear();
        AppFacade.getInstance().RemoveMediator(mediator.MediatorName);
        AppFacade.getInstance().SendNotification("sSetHellTelvarelModel", true);
        AppFacade.getInstance().SendNotification("rSingleBagEff", true);
        base.destroy();
    }
}
