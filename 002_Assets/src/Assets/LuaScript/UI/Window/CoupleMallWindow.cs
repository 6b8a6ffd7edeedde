/*
 * Builds the couple mall window: a scrolling two-column grid of goods plus totals for couple
 * currency and gold. On start it registers its mediator and requests the mall data. The mediator
 * then calls SetUIData, which creates one cell per good from the shared CoupleMallManager list.
 * Later notifications refresh either the totals or the cells whose record is flagged as updated.
 * Destroy unregisters the mediator and releases the mall atlas.
 */
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;
using msg;

public class CoupleMallWindow : ActvityBaseWindow
{
    CoupleMallMediator mediator;

    DragList dragList;
    SimpleBg NPCGril;
    UIAtlasImage RightDownIcon;
    LuaButtonList buttonList;

    UILabel totleCoupleValue;
    UILabel totleMoneyValue;
    UISprite contentBG;
    UIGrid grid;
    CoupleMallManager coupleMallManager;
    List<CoupleMallItemCell> cellList;
    /// <summary>
    /// The mediator is registered before the request goes out, so it is listening when
    /// "rGetCoupleMallInfo" arrives.
    /// </summary>
    protected override void OnStart()
    {
        styleName = styleType;
        gameObject.name = "CouPleMall";
        mediator = new CoupleMallMediator(this);
        AppFacade.getInstance().RegisterMediator(mediator);
        setSize(870, 520);
        initUI();
    }

    void initUI()
    {
        AppFacade.getInstance().SendNotification("sGetCoupleMallInfo");
    }

    /// <summary>
    /// Creates the grid and both total labels. SetUIData and the setters below dereference them.
    /// </summary>
    protected override void OnLaterStart()
    {
        base.OnLaterStart();
        NPCGril = UICreate.createSimpleBg(content, UrlManager.GetImagesPath("bg/shangcheng_pic1.png"), 280, -287, 0, 0);
        NPCGril.transform.localPosition = new Vector2(876 - 150, -266);
        NPCGril.setSize(396, 504);

        UISprite moneybg1 = UICreate.createUISprite(content,"btnsmall_kuang",420,-480);
        moneybg1.SetDimensions(160,30);
        moneybg1.name="moneyBg1";
        moneybg1.depth=1;

        UISprite coupleIcon = UICreate.createUISprite(moneybg1.gameObject, "iconb_aixin", -80, 0);
        coupleIcon.depth = moneybg1.depth + 1;
        coupleIcon.SetDimensions(40, 40);


        totleCoupleValue = UICreate.createLabel(moneybg1.gameObject, "", 0, 0);
        totleCoupleValue.depth = moneybg1.depth+2;
        totleCoupleValue.pivot = UIWidget.Pivot.Center;
        totleCoupleValue.transform.localPosition = Vector2.zero;
        totleCoupleValue.effectStyle = UILabel.Effect.None;

        UISprite moneybg2 = UICreate.createUISprite(content, "btnsmall_kuang", 630, -480);
        moneybg2.SetDimensions(160, 30);
        moneybg2.name = "moneyBg1";
        moneybg2.depth = 1;

        UISprite goldIcon = UICreate.createUISprite(moneybg2.gameObject, "money_3", -80, 0);
        goldIcon.depth = moneybg2.depth + 1;
        goldIcon.SetDimensions(48,38);
        

        totleMoneyValue = UICreate.createLabel(moneybg2.gameObject, "", 0, 0);
        totleMoneyValue.depth = moneybg2.depth + 2;
        totleMoneyValue.pivot = UIWidget.Pivot.Center;
        totleMoneyValue.transform.localPosition = Vector2.zero;
        totleMoneyValue.effectStyle = UILabel.Effect.None;

        contentBG = UICreate.createUISprite(content, "board2", 432, -228);
        contentBG.gameObject.name = "ContentBG";
        contentBG.depth = bg.depth + 1;
        contentBG.SetDimensions(950, 434);

        UIScrollView scrollView = UICreate.create<UIScrollView>(content, 240, 22, 0);
        scrollView.movement = UIScrollView.Movement.Vertical;
        scrollView.name = "scrollView";
        scrollView.panel.depth = getParentDepth()+1;
        // Soft clipping limits the visible goods to a 794 by 420 region, and the rest scroll
        // vertically.
        scrollView.panel.baseClipRegion = new Vector4(110,-253,794,420);
        scrollView.panel.clipping = UIDrawCall.Clipping.SoftClip;
        
        grid = UICreate.create<UIGrid>(scrollView.gameObject, -2, -2, 0);
        // Cells fill two per row, 388 wide and 110 tall. For example, 5 goods take 3 rows.
        grid._maxPerLine = 2;
        grid.cellHeight = 110f;
        grid.cellWidth = 388;
        grid.name = "grid";
        

    }

    /// <summary>
    /// Each call creates a fresh set of cells under the grid and replaces cellList. It requires
    /// listItem to be set, or Count throws.
    /// </summary>
    public void SetUIData()
    {
        coupleMallManager = CoupleMallManager.GetInstance();
        cellList = new List<CoupleMallItemCell>();
        for (int i = 0; i < coupleMallManager.listItem.Count; i++)
        {
            GameObject go = UICreate.createGameObject(grid.gameObject, 0, 0, 0);
            go.name = coupleMallManager.listItem[i].id;
            CoupleMallItemCell item = go.AddComponent<CoupleMallItemCell>();
            item.SetUI(coupleMallManager.listItem[i]);
            cellList.Add(item);
        
        }
        // Reposition lays out the newly added children. The totals are filled here as well,
        // because the data is now loaded.
        grid.Reposition();
        setCoupleMoney();
        setGoldMoney();
    }

    public void setCoupleMoney()
    {
        totleCoupleValue.text = CoupleMallManager.GetInstance().couPleValue.ToString();
    
    }
    

    /// <summary>
    /// The mall atlas is released and the mediator removed before the base teardown, so no
    /// notification reaches this window afterwards.
    /// </summary>
    public override void destroy()
    {
        LoadManager.getInstance().removeResource(UrlManager.ModelPath("mall", "uiatlas"));
        AppFacade.getInstance().RemoveMediator(mediator.MediatorName);
        base.destroy();
    }

    internal void BuyOK()
    {
    }

    internal void setGoldMoney()
    {
        totleMoneyValue.text = PlayerData.getInstance().data.moneyData.gold.ToString();
    
    }


    /// <summary>
    /// Refreshes every cell whose record has isUpdate set, then clears the flag. When data reads
    /// "1", it stops after the first such cell. For example, with cells 2 and 4 flagged and data
    /// "1", only cell 2 is refreshed and cell 4 keeps its flag.
    /// </summary>
    internal void UpdateGoodUnit(object data)
    {
        for (int i = 0; i < cellList.Count; i++)
        {
            if (cellList[i].item.coupleMallItem.isUpdate == true)
            {
                cellList[i].ChangeGoodMsg();
                cellList[i].item.coupleMallItem.isUpdate = false;
                if (data.ToString() == "1")
                {
                    return;
                }
            }
        }
    }
}
