/*
 * A popup that lists the skill-rate items passed to it in a horizontal drag list of HellRateCell
 * entries, plus a button that sends group 0. SetOpenData must store the list before OnStart builds
 * the UI, or the list stays empty.
 */
using UnityEngine;
using AssemblyCSharp;
using System.Collections.Generic;

/// <summary>
/// 技能书
/// </summary>
public class HellRateWindow : TipsWindow
{

    private DragList draglist;
    private List<object> voList;

    private Button btnCancel;

    protected override void OnStart()
    {
        z = -620;
        initUI();
    }

    private void initUI()
    {
        updateReaderQ(3400);

        this.labTitle.text = LanUtil.getValue("선택스킬북");
        this.setSize(300, 430);

        // Cells are 90 by 390 and laid out one row by one column per page step, with no scroll
        // bar.
        this.draglist = new DragList(this.gameObject, new Vector4(0, -135, 580, 360), DragList.Horizontal, "dragList");
        this.draglist.setCell<HellRateCell>(90, 390, 1, 1, 0, 0);
        this.draglist.setLocation(0, 113, 0);
        this.draglist.setBarVisible(false);
        draglist.depth = PopupUtil.getNewDepth();

        btnCancel = UICreate.createButton(content, LanUtil.getValue("미사용"), 230, -190, 154, 56, 28);
        btnCancel.name = "BtnCancel";
        btnCancel.styleName = "ButtonAutono";
        btnCancel.setDepth(2);
        btnCancel.onClick = OnBtnClick;

        SetData();
    }

    private void OnBtnClick(GameObject go)
    {
        // Same notifications as a cell click, but with group 0 instead of a real group.
        AppFacade.getInstance().SendNotification("setRateGroup", 0);
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("HellRateWindow", 0, 2, null, null));
    }

    private void SetData()
    {
        if (voList == null)
            return;

        this.draglist.setListData(voList);
    }



    public override void SetOpenData(object data)
    {
        base.SetOpenData(data);
        // The data must be a List<SkillRateVO>. Any other type makes the as-cast null, and
        // ConvertAll then throws. Items are converted to object because the drag list takes a
        // List<object>.
        voList = (data as List<SkillRateVO>).ConvertAll<object>(o => o);
    }
}
