/*
 * A window that lists every bag equipment piece that qualifies for an equipment hand-in task, one
 * TaskGiveEquipCell per piece. SetOpenData stores the task id, and building the UI fills the list
 * from that task's requirement values.
 */
using AssemblyCSharp;
using System.Collections.Generic;
using UnityEngine;

public class TaskGiveEquipWindow : SubWindow
{
    private string taskID;
    private DragList dragList;

    protected override void OnStart()
    {
        base.OnStart();
        initUI();
    }

    public override void destroy()
    {
        base.destroy();
    }

    protected void initUI()
    {
        abt = LanUtil.getValue(131037);
        setSize(460, 490);
        UISprite spBG = UICreate.createUISprite(content, "board9", 0, 0);
        spBG.SetDimensions(435, 460);
        spBG.depth = -2;
        spBG.transform.localPosition = new Vector3(230, -175, 0);

        dragList = new DragList(content, new Vector4(0, -156, 440, 445), DragList.Horizontal, "dragList");
        dragList.setCell<TaskGiveEquipCell>(118, 420, 1, 1, 0, 0);
        dragList.setLocation(230, -17, 0);
        dragList.setBarVisible(false);
        dragList.depth = getParentDepth() + 1;
        dragList.dragable(true);
        dragList.SetDragIfFit(false);
        UpdateList();
    }

    private void UpdateList()
    {
        // Reads taskID, which only SetOpenData assigns. If no task matches, the method returns
        // early and the list is never given data.
        TaskVO vo = TaskManager.GetInstance().GetTaskVO(taskID);
        if (vo == null) return;
        // The task's value array holds career at index 0 and star at index 1; GetEquipOnPack takes
        // them as star first, then career.
        int occ = JsonUtil.getInt(vo.value, "0");
        int star = JsonUtil.getInt(vo.value, "1");
        List<EquipVO> equList = TaskUtil.GetEquipOnPack(star, occ);

        List<object> ary = new List<object>();

        for (int i = 0; i < equList.Count; i++)
        {
            EquipVO equVO = equList[i];
            // Each row carries only the task id and the equipment uuid; the cell looks the item up
            // in the pack when it is bound.
            TaskGiveEquipVO item = new TaskGiveEquipVO();
            item.tid = taskID;
            item.uuid = equVO.uuid;
            ary.Add(item);
        }
        dragList.setListData(ary);
    }

    public override void SetOpenData(object data)
    {
        // The open data is turned into the task id string before the base class handles it.
        taskID = data.ToString();
        base.SetOpenData(data);
    }
}
