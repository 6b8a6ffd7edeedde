/*
 * Builds a hint popup with its backdrop hidden: a background image, two orange localized text
 * lines and a labeled button, where clicking the button destroys the popup.
 */
using UnityEngine;

public class LimitTaskStartWindow : HintWindow
{
    public static UIAtlas uiatlas;
    protected override void OnStart()
    {
        base.OnStart();
        hideBg = true;
        InitUI();
    }

    private void InitUI()
    {
        Image img = UICreate.createImage(content, UrlManager.GetImagesPath("bg/bg_xsrw.png"), 0, 0, 50, 50);
        img.setEnable(false, false);
        // Replaces the 50 by 50 size given when the image was created.
        img.setSize(751, 406);
        GameObject txtbg = UICreate.createGameObject(content, 0, 0, 0);

        UILabel txt2 = UICreate.createLabelType(txtbg, LanUtil.getValue(261132),GradientColor.orange_Gradual, 142, -42, 1, 1, 20);
        txt2.depth = 2;
        UILabel txt3 = UICreate.createLabelType(txtbg, LanUtil.getValue(261133), GradientColor.orange_Gradual, 215, -73, 1, 1, 20);
        txt3.depth = 2;
        // The click goes to closeview; the button's depth is the parent window's depth plus five,
        // while the two labels keep a fixed depth of 2.
        UISprite btn = UICreate.createUISprite(txtbg, "btn3", 171, -122, closeview);
        btn.SetDimensions(155, 53);
        btn.depth = getParentDepth() + 5;
        UILabel lab = UICreate.createLabelType(btn.gameObject, LanUtil.getValue(310108), 106024, 0, 0, 1, 1, 20);
    }

    private void closeview(GameObject go)
    {
        destroy();
    }

    protected override void OnLaterStart()
    {
        base.OnLaterStart();
    }

    public override void destroy()
    {
        base.destroy();
    }
}
