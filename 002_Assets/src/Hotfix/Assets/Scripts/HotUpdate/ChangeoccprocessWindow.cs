using System.Collections.Generic;
using UnityEngine;
using System;
using AssemblyCSharp;

/// <summary>
/// Pop-up window listing the task steps of the current occupation-change stage, given by
/// ChangeoccManager.nowindex. It shows the selected step's name, description and reward item.
/// InitUI works out from the server's schedule how many step cells are shown and fills the DragList
/// with their indices. The ChangeoccprocessCell entries then call initdata on the static instance
/// when they are selected. The instance is set in OnStart and cleared in destroy.
/// </summary>
public class ChangeoccprocessWindow : SubWindow
{
    private Dictionary<string, System.Object> InlayconfigData = null;

    private DragList dragList;
    private UILabel processName;
    private UILabel processMes;
    private UILabel processicon;
    private ToolImage icon;
    private UILabel iconMes;
    public static ChangeoccprocessWindow instance;
    public int num1;
    protected override void OnStart()
    {
        z = -360;

        // Set before InitUI so that the cells created while the list data is set can read num1 and
        // call initdata.
        instance = this;
        InitUI();
    }
    public override void destroy()
    {
        instance = null;
        LoadManager.UnloadUnusedAssets();
        base.destroy();
    }
    private void InitUI()
    {
        setSize(580, 420);

        abt = LanUtil.getValue(261023);
        updateReaderQ(3500);
        UISprite vBg = UICreate.createUISprite(content, "window_jiange", 218f, -141f);
        vBg.SetDimensions(36, 390);
        UISprite vBoard = UICreate.createUISprite(content, "board2", 291f, -141f);
        vBoard.SetDimensions(558, 390);
        UICreate.createUIAtlasImage(gameObject, UrlManager.ModuleAtlasPath("changocc", "zz_bg"), 410, -100, 116, 116).setDepth(1);
        UICreate.createUISprite(content, "icon_zhuanzhi", 411f, -24f).depth =  3;
        icon = UICreate.createGameObject(gameObject, 403f, -345f).AddComponent<ToolImage>();
        icon.setPackImageDepth(getParentDepth() + 1);
        icon.cellType = PackConfig.cellClickType.DEFAULT;
        icon.showItemCount = false;
        processName = UICreate.createLabelType(gameObject, "", 107020, 412, -170, 1, 1, 20);
        iconMes = UICreate.createLabelType(gameObject, "", 108020, 412, -275, 1, 1, 20);
        processMes = UICreate.createLabelType(gameObject, "", 107018, 160, -220, 294, 100, 20);
        processMes.pivot = (UIWidget.Pivot.TopLeft);
        processMes.transform.localPosition = new Vector3(260, -196, 0);
        dragList = new DragList(content, new Vector4(0, -158, 236, 376), DragList.Horizontal, "dragList");
        dragList.setCell<ChangeoccprocessCell>(60, 240, 1, 1);
        dragList.setLocation(136, 16, 0);
        dragList.setBarVisible(false);
        dragList.dragable(true);
        int newDepth = getParentDepth() + 1;
        dragList.depth = newDepth;
        List<System.Object> tasklist = new List<System.Object>();
        int maxnum = ChangeoccManager.GetInstance().GetChangeocccTaskbyindex(ChangeoccManager.GetInstance().nowindex).Count;
         // Shows the finished steps plus the next one: with schedule 3 and 5 tasks, num1 becomes
         // 4; once schedule reaches the task count, no extra step is added.
         num1 = ChangeoccManager.GetInstance().ChangeOccInfo.schedule;
        if (num1 < maxnum)
        {
            num1 += 1;
        }
        // When the viewed stage is beyond GetnewOcc()+1, only the first step is listed.
        if (ChangeoccManager.GetInstance().nowindex > ChangeoccManager.GetInstance().GetnewOcc()+1)
        {
            num1 = 1;
        }
        for (int i = 0; i < num1; i++)
        {
            tasklist.Add(i);
        }
        dragList.setListData(tasklist);
    }
    public void initdata(int processindex)
    {
        // Task ids and item ids are parallel lists under "new.<nowindex>", both indexed by the
        // step index.
        List<System.Object> Changeoccconfigtask = ChangeoccManager.GetInstance().GetChangeocccTaskbyindex(ChangeoccManager.GetInstance().nowindex);
        processName.text = TaskConfig.GetTaskName(Changeoccconfigtask[processindex].ToString());
        processMes.text = TaskConfig.GetTaskdesc(Changeoccconfigtask[processindex].ToString());
       List<System.Object> Changeoccconfigitem = JsonUtil.getMiniObject(ChangeoccManager.GetInstance().GetChangeoccconfig(),"new."+ ChangeoccManager.GetInstance().nowindex + ".itemlist")as List<System.Object>;
        // An empty item id means the step has no item, so the icon is hidden and the item text is
        // cleared.
        if (Changeoccconfigitem[processindex].ToString() != "")
        {
            icon.gameObject.SetActive(true);
            ToolVO itemvo = MoreUtil.getVoById(Changeoccconfigitem[processindex].ToString());
            iconMes.text = LanUtil.getValue(261024) + itemvo.name;
            icon.Value = itemvo;
        }
        else
        {
            icon.gameObject.SetActive(false);
            iconMes.text = "";
        }
    }

}
