/*
 * Popup shown ahead of a faction battle, with the current strongest faction leader's model and
 * name, a countdown, and three rows of reward icons. OnStart starts an asynchronous load of the
 * factionBattle atlas, and the whole UI is built only in the loadAtlas callback. initUI starts
 * loopSec once per second; each of its calls lowers the remaining time held in FactionBattleMgr,
 * so the repeat itself drives the countdown until the battle has started. Clicking the leader name
 * can open that player's info, and the button closes the popup and asks for the faction module to
 * open.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;

public class FactionBattlePopWindow : Window
{
    private UIAtlas _atlas;
    private UILabel lblRoleName;
    private RotationPlayer role;
    private UILabel lblTimeLeft;
    private UIEffect effectWeapon;
    private string effectName;

    protected override void OnStart()
    {
        setSize(870, 520);
        LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath("factionBattle", "").Replace("?", ""), new LoadRequest.DownCompleteDelegate(this.loadAtlas), null, null, null, 2);
    }


    public override void destroy()
    {
        // role exists only if updateRole ran, which happens only when the popup data had a
        // strongest faction.
        if (this.role != null)
        {
            this.role.destroy();
        }
        base.destroy();
    }

    private void loadAtlas(LoadParam param)
    {
        // The atlas from the load result is kept, and the UI is built only now that the load has
        // finished.
        this._atlas = param.uiatlas;
        this.initUI();
    }

    private void loopSec()
    {
        // getBattleTimeLeftStr decrements the stored time on every call, so calling it more than
        // once a second would speed up the countdown. With time 2, the first call shows 2
        // formatted and leaves 1, and the next shows 1 and leaves 0.
        this.lblTimeLeft.text = LanUtil.getValue(310358) + FactionBattleMgr.getInstance().getBattleTimeLeftStr();
        if (FactionBattleMgr.getInstance().isBattleStart())
        {
            // The string must match the name passed to InvokeRepeating in initUI, so renaming
            // loopSec breaks both calls.
            CancelInvoke("loopSec");
        }
    }

    private void onRole(GameObject obj)
    {
        // Player info is requested only when a strongest exists and its role ID is non-zero and
        // differs from the local player's role ID.
        if (
            FactionBattleMgr.getInstance().isPopUpHasStrongest() &&
            (
                PlayerData.getInstance().data.roleId != FactionBattleMgr.getInstance().getPopUpStrongestRoleID() && 
                FactionBattleMgr.getInstance().getPopUpStrongestRoleID() != 0L
            )
            )
        {
            OtherPlayerData.GetOtherPlayerInfo(FactionBattleMgr.getInstance().getPopUpStrongestRoleID().ToString());
        }
    }

    private void onLoadEffFinish(GameObject go)
    {
        // Puts the loaded effect's hierarchy on render queue 3590, which is above the 3410 that
        // initUI passes to updateReaderQ.
        EffectUtil.SetRenderQueue(go.transform, 3590);

        int offsetX = 110;
        int offsetY = 196;
        string effectName = "UI_shouchong3";
        if (PlayerData.getInstance().data.career == 2)
        {
            effectName = "UI_shouchong4";
            offsetX = 160;
            offsetY = 170;
        }
        else if (PlayerData.getInstance().data.career == 3)
        {
            effectName = "UI_shouchong5";
        }
    }

    private void initUI()
    {
        this.updateReaderQ(3410);
        this.setBglistbgActive(false);
        this.lblTimeLeft = UICreate.createLabelType(this.content, "", 107024, 0xe1, -478, 1, 1, 0x16);
        this.lblTimeLeft.spacingX = 0;
        this.lblTimeLeft.depth = 2;
        // A zero delay fills lblTimeLeft right away, and the label is then refreshed every second
        // until loopSec cancels itself.
        base.InvokeRepeating("loopSec", 0f, 1f);
        UISprite okBg = UICreate.createUISprite(this.content, "board2", 431, -200, null, null);
        okBg.SetDimensions(0x339, 0x1e5);
        UISprite line = UICreate.createUISprite(this.content, "window_jiange", 0x20d, -197, null, null);
        line.SetDimensions(40, 0x1e2);
        SimpleBg userIconBg = UICreate.createSimpleBg(this.content, UrlManager.GetImagesPath("bg/bgdb_3.png"), 0x102, -329, 0xf7, 0x49, 0f);
        userIconBg.depth = 2;
        SimpleBg userBg = UICreate.createSimpleBg(this.content, UrlManager.GetImagesPath("bg/bgdb_4.png"), 0x102, -179, 400, 300, 0f);
        userBg.depth = 3;
        line.transform.localEulerAngles = new Vector3(0f, 0f, 180f);
        UISprite r = UICreate.createUISprite(this.content, "renwu_icon_xgbg", 272, 12, null, null);
        r.depth = 2;
        r.SetDimensions(0x13c, 0x24);
        r.transform.localPosition = new Vector3(272f, 12f, 0f);
        this.lblRoleName = UICreate.createLabelType(r.gameObject, "", 107024, 0, 0, 1, 1, 0x18);
        this.lblRoleName.depth = 3;
        UIEventListener.Get(this.lblRoleName.gameObject).onClick = new UIEventListener.VoidDelegate(this.onRole);
        // NGUI delivers onClick only to objects with a collider; autoResizeBoxCollider keeps the
        // box sized to the label's text.
        BoxCollider bc = this.lblRoleName.gameObject.AddComponent<BoxCollider>();
        this.lblRoleName.autoResizeBoxCollider = true;
        // [u] is NGUI markup for underlined text, which shows the name as clickable.
        this.lblRoleName.text = "[u]" + FactionBattleMgr.getInstance().getPopLeaderName() + "[-]";
        if (FactionBattleMgr.getInstance().isPopUpHasStrongest())
        {
            this.updateRole();
        }
        Button button = UICreate.createButton(this.content, LanUtil.getValue(108238), 0x265, -488, 0x9a, 0x38, 0x1c);
        button.name = "btnView";
        button.styleName = "ButtonOrange";
        button.onClick = new UIEventListener.VoidDelegate(this.onButton);
        // The button is moved to its final position after creation, replacing the coordinates
        // given to createButton.
        button.setLocation(770, -480, -300);
        List<object> items = FactionBattleConfig.getInstance().getTrueData(FactionBattleMgr.getInstance().getPopWorldLevel(), "items");
        List<object> flashs = FactionBattleConfig.getInstance().getTrueData(FactionBattleMgr.getInstance().getPopWorldLevel(), "flash");
        // Each flashs entry is read at the same index as its item, so each flash list needs at
        // least as many entries as its item list. Icons sit 90 units apart, so in this row i = 2
        // lands at x = 633 + 180 = 813.
        for (int i = 0; i < items.Count; i++)
        {
            this.createItem(this.content, items[i].ToString(), 0x279 + (90 * i), -17f, flashs[i].ToString() == "1");
        }
        // The other two rows use fixed config keys rather than the popup world level, and they
        // start at x = 638 and x = 578.
        items = FactionBattleConfig.getInstance().getConfigDataByKey("privilegeRewards");
        flashs = FactionBattleConfig.getInstance().getConfigDataByKey("privilegeFlash");
        for (int i = 0; i < items.Count; i++)
        {
            this.createItem(this.content, items[i].ToString(), 0x27e + (90 * i), -196f, flashs[i].ToString() == "1");
        }
        items = FactionBattleConfig.getInstance().getConfigDataByKey("dailyRewards");
        flashs = FactionBattleConfig.getInstance().getConfigDataByKey("dailyFlash");
        for (int i = 0; i < items.Count; i++)
        {
            this.createItem(this.content, items[i].ToString(), 0x242 + (90 * i), -382f, flashs[i].ToString() == "1");
        }
        UISprite bg4 = UICreate.createUISprite(this.content, "board2", 0x2a9, -116, null, MyUISettings.atlas4);
        bg4.depth = 2;
        bg4.SetDimensions(0xd0, 50);
        UILabel lbl4 = UICreate.createLabelType(bg4.gameObject, LanUtil.getValue(310359), 0x6b, 0, 0, 1, 1, 0x18);
        lbl4.effectStyle = UILabel.Effect.None;
        UISprite bg3 = UICreate.createUISprite(this.content, "board2", 0x2ac, -288, null, MyUISettings.atlas4);
        bg3.depth = 2;
        bg3.SetDimensions(0xd0, 50);
        UILabel lbl3 = UICreate.createLabelType(bg3.gameObject, LanUtil.getValue(310360), 107024, 0, 0, 1, 1, 20);
        lbl4.effectStyle = lbl3.effectStyle = UILabel.Effect.None;
        UISprite zttitle3 = UICreate.createUISprite(this.content, "zqxm_txt1", 0x10a, -401, null, null);
        zttitle3.SetDimensions(0x10b, 0x24);
    }

    private void updateRole()
    {
        // The rotating model is created once and then reused; later calls only swap its model
        // data.
        if (this.role == null)
        {
            this.role = new RotationPlayer(this.content);
            this.role.setLocation(280f, -325f, -150f);
            this.role.setLocalScale(1.18f, 1.18f, 1.18f);
        }
        this.role.updateModel(FactionBattleMgr.getInstance().getPopLeaderData());
    }

    private void onButton(GameObject go)
    {
        // Closes this popup before the notification asks for the faction menu to open.
        this.destroy();
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("faction", 0, 0, null, 3));
    }

    private void createItem(GameObject parent, string id, float x, float y, bool isFlash)
    {
        ToolImage image = UICreate.create<ToolImage>(parent, 0f, 0f, 0f);
        image.Value = MoreUtil.PackVo(id);
		image.cellType = PackConfig.cellClickType.DEFAULT;
        image.setPackImageDepth(2);
        image.setLocation(x, y, -300f);
        // Only items flagged "1" in config get the shimmer effect attached under the icon.
        if (isFlash)
        {
            UICreate.createEffect(image.gameObject, UrlManager.ModelPath("wupin_shanguang", "effects/mainUI"), -178, -155, 0f, null);
        }
    }

}
