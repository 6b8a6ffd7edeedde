/*
 * Shows the auction trade history as a header row above a vertical scrolling list with one cell
 * per record. OnStart builds the header labels, the list and a loading message. Each reply is then
 * passed to SetAuctionLog, which hides the loading message and either shows a no-records prompt or
 * rebuilds every row from the reply. ReFreshData only asks the drag list to refresh itself.
 */
using UnityEngine;
using AssemblyCSharp;
using System.Collections.Generic;
using msg;

public class TradedLogPanel:BasePanel
{
    private string _panelName = "TradedLogPanel";
    /// <summary>
    /// Settable from outside; it starts as the panel's own class name.
    /// </summary>
    public override string panelName
    {
        get { return _panelName; }
        set { _panelName = value; }
    }
    private UISprite bgContent;

    private List<AuctionLogCell> logBgList = new List<AuctionLogCell>();
    private UILabel loadLab;
    private DragList logDragList;
    private UILabel promptTxt;

    protected override void OnStart()
    {
        //底
        UISprite bgSpr = UICreate.createUISprite(gameObject, "board1", 500, -41);
        bgSpr.SetDimensions(964, 52);
        bgSpr.depth = 0;
        //名
        UILabel itemNameTxt = UICreate.createLabelType(bgSpr.gameObject,
            LanUtil.getValue(161301), 127,-400, 0, 1, 1, 20);
        itemNameTxt.effectStyle = UILabel.Effect.None;
        itemNameTxt.fontSize = 24;
        //交易方
        UILabel levelTxt = UICreate.createLabelType(bgSpr.gameObject,
            LanUtil.getValue(161302), 127,-110, 0, 1, 1, 20);
        levelTxt.effectStyle = UILabel.Effect.None;
        levelTxt.fontSize = 24;
        //成交时间
        UILabel numTxt = UICreate.createLabelType(bgSpr.gameObject,
            LanUtil.getValue(161303), 127, 40, 0, 1, 1, 20);
        numTxt.effectStyle = UILabel.Effect.None;
        numTxt.fontSize = 24;
        //成交价格
        UILabel unitTxt = UICreate.createLabelType(bgSpr.gameObject,
            LanUtil.getValue(161304), 127, 220, 0, 1, 1, 20);
        unitTxt.effectStyle = UILabel.Effect.None;
        unitTxt.fontSize = 24;
        //税前（元宝）
        UILabel priceTxt = UICreate.createLabelType(bgSpr.gameObject,
            LanUtil.getValue(161305), 127, 385, 0, 1, 1, 20);
        priceTxt.effectStyle = UILabel.Effect.None;
        priceTxt.fontSize = 24;
        //三层背景
        bgContent = UICreate.createUISprite(gameObject, "board2", 500, -232);
        bgContent.SetDimensions(964, 438);
        // Depth -1 keeps the content board behind the header strip, which sits at depth 0.
        bgContent.depth = -1;

        logDragList = new DragList(bgContent.gameObject, new Vector4(0, -130, 956, 380),
            DragList.Horizontal, "logDragList");
        logDragList.setLocation(0, 100, 0);
        logDragList.isHorizontalPage = false;
        logDragList.isNeedRePostion = true;
        // One cell per line, each 105 units tall, so records stack downward.
        logDragList.getTileList.cellHeight = 105;
        logDragList.getTileList.cellWidth = 0;
        logDragList.getTileList.maxPerLine = 1;
        // The list draws one layer above the auction window's depth; the loading label uses +10 so
        // it covers the list.
        logDragList.depth = AuctionWindow.depth + 1;

        string waitMsg = LanUtil.getValue(161118);
        // A different waiting text is shown when AuctionConfig.isLink is set.
        if(AuctionConfig.isLink)
        {
            waitMsg = LanUtil.getValue(103025);
        }
        loadLab = UICreate.createLoadMsgLab(gameObject, waitMsg,
            new Vector3(500, -255, -150), new Vector2(960, 400), AuctionWindow.depth + 10, Vector2.zero, Vector2.zero, 20);
    }

    public void SetAuctionLog(TradeLogList data)
    {
        //收到数据后关闭加载提示
        if (loadLab != null)
        {
            // Any reply hides the loading text, including one with no records.
            loadLab.gameObject.SetActive(false);
        }

        if (data.recordList.Count < 1)//无记录
        {
            // The prompt is created on the first empty reply and only shown again on later ones,
            // so a single label is reused.
            if (promptTxt == null)
            {
                //拍卖行--目前没有任何成交记录
                promptTxt = UICreate.createLabelType(bgContent.gameObject,
                    LanUtil.getValue(161306), 127, 0, 0, 1, 1, 24);
                promptTxt.pivot = UIWidget.Pivot.Center;
                promptTxt.transform.localPosition = Vector2.zero;
                promptTxt.effectStyle = UILabel.Effect.None;
                promptTxt.depth = 2;
            }
            else
            {
                promptTxt.gameObject.SetActive(true);
            }
        }
        else//有记录
        {
            // When records arrive, any prompt left over from an earlier empty reply is hidden.
            if (promptTxt != null)
            {
                promptTxt.gameObject.SetActive(false);
            }

            //清除之前的数据
            for (int i = 0; i < logBgList.Count; i++)
            {
                // Existing rows are destroyed and the list cleared before new ones are added, so
                // each reply replaces the whole list instead of appending to it.
                if (logBgList[i] != null)
                {
                    GameObject.Destroy(logBgList[i].gameObject);
                }
            }
            logBgList.Clear();

            //添加数据
            for (int i = 0; i < data.recordList.Count; i++)
            {
                // Each row is placed 115 units below the previous one: record 0 at y 0, record 2
                // at y -230.
                GameObject AuctionLogContent = UICreate.createGameObject(logDragList.myDragScrollList.gameObject, 0, -115 * i, 0);
                AuctionLogCell cell = AuctionLogContent.AddComponent<AuctionLogCell>();
                cell.SetUI(data.recordList[i]);
                logBgList.Add(cell);
            }
        }
    }

    public void ReFreshData()
    {
        // Refreshes the drag list that holds the rows built by SetAuctionLog.
        logDragList.refresh();
    }
}
