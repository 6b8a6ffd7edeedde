/*
 * Shows a faction warehouse's goods requests one page at a time, next to the warehouse records.
 * showWindow asks for both through notifications, and setApplyListPanel and setRecordPanel, called
 * with the replies, fill the labels. The two page buttons carry their step, -1 or 1, as their
 * object name, which onPage reads.
 */
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;
using Proto;

/// <summary>
/// 帮会仓库的物资申请窗口: 申请列表 (分页) 和仓库记录
/// </summary>
public class AskForGoodsWindow : SubWindow
{
    private static AskForGoodsWindow instance;

    private UILabel applyLabel;
    private UILabel recordLabel;
    private UILabel pageLabel;
    private int pageIndex = 1;
    private int totalPage = 1;

    /// <summary>
    /// Creates the window GameObject lazily; destroy clears the instance so the next call builds a
    /// new one.
    /// </summary>
    public static AskForGoodsWindow getInstance()
    {
        if (instance == null)
        {
            GameObject go = new GameObject();
            instance = go.AddComponent<AskForGoodsWindow>();
            go.name = "AskForGoodsWindow";
        }
        return instance;
    }

    protected override void OnStart()
    {
        setSize(700, 460);
        applyLabel = UICreate.createLabel(content, "", 20, -40, 320, 340, 20);
        recordLabel = UICreate.createLabel(content, "", 360, -40, 320, 380, 20);
        pageLabel = UICreate.createLabel(content, "", 140, -400, 100, 30, 20);
        UICreate.createUISprite(content, "reduce", 100, -400, onPage).name = "-1";
        UICreate.createUISprite(content, "add", 260, -400, onPage).name = "1";
    }

    public void showWindow()
    {
        base.show();
        AppFacade.getInstance().SendNotification("sGetAskForGoodsList", pageIndex);
        AppFacade.getInstance().SendNotification("sGetFactionWarehouseRecords");
    }

    private void onPage(GameObject go)
    {
        // On page 3 of 3, the 1 button clamps to 3, equal to pageIndex, so nothing is sent;
        // pageIndex itself only changes when a reply arrives.
        int page = Mathf.Clamp(pageIndex + int.Parse(go.name), 1, totalPage);
        if (page != pageIndex)
            AppFacade.getInstance().SendNotification("sGetAskForGoodsList", page);
    }

    /// <summary>申请列表的一页: 申请的物品和数量</summary>
    public void setApplyListPanel(Proto50100802 pcs)
    {
        pageIndex = pcs.page_index;
        // Page numbers are stored even before OnStart has built the labels; a total of 0 is kept
        // as 1 so clamping stays valid.
        totalPage = Mathf.Max(1, pcs.total_page);
        if (applyLabel == null) return;
        string text = "";
        foreach (ProtoItem item in pcs.apply_list)
            text += ToolUtil.getItemNameWithColorById(item.id.ToString()) + " x" + item.amount + "\n";
        applyLabel.text = text;
        pageLabel.text = pageIndex + "/" + totalPage;
    }

    /// <summary>仓库的存取记录</summary>
    public void setRecordPanel(Proto50100807 pcs)
    {
        if (recordLabel == null) return;
        recordLabel.text = string.Join("\n", pcs.record_list.ToArray());
    }

    public override void destroy()
    {
        instance = null;
        base.destroy();
    }
}
