/*
 * Shows the results of an equipment draw and offers further single or ten-draw rolls. A lazily
 * created single instance lives under the window root. Draw costs come from
 * EquipTreasureWindow.cjInfo and are compared with the player's held count of the draw item.
 * SetInlyUI refreshes those cost labels, shows the score, converts each drawn entry into a ToolVO
 * and animates the list. The draw buttons send lottery notifications when enough items are held,
 * and open the quick-buy window otherwise.
 */
using System;
using System.Collections.Generic;
using AssemblyCSharp;
using msg;
using UnityEngine;

public class TreasureGiveEquipView : BaseTreasureGiveItem<EquipCJList>
{
    private static TreasureGiveEquipView instances;

    /// <summary>
    /// Creates the window GameObject on the first call and returns the cached component while the
    /// field is set.
    /// </summary>
    public static TreasureGiveEquipView getInstance()
    {
        if (instances == null)
        {
            GameObject go = UICreate.createGameObject(DataUtils.getWindowUIGo, 0, 0, 0);
            instances = go.AddComponent<TreasureGiveEquipView>();
            go.name = "TreasureGiveEquipView";
        }
        return instances;
    }

    /// <summary>
    /// Bag entries for the drawn items, in the order SetFlyItemData indexes them.
    /// </summary>
    private List<ToolVO> gainList;

    protected override void InitSubUI()
    {
        base.InitSubUI();

        setSpriteName("shanzi", "shanzi");

        // Cost labels sit 19 units right of their icons; a cost above the held count gets a
        // color-tag prefix.
        if (PackListUtil.getInstance().getDragInfoVO(EquipTreasureWindow.cjInfo.propItemId.ToString()).counts >=
            EquipTreasureWindow.cjInfo.onceProp)
        {
            oneCJMoney = UICreate.createLabel(moneyImg.gameObject, EquipTreasureWindow.cjInfo.onceProp.ToString(),
                0 + 19, 0, 100, 30, 20);
        }
        else
        {
            oneCJMoney = UICreate.createLabel(moneyImg.gameObject,
                "[ff0000]" + EquipTreasureWindow.cjInfo.onceProp.ToString(),
                0 + 19, 0, 100, 30, 20);
        }

        // Fixed hint label centered below the score line.
        UILabel txt = UICreate.createLabel(bg1.gameObject, LanUtil.getValue(231016), 0, 0, 100, 30, 20);
        txt.pivot = UIWidget.Pivot.Center;
        txt.depth = bg1.depth + 1;
        txt.transform.localPosition = new Vector2(0f, -170f);

        if (PackListUtil.getInstance().getDragInfoVO(EquipTreasureWindow.cjInfo.propItemId.ToString()).counts >=
            EquipTreasureWindow.cjInfo.tenTimesProp)
        {
            tenCJMoney = UICreate.createLabel(moneyTenImg.gameObject, EquipTreasureWindow.cjInfo.tenTimesProp.ToString(),
                0 + 19, 0, 100, 30, 20);
        }
        else
        {
            tenCJMoney = UICreate.createLabel(moneyTenImg.gameObject,
                "[ff0000]" + EquipTreasureWindow.cjInfo.tenTimesProp.ToString(), 0 + 19, 0, 100, 30, 20);
        }


        // Cost text is drawn one depth above its icon.
        oneCJMoney.depth = moneyImg.depth + 1;
        tenCJMoney.depth = moneyTenImg.depth + 1;
    }

    public override void SetData(EquipCJList data)
    {
        base.SetData(data);
    }

