/*
 * Renders one good in the couple mall grid from a ToolVO and its couple-mall record. SetUI builds
 * the background, buy button, price with currency icon, name and item image. Clicking the image
 * opens a detail view, and clicking the button opens the purchase window for this item.
 * ChangeGoodMsg later refreshes only the bought and limit counts shown on the image.
 */
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;
using msg;

public class CoupleMallItemCell : MonoBehaviour
{

    private List<UIAtlasSimpleBg> typeImageArr = new List<UIAtlasSimpleBg>();
    public UISprite bgImage;
    UILabel itemPriceText;
    UILabel itemNameText;
    ToolImage itemImage;
    UISprite buynow;
    Button buyBtn;
    public ToolVO item;
    bool hiddenBg = false;
    UISprite money;
    GameObject go;
    void Start()
    {

       

    }


    /// <summary>
    /// Every call adds new child widgets, so it is meant to run once per cell.
    /// </summary>
    public void SetUI(ToolVO item)
    {   
        this.item = item;
        bgImage = UICreate.createUISprite(gameObject,"board3_1",-78,-95);
        bgImage.SetDimensions(384,105);
        bgImage.depth = 2;
        bgImage.name="bgImage";
        bgImage.gameObject.AddComponent<UIDragScrollView>();
        bgImage.gameObject.AddComponent<BoxCollider>().size=new Vector2(bgImage.width,bgImage.height);


        buynow=UICreate.createUISprite(gameObject,"btn3",34,-111,OnClickBuy);
        buynow.SetDimensions(150,55);
        buynow.depth=bgImage.depth+1;

        UILabel selectText = UICreate.createLabel(buynow.gameObject, LanUtil.getValue(310589), 0 - 67 / 2, 0);
        selectText.effectStyle = UILabel.Effect.None;
        selectText.fontSize = 28;
        selectText.depth = buynow.depth + 1;





        itemPriceText = UICreate.createLabel(gameObject, "", -161,-120);
        itemPriceText.name = "itemPriceText";
        itemPriceText.depth = bgImage.depth + 1;
        itemPriceText.effectStyle = UILabel.Effect.None;
        itemPriceText.overflowMethod = UILabel.Overflow.ResizeFreely;
        itemPriceText.pivot = UIWidget.Pivot.Left;
        string btnName = "iconb_aixin";
        int spritHeight = 40;
        int spriteWidth = 30;
        // The currency type picks the icon. 1 uses "money_1", 2 uses "money_3" and 3 uses
        // "money_2". 4 keeps the heart icon but widens the first size argument to 40. Any other
        // value keeps the heart at 40 by 30.
        switch (item.coupleMallItem.moneyType)
        { 
            case 1:
                btnName = "money_1";
                break;
            case 2:
                btnName = "money_3";
                break;
            case 3:
                btnName = "money_2";
                break;
            case 4:
                spriteWidth = 40;
                break;
            default:
                break;
        }
        money = UICreate.createUISprite(itemPriceText.gameObject, btnName, 50+2, 0);
        money.depth = bgImage.depth + 1;
        money.SetDimensions(spritHeight, spriteWidth);
        money.pivot = UIWidget.Pivot.Left;


        itemNameText = UICreate.createLabel(gameObject, "", -161, -70, 100, 30, 24);
        itemNameText.name = "itemNameText";
        itemNameText.depth = bgImage.depth + 1;
        itemNameText.effectStyle = UILabel.Effect.None;

        go = new GameObject();
        itemImage = go.AddComponent<ToolImage>();
        itemImage.isCountLabelShow = false;
        go.name = "itemImage";
        go.layer = gameObject.layer;
        go.transform.parent = gameObject.transform;
        itemImage.setSize(PackUtil.packImageWidth, PackUtil.packImageHeight);
        itemImage.setPackImageDepth(bgImage.depth + 1);
        itemImage.setLocation(-216, -95, -1);
        itemImage.gameObject.AddComponent<UIDragScrollView>();
        itemImage.cellType = PackConfig.cellClickType.NONE;
        itemImage.onClick = ShowGoodsTip;
        itemImage.Value = this.item;
        itemImage.SetLimitBuyCount(item.coupleMallItem.buyCount, item.coupleMallItem.limitBuyCount);


        // The leading bracketed hex is an NGUI color tag for the price text.
        itemPriceText.text = "[1e1e1e]" + item.coupleMallItem.money.ToString();

        // The price label resizes to fit its text, so the icon sits 3 units past its end. For
        // example, a label 40 wide puts the icon at x 43.
        money.transform.localPosition = new Vector3(itemPriceText.width + 3, 0, 0);

        itemNameText.text =ToolUtil.getItemNameWithColorById(item.id);





    }


    /// <summary>
    /// This only redraws the counts. The caller must have changed buyCount or limitBuyCount on the
    /// shared record first.
    /// </summary>
    public void ChangeGoodMsg()
    {
        itemImage.SetLimitBuyCount(item.coupleMallItem.buyCount, item.coupleMallItem.limitBuyCount);
    }


    /// <summary>
    /// Type 1 opens a plain item detail and passes the couple-mall record through a static on
    /// ItemDetailUtil. Other types try the fashion view, which is given the record directly. If the
    /// id has no fashion entry, it falls back to the plain item.
    /// </summary>
    void ShowGoodsTip(GameObject go)
    {
        if (item.type == 1)
        {
            ItemDetailUtil.coupleMallData = item.coupleMallItem;
            ItemDetailUtil.openDetail(PackConfig.cellClickType.DEFAULT, item);
        }
        else
        {
            FashionVO vo = FashionManager.GetInstance().ReturnFashionVo(this.item.id);
            if (vo != null)
            {
                vo.coupleMallItem = item.coupleMallItem;
                ItemDetailUtil.openDetail(PackConfig.cellClickType.DEFAULT, vo);
            }
            else
            {
                ItemDetailUtil.openDetail(PackConfig.cellClickType.DEFAULT, item);
            }
        }
    }

    /// <summary>
    /// The purchase window gets this cell's ToolVO, so it works on the same record that later shows
    /// the updated counts.
    /// </summary>
    private void OnClickBuy(GameObject go)
    {
        BuyCoupleWindow.getInstance().setData(item);
        BuyCoupleWindow.getInstance().showWindow(LanUtil.getValue(310053), 1, 0, 480, 502,321, true);
    }
}
