/*
 * A category cell in the achievement drag list that expands into AchievementSubItem rows. setData
 * stores the category id, fills the label from AchievementConfig and sets the red dot. On first
 * open the "101" cell selects itself; otherwise resetCell runs 0.4 s later. A click loads the
 * category's child list into AchievementWindow and toggles selection through
 * AchievementCenter.NowSelectwithSubCell. Selected builds or destroys the sub rows and reports the
 * change in a "clickAchievement_Type_List" notification.
 */
using System;
using System.Collections.Generic;
using AssemblyCSharp;
using msg;
using UnityEngine;
using PureMVC.Patterns;
using PureMVC.Interfaces;
using System.Collections;
using System.Linq;



public class AchievementWithSubCell :DragListCell
{
	private AchievementManager AM = AchievementManager.GetInstance();
	private UILabel indexLabel;
	private UILabel nameLabel;
	private UILabel scoreLabel;

	private UISprite boadSprite;
	private UISprite sprRed;

	private bool isShow = false;
	private List<AchievementSubItem> subItemList;
	private List<object> subDataList;
	private AchievementSubItem subItem;
	private UIPanel subParent;
	private object data;
	private string curid = "0";

	private UISprite upSprite;
	protected override void createChildren()
	{
		transform.localScale = Vector3.one;
		onClick = onAllClick;
		base.createChildren ();
		subItemList = new List<AchievementSubItem> ();

		boadSprite = UICreate.createUISprite(this.gameObject, "btn8", 14, -5);
		boadSprite.GetComponent<UISprite> ().SetDimensions (247, 66,1);
		boadSprite.gameObject.name = "itemBg";
		

		sprRed = UICreate.createUISprite(this.gameObject,"hongdian",100,19);
		sprRed.gameObject.SetActive (false);
		sprRed.depth = 1;

		upSprite = UICreate.createUISprite(this.gameObject, "btnsmall_up1", 83, -3);
		upSprite.gameObject.SetActive (false);
		upSprite.depth = 1;

		nameLabel = UICreate.createLabelType(this.gameObject, "", 109030,0, -4,1,1,20);
		nameLabel.pivot = UIWidget.Pivot.Center;
		
		nameLabel.gameObject.name = "nameLabel";




		nameLabel.depth = 2;

		nameLabel.fontSize = 24;
		// Clipped panel 63 units below the cell that holds the sub rows; its clip region is 300 by
		// 486, centred at y -143.
		subParent = UICreate.createGameObject (gameObject, 0, -63).AddComponent<UIPanel>();
		subParent.gameObject.name = "subParent";
		subParent.depth = PopupUtil.getNewDepth ();
		subParent.clipping = UIDrawCall.Clipping.SoftClip;
		subParent.baseClipRegion = new Vector4(0,-143,300,486);

	}


	private void choose(GameObject go)
	{
		// Acts only once curid holds something other than "0".
		if (curid == "0") return;

		onAllClick (go);
	}

	private void onAllClick(GameObject go)
	{
		curid = data.ToString ();
		AM.AchievementWithSubCell = this;
		AM.cellId = data.ToString();
		AchievementWindow.instance.itemData = JsonUtil.getMiniObject(AchievementConfig.getConfig(),  data.ToString() + ".child_list") as Dictionary<string,object>;
		AchievementWindow.instance.resetRightList(go.name);

		// There are three cases. If nothing is selected, this cell is selected. If another cell is
		// selected, that one collapses and this one is selected. If this cell is clicked again, it
		// collapses and the selection clears. Cells whose names start with "101" are highlighted
		// but never expand sub rows.
		if (AchievementCenter.NowSelectwithSubCell == null) {
			AchievementCenter.NowSelectwithSubCell = go;
			resetSelecte(true, go);
			if(!go.name.StartsWith ("101"))
				Selected (true);
		} else if (AchievementCenter.NowSelectwithSubCell != go) {
			AchievementCenter.NowSelectwithSubCell.GetComponent<AchievementWithSubCell>().Selected (false);
			AchievementCenter.NowSelectwithSubCell.GetComponent<AchievementWithSubCell>().resetSelecte(false, go);
			AchievementCenter.NowSelectwithSubCell = go;
			resetSelecte(true, go);
			if(!go.name.StartsWith ("101"))
				Selected (true);
		} else {
			AchievementCenter.NowSelectwithSubCell.GetComponent<AchievementWithSubCell>().Selected (false);
			AchievementCenter.NowSelectwithSubCell.GetComponent<AchievementWithSubCell>().resetSelecte(false,go);
			AchievementCenter.NowSelectwithSubCell = null;
		}

	}