    protected override void SetInlyUI()
    {
        base.SetInlyUI();
        // Removes the previous score label so a repeat draw leaves only one.
        if (lab != null)
        {
            UnityEngine.Object.Destroy(lab.gameObject);
        }
        // Hides confirm and shows both draw buttons, returning the window to its ready state.
        sureButton.gameObject.SetActive(false);
        oneBtn.gameObject.SetActive(true);
        tenBtn.gameObject.SetActive(true);

        // Held counts change after each draw, so the cost colors are recomputed here.
        setEquipCJMoney();
        // Score text leaves spacing for the money_4 icon placed 170 units to the right of the
        // label.
        lab = UICreate.createLabel(bg1.gameObject, string.Format(LanUtil.getValue("231017"), "   ") + itemList.score,
            -95, -120, 100, 30, 25);
        lab.depth = bg1.depth + 1;
        UISprite juanzhou = UICreate.createUISprite(lab.gameObject, "money_4", 175 - 5, 0, null, null);
        juanzhou.depth = lab.depth + 1;

        gainList = new List<ToolVO>();
        for (int i = 0; i < itemList.itemList.Count; i++)
        {
            // Fetches each drawn item's bag entry, loads equipment details from iMsg for EquipVO
            // entries, then overwrites count and uuid with the drawn values.
            ToolVO vo = PackListUtil.getInstance().getVoInBag(itemList.itemList[i].itemId.ToString());
            if (vo is EquipVO)
            {
                (vo as EquipVO).SetEquipInfo(itemList.itemList[i].iMsg);
            }
            vo.counts = itemList.itemList[i].count;
            vo.uuid = itemList.itemList[i].uuid;
            gainList.Add(vo);
        }
        reSetUi();
        //初始化动画
        PlayAnimation(gainList.Count);

    }

    protected override GameObject SetFlyItemData(int i,int count)
    {
        GameObject painObj = base.SetFlyItemData(i,count);
        PackImage img = painObj.AddComponent<PackImage>();
        // Items do not act as pack cells; a click opens the detail view with the default click
        // type instead.
        img.cellType = PackConfig.cellClickType.NONE;
        img.Value = gainList[i];
        img.onClick = OpenDetail;
        img.setPackImageDepth(2);
        listGo.Add(painObj);

        return painObj;
    }

    private void OpenDetail(GameObject go)
    {

        ItemDetailUtil.openDetail(PackConfig.cellClickType.DEFAULT, go.GetComponent<PackImage>().Value as ToolVO);
    }

    private void setEquipCJMoney()
    {
        // For example, holding 7 with a single cost of 1 and a ten cost of 10 shows the single
        // cost plain and the ten cost with the color tag.
        double count = PackListUtil.getInstance().getDragInfoVO(EquipTreasureWindow.cjInfo.propItemId.ToString()).counts;
        double tenProp = EquipTreasureWindow.cjInfo.tenTimesProp;
        double oneProp = EquipTreasureWindow.cjInfo.onceProp;

        if (count >= oneProp)
        {
            oneCJMoney.text = oneProp.ToString();
        }
        else
        {
            oneCJMoney.text = "[ff0000]" + oneProp;
        }

        if (count >= tenProp)
        {
            tenCJMoney.text = tenProp.ToString();
        }
        else
        {
            tenCJMoney.text = "[ff0000]" + tenProp;
        }
    }

    protected override void TenBtnClick(GameObject go)
    {
        if (PackListUtil.getInstance().getDragInfoVO(EquipTreasureWindow.cjInfo.propItemId.ToString()).counts >= EquipTreasureWindow.cjInfo.tenTimesProp)
        {
            AppFacade.getInstance().SendNotification("EquipTenLottery");
        }
        else
        {
            // When too few items are held, quick-buy opens with "10" and the item id as open data,
            // and MallConfig.type is set to 10 after the notification is sent.
            List<object> openData = new List<object>();
            openData.Add("10");
            openData.Add("3340040010002");
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("QuickBuyWindow", 0, 0,null,openData));
            MallConfig.type = 10;
        }
    }

    protected override void OneBtnClick(GameObject go)
    {
        if (PackListUtil.getInstance().getDragInfoVO(EquipTreasureWindow.cjInfo.propItemId.ToString()).counts >= EquipTreasureWindow.cjInfo.onceProp)
        {
            AppFacade.getInstance().SendNotification("EquipOneLottery");
        }
        else
        {
            // The single-draw path passes only the item id and sets MallConfig.type to 1.
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("QuickBuyWindow", 0, 0, null,"3340040010002"));
            MallConfig.type = 1;
        }
    }

    protected override void BackClick(GameObject go)
    {
        // Closes this window first, then opens the lottery warehouse window.
        base.BackClick(go);
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("lotteryWarehouseWindow", 0, 0));
    }

    protected override void OnLaterStart()
    {
        base.OnLaterStart();
        AddReaderQ(20);
    }

    public override void destroy()
    {
        base.destroy();
    }
}
