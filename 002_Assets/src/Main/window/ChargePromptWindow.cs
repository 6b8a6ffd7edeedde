/*
 * Shows a quick-recharge prompt when the player is short of currency. A caller gets the single
 * instance from getInstance and calls ShowWindow, which sets the shortfall (leftGold) and the item
 * to display (vo). OnStart builds item packages from the VIP config's fastCharge list, matched to
 * the player's career and level, and then calls InitUI to lay out the panel. InitUI offers the
 * smallest recharge option that covers the shortfall. Each button either starts an SDK payment for
 * that option or opens the full charge window, and then closes the prompt.
 */
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

public class ChargePromptWindow : HintWindow
{
    private int pos_Z = -700;
    public enum chargeType { GOLD = 1 } // ShowWindow 的 moneyType: 1 元宝

    /// <summary>
    /// One package in the scrolling list: its title and the items picked for the player's career
    /// and level.
    /// </summary>
    private class ChargeItemMsg
    {
        public string title;

        public List<ToolVO> listItem;
    }

    private static ChargePromptWindow instance;

    private ToolVO vo;


    private List<ChargeItemMsg> itemsMsg;

    private int index;

    private List<ChargeOption> chargeList;
    private int leftGold;

    /// <summary>
    /// Creates the window lazily on a new GameObject named ChargePromptWindow and caches it in the
    /// static field. Later calls return the same component until Unity destroys it, when the null
    /// check creates a new one.
    /// </summary>
    public static ChargePromptWindow getInstance()
    {
        if (instance == null)
        {
            instance = new GameObject
            {
                name = "ChargePromptWindow"
            }.AddComponent<ChargePromptWindow>();
        }

        return instance;
    }

    protected override void OnStart()
    {
        hideBg = true;
        isAnyKey = false;

        itemsMsg = new List<ChargeItemMsg>();

        Dictionary<string, object> year6JCanYuHuoDongConfig = VipConfig.getVipConfig();

        List<object> list = JsonUtil.getMiniObject(year6JCanYuHuoDongConfig, "fastCharge") as List<object>;

        for (int i = 0; i < list.Count; i++)
        {
            ChargeItemMsg chargeItemMsg = new ChargeItemMsg();
            chargeItemMsg.title = JsonUtil.getString(list[i], "title");
            chargeItemMsg.listItem = new List<ToolVO>();
            // The per-career path holds rows whose first value is a level threshold and whose
            // other values are item ids passed to MoreUtil.getVoById.
            List<object> list2 = JsonUtil.getMiniObject(list[i], "itemList.ZhiYe" + PlayerData.getInstance().data.career + ".lvItem") as List<object>;
            // Scans from the last row back and uses the first row whose threshold the player has
            // reached, so rows are expected in rising level order. Example: with thresholds 1, 30
            // and 60 at level 45, the 60 row is skipped and the 30 row is used. If the player
            // reaches no threshold, the package keeps an empty item list.
            for (int num = list2.Count - 1; num >= 0; num--)
            {
                List<object> list3 = list2[num] as List<object>;
                int num2 = int.Parse(list3[0].ToString());
                if (PlayerData.getInstance().data.lvl < num2)
                {
                    continue;
                }

                for (int j = 1; j < list3.Count; j++)
                {
                    chargeItemMsg.listItem.Add(MoreUtil.getVoById(list3[j].ToString()));
                }

                break;
            }

            itemsMsg.Add(chargeItemMsg);
        }

        InitUI();
    }

