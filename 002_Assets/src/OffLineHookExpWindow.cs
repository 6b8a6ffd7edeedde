/*
 * Shows a summary of offline-hook results read from the OffLineHookData singleton. OnStart sets
 * render order, title, z and size. OnLaterStart, after the base setup, builds a board of dotted
 * rows for offline time, level change, experience, copper, pet experience and orange equipment
 * count, and adds a button that closes the window. Each row except time and level appears only
 * when its value is positive. Rows use fixed heights, so a skipped row leaves its slot empty
 * instead of moving the later rows up.
 */
using UnityEngine;
using AssemblyCSharp;

public class OffLineHookExpWindow : SubWindow
{
    /// <summary>
    /// Cached in OnStart and read when the rows are built in OnLaterStart.
    /// </summary>
    OffLineHookData offlineData;
    /***********************************整体布局*********************************/

    protected override void OnStart()
    {
        offlineData = OffLineHookData.getInstances();
        updateReaderQ(3450);
        titlenameUILabel.text = LanUtil.getValue(274004);
        z = -800;
        this.setSize(550, 330);
    }
    /***************************窗体信息填充***************************/
    protected override void OnLaterStart()
    {
        base.OnLaterStart();
        this.setPanelLocation(new UnityEngine.Vector3(0, 0, -200));
        // Raises the parent panel's depth 500 above its current value.
        setParentDepth(getParentDepth() + 500);
        setBgnameactive(false);
        PopupUtil.SetTransparentBgZ(-190);

        UISprite offlineLineBoard = UICreate.createUISprite(content, "board2", 22, 33);
        offlineLineBoard.width = 505;
        offlineLineBoard.height = 215;
        // With a TopLeft pivot, (22,33) is the board's top-left corner, and the rows' negative y
        // offsets count down from that edge.
        offlineLineBoard.pivot = UIWidget.Pivot.TopLeft;
        offlineLineBoard.transform.localPosition = new Vector3(22, 33, 0);

        // The offline time text comes from hookTime and is formatted into string 274005 together
        // with remainHookTimer.
        string offlinetime = offlineData.SetTime(offlineData.hookTime,false);
        UISprite dotbiaoshi = UICreate.createUISprite(offlineLineBoard.gameObject, "dian_biaoshi1", 20, -20);
        dotbiaoshi.SetDimensions(20, 20);
        dotbiaoshi.depth = 1;
        UILabel offLinelabel = UICreate.createLabelType(dotbiaoshi.gameObject, string.Format(LanUtil.getValue(274005), offlinetime,offlineData.remainHookTimer), 120, 19, 0, 1, 1, 20);
        offLinelabel.pivot = UIWidget.Pivot.Left;
        offLinelabel.transform.localPosition = new Vector3(19, 0, 0);


        UILabel biaoti = UICreate.createLabelType(offlineLineBoard.gameObject, LanUtil.getValue(274004), 107024, 252, 18, 150, 24, 20);
        biaoti.pivot = UIWidget.Pivot.Center;
        biaoti.transform.localPosition = new Vector3(252, 18, 0);


        UISprite graydotbiaoshi = UICreate.createUISprite(offlineLineBoard.gameObject, "dian_biaoshi1", 20, -50);
        graydotbiaoshi.SetDimensions(20, 20);
        graydotbiaoshi.depth = 1;

        // When the level rose, the row shows the old level, an arrow and the new level. The arrow
        // and new label are placed after the old label's width: a width of 100 puts the arrow at
        // 140 and the new label at 160.
        if (offlineData.curlevel > offlineData.lastLevel)
        {
            UILabel oldLevelLabel = UICreate.createLabelType(graydotbiaoshi.gameObject, LanUtil.getValue(274006) + offlineData.lastLevel, 120, 19, 0, 1, 1, 20);
            oldLevelLabel.pivot = UIWidget.Pivot.Left;
            oldLevelLabel.transform.localPosition = new Vector3(19, 0, 0);
            UISprite arrows = UICreate.createUISprite(graydotbiaoshi.gameObject, "jiantou", oldLevelLabel.width + 40, 0);
            arrows.SetDimensions(35, 26);
            UILabel curLevelLabel = UICreate.createLabelType(graydotbiaoshi.gameObject, "[007819]" + offlineData.curlevel + "[-]", 120, oldLevelLabel.width + 60, 0, 1, 1, 20);
            curLevelLabel.pivot = UIWidget.Pivot.Left;
            curLevelLabel.transform.localPosition = new Vector3(oldLevelLabel.width + 45 + 15, 0, 0);

        }
        else
        {
            UILabel curLevelLabel = UICreate.createLabelType(graydotbiaoshi.gameObject, LanUtil.getValue(274006) + offlineData.curlevel, 120, 19, 0, 1, 1, 20);
            curLevelLabel.pivot = UIWidget.Pivot.Left;
            curLevelLabel.transform.localPosition = new Vector3(19, 0, 0);
        }

        // The experience row at y -80 appears only for positive exp; the trailing "[-]" is NGUI's
        // end-of-colour tag.
        if (offlineData.exp > 0)
        {
            UISprite expdotbiaoshi = UICreate.createUISprite(offlineLineBoard.gameObject, "dian_biaoshi1", 20, -80);
            expdotbiaoshi.SetDimensions(20, 20);
            expdotbiaoshi.depth = 1;
            UILabel getexpLabel = UICreate.createLabelType(expdotbiaoshi.gameObject, LanUtil.getValue(274007) + offlineData.exp + "[-]", 120, 19, 0, 1, 1, 20);
            getexpLabel.pivot = UIWidget.Pivot.Left;
            getexpLabel.transform.localPosition = new Vector3(19, 0, 0);

        }
        if (offlineData.copper > 0)
        {
            UISprite coinsbiaoshi = UICreate.createUISprite(offlineLineBoard.gameObject, "dian_biaoshi1", 20, -110);
            coinsbiaoshi.SetDimensions(20, 20);
            coinsbiaoshi.depth = 1;
            UILabel coindiLabel = UICreate.createLabelType(coinsbiaoshi.gameObject, LanUtil.getValue("274012") + offlineData.copper, 120, 19, 0, 1, 1, 20);
            coindiLabel.pivot = UIWidget.Pivot.Left;
            coindiLabel.transform.localPosition = new Vector3(19, 0, 0);
        }
        if (offlineData.petSwallowExp > 0)
        {
            UISprite petdotbiaoshi = UICreate.createUISprite(offlineLineBoard.gameObject, "dian_biaoshi1", 20, -140);
            petdotbiaoshi.SetDimensions(20, 20);
            petdotbiaoshi.depth = 1;
            UILabel petLabel = UICreate.createLabelType(petdotbiaoshi.gameObject, LanUtil.getValue("274013")+ offlineData.petSwallowExp + "[-]", 120, 19, 0, 1, 1, 20);
            petLabel.pivot = UIWidget.Pivot.Left;
            petLabel.transform.localPosition = new Vector3(19, 0, 0);
        }
        // This row sits in its own container at (264,-190) with the dot at (-245,-25), which puts
        // the dot at (19,-215) in board space.
        GameObject orangeEquiearning = UICreate.createGameObject(offlineLineBoard.gameObject, 264, -190);
        UISprite orangeEquiBiaoshi = UICreate.createUISprite(orangeEquiearning.gameObject, "dian_biaoshi1", -245, -25);
        // The dot is always created and is hidden when the count is 0 or less.
        if (offlineData.orangeEquipCount > 0)
        {
            orangeEquiBiaoshi.SetDimensions(20, 20);
            orangeEquiBiaoshi.depth = 1;
            UILabel orangeEquiLabel = UICreate.createLabelType(orangeEquiBiaoshi.gameObject, string.Format(LanUtil.getValue("274015"), offlineData.orangeEquipCount), 120, 19, 0, 1, 1, 20);
            orangeEquiLabel.pivot = UIWidget.Pivot.Left;
            orangeEquiLabel.transform.localPosition = new Vector3(19, 0, 0);
        }
        else
        {
            orangeEquiBiaoshi.gameObject.SetActive(false);
        }

        Button btnZhiDao = UICreate.createButton(this.gameObject, LanUtil.getValue(274003), 280, -290, 154, 56, 28);
        btnZhiDao.onClick = new UIEventListener.VoidDelegate(onBtnZhiDao);
        // Set three depths above the window background so it draws over it. It is parented to
        // this.gameObject, not to content.
        btnZhiDao.setDepth(bg.depth + 3);
        btnZhiDao.styleName = "ButtonOrange";
        btnZhiDao.setSize(152,56);

    }
    private void onBtnZhiDao(GameObject go)
    {
        // The acknowledge button only closes the window.
        destroy();
    }
    private void onBtnSouYiAtatch(GameObject go)
    {
        AssemblyCSharp.AppFacade.getInstance().SendNotification("menuOpen", new AssemblyCSharp.ModuleParam("Lua_DailyFindReSoureceWindow", 0, 0));
        destroy();
    }
    private void onBtnSetting(GameObject go)
    {
        AssemblyCSharp.AppFacade.getInstance().SendNotification("menuOpen", new AssemblyCSharp.ModuleParam("SettingWindow", 0, 0));
        destroy();
    }

    /***************************关闭窗体***************************/
    public override void destroy()
    {
        base.destroy();
    }


}
