/*
 * Builds an activity window that shows the zhuque entries of ActivityManager's YulingList in a
 * horizontal drag list, with a progress line and a reward-claim status. OnStart loads the
 * "100000002.RosefinchPower" config section, then OnInitUI creates the widgets and ends by calling
 * Initdata. Initdata filters the entries against the config keys, orders them by state and id, and
 * picks which of three status widgets to show from GetisGetrosePower. The reward button sends an
 * award-request notification carrying the current activity id.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using msg;

public class RosefinchPowerPanel : ActvityBaseWindow
{
	private DragList dragList;
	private UILabel Mes;
	private UISprite state;
	private UISprite finishState;
	private UISprite power;
	private LuaActvityButtonList buttonList;
	private GameObject myWight;
	/// <summary>
	/// Keys are entry ids as strings; Initdata drops entries whose id is not a key here.
	/// </summary>
	private Dictionary<string,object> config;
	private Button GetGradereward;

	protected override void OnStart()
	{

		// Stores this instance in the inherited rosefinchPowerPanel member before base start-up
		// runs.
		rosefinchPowerPanel = this;
		base.OnStart();
		name = "RosefinchPowerPanel";
		config = JsonUtil.getMiniObject(ActivityManager.GetInstance().GetActivityconfig (), "100000002.RosefinchPower")  as Dictionary<string,object>;
		OnInitUI();
	}
	private void OnInitUI()
	{
		titleRes = LanUtil.getValue (266011);
		myWight= UICreate.createGameObject(this.gameObject,-500,225,0);
		GameObject tempObj = new GameObject ("ButtonList");
		buttonList = tempObj.AddComponent<LuaActvityButtonList>();
		tempObj.name = "ButtonList";
		tempObj.layer = content.layer;
		tempObj.transform.parent = myWight.transform;
		// Both the list and the board sprite are parented under myWight, so their coordinates are
		// relative to its offset of (-500, 225).
		buttonList.setType (4,"RosefinchPowerPanel","ButtonSwitch",22,0);
		buttonList.setLocation (-23, 23, 0);

		UISprite boadSprite = UICreate.createUISprite (myWight, "board2", 500, -235);
		boadSprite.SetDimensions (980,440);
		boadSprite.depth = -2;
		Image img = UICreate.createImage(myWight,UrlManager.GetImagesPath("activity/kf_bg1.png"), 206, -268,396, 512);


		
		
		
		img.setEnable(false);
		img.setGray(false);
		dragList = new DragList (myWight,new Vector4(7,-140,784,442),DragList.Horizontal,"dragList");
		dragList.setCell <RosefinchPowerCell>(162,790,1,1,0,0);
		dragList.setLocation (596, -95, 0);
		dragList.setBarVisible (false);
		dragList.depth = getParentDepth()+1;

		// Once the list finishes loading, OnComplete scrolls it to page 1.
		dragList.onComplete = OnComplete;
		
		
		Mes=UICreate.createLabelType(myWight, "", 101022, 400, -490,1,1, 20);
		Mes.pivot = UIWidget.Pivot.Left;
		Mes.depth = 3;


		state = UICreate.createUISprite(myWight, "kf_bq_weidacheng", 890, -487);
		state.depth = 3;
		state.gameObject.SetActive(false);
		GetGradereward= UICreate.createButton(this.gameObject,LanUtil.getValue(266021),386,-264,154,56);
		GetGradereward.transform.localPosition=new Vector3(386,-264,-10);
		GetGradereward.SetStyleName("ButtonOrange");
		GetGradereward.name="GetGradereward";
		GetGradereward.setDepth(3);
		GetGradereward.onClick = onClickHandler;
		GetGradereward.setSize(150,50);
		GetGradereward.isHaveGetEffect = true;
		// The button starts hidden; Initdata shows it only when GetisGetrosePower returns 1.
		GetGradereward.gameObject.SetActive(false);
		finishState = UICreate.createUISprite(myWight, "kf_bq_yilingqu", 890, -487);
		finishState.depth = 3;
		finishState.gameObject.SetActive(false);


		power = UICreate.createUISprite(myWight,"kf_icon2",300,-487);
		power.depth=3;
		

		Initdata ();
	}

	void onClickHandler(GameObject go){
		// Sends the award request with the current activity id; the button does nothing else
		// locally.
		AppFacade.getInstance().SendNotification("S_getYulingAward", ActivityManager.GetInstance().getNowId());

	}

	
	public void Initdata(){
	

		// Returns before sorting when either the list data or the drag list is missing.
		if(ActivityManager.GetInstance().YulingList==null || dragList==null){
			return;}
		
		// Copies the list so that filtering does not change ActivityManager's own data.
		List<YulingNode> Yulingliststate= new List<YulingNode>(ActivityManager.GetInstance().YulingList.zhuque);
		
		for(int i=0;i<Yulingliststate.Count;i++){

			if(!config.ContainsKey(Yulingliststate[i].id.ToString())){
				// The id of an entry missing from config is recorded as the current activity id
				// before the entry is removed.
				ActivityManager.GetInstance().setNowId(Yulingliststate[i].id);
				Yulingliststate.Remove(Yulingliststate[i]);
			}

		}
		
		List<object> Finished = new List<object> ();
		List<object> RosefinchList = new List<object> ();
		List<object> startTime = new List<object> ();
		foreach(YulingNode node in Yulingliststate)
		{
			if(node.state==2)
			Finished.Add(node);
			else if(node.state==1)
				startTime.Add(node);
			else
			RosefinchList.Add(node);
		}

		// Final order puts state 1 first, then other states, then state 2, each ascending by id.
		// For example, ids 3(state 2), 1(state 0), 2(state 1) and 4(state 0) display as 2, 1, 4,
		// 3.
		startTime.Sort (idSort);
		Finished.Sort(idSort);
		RosefinchList.Sort (idSort);
		RosefinchList.AddRange(Finished);
		startTime.AddRange(RosefinchList);
		dragList.setListData(startTime);

		// A value of 0 shows the state sprite, 1 shows the claim button, and any other value shows
		// finishState; exactly one of the three is visible.
		if(ActivityManager.GetInstance().GetisGetrosePower()==0){
			state.gameObject.SetActive(true);
			finishState.gameObject.SetActive(false);
			GetGradereward.gameObject.SetActive(false);
						}else if(ActivityManager.GetInstance().GetisGetrosePower()==1){
						GetGradereward.gameObject.SetActive(true);
						state.gameObject.SetActive(false);
						finishState.gameObject.SetActive(false);
						}else{
			
						state.gameObject.SetActive(false);
						finishState.gameObject.SetActive(true);
						GetGradereward.gameObject.SetActive(false);
			
			
						}
		
		
		// The denominator is one less than the full unfiltered zhuque count, so 8 entries give
		// "(n/7)".
		Mes.text=LanUtil.getValue(266099)+"("+ActivityManager.GetInstance().getRosefinchnum+"/"+(ActivityManager.GetInstance().YulingList.zhuque.Count-1)+")";
		
	
	}

	/// <summary>
	/// Compares ids in ascending order. Both arguments must be YulingNode, or the casts yield null
	/// and the id access throws.
	/// </summary>
	private int idSort(object a, object b){
		
		if ((a as YulingNode).id > (b as YulingNode).id){
			return 1;
			
		} else if ((a as YulingNode).id == (b as YulingNode).id){
			return 0;
			
		} else {
			
			return -1;
		}
		
	}


	private void OnComplete(GameObject go)
	{
		dragList.jumpToPage(1);
	}
	public void OnDestroy()
	{

		
	}
}
