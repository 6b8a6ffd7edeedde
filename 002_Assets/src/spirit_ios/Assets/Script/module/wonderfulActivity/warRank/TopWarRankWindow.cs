/*
 * Paged ranking window. OnStart registers TopWarMediator, builds the widgets and posts
 * sGetTopWarRank with 1; newDataCallBack posts it with 0 when the drag list asks for the next
 * page. Replies arrive in setDatas as a Hashtable holding myRank and list. The static isAddNewData
 * decides whether a reply replaces the list or is appended to it. The static myRankIndex tells
 * TopWarRankCell which row to highlight, and destroy resets both statics to 0.
 */
using System;
using AssemblyCSharp;
using System.Collections;
using System.Collections.Generic;
using Proto;
using Object = UnityEngine.Object;
using UnityEngine;
using PureMVC.Interfaces;

//天界远征排行榜界面
public class TopWarRankWindow : Window
{
    public static int isAddNewData = 0;     //是否是加载玩家
    public static int myRankIndex = 0;      //玩家排行值

    private TopWarMediator mediator;

    private UISprite titleBg;
    private UILabel title;

    private UISprite bgSprite;
    private UISprite contetnBg;
    private UILabel contentTitle;

    private DragList dragList;
    private UILabel myRank;

	protected override void OnStart()
    {
        base.OnStart();

        mediator = new TopWarMediator(this);
        AppFacade.getInstance().RegisterMediator(mediator);

        setSize(792, 564);
		setBGStyle ("cellbg1");
        
        InitUI();

        AppFacade.getInstance().SendNotification("sGetTopWarRank", 1);
    }

    private void InitUI()
    {
        //标题底板
        titleBg = UICreate.createUISprite(content, "titleBg3", 396, 20);
        titleBg.SetDimensions(528, 40);
        titleBg.depth = 0;
        titleBg.name = "titleBg";

        //标题
        title = UICreate.createLabel(content, LanUtil.getValue(107258), 287, 17, 100, 30, 20);
        title.name = "title";
        title.fontSize = 30;
        title.depth = 2;
        
        //背底
        bgSprite = UICreate.createUISprite(content, "defaultBaseboard2", 396, -240);
        bgSprite.SetDimensions(758, 474);
        bgSprite.depth = 0;
        bgSprite.name = "bgSprite";

        //内容标题底板
        titleBg = UICreate.createUISprite(content, "titleBg4", 396, -27);
        titleBg.SetDimensions(755, 35);
        titleBg.depth = 1;
        titleBg.name = "contentTitleBg";

        //内容标题
        contentTitle = UICreate.createLabel(content, LanUtil.getValue(107259), 75, -29, 100, 30, 20);
        contentTitle.name = "contentTitle";
        contentTitle.fontSize = 22;
        contentTitle.depth = 2;

        //内容底板
        contetnBg = UICreate.createUISprite(content, "defaultBaseboard6", 396, -260);
        contetnBg.SetDimensions(738, 422);
        contetnBg.depth = 1;
        contetnBg.name = "contetnBg";

        //滚动列表
        dragList = new DragList(content, new Vector4(179, -192, 730, 408), DragList.Horizontal, "dragList");
        dragList.setCell<TopWarRankCell>(40, 725, 1, 1, 170, 0);
        dragList.setLocation(215, -70, -1);
        dragList.setBarVisible(false);
        dragList.depth = PopupUtil.getNewDepth();
        // With isNeedToLoadNextData set, the list calls newDataCallBack when it wants the next
        // page of rows.
        dragList.isNeedToLoadNextData = true;
        dragList.autoRefreshNextPageCallBack = newDataCallBack;

        //自己排名
        myRank = UICreate.createLabel(content,string.Format(LanUtil.getValue(107260), 10), 30, -493, 100, 30, 20);
        myRank.name = "myRank";
        myRank.fontSize = 22;
        myRank.depth = 2;
    }

    private void newDataCallBack()
    {
        //后端所需数据
        AppFacade.getInstance().SendNotification("sGetTopWarRank", 0);
    }

    public void setDatas(System.Object obj)
    {
        Hashtable list = obj as Hashtable;

        // myRankIndex is set before the list is loaded, so the cells drawn from this reply compare
        // against the new rank. The value must be a boxed int or the cast throws.
        myRankIndex = (int)list["myRank"];
        myRank.text = string.Format(LanUtil.getValue(107260), list["myRank"].ToString());

        List<object> orderlist = list["list"] as List<object>;

        // A missing list still updates the own-rank text above but leaves the rows untouched.
        if (orderlist == null)  return;

        // When isAddNewData is 1, a non-empty page is appended. An empty page adds nothing and
        // shows language text 7 as an alert instead.
        if (isAddNewData == 1)
        {
            if (orderlist.Count > 0)
            {
                AddNewDatas(orderlist);
            }
            else
            {
                OperateAlert.getInstance().show(LanUtil.getValue(7));
            }
        }
        else
        {
            // Any other isAddNewData value replaces the whole list with this page.
            this.dragList.setListData(orderlist);
        }
    }

    public void AddNewDatas(List<object> arr)
    {
        // This repeats the caller's check, so direct calls with a null or empty list do nothing.
        if (arr != null && arr.Count > 0)
        {
            this.dragList.addNewData(arr);
        }
    }


    public override void destroy()
    {
        base.destroy();
        isAddNewData = 0;
        if (dragList != null)
        {
            dragList.dispose();
            dragList = null;
        }
        myRankIndex = 0;
        // Removing the mediator stops later replies from reaching setDatas after the list has been
        // disposed.
        AppFacade.getInstance().RemoveMediator(mediator.MediatorName);
    }
}