	private void Selected(bool s)
	{

		Hashtable table = new Hashtable ();
		table.Add ("select", s ? 1 : 0);
		
		// "count" is sent only when the child list is known.
		if (subDataList != null)
			table.Add ("count", subDataList.Count);
		
		AppFacade.getInstance().SendNotification("clickAchievement_Type_List", table);
		
		if (s) {
			CreateSubTypeBtn ();
			upSprite.gameObject.SetActive(true);
		} else {
			upSprite.gameObject.SetActive(false);
			// Cleans each sub row and then empties the list, so the next expansion starts fresh.
			for (int i =subItemList.Count, j = 0 ; j < i ; j ++) {
				subItemList [j].Clean();
				subItemList [j] = null;
			}
			subItemList.Clear();
		}
	}
	protected override void setData(object v)
	{
		data = v;
		
		initData ();
	}
	

	private void initData()
	{
		this.name = data.ToString ();

		nameLabel.text = JsonUtil.getString (AchievementConfig.getConfig (), data.ToString () + ".name");

		
		//有回调逻辑可能出现遗漏，重新处理是否显示小红点
		subDataList = JsonUtil.getMiniObject (AchievementConfig.getConfig (), data.ToString () + ".childcell") as List<object>;
		
		// Turns the red dot on if any claimable reward id begins with this category's id.
		for (int i = 0; i < AM.totalCanGetRewardList.Count; i++) 
		{
			if (AM.totalCanGetRewardList[i].StartsWith (data.ToString())){
				sprRed.gameObject.SetActive(true);
			}
		}

		if(AM.isFirstOpen ) {
		if (this.name == "101")
			onAllClick(gameObject);}
		else {
			Invoke("resetCell", 0.4f);
		}
	}

	void resetCell ()
	{

		// getredItem sets curid when this category has a claimable reward, so choose goes on to
		// select it.
		if (this.name == getredItem ()) {
		
			choose (gameObject);
		}
	
		// With no claimable rewards anywhere, curid defaults to "101" and only the "101" cell
		// selects itself.
		if (AM.totalCanGetRewardList.Count == 0 && curid=="0") {
			
			curid="101";
			if(this.name == curid) {
				
				choose (gameObject);
			}
			
		}

	}

	/// <summary>
	/// Only a lit cell whose name starts with "101" gets sprite "btn7" and the brown text; every
	/// other case uses "btn8" and the blue-grey text.
	/// </summary>
	public void resetSelecte(bool light,GameObject go)
	{
		
		if (light == true) {
			if(!go.name.StartsWith ("101"))
			{
				boadSprite.spriteName = "btn8";
				nameLabel.color = new Color (60/255f,100/255f,110/255f);
			}
			else {
	
				boadSprite.spriteName = "btn7";
				
				nameLabel.color = new Color (130/255f,70/255f,10/255f);

			}
		} else {
			boadSprite.spriteName = "btn8";
			nameLabel.color = new Color (60/255f,100/255f,110/255f);
		}	
	}

	/// <summary>
	/// A matching reward id turns the red dot on and ends the loop; an empty reward list turns it
	/// off.
	/// </summary>
	public void setstate()
	{
		for (int i = 0; i < AM.totalCanGetRewardList.Count; i++) 
		{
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
		}
	}
	/// <summary>
	/// Returns this category's id if a claimable reward begins with it; otherwise returns the
	/// current curid unchanged.
	/// </summary>
	private string getredItem()
	{

		for (int i = 0; i <  AM.totalCanGetRewardList.Count; i++) {

			if(AM.totalCanGetRewardList[i].StartsWith(data.ToString()))
			{

				curid = data.ToString();
				break;
			}
		}
		
		return curid;
	}
		
	public override void clean()
	{
		if(boadSprite != null)
		{
			boadSprite = null;		
		}

		base.clean ();
	}

	/// <summary>
	/// Rows are 57 units apart, so row 2 sits at y -114. Every row gets the category's child_list,
	/// and curId is set to the first child, which resetItemlist selects when no reward is pending.
	/// </summary>
	void CreateSubTypeBtn()
	{
		int i = subDataList.Count;
		for (int j = 0; j < i; j ++) {
			subItem = UICreate.create<AchievementSubItem> (subParent.gameObject, 0, -j * 57);
			subItem.itemData = JsonUtil.getMiniObject(AchievementConfig.getConfig(), curid + ".child_list") as Dictionary<string,object>;


			subItem.gameObject.name =  subDataList[j].ToString();
			subItem.curId = subDataList[0].ToString();
			//0、成就点排行榜;1、成就列表
			subItem.SetData(1, subDataList[j]);
			subItemList.Add(subItem);
				

		}
	}

}
