/*
 * One row of the expanded sub-list under an achievement category. SetData runs right after the row
 * is created, before Start, and works out the "name(finished/total)" text and whether the red dot
 * shows. Start then builds the sprites, the label and the click collider, and 0.1 s later
 * resetItemlist may auto-select the row. A click asks AchievementWindow.instance to list the row's
 * items, and onSelect keeps a single highlighted row through AchievementCenter.NowSelectCell.
 * Achievement ids are matched to a row by string prefix.
 */
using System;
using System.Collections.Generic;
using AssemblyCSharp;
using msg;
using UnityEngine;
using PureMVC.Patterns;
using PureMVC.Interfaces;
using System.Linq;

public class AchievementSubItem :MonoBehaviour
{
	private AchievementManager AM = AchievementManager.GetInstance();
	private UISprite rootBg;
	private UISprite sprRed;

	private UISprite lineBg;
	private UILabel nameLabel;
	private string name;

	private BoxCollider bc;
	private UIEventListener listener;

	public Dictionary<string,object> itemData;
	private Dictionary<string,object> Data;
	private int mainType;
	public string curId;
	private bool isShow = false;

	private GameObject curGo;
	private object data;
	private int totalnum;
	/// <summary>
	/// Stays "0" until getRedCell finds a claimable reward for this row; after that, OnAllClick
	/// always lists that id.
	/// </summary>
	private string chooseid = "0";
	void Start ()
	{
		rootBg = UICreate.createUISprite(gameObject,"btn7",15,0);
		rootBg.gameObject.SetActive(false);
		rootBg.SetDimensions (237, 63,1);

		lineBg = UICreate.createUISprite(gameObject,"Line",0,-30);
		lineBg.SetDimensions (235, 8, 1);

		sprRed = UICreate.createUISprite(gameObject,"hongdian",90,16);
		sprRed.gameObject.SetActive (isShow);
		sprRed.depth = 1;


		nameLabel = UICreate.createLabelType(this.gameObject,name,60022,0,0,1,1,20);
		nameLabel.pivot = UIWidget.Pivot.Center;
		nameLabel.gameObject.name = "nameLabel";
		nameLabel.transform.localPosition = Vector3.zero;
		nameLabel.depth = 1;


		gameObject.AddComponent<UIDragPanelContents>();
		//操作
		bc = gameObject.AddComponent<BoxCollider>();
		bc.center = Vector3.zero;
		bc.size = new Vector3(210, 60);
		listener = gameObject.AddComponent<UIEventListener>();
		listener.onClick = OnAllClick;
		Invoke ("resetItemlist", 0.1f);

	}

	void resetItemlist()
	{
		// A row with a claimable reward selects itself; otherwise only the row named curId, the
		// first child of its category, does.
		chooseid = getRedCell ();

		if (chooseid != "0") {
			if(gameObject.name == chooseid) {
			
				curGo = gameObject;
				OnAllClick(curGo);
			}
		}
		else {

			
			if(gameObject.name == curId) {
				curGo = gameObject;
				OnAllClick(curGo);}
		}
	}

	void OnAllClick(GameObject go)
	{
		if (chooseid != "0") {
		
			AchievementWindow.instance.setItemList(chooseid);

		}
		else {
			AchievementWindow.instance.setItemList (go.name);

			

		}
		onSelect (go);
	}



	/// <summary>
	/// Registers the row with AM and moves the highlight: the previous NowSelectCell is unselected,
	/// and clicking the row that is already selected changes nothing.
	/// </summary>
	void onSelect(GameObject go)
	{
		AM.AchievementSubItem = this;
		if (AchievementCenter.NowSelectCell == null) {
			AchievementCenter.NowSelectCell = go;
			Select (true);
		} else if (AchievementCenter.NowSelectCell != go) {
			AchievementCenter.NowSelectCell.GetComponent<AchievementSubItem>().Select (false);
			AchievementCenter.NowSelectCell = go;
			Select (true);
		} 

	}
	public void SetData (int type,object obj)
	{
		mainType = type;
		data = obj;

		totalnum = AM.getsubdic (obj.ToString ()).Count;

		int num = 0;

		// Counts the finished ids that begin with this row's id; with 2 such ids out of 5 entries,
		// the text becomes "Label(2/5)".
		for (int i = 0; i < AM.totalFinishIdList.Count; i++) {
			if (AM.totalFinishIdList[i].StartsWith (obj.ToString ()))
			{
				num = num +1;
			}
		}
		if (null != itemData) {
			
			Data = itemData[obj.ToString()]as Dictionary<string,object>;
			
			name = Data["name"].ToString()+"("+num+"/"+totalnum+")";
		
		}

		// Any claimable reward id with this row's prefix sets isShow, which Start uses for the red
		// dot.
		for (int i = 0; i < AM.totalCanGetRewardList.Count; i++) 
		{
			if (AM.totalCanGetRewardList[i].StartsWith (obj.ToString()))
				isShow = true;
		}

				
	}

	/// <summary>
	/// Returns this row's id if any claimable reward begins with it; otherwise returns the current
	/// chooseid, which starts as "0".
	/// </summary>
	string getRedCell ()
	{
		for (int i = 0; i <  AM.totalCanGetRewardList.Count; i++) {
			
			if(AM.totalCanGetRewardList[i].StartsWith(data.ToString()))
			{
				
				chooseid = data.ToString();
				break;
			}
		}

		return chooseid;
}
	/// <summary>
	/// Refreshes the red dot and the label count from AM's current lists; totalnum keeps the value
	/// set in SetData.
	/// </summary>
	public void setstate()
	{
		for (int i = 0; i < AM.totalCanGetRewardList.Count; i++) 
		{
			// Each id that doesn't match switches the dot off, until a matching id switches it on
			// and ends the loop.
			if (AM.totalCanGetRewardList[i].StartsWith (data.ToString()))
			{
				sprRed.gameObject.SetActive(true);
				break;
			}
			else 
			{
				sprRed.gameObject.SetActive(false);			
			}
				
		}

		if (AM.totalCanGetRewardList.Count == 0) 
		{
			sprRed.gameObject.SetActive(false);	
			isShow = false;
		}


		int num = 0;
		
		for (int i = 0; i < AM.totalFinishIdList.Count; i++) {
			if (AM.totalFinishIdList[i].StartsWith (data.ToString())) {
				num = num + 1;
				
			}
		}
		if (null != itemData) {
			
			Data = itemData [data.ToString ()] as Dictionary<string,object>;
			
			nameLabel.text = Data ["name"].ToString () + "(" + num + "/" + totalnum + ")";
		}
	}


	public void resetItemList (int num)
	{
		// A zero num leaves the item list unchanged.
		if (num != 0)
			AchievementWindow.instance.setItemList (gameObject.name);
	}

	public void Clean()
	{
		if (rootBg != null) {
			GameObject.Destroy (rootBg.gameObject);
		}
		if (nameLabel != null) {
			GameObject.Destroy (nameLabel.gameObject);
		}
		GameObject.Destroy (this.gameObject);
	}

	private void Select(bool s)
	{
	
		rootBg.gameObject.SetActive (s);

		// Selected text is RGB (130, 70, 10) and unselected text is (60, 100, 110), the same
		// colours the category cell uses.
		nameLabel.color = s?new Color(130/255f,70/255f,10/255f):new Color(60/255f,100/255f,110/255f);


			
	}

}
