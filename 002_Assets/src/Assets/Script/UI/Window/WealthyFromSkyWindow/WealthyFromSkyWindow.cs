/*
 * Shows the prize list in WealthyData one page at a time. Opening registers the mediator and
 * requests the list with "s_GetWealthyInfo". rSetData redraws the current page when data arrives,
 * and rNewData asks for the list again. Closing tells the server with "s_CloseWealthy" and removes
 * the mediator.
 */
using UnityEngine;
using AssemblyCSharp;

/// <summary>
/// 天降财神窗口: 打开时取获奖名单 (WealthyData), 分页显示, 关闭时告诉服务器
/// </summary>
public class WealthyFromSkyWindow : Window
{
    private WealthyFromSkyMediator mediator;
    private UILabel listLabel;
    private UILabel pageLabel;
    private int page = 0;

    protected override void OnStart()
    {
        setSize(800, 500);
        gameObject.name = "WealthyFromSkyWindow";
        listLabel = UICreate.createLabel(content, "", 40, -60, 700, 340, 20);
        pageLabel = UICreate.createLabel(content, "", 360, -440, 100, 30, 20);
        // onPage parses the button names "-1" and "1" as the page step, so renaming them breaks
        // paging.
        UICreate.createUISprite(content, "reduce", 300, -440, onPage).name = "-1";
        UICreate.createUISprite(content, "add", 480, -440, onPage).name = "1";
        mediator = new WealthyFromSkyMediator(this);
        AppFacade.getInstance().RegisterMediator(mediator);
        AppFacade.getInstance().SendNotification("s_GetWealthyInfo");
    }

    private int pageCount
    {
        // Ceiling division with a floor of 1. With 23 entries and 10 per page, (23 + 9) / 10 = 3
        // pages; with no entries it is still 1 page.
        get { return Mathf.Max(1, (WealthyData.prizerList.Count + WealthyData.countPerPage - 1) / WealthyData.countPerPage); }
    }

    private void onPage(GameObject go)
    {
        // Clamping keeps page within 0 to pageCount - 1, so pressing past either end redraws the
        // same page.
        page = Mathf.Clamp(page + int.Parse(go.name), 0, pageCount - 1);
        rSetData();
    }

    /// <summary>名单到了: 显示当前页</summary>
    public void rSetData()
    {
        if (listLabel == null) return;
        string text = "";
        int start = page * WealthyData.countPerPage;
        for (int i = start; i < WealthyData.prizerList.Count && i < start + WealthyData.countPerPage; i++)
            text += (i + 1) + ". " + WealthyData.prizerList[i].role_name + " " + WealthyData.prizerList[i].recharge + "\n";
        listLabel.text = text;
        pageLabel.text = (page + 1) + "/" + pageCount;
    }

    /// <summary>有人充值后名单变了: 重新取</summary>
    public void rNewData()
    {
        AppFacade.getInstance().SendNotification("s_GetWealthyInfo");
    }

    public override void destroy()
    {
        AppFacade.getInstance().SendNotification("s_CloseWealthy");
        AppFacade.getInstance().RemoveMediator(WealthyFromSkyMediator.NAME);
        base.destroy();
    }
}
