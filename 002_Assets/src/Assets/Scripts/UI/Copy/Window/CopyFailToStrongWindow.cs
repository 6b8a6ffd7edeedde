/*
 * Popup that shows a horizontally scrolling row of cards built from GameCopyManager's
 * charge-strong entries, each with a background image, icon and text. Clicking a card runs the
 * function whose id is stored as the card's icon sprite name, then closes the popup. OnStart
 * darkens and shows the shared popup background before building the UI.
 */
using System.Collections.Generic;
using UnityEngine;

public class CopyFailToStrongWindow : HintWindow
{
    private GameObject goScrollView;
    private UIScrollView uiScroll;

    protected override void OnStart()
    {
        PopupUtil.SetTransparentBgAlpha(0.7254902f);
        PopupUtil.setBgShow(true);

        initUI();
    }


    private void initUI()
    {
        isAnyKey = false;
        updateReaderQ(3400);
        hideBg = true;

        //bg
        UISprite sprBg = UICreate.createUISprite(this.gameObject, "qtdl_bg4", 0, 0, null, null);
        sprBg.SetDimensions(950, 450);
        sprBg.depth = 0;

        //title
        Image img_title = UICreate.create<Image>(content, 0, 234, 0);
        img_title.setDepth(1);
        img_title.Url = UrlManager.GetImagesPath("fuben/fbtc_txt1.png");
        img_title.setEnable(false, false);

        //关闭按钮
        UISprite cel = UICreate.createUISprite(content, "bg_kscz2", 466, 220, onClose);
        cel.depth = 1;
        cel.SetDimensions(57, 57);

        //初始化拖拉
        goScrollView = GameCopyUtil.initDragPanel(content.transform, "", 940, 410, getParentDepth() + 1, true);
        goScrollView.transform.localPosition = new Vector3(-4, 152);
        uiScroll = goScrollView.GetComponent<UIScrollView>();
        uiScroll.movement = UIScrollView.Movement.Horizontal;


        List<object> janjie = GameCopyManager.getInstance().getChargeStrong();
        // Cards are 260 apart starting at -336: entries 0, 1, 2 land at x -336, -76 and 184.
        for (int i = 0; i < janjie.Count; i++)
        {
            Image img_icon = UICreate.create<Image>(goScrollView, -336 + i * 260, -156, 0);
            img_icon.setDepth(1);
            img_icon.Url = UrlManager.GetImagesPath("fuben/" + JsonUtil.getString(janjie[i], "bg") + ".png");

            GameObject go = img_icon.gameObject;
            // Lets a drag that starts on a card move the scroll view instead of being swallowed by
            // the card.
            go.AddComponent<UIDragScrollView>().scrollView = uiScroll;
            img_icon.onClick = onGO;

            UISprite spzl = UICreate.createUISprite(go, JsonUtil.getString(janjie[i], "icon_name"), -94f, -162f);
            spzl.depth = 2;
            // The funcType is kept in the sprite's name so onGO can read it back from the clicked
            // card.
            spzl.name = JsonUtil.getString(janjie[i], "funcType");//功能id

            UILabel lblText = UICreate.createLabelType(go, JsonUtil.getString(janjie[i], "txt"), UICreate.TYPE_LABEL_NORMAL, 0,
                                    0, 170, 1, 22);
            lblText.overflowMethod = UILabel.Overflow.ResizeHeight;
            lblText.depth = 2;
            lblText.pivot = UIWidget.Pivot.TopLeft;
            lblText.transform.localPosition = new Vector3(-56, -138f);
            lblText.spacingY = 2;
        }

        // The tip text is wrapped in an NGUI colour tag so it renders yellow.
        UILabel lblTip = UICreate.createLabelType(content, "[ffe600]"+GameCopyManager.getInstance().getChargeStrongTip()+"[-]", UICreate.TYPE_LABEL_NORMAL, 0,
                                    -250, 1, 1, 24);
        lblTip.depth = 1;

    }


    /// <summary>
    /// Relies on the icon sprite being the first UISprite found under the clicked card. The flag is
    /// set before DoFunction so the opened function can see it was entered from here.
    /// </summary>
    private void onGO(GameObject go)
    {
        UISprite sp = go.GetComponentInChildren<UISprite>();
        GameCopyManager.getInstance().isCopyChargeEnter = true;
        FunctionManager.GetInstance().DoFunction(sp.name, null);
        destroy();
    }

}
