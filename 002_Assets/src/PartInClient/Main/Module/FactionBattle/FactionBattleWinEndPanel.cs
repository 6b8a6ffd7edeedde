/*
 * Shows the faction battle win summary window: fixed texts, the streak buff for the current main
 * streak, and the reward icons for the main world level. OnStart sets the window's z and builds
 * everything in initUI. Labels after the buff text are stacked by measuring the height of the
 * label above, which relies on setLabel's top-left pivot and height resizing. Closing the window
 * sends rFactionBattleMainRoleShow with true after the base teardown.
 */
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;

public class FactionBattleWinEndPanel : SubWindow
{
    protected override void OnStart()
    {
        this.z = -550;
        initUI();
    }

    void initUI()
    {
        setSize(600, 434);

        abt = LanUtil.getValue(108246);

        UISprite _bd = UICreate.createUISprite(content, "board2", 300, -148);
        _bd.SetDimensions(560, 402);

        UILabel lbl = UICreate.createLabelType(_bd.gameObject, LanUtil.getValue(108247),
                                101,
                                0, 0, 540, 1, 20);
        setLabel(lbl, new Vector3(-262, 186));
        lbl = UICreate.createLabelType(_bd.gameObject, LanUtil.getValue(108248),
                                101,
                                0, 0, 540, 1, 20);
        setLabel(lbl, new Vector3(-262, 100));
        lbl = UICreate.createLabelType(_bd.gameObject, "",
                                101,
                                0, 0, 540, 1, 20);
        setLabel(lbl, new Vector3(-262, 64));

        lbl.text = LanUtil.getValue(108249) + "[3c646e]" + FactionBattleConfig.getInstance().getStreakBuff(FactionBattleMgr.getInstance().getMainStreakTimes());
        // The next label goes 10 below the bottom of this one. For example, a buff label 50 high
        // puts it at 64 - 50 - 10 = 4.
        float y = 64 - lbl.height - 10;

        lbl = UICreate.createLabelType(_bd.gameObject, "",
                                101,
                                0, 0, 540, 1, 20);
        setLabel(lbl, new Vector3(-262, y));
        lbl.text = LanUtil.getValue(108250);
        // Same stacking, but measured from the label just placed rather than from a fixed value.
        y = lbl.transform.localPosition.y - lbl.height - 10;

        lbl = UICreate.createLabelType(_bd.gameObject, LanUtil.getValue(108251),
                                101,
                                0, 0, 540, 1, 20);
        setLabel(lbl, new Vector3(-262, y));

        List<object> ls = FactionBattleConfig.getInstance().getTrueData(FactionBattleMgr.getInstance().getMainWorldLevel(), "items");
        List<object> lsIsFlag = FactionBattleConfig.getInstance().getTrueData(FactionBattleMgr.getInstance().getMainWorldLevel(), "flag");
        // lsIsFlag is read at the same index, so it needs at least ls.Count entries. Icons start
        // at x = -116, step 90, and sit 40 below the last label.
        for(int i=0; i<ls.Count; i++)
        {
            createItem(_bd.gameObject, ls[i].ToString(), i * 90 - 116, y - 40, lsIsFlag[i].ToString() == "1");
        }
    }

    public override void destroy()
    {
        base.destroy();
        AppFacade.getInstance().SendNotification("rFactionBattleMainRoleShow", true);
    }

    #region fun
    void createItem(GameObject parent, string id, float x, float y, bool showTag)
    {
        ToolImage itm = UICreate.create<ToolImage>(parent);
        itm.Value = MoreUtil.PackVo(id);
        itm.cellType = PackConfig.cellClickType.DEFAULT;
        itm.isCountLabelShow = false;
        // Depths here are fixed at 2, 12 and 13 instead of being offset from a passed depth.
        itm.setPackImageDepth(2);

        itm.setLocation(x, y, 0);
        itm.setDepth(2);
        if (showTag)
        {
            //像装备底板一样
            UISprite up = UICreate.createUISprite(itm.gameObject, "tab_bq1",-9,9);
            up.depth = 12;
            up.SetDimensions(20*3+8,20*3+8);
            up.transform.localEulerAngles = new Vector3(0,0,90);
            UILabel lab = UICreate.createLabelType(up.gameObject,LanUtil.getValue(310361),101020,-3,24,20*6,20,20);
            lab.transform.localEulerAngles = new Vector3(0,0,-45);
            lab.pivot = UIWidget.Pivot.Left;
            lab.effectStyle = UILabel.Effect.None;
            lab.depth = 13;
        }

        
    }

    void setLabel(UILabel lbl, Vector3 v)
    {
        // A top-left pivot puts the position at the label's top edge, and ResizeHeight makes the
        // label grow downward with its text. The height-based stacking in initUI depends on both.
        lbl.pivot = UIWidget.Pivot.TopLeft;
        lbl.overflowMethod = UILabel.Overflow.ResizeHeight;
        lbl.spacingY = 5;
        lbl.transform.localPosition = v;
    }

    #endregion
}
