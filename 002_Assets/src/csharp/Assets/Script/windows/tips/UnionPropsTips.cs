/*
 * Builds a tip panel for an item bought with score, with a price, a count input and minus/plus
 * buttons below the base item tips. initComponet creates the widgets; SetUnionData fills and sizes
 * the panel. SetUnionData may arrive before the widgets exist, so it stores its arguments and sets
 * isWaiting, and initComponet replays the call once isCreate is true. Every change to the count
 * recomputes the static totalPrice and the price label from price times the count.
 */
using System;
using Proto;
using UnityEngine;
using AssemblyCSharp;

public class UnionPropsTips : PropsTips
{
    /// <summary>
    /// Holds -1 until SetUnionData runs on a created panel and sets the unit price.
    /// </summary>
    public double price = -1;
    private UILabel numTxt;
    private UILabel priTxt;

    /// <summary>
    /// Static, so all instances share one total; the panel that last changed its count or data sets
    /// it.
    /// </summary>
    public static double totalPrice = 0;

    private UISprite scoreImg;
    private CustomInlayButton add_btn;
    private CustomInlayButton reduce_btn;
    private UILabel scoreName;

    protected override void initComponet()
    {
        base.initComponet();
       
        //积分
        scoreName = UICreate.createLabel(separator_down.gameObject, LanUtil.getValue(110091), 15, -20, 100, 30, 20);
        scoreName.depth = Base_ItemDetailWindow.depth + 2;

        numTxt = UICreate.createLabel(scoreName.gameObject, LanUtil.getValue(110052), 0, -40, 100, 30, 20);
        numTxt.depth = Base_ItemDetailWindow.depth + 1;
        scoreImg = UICreate.createUISprite(scoreName.gameObject, "money_4", 110, 0, null, null);
        scoreImg.depth = Base_ItemDetailWindow.depth + 2;
        priTxt = UICreate.createNormalLabel(scoreImg.gameObject, "", 25, 10, 100, 30, 18);
        priTxt.depth = Base_ItemDetailWindow.depth + 2;

      

        reduce_btn = UICreate.createCustomInlayButton(scoreName.gameObject, "SubBtn", "btn_sub", "btn_sub", "", 70, -40, new UIEventListener.VoidDelegate(SubButtonClick), "MyUISettings", false);
        reduce_btn.depth = Base_ItemDetailWindow.depth + 4;
        reduce_btn.onPress = ButtonPress;
        add_btn = UICreate.createCustomInlayButton(scoreName.gameObject, "AddBtn", "btn_add", "btn_add", "", 200, -40, new UIEventListener.VoidDelegate(AddButtonClick), "MyUISettings", false);
        add_btn.onPress = ButtonPress;
        inputBuyCount = UICreate.CreateNumTextInput(scoreName.gameObject, "sellCount", 100, 30, 85, -40, SetBuyPrice, false);
        add_btn.depth = Base_ItemDetailWindow.depth + 4;
        inputBuyCount.text = 1;

        // Setting isCreate before the replay check lets the replayed SetUnionData take its sizing
        // branch instead of deferring again.
        isCreate = true;
        if (isWaiting)
        {
            isWaiting = false;
            SetUnionData(tempData, alq);
        }
    }

    /// <summary>
    /// Null data is ignored. When the panel is built, this trims containMAXHeight by the separator
    /// and score sprite, then sizes the background and scroll clip.
    /// </summary>
    public void SetUnionData(PropsVO data, ItemDetailWindow fw)
    {
        if (data == null)
        {
            return;
        }
        this.tempData = data;
        this.alq = fw;
        if (!isCreate)
        {
            isWaiting = true;

        }
        else
        {
            base.SetData(data, fw);
            containMAXHeight -= separator_down.height;

            containMAXHeight -= scoreImg.height;
            // Resets the count's price to one unit, so totalPrice equals price until the count
            // changes.
            price = 2000;
            priTxt.text = price.ToString();
            totalPrice = price;
            UIPanel pn = myScrollView.GetComponent<UIPanel>();
            // Content taller than 300 gets a fixed 500 background and a 310-high clip. Otherwise
            // the panel fits the content: a containMAXHeight of -200 gives a background of
            // 200+6+150 = 356 and a clip region centred at -100 with height 200.
            if (Math.Abs(containMAXHeight) > 300)
            {
                alq.setBGsize(DataUtils.absInt(500), 0);
                pn.baseClipRegion = pn.baseClipRegion = new Vector4(150, -160, bgSprite.width - 5, 310);
            }
            else
            {
                alq.setBGsize(DataUtils.absInt(Math.Abs(containMAXHeight) + 6 + 150), 0);
                pn.baseClipRegion = new Vector4(150, -Math.Abs(containMAXHeight) / 2, bgSprite.width - 5, Math.Abs(containMAXHeight));
            }
            // Cleared after use so a later initComponet does not replay stale data.
            alq = null;
            tempData = null;

            
            separator_down.transform.localPosition = new Vector2(0, -this.bgSprite.GetComponent<UISlicedSprite>().height + 95);
            scoreName.transform.localPosition = new Vector3(15, -20, 0);
            IsShowScrollbar(300);
        }
        


    }



    private void SetBuyPrice()
    {

        totalPrice = price * this.inputBuyCount.text;
        priTxt.text = (price * this.inputBuyCount.text).ToString();
    }


    /// <summary>
    /// Decrements the count but clamps it at 1, so 1 stays 1 and the total never drops below one
    /// unit's price.
    /// </summary>
    private void SubButtonClick(GameObject go)
    {
        int num = Convert.ToInt32(this.inputBuyCount.text.ToString());
        num--;

        if (num < 1)
        {
            num = 1;
        }

        inputBuyCount.text = num;

        totalPrice = price * inputBuyCount.text;
        priTxt.text = (price * inputBuyCount.text).ToString();
    }

    /// <summary>
    /// Parses the count as UInt32 and adds one; no upper limit is applied here.
    /// </summary>
    private void AddButtonClick(GameObject go)
    {
        UInt32 num = UInt32.Parse(inputBuyCount.text.ToString());
        num++;
        inputBuyCount.text = num;

        totalPrice = price * inputBuyCount.text;
        priTxt.text = (price * inputBuyCount.text).ToString();
    }

    /// <summary>
    /// Tints the button sprite pale yellow while held and restores white on release.
    /// </summary>
    private void ButtonPress(GameObject go, bool state)
    {

        if (state)
        {
            go.GetComponent<UISprite>().color = new Color(1, 1, 0.5f);
        }
        else
        {
            go.GetComponent<UISprite>().color = Color.white;
        }

    }

}
