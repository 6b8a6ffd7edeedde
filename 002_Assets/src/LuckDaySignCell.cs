/*
 * Renders one row of the sign-in list inside a DragList: a background board, a date title, a
 * horizontally scrolling strip of reward icons and, on the right, either a claim button or one of
 * two status labels. createChildren builds all widgets once. setData is then called with an
 * ActivityLoginCommon and refreshes the button and labels on every call, but it builds the title
 * and icons only on its first call. Pressing the button sends a claim notification carrying the
 * entry id.
 */
using System.Collections.Generic;
using AssemblyCSharp;
using UnityEngine;
using msg;


public class LuckDaySignCell : DragListCell
{
    UISprite boadSprite;

    List<PackImage> iconlist;

    NumberImage GradeImage;

    UILabel numLabel;

    bool haveInit = true;

    FinishLabel state;

    FinishLabel finishState;

    Button luckAward;

    GiftPackState data;

    UILabel latitle; 
   
    ActivityLoginCommon _GiftPackState;

    DragList dragList;

    UIScrollView scrollView;

    UIGrid grid;

    protected override void createChildren()
    {
        base.transform.localScale = Vector3.one;
        this.onClick = onAllClick;
        base.createChildren();
        
        boadSprite = UICreate.createUISprite(gameObject, "board5_1", 0, 0);
        boadSprite.SetDimensions(710, 158);
        boadSprite.depth = 0;
        boadSprite.name = "itemBg";

        GameObject itemParentGo = UICreate.createGameObject(boadSprite.gameObject, -50, 0, 0);
        itemParentGo.name = "ItemParentGo";
        itemParentGo.transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);

        scrollView = UICreate.create<UIScrollView>(boadSprite.gameObject, -180, -20, 0);
        // Icons are visible only inside a 480 by 94 soft-clipped region. With 90-wide grid cells,
        // five whole icons fit before horizontal scrolling is needed, and disableDragIfFits stops
        // a shorter strip from dragging.
        scrollView.panel.baseClipRegion = new Vector4(72, 0, 480, 94);
        scrollView.movement = UIScrollView.Movement.Horizontal;
        scrollView.panel.depth = PopupUtil.getNewDepth();
        scrollView.panel.clipping = UIDrawCall.Clipping.SoftClip;
        scrollView.disableDragIfFits = true;

        grid = UICreate.create<UIGrid>(scrollView.gameObject, -110, 0, 0);
        grid.cellHeight = 85;
        grid.cellWidth = 90;

        latitle = UICreate.createLabel(gameObject, "XXXXXXX", 0, 0, 100, 30, 20);       
        latitle.name = "infoName";
        latitle.transform.localPosition = new Vector3(-350,50,0);
        latitle.SetDimensions(300, 80);
        latitle.gameObject.SetActive(true);
        latitle.overflowMethod = UILabel.Overflow.ClampContent;
        latitle.alignment = NGUIText.Alignment.Center;

        // Both status labels and the claim button sit at the same x of 277; updataAwardState
        // decides which of them is visible.
        state = UICreate.createfinishlabel(gameObject, 3, 277, 0, -0.01f);
        state.setDepth(3);
        state.gameObject.SetActive(false);

        finishState = UICreate.createfinishlabel(gameObject, 0, 277, 0, -0.01f);
        finishState.setDepth(3);
        finishState.gameObject.SetActive(false);

        luckAward = UICreate.createButton(gameObject, LanUtil.getValue(267021), 277, 0, 154, 56, 28);
        luckAward.name = "luckAward";
        luckAward.setDepth(3);
        luckAward.onClick = onClickHandler;
        luckAward.setSize(150, 50);
        luckAward.gameObject.SetActive(false);
        luckAward.styleName = "ButtonOrange";
    }

    protected override void setData(object v)
    {
        _GiftPackState = v as ActivityLoginCommon;
        this.updataAwardState();
        // haveInit starts true and is cleared at the end of the first call. A second setData on
        // the same cell therefore only refreshes the award state and keeps the title and icons
        // from the first entry.
        if (!haveInit)
        {
            return;
        }
        long n = (long)this._GiftPackState.time;
        // The [3c646e] prefix is an NGUI color tag. The entry's time is cast to long and passed as
        // a whole-number string to LuckDayManger.instance.ChangeTimeLab to get the displayed date.
        latitle.text = "[3c646e]" + LuckDayManger.instance.ChangeTimeLab(n.ToString());
        for (int i = 0; i < this._GiftPackState.awardList.Count; i++)
        {
            PackImage packImage = UICreate.create<PackImage>(this.grid.gameObject, 0, 0, 0);
            packImage.cellType = PackConfig.cellClickType.DEFAULT;
            packImage.ChangeItemFramSize(85, 85);
            // Each award's item id is looked up as a string, and the award count is written onto
            // the returned ToolVO before it is assigned to the icon.
            ToolVO toolVo = MoreUtil.getVoById(this._GiftPackState.awardList[i].itemId.ToString());
            toolVo.counts = this._GiftPackState.awardList[i].count;
            packImage.Value = toolVo;

            packImage.setBoxColliderPro(Vector2.zero, new Vector2(70, 60));
            // UIDragScrollView lets a drag that starts on an icon scroll the strip instead of
            // stopping at the icon's collider.
            packImage.gameObject.AddComponent<UIDragScrollView>();
           

            grid.Reposition();

        }
        haveInit = false;
    }

    private void updataAwardState()
    {
        // State 1 shows only the claim button, 0 shows the state label, and 2 swaps it for the
        // finish label. Any other value hides the button, shows the state label and leaves
        // finishState as it was.
        if (this._GiftPackState.state == 1)
        {
            this.luckAward.gameObject.SetActive(true);
            this.state.gameObject.SetActive(false);
        }
        else
        {
            this.luckAward.gameObject.SetActive(false);
            this.state.gameObject.SetActive(true);
            if (this._GiftPackState.state == 0)
            {
                this.state.gameObject.SetActive(true);
                this.finishState.gameObject.SetActive(false);
            }
            else if (this._GiftPackState.state == 2)
            {
                this.state.gameObject.SetActive(false);
                this.finishState.gameObject.SetActive(true);
            }
        }
    }

    void onClickHandler(GameObject go) // 领取奖励
    {
        // The notification name includes a trailing space, so a listener must use exactly the same
        // string. The body is the entry id.
        AppFacade.getInstance().SendNotification("sLoginAward ", _GiftPackState.id);
    }


    #region 外部接口

    public void onAllClick(GameObject go)
    {
    }

    public void onTipClick(GameObject go)
    {
    }

    #endregion    

    public override void clean()
    {        
    }

}
