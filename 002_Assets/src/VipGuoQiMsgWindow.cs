/*
 * Shows a full-screen message window that lists the entries under the "VipTiYan" key of VipConfig.
 * The window has a close sprite and a button that closes it and then asks the facade to open the
 * Lua_ExtremeBuyVipWindow module. Each entry becomes a bullet icon with a wrapping label, stacked
 * in a one-column grid inside a clipped vertical scroll view. A collider sized from the summed
 * label heights lets that list be dragged.
 */
using AssemblyCSharp;
using System.Collections.Generic;
using UnityEngine;

public class VipGuoQiMsgWindow : HintWindow
{
    protected override void OnStart()
    {
        // Set before InitUI, so the base window's background is not used; a custom image
        // background is added instead.
        base.hideBg = true;
        base.gameObject.name = "VipGuoQiMsgWindow";
        this.InitUI();
    }

    private void InitUI()
    {
        SimpleBg parent = UICreate.createSimpleBg(this.content, UrlManager.GetImagesPath("bg/UI_tequanguoqi.png"), 0, 0, 0, 0, 0f);
        parent.setSize(0x35f, 0x1b9);
        // The collider covers far more than the 863x441 image, so clicks around the window land on
        // it.
        parent.gameObject.AddComponent<BoxCollider>().size = new Vector2(1500f, 1000f);
        Button button = UICreate.createButton(this.content, LanUtil.getValue(LanUtil.getValue(0x4b451)), 200, -182, 0x9a, 0x38, 0x1c);
        button.onClick = new UIEventListener.VoidDelegate(this.continueBuyVip);
        button.SetStyleName("ButtonOrange");
        button.setDepth(2);
        UISprite sprite = UICreate.createUISprite(parent.gameObject, "VIP_bg8_close", 415f, 195f, new UIEventListener.VoidDelegate(this.CloseWindow), null);
        sprite.depth = 2;
        UIScrollView scrollView = NGUITools.AddChild<UIScrollView>(parent.gameObject);
        scrollView.transform.localPosition = new Vector2(185f, -35f);
        scrollView.movement = UIScrollView.Movement.Vertical;
        UIPanel scrollPanel = scrollView.GetComponent<UIPanel>();
        // The visible list area is 390 by 210; taller content has to be dragged within this clip.
        scrollPanel.baseClipRegion = new Vector4(0f, 0f, 390f, 210f);
        scrollPanel.clipping = UIDrawCall.Clipping.SoftClip;
        scrollPanel.depth = this.getParentDepth() + 1;
        GameObject target = UICreate.createGameObject(scrollView.gameObject, -175f, 85f, 0f);
        BoxCollider collider = target.AddComponent<BoxCollider>();
        UIGrid grid = target.AddComponent<UIGrid>();
        grid.maxPerLine = 1;
        grid.cellHeight = 30f;
        grid.cellWidth = 0f;
        int contentHeight = 0;
        Dictionary<string, object> vipConfig = VipConfig.getVipConfig();
        // When the key is absent no lines are added, contentHeight stays 0, and the drag collider
        // is only 20 high.
        if (vipConfig.ContainsKey("VipTiYan"))
        {
            List<object> list = vipConfig["VipTiYan"] as List<object>;
            for (int i = 0; i < list.Count; i++)
            {
                UISprite bulletIcon = UICreate.createUISprite(target, "VIP_bg8_biaoshi", 0f, 0f, null, null);
                bulletIcon.SetDimensions(0x10, 0x10);
                bulletIcon.depth = 1;
                UILabel lineLabel = UICreate.createLabelType(bulletIcon.gameObject, "", 0x8b, 0x13, 0, 1, 1, 0x14);
                lineLabel.overflowMethod = UILabel.Overflow.ResizeHeight;
                lineLabel.pivot = UIWidget.Pivot.TopLeft;
                lineLabel.width = 0x159;
                lineLabel.transform.localPosition = new Vector2(19f, 10f);
                lineLabel.text = list[i].ToString();
                lineLabel.MakePixelPerfect();
                // Each line adds its wrapped label height plus 10 pixels of spacing. For example,
                // labels of 20 and 40 give 80.
                contentHeight += lineLabel.height + 10;
            }
        }
        collider.size = new Vector2(400f, contentHeight + 20);
        // The centre is shifted right by half the 350-wide text area and down by half the content.
        // For 80 pixels, the size is 100 and the centre y is -20.
        collider.center = new Vector2(175f, -((contentHeight / 2) - 20));
        target.AddComponent<UIDragScrollView>();
    }

    private void CloseWindow(GameObject go)
    {
        this.destroy();
    }

    private void continueBuyVip(GameObject go)
    {
        // The window closes before the notification asks for the purchase module to open.
        this.destroy();
        AppFacade.getInstance().SendNotification("menuOpen", LuaUtil.getModuleParam("Lua_ExtremeBuyVipWindow", 0, 0, null, null));
    }

    protected override void OnLaterStart()
    {
        base.OnLaterStart();
        // Runs after base setup, so these offsets override the default placement, pushing the
        // window to z -150.
        this.content.transform.localPosition = new Vector2(-90f, 0f);
        base.gameObject.transform.localPosition = new Vector3(0f, 0f, -150f);
    }

    public override void destroy()
    {
        base.destroy();
    }
}
