/*
 * Shows a hint popup for a temporary VIP card item: a background, a use button, a close button and
 * a scrolling list of the VipTiYan entries from the VIP config. The item arrives through
 * SetOpenData before OnStart. Using it sends a use request for one item and closes the window.
 */
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

public class TempVipCardWindow : HintWindow
{
    private ToolVO _data;

    protected override void OnStart()
    {
        hideBg = true;
        name = "TempVipCardWindow";
        InitUI();
    }

    private void InitUI()
    {
        SimpleBg backImg = UICreate.createSimpleBg(content, UrlManager.GetImagesPath("bg/UI_tequantiyan.png"), 0, 0, 0,
            0, 0);
        backImg.setSize(879, 441);
        // An oversized collider catches clicks around the 879 by 441 background.
        backImg.gameObject.AddComponent<BoxCollider>().size = new Vector2(1500, 1000f);

        Button btn_use = UICreate.createButton(content, LanUtil.getValue(LanUtil.getValue(310640)), 296, -182, 154, 56, 28);
        btn_use.styleName = "ButtonOrange";
        btn_use.onClick = UserVipCard;
        btn_use.setDepth(2);

        CustomInlayButton btn_close = UICreate.createCustomInlayButton(backImg.gameObject, "closeBtn", "VIP_bg8_close",
         "VIP_bg8_close", "", 415, 195, CloseWindow, "MyUISettings", false);
        btn_close.depth = backImg.depth + 1;

        // A soft-clipped vertical scroll view shows a 390 by 200 region, one depth level above the
        // window.
        UIScrollView scrollView = NGUITools.AddChild<UIScrollView>(backImg.gameObject);
        scrollView.transform.localPosition = new Vector2(185, -45);
        scrollView.movement = UIScrollView.Movement.Vertical;

        UIPanel panel = scrollView.GetComponent<UIPanel>();
        panel.baseClipRegion = new Vector4(0, 0, 390, 200); //防止图片被拉伸显示方法2
        panel.clipping = UIDrawCall.Clipping.SoftClip;
        panel.depth = getParentDepth() + 1;

        GameObject gridGO = UICreate.createGameObject(scrollView.gameObject, -175, 85, 0);
        BoxCollider gridBox = gridGO.AddComponent<BoxCollider>();

        // One entry per line; each entry is a marker sprite with its description label as a child.
        UIGrid gridList = gridGO.AddComponent<UIGrid>();
        gridList.maxPerLine = 1;
        gridList.cellHeight = 30;
        gridList.cellWidth = 0;
        int totalHeight = 0;

        // Without a VipTiYan key the list stays empty and totalHeight stays 0.
        Dictionary<string, object> vipDic = VipConfig.getVipConfig();
        if (vipDic.ContainsKey("VipTiYan"))
        {
            List<object> arrList = vipDic["VipTiYan"] as List<object>;
            for (int i = 0; i < arrList.Count; i++)
            {
                UISprite tipSpr = UICreate.createUISprite(gridGO, "VIP_bg8_biaoshi", 0, 0, null, null);
                tipSpr.SetDimensions(16, 16);
                tipSpr.depth = 1;
                UILabel vipDesc = UICreate.createLabelType(tipSpr.gameObject, "", 142, 19, 0, 1, 1, 20);
                // ResizeHeight lets long text wrap within the 345 width and grow downward; the
                // resulting height feeds totalHeight.
                vipDesc.overflowMethod = UILabel.Overflow.ResizeHeight;
                vipDesc.pivot = UIWidget.Pivot.TopLeft;
                vipDesc.width = 345;
                vipDesc.effectStyle = UILabel.Effect.None;
                vipDesc.transform.localPosition = new Vector2(19, 10);
                vipDesc.text = arrList[i].ToString();
                vipDesc.MakePixelPerfect();
                // Each entry adds its label height plus 10 for spacing.
                totalHeight += vipDesc.height + 10;
            }
        }

        // The collider spans all entries so a drag anywhere on them scrolls. For example, two
        // 20-high labels give totalHeight 60, a size of 400 by 80 and a centre y of -(30 - 20) =
        // -10. totalHeight / 2 is integer division.
        gridBox.size = new Vector2(400, totalHeight + 20);
        gridBox.center = new Vector2(175, -(totalHeight / 2 - 20));

        // Passes drags on the grid collider to the scroll view.
        gridGO.AddComponent<UIDragScrollView>();

    }

    private void CloseWindow(UnityEngine.GameObject go)
    {
        destroy();
    }

    private void UserVipCard(GameObject go)
    {
        // Stores the item as the one being used; a ToolVO that is not a PropsVO stores null.
        ItemCommand.myUseItem = _data as PropsVO;
        PackUtil.getInstance().useThingSendServer(_data, 1);
        destroy();
    }

    protected override void OnLaterStart()
    {
        base.OnLaterStart();
        // After base setup, shifts the content 90 to the left and moves the window to z -150.
        content.transform.localPosition = new Vector2(-90.0f, 0.0f);
        this.gameObject.transform.localPosition = new Vector3(0, 0, -150);
        // Schedules the newbie guide's Show(47) through the frame timer.
        FrameTimerManager.getInstance().add(15, 1, delegate { NewBieManager.GetInstance().Show(47); });

    }

    public override void SetOpenData(object data)
    {
        if (data != null)
        {
            _data = data as ToolVO;
        }
    }

    public override void destroy()
    {
        base.destroy();
    }
}
