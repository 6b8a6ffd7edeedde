/*
 * Lists the qinglong YulingNodes from ActivityManager in a horizontal DragList of DragonPowerCell
 * rows: claimable first, then in progress, then finished. It also shows the total award's button
 * or a state sprite. Only nodes with an entry in the config read in OnStart get a row. Initdata
 * runs at the end of OnInitUI and rebuilds everything it shows.
 */
using System.Collections.Generic;
using UnityEngine;
using msg;

/// <summary>
/// 青龙(崖柏)属性: 御灵 qinglong 的各项, 全部完成可领总奖励
/// </summary>
public class DragonPowerPanel : ActvityBaseWindow
{
	private DragList dragList;
	private UILabel Mes;
	private UISprite state;
	private UISprite finishState;
	private LuaActvityButtonList buttonList;
	private GameObject myWight;
	private Dictionary<string,object> config;
	private Button GetGradereward;

	protected override void OnStart()
	{
		dragonPowerPanel = this;
		base.OnStart();
		name = "DragonPowerPanel";
		// The config is read once here, and Initdata matches node ids against its keys.
		config = JsonUtil.getMiniObject(ActivityManager.GetInstance().GetActivityconfig (), "100000002.DragonPower")  as Dictionary<string,object>;
		OnInitUI();
	}

	private void OnInitUI()
	{
		titleRes = LanUtil.getValue (266010);
		myWight= UICreate.createGameObject(this.gameObject,-500,225,0);
		GameObject buttonListObject = new GameObject ("ButtonList");
		buttonList = buttonListObject.AddComponent<LuaActvityButtonList>();
		buttonListObject.layer = content.layer;
		buttonListObject.transform.parent = myWight.transform;
		buttonList.setType (4,"DragonPowerPanel","ButtonSwitch",22,0);
		buttonList.setLocation (-23, 23, 0);

		UISprite boadSprite = UICreate.createUISprite (myWight, "board2", 500, -235);
		boadSprite.SetDimensions (980,440);
		boadSprite.depth = -2;

		dragList = new DragList (myWight,new Vector4(7,-140,784,442),DragList.Horizontal,"dragList");
		dragList.setCell <DragonPowerCell>(162,790,1,1,0,0);
		dragList.setLocation (596, -95, 0);
		dragList.setBarVisible (false);
		dragList.depth = getParentDepth()+1;

		Mes=UICreate.createLabelType(myWight, "", 101022, 400, -490,1,1, 20);
		Mes.pivot = UIWidget.Pivot.Left;
		Mes.depth = 3;

		state = UICreate.createUISprite(myWight, "kf_bq_weidacheng", 890, -487);
		state.depth = 3;
		GetGradereward= UICreate.createButton(this.gameObject,LanUtil.getValue(266021),386,-264,154,56);
		GetGradereward.transform.localPosition=new Vector3(386,-264,-10);
		GetGradereward.SetStyleName("ButtonOrange");
		GetGradereward.setDepth(3);
		GetGradereward.onClick = onClickHandler;
		GetGradereward.setSize(150,50);
		finishState = UICreate.createUISprite(myWight, "kf_bq_yilingqu", 890, -487);
		finishState.depth = 3;
		UICreate.createUISprite(myWight,"kf_icon1",300,-487).depth = 3;

		Initdata ();
	}

	void onClickHandler(GameObject go){
		// Claims with the id that Initdata last passed to setNowId, which belongs to a node with
		// no config entry.
		AppFacade.getInstance().SendNotification("S_getYulingAward", ActivityManager.GetInstance().getNowId());
	}

	/// <summary>按 御灵 qinglong 刷新: 可领的在前, 已领的在后</summary>
	public void Initdata(){
		// Returns early when called before OnInitUI has made the list or when ActivityManager has
		// no data.
		if(ActivityManager.GetInstance().YulingList==null || dragList==null)
			return;
		List<object> canGet = new List<object> ();
		List<object> doing = new List<object> ();
		List<object> finished = new List<object> ();
		foreach(YulingNode node in ActivityManager.GetInstance().YulingList.qinglong)
		{
			// A node with no config entry gets no row, and its id becomes ActivityManager's
			// current id; when several such nodes exist, the last one in list order wins.
			if(config == null || !config.ContainsKey(node.id.ToString())){
				ActivityManager.GetInstance().setNowId(node.id);
				continue;
			}
			if(node.state==2) finished.Add(node);
			else if(node.state==1) canGet.Add(node);
			else doing.Add(node);
		}
		// Appending keeps the server's order inside each group: states [2,0,1,1] give the two 1s,
		// then the 0, then the 2.
		canGet.AddRange(doing);
		canGet.AddRange(finished);
		dragList.setListData(canGet);

		// 0 shows the state sprite, 1 the claim button and 2 the finished sprite; any other value
		// hides all three.
		int got = ActivityManager.GetInstance().GetisGetDragonPower();
		state.gameObject.SetActive(got == 0);
		GetGradereward.gameObject.SetActive(got == 1);
		finishState.gameObject.SetActive(got == 2);
		// The total is the qinglong count less one, so eight nodes show "/7".
		Mes.text=LanUtil.getValue(266098)+"("+ActivityManager.GetInstance().getDragonnum+"/"+(ActivityManager.GetInstance().YulingList.qinglong.Count-1)+")";
	}
}