    private void InitUI()
    {
        updateReaderQ(3650);
        // The transparent background goes to parent depth + 10. The parent depth is then raised by
        // 20, so widgets placed at getParentDepth() + 1 and higher draw above that background.
        PopupUtil.updateTransparentBgDepth(getParentDepth() + 10);

        setParentDepth(getParentDepth() + 20);

        gameObject.transform.localPosition = new Vector3(-83, 60, pos_Z);

        SimpleBg simpleBg = UICreate.createSimpleBg(content, UrlManager.GetImagesPath("bg/Kscz_bg.png"), 0, -70, 0, 0, 0f);

        // This collider is far larger than the panel, so clicks anywhere in a 2000 by 1000 area
        // around it land on the background and not on what lies behind.
        BoxCollider collider = simpleBg.gameObject.AddComponent<BoxCollider>();
        collider.size = new Vector2(2000, 1000);

        simpleBg.depth = getParentDepth() + 1;

        UISprite btnClose = UICreate.createUISprite(simpleBg.gameObject, "bg_kscz2", 332 + 63, 172 - 72, CloseClick);
        btnClose.depth = simpleBg.depth + 1;

        UILabel titleLabel = UICreate.createLabelType(simpleBg.gameObject, LanUtil.getValue(LanUtil.getValue(310815)), 125020, -65, 45);
        titleLabel.depth = simpleBg.depth + 1;

        titleLabel.pivot = UIWidget.Pivot.Center;

        titleLabel.transform.localPosition = new Vector3(-65, 45, 0);

        GameObject packObject = UICreate.createGameObject(simpleBg.gameObject, -65, -15);

        PackImage packImage = packObject.AddComponent<PackImage>();
        // vo, and leftGold on the next label, are the values ShowWindow stored.
        packImage.Value = vo;
        packImage.setPackImageDepth(simpleBg.depth + 1);

        UILabel leftGoldLabel = UICreate.createLabelType(packImage.gameObject, string.Format(LanUtil.getValue(LanUtil.getValue(310816)), leftGold), 124020);
        leftGoldLabel.pivot = UIWidget.Pivot.Left;
        leftGoldLabel.transform.localPosition = new Vector2(-70, -65);
        leftGoldLabel.depth = packImage.getDepth();

        UISprite moneyIcon = UICreate.createUISprite(leftGoldLabel.gameObject, "money_3", 0, 0);
        moneyIcon.pivot = UIWidget.Pivot.Center;
        // The label's pivot is on its left edge, so placing the icon at the label's width plus 25
        // puts it just after the text.
        moneyIcon.transform.localPosition = new Vector2(leftGoldLabel.width + 25, 0);
        moneyIcon.depth = leftGoldLabel.depth + 1;

        chargeList = VipConfig.getRechargeOption();

        // Picks the option to offer: the first one after index 0 whose obtainYuanBao exceeds
        // leftGold, or else the last one. Example: with obtainYuanBao 60, 300, 980, 1980 and
        // leftGold 500, i=1 gives 300-500 ≤ 0 and i=2 gives 480 > 0, so index is 2. With leftGold
        // 5000 no option qualifies, flag stays true and index becomes 3. With a single option the
        // loop never runs and index stays 0.
        index = 0;

        bool flag = false;

        for (int i = 1; i < chargeList.Count; i++)
        {
            if (chargeList[i].obtainYuanBao - leftGold > 0)
            {
                this.index = i;
                flag = false;
                break;
            }

            flag = true;
        }

        if (flag)
        {
            this.index = chargeList.Count - 1;
        }

        // Shows the chosen option's obtainYuanBao; CoolClick pays for the same index.
        UILabel costLabel = UICreate.createLabel(simpleBg.gameObject,
            string.Format(LanUtil.getValue(LanUtil.getValue(310817)), chargeList[this.index].obtainYuanBao), -182, -144, 100, 30, 20);
        costLabel.spacingY = 10;
        costLabel.depth = simpleBg.depth + 1;

        UISprite coatIcon = UICreate.createUISprite(costLabel.gameObject, "money_3", 65, -10);
        coatIcon.depth = costLabel.depth + 1;

        UILabel titleLabel2 = UICreate.createLabelType(simpleBg.gameObject, LanUtil.getValue(LanUtil.getValue(310818)), 125020, 220, 45);
        titleLabel2.depth = simpleBg.depth + 1;
        titleLabel2.pivot = UIWidget.Pivot.Center;
        titleLabel2.transform.localPosition = new Vector3(220 + 13, 45, 0);

        // The right-hand list clips to a 270 by 202 region and stacks one package per 120-unit
        // row.
        UIScrollView uIScrollView = NGUITools.AddChild<UIScrollView>(simpleBg.gameObject);
        uIScrollView.movement = UIScrollView.Movement.Vertical;
        uIScrollView.gameObject.transform.localPosition = new Vector2(235, -70);

        UIPanel component2 = uIScrollView.GetComponent<UIPanel>();
        component2.clipping = UIDrawCall.Clipping.SoftClip;
        component2.baseClipRegion = new Vector4(0f, -2f, 270f, 202f);
        component2.depth = getParentDepth() + 1;

        UIGrid uIGrid = UICreate.createGameObject(uIScrollView.gameObject, 0, 0).AddComponent<UIGrid>();
        uIGrid.maxPerLine = 1;
        uIGrid.cellHeight = 120f;


        for (int j = 0; j < itemsMsg.Count; j++)
        {
            UILabel uILabel = UICreate.createLabelType(uIGrid.gameObject, itemsMsg[j].title, 124020);
            uILabel.pivot = UIWidget.Pivot.Center;
            // The collider is shifted 50 down so it covers the title and its item row.
            // UIDragScrollView, on this label and on each item, lets a drag anywhere on a package
            // scroll the list.
            BoxCollider boxCollider = uILabel.gameObject.AddComponent<BoxCollider>();
            boxCollider.size = new Vector2(260, 130);
            boxCollider.center = new Vector2(0, -50);
            uILabel.gameObject.AddComponent<UIDragScrollView>();

            UIGrid uIGrid2 = UICreate.createGameObject(uILabel.gameObject, 0, -60).AddComponent<UIGrid>();
            // Items in a package wrap three per row in 90-unit cells.
            uIGrid2.maxPerLine = 3;
            uIGrid2.cellHeight = 90f;
            uIGrid2.cellWidth = 90f;
            uIGrid2.pivot = UIWidget.Pivot.Center;

            for (int k = 0; k < itemsMsg[j].listItem.Count; k++)
            {
                GameObject gameObject2 = UICreate.createGameObject(uIGrid2.gameObject, 0, 0);
                PackImage packImage2 = gameObject2.AddComponent<PackImage>();
                packImage2.cellType = PackConfig.cellClickType.NONE;
                // A click on an item goes to OpenDetail, which opens that item's detail with the
                // DEFAULT click type.
                packImage2.onClick = OpenDetail;
                packImage2.Value = itemsMsg[j].listItem[k];
                gameObject2.AddComponent<UIDragScrollView>();
            }

            uIGrid2.repositionNow = true;
        }

        // NGUI grids lay out their children on the next update after repositionNow is set.
        // ResetPosition returns the scroll view to its starting position.
        uIGrid.repositionNow = true;
        uIScrollView.ResetPosition();


        Button btnCharge = UICreate.createButton(simpleBg.gameObject, LanUtil.getValue(LanUtil.getValue(310819)), 225, -210, 154, 56, 28);
        btnCharge.SetStyleName("ButtonOrange");
        btnCharge.setDepth(costLabel.depth + 1);
        btnCharge.onClick = ChargeClick;

        Button btnCancel = UICreate.createButton(simpleBg.gameObject, LanUtil.getValue(LanUtil.getValue(310820)), -70, -210, 154, 56, 28);
        btnCancel.styleName = "ButtonOrange";
        btnCancel.setDepth(costLabel.depth + 1);
        btnCancel.onClick = CoolClick;

        // When the copy-charge entry flag is set, the prompt does not wait for the user: it starts
        // the payment for the chosen option at once and closes.
        if (GameCopyManager.getInstance().isCopyChargeEnter)
        {
            CoolClick(btnCancel.gameObject);
        }
    }

