/*
 * Builds an activity panel that lists tortoise nodes from the activity manager in a horizontal
 * drag list. It also shows a finished-count label and one of three status widgets, and lets the
 * player claim a grade reward. OnStart registers a TortoiseMediator, loads the TortoisePower
 * section of the activity config and builds the UI; the last step of building fills the list
 * through Initdata. Initdata drops nodes whose id is not a config key and orders the rest by state
 * and id; it is public so it can be called again to refresh. The claim button sends
 * S_getYulingAward with the manager's current id, and OnDestroy unregisters the mediator.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class TortoisePowerPanel : ActvityBaseWindow
{

    private DragList dragList;
    private UILabel Mes;
    private UISprite state;
    private UISprite finishState;
    private UISprite power;
    private LuaActvityButtonList buttonList;
    private GameObject myWight;
    private TortoiseMediator mediator;
    private Button GetGradereward;
    private Dictionary<string, object> config;

    protected override void OnStart()
    {
        mediator = new TortoiseMediator(this);
        AppFacade.getInstance().RegisterMediator(mediator);
        base.OnStart();
        transform.name = "TortoisePowerPanel";
        // The int is concatenated into the key path, giving "100000002.TortoisePower"; config must
        // be loaded before Initdata, which looks up every node in it.
        config = JsonUtil.getMiniObject(ActivityManager.GetInstance().GetActivityconfig(), 100000002 + ".TortoisePower") as Dictionary<string, System.Object>;
        OnInitUI();
    }

    private void OnInitUI()
    {
		titleRes = LanUtil.getValue(266155);
        // myWight holds most widgets; the claim button is parented to gameObject instead and
        // pushed to z -10.
        myWight = UICreate.createGameObject(gameObject, -500, 225);

        GameObject butObj = new GameObject("ButtonList");
        buttonList = butObj.AddComponent<LuaActvityButtonList>();
        butObj.name = "ButtonList";
        butObj.layer = content.layer;
        butObj.transform.parent = myWight.transform;
        buttonList.setType(4,"TortoisePowerPanel", "ButtonSwitch", 22);
        buttonList.setLocation(-23, 23, 0);

        UISprite board = UICreate.createUISprite(myWight,"board2",500,-235,null,null);
        board.SetDimensions(980, 440);
        board.depth = -2;
        Image mogu = UICreate.createImage(myWight, UrlManager.GetImagesPath("activity/kf_bg1.png"), 206, -268,396, 512);
        mogu.setEnable(false);
        mogu.setGray(false);

        dragList = new DragList(myWight, new Vector4(7f, -140f, 784f, 442f),DragList.Horizontal, "dragList");
        dragList.setCell<TortoisePowerCell>(162, 760, 1, 1);
        dragList.setLocation(596, -95, 0);
        dragList.setBarVisible(false);
        dragList.depth = getParentDepth() + 1;
        // Each time the list reports completion it is moved to page 1.
        dragList.onComplete = OnComplete;

        Mes = UICreate.createLabelType(myWight, "", 101022, 400, -490, 1, 1, 20);
        Mes.pivot = UIWidget.Pivot.Left;
        Mes.depth = 3;

        state = UICreate.createUISprite(myWight, "kf_bq_weidacheng", 890, -487, null, null);
        state.depth = 3;
        GetGradereward = UICreate.createButton(gameObject, LanUtil.getValue(266021), 386, -264, 154, 56, 28);
        GetGradereward.transform.localPosition = new Vector3(386, -264, -10);
        GetGradereward.SetStyleName("ButtonOrange");
        GetGradereward.name = "GetGradereward";
        GetGradereward.setDepth(3);
        GetGradereward.onClick = onClickHandler;
        GetGradereward.setSize(150, 50);
        GetGradereward.isHaveGetEffect = true;
        // Starts hidden; Initdata shows it only when GetisGettortoisPower returns 1.
        GetGradereward.gameObject.SetActive(false);

        finishState = UICreate.createUISprite(myWight, "kf_bq_yilingqu", 890, -487, null, null);
        finishState.depth = 3;
        power = UICreate.createUISprite(myWight, "kf_icon4", 300, -487, null, null);
        power.depth = 3;

		Initdata();
    }
    private void onClickHandler(GameObject go)
    {
        AppFacade.getInstance().SendNotification("S_getYulingAward", ActivityManager.GetInstance().getNowId() );
    }

    public void Initdata()
    {
        // Returns without filling anything if no node data has arrived yet or the UI has not been
        // built.
        if (ActivityManager.GetInstance().YulingList == null || dragList==null)
            return;
        // Works on a copy, so removals below leave the manager's node list unchanged.
        List<msg.YulingNode> data = new List<msg.YulingNode>(ActivityManager.GetInstance().YulingList.tortoise);
        for (int i = 0; i < data.Count; i++)
        {
            // A node whose id is not a key of the TortoisePower config has its id passed to
            // setNowId and is removed from the copy, so it is not listed.
            if (!config.ContainsKey(data[i].id.ToString()))
            {
                ActivityManager.GetInstance().setNowId(data[i].id);
                data.Remove(data[i]);
            }
        }
        List<object> cydata = new List<object>();
        List<object> list = new List<object>();
        List<object> noCandata = new List<object>();
        foreach (msg.YulingNode rechargeItem in data)
        {
            // 状态  0:未开启 1:未完成 2:已完成  3:已领取
            if (rechargeItem.state == 2)
                cydata.Add(rechargeItem);
            else if (rechargeItem.state == 1)
                noCandata.Add(rechargeItem);
            else
                list.Add(rechargeItem);
    
        }

        

        // Final order is state 1 nodes first, then state 0, 3 and any other state, then state 2,
        // each group ascending by id. Example: ids 5 (state 2), 3 (state 1), 7 (state 0), 1 (state
        // 1) give 1, 3, 7, 5.
        noCandata.Sort(idSort);
        cydata.Sort(idSort);
        list.Sort(idSort);
        list.AddRange(cydata);

        noCandata.AddRange(list);
        dragList.setListData(noCandata);


        // 0 shows the first status sprite, 1 shows the claim button, and any other value shows
        // finishState; exactly one of the three is visible.
        if (ActivityManager.GetInstance().GetisGettortoisPower() == 0)
        {
            state.gameObject.SetActive(true);
            finishState.gameObject.SetActive(false);
            GetGradereward.gameObject.SetActive(false);
        }
        else if (ActivityManager.GetInstance().GetisGettortoisPower() == 1)
        {
            GetGradereward.gameObject.SetActive(true);
            state.gameObject.SetActive(false);
            finishState.gameObject.SetActive(false);
        }
        else
        {
            state.gameObject.SetActive(false);
            finishState.gameObject.SetActive(true);
            GetGradereward.gameObject.SetActive(false);
        }
        // The denominator is the manager's unfiltered node count minus one; with 6 nodes and 3
        // finished the label ends in "(3/5)".
        Mes.text = LanUtil.getValue(266151) + "(" + ActivityManager.GetInstance().getTortoisefinchnum + "/" + (ActivityManager.GetInstance().YulingList.tortoise.Count - 1) + ")";
    }

    /// <summary>
    /// Ascending comparer by id for List.Sort; both arguments must be YulingNode, since a failed
    /// cast yields null and the id access would throw.
    /// </summary>
    private int idSort(object a, object b)
    {
        if ((a as msg.YulingNode).id > (b as msg.YulingNode).id)
        {
            return 1;
        }
        else if ((a as msg.YulingNode).id == (b as msg.YulingNode).id)
        {
            return 0;
        }
        return -1;
    }

	private void OnComplete(GameObject go){
		dragList.jumpToPage(1,true);
	}

    public void OnDestroy()
    {
        // Unregisters, by name, the mediator registered in OnStart.
        AppFacade.getInstance().RemoveMediator(mediator.MediatorName);
    }

}
