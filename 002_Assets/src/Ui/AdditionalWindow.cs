/*
 * Shows a small reward preview for one of the two find-the-difference bonus tiers and lets the
 * player claim it. FindDifferentInfoWindow sets the static addditionType (1 or 2) and opens this
 * window with that tier's award list, which SetOpenData stores. OnLaterStart needs that list to
 * lay out the icons. The same addditionType picks the title in OnStart and decides which award
 * state GetClick checks.
 */
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

public class AdditionalWindow : SubWindow
{
    protected override void OnStart()
    {

        // The title comes from a two-step lookup: the text found for the key is itself used as a
        // key. Type 2 swaps in the second tier's title, and any other value keeps the first.
        abt = LanUtil.getValue(LanUtil.getValue(310367));
        if (FindDifferentInfoWindow.addditionType == 2)
        {
            abt = LanUtil.getValue(LanUtil.getValue(310368));
        }
        base.OnStart();
        setSize(425, 300);
    }
    private List<ToolVO> awards;
    protected override void OnLaterStart()
    {
        base.OnLaterStart();

        UISprite board2 = UICreate.createUISprite(content, "board2", 212, -40, null, null);
        board2.SetDimensions(390, 170);

        int start = -100;
        // Icons sit 100 apart as children of board2. An odd count starts at -100, so 3 awards land
        // at -100, 0 and 100. An even count starts at -50, so 2 awards land at -50 and 50.
        if (awards.Count % 2 == 0)
        {
            start = -50;
        }
        for (int i = 0; i < awards.Count; i++)
        {
            ToolImage ic = UICreate.create<ToolImage>(board2.gameObject, start + i * 100, 0, 0);
            ic.Value = awards[i];
            ic.showItemCount = true;
            ic.cellType = PackConfig.cellClickType.DEFAULT;
        }

        Button btn = UICreate.createButton(content, LanUtil.getValue(LanUtil.getValue(310146)), 212, -175, 154, 56, 28);
        btn.styleName = "ButtonOrange";
        btn.onClick = GetClick;

    }

    private void GetClick(GameObject go)
    {
        // Award state 0 shows the requirement text, 1 sends the claim request carrying the tier
        // number, and any other value shows the already-claimed text. Type 1 reads award1; every
        // other type reads award2.
        if (FindDifferentInfoWindow.addditionType == 1)
        {
            if (FindDifferentManager.GetInstance().findDiffInfo.award1 == 0)
            {
                FloatTextControl.addCenterMulti(LanUtil.getValue(277016));//"还需找出10个不同点才能领取奖励"

            }
            else if (FindDifferentManager.GetInstance().findDiffInfo.award1 == 1)
            {
                AppFacade.getInstance().SendNotification("getFindDiffAward", FindDifferentInfoWindow.addditionType);
            }
            else
            {
                FloatTextControl.addCenterMulti(LanUtil.getValue(277022));//"已领取"
            }

        }
        else
        {
            if (FindDifferentManager.GetInstance().findDiffInfo.award2 == 0)
            {
                FloatTextControl.addCenterMulti(LanUtil.getValue(277017));//"还需找出20个不同点才能领取奖励"
            }
            else if (FindDifferentManager.GetInstance().findDiffInfo.award2 == 1)
            {
                AppFacade.getInstance().SendNotification("getFindDiffAward", FindDifferentInfoWindow.addditionType);
            }
            else
            {
                FloatTextControl.addCenterMulti(LanUtil.getValue(277022));//"已领取"
            }
        }
    }


    public override void SetOpenData(object data)
    {
        base.SetOpenData(data);
        this.awards = data as List<ToolVO>;
    }


    public override void destroy()
    {

        base.destroy();
    }
}