    private void OpenDetail(GameObject go)
    {
        ToolVO value = go.GetComponent<PackImage>().Value as ToolVO;
        ItemDetailUtil.openDetail(PackConfig.cellClickType.DEFAULT, value);
    }

    /// <summary>
    /// Applies an outline and a top-to-bottom gradient. Colours are byte values scaled to 0–1, for
    /// example 180/255 ≈ 0.71. SetContentLabelEffecet differs only in its darker outline colour
    /// (160, 45, 0).
    /// </summary>
    private void SetTitleLableEffecet(UILabel label)
    {
        label.effectStyle = UILabel.Effect.Outline;
        label.effectColor = new Color(1.0f * 180 / 255, 1.0f * 95 / 255, 0f);
        label.effectDistance = new Vector2(0.8f, 0.8f);
        label.applyGradient = true;
        label.gradientTop = new Color(1f, 250 / 255f, 230 / 255f);
        label.gradientBottom = new Color(1f, 200 / 255f, 130 / 255f);
    }
    void SetContentLabelEffecet(UILabel label)
    {
        label.effectStyle = UILabel.Effect.Outline;
        label.effectColor = new Color(1.0f * 160 / 255, 1.0f * 45 / 255, 0f);
        label.effectDistance = new Vector2(0.8f, 0.8f);
        label.applyGradient = true;
        label.gradientTop = new Color(1f, 250 / 255f, 230 / 255f);
        label.gradientBottom = new Color(1f, 200 / 255f, 130 / 255f);
    }

    /// <summary>
    /// leftGold is the requested amount minus what the player holds: gold for moneyType 1,
    /// bind_gold for 2, and their sum for 3. Example: a request of 1000 with 600 held gives
    /// leftGold 400. The value is negative when the player already has enough, and any other
    /// moneyType leaves the previous leftGold in place.
    /// </summary>
    public void ShowWindow(int gold, int moneyType = 1, ToolVO vo = null)
    {
        show();
        if (moneyType == 1)
        {
            leftGold = gold - (int)PlayerData.getInstance().data.moneyData.gold;
        }
        else if (moneyType == 2)
        {
            leftGold = gold - (int)PlayerData.getInstance().data.moneyData.bind_gold;
        }
        else if (moneyType == 3)
        {
            leftGold = gold - (int)(PlayerData.getInstance().data.moneyData.bind_gold + PlayerData.getInstance().data.moneyData.gold);
        }

        if (vo == null)
        {
            this.vo = MoreUtil.getVoById("3990040000003");
        }
        else
        {
            this.vo = vo;
        }
    }

    protected override void OnLaterStart()
    {
        base.OnLaterStart();
    }


    private void CoolClick(GameObject go)
    {
        // Payment starts only when an SDK instance exists; the window closes either way.
        if (SDKInterface.Instance != null) SDKInterface.Instance.StartWork(chargeList[index].RMB, chargeList[index].index);
        destroy();
    }

    private void CloseClick(GameObject go)
    {
        destroy();
    }

    private void ChargeClick(GameObject go)
    {
        // rvtype 2 or 3 opens the Lua charge window and any other value opens ChargeWindow; both
        // go through the menuOpen notification.
        if (ServerConfig.rvtype == 2 || ServerConfig.rvtype == 3)
        {
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("Lua_TSChargeWindow", 0, 0, null, null));
        }
        else
        {
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("ChargeWindow", 0, 0, null, null));
        }
        destroy();
    }

    public override void destroy()
    {
        base.destroy();
    }
}
