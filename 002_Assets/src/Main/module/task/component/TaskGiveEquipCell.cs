/*
 * One row in the equipment hand-in list: it shows the bag item referenced by its data's uuid and
 * offers a send button. Rows are bound through setData, which looks the item up in the pack and
 * refreshes the icon and colored name. Pressing send posts the selection for the task and sends a
 * menuOpen notification naming TaskGiveEquipWindow.
 */
using AssemblyCSharp;
using UnityEngine;

public class TaskGiveEquipCell : DragListCell
{
    private ToolImage toolImg;
    private UILabel labName;

    private GameObject item;

    private TaskGiveEquipVO vo;

    protected override void createChildren()
    {
        transform.localScale = new Vector3(1, 1, 1);
        base.createChildren();
        InitUI();
    }

    public void OnClickTask(GameObject go)
    {
    }

    private void UpdateData()
    {
        ToolVO equVo = PackListUtil.getInstance().getData(vo.uuid);
        // The icon and name label are built on the first bind and reused afterwards, so rebinding
        // a row only updates their contents.
        if (toolImg == null)
        {
            toolImg = UICreate.create<ToolImage>(item, -150, 0, 0);
        }
        toolImg.Value = equVo;
        toolImg.cellType = PackConfig.cellClickType.DEFAULT;
        string str = ToolUtil.getItemNameWithColor(equVo);
        if (labName == null)
        {
            labName = UICreate.createLabel(item, str, -90, 0, 100, 30, 20);
        }
        labName.text = str;
    }

    public void InitUI()
    {
        // item is the container that UpdateData attaches the icon and label to; it must exist
        // before the first setData.
        item = UICreate.createGameObject(gameObject, 0, 0, 0);
        cellBg = UICreate.createUISprite(item, "board6", 0, 0, null, null);
        cellBg.SetDimensions(410, 110);
        cellBg.depth = -1;

        Button button = UICreate.createButton(gameObject, LanUtil.getValue(131036), 120, 0, 154, 56, 28);
        button.name = "BtnSend";
        button.styleName = "ButtonOrange";
        button.setDepth(2);
        button.onClick = OnClickSend;
    }

    private void OnClickSend(GameObject go)
    {
        // Nothing is sent for a row that has not been given data.
        if (vo == null) return;
        // The task-giving notification goes out first, carrying the task id and item uuid, and the
        // menuOpen notification follows it.
        AppFacade.getInstance().SendNotification("sTaskGiveEquip", vo);
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("TaskGiveEquipWindow", 0, 2, null, null));
    }

    protected override void setData(object data)
    {
        vo = data as TaskGiveEquipVO;
        UpdateData();
    }
}
