/*
 * Faction skill window with a fixed, non-draggable list of three FactionSkillCell rows on the left
 * and a detail area for the selected skill on the right. The rows hold skill ids 1 to 3. Selecting
 * a row stores it in FactionManager._FactionSkillCell and calls showdata through the static
 * _instance. showdata fills the stat, bonus and cost labels from the skill's basicattribute rows
 * and the player's current stats. The upgrade button sends the selected skill's data with
 * "sLearnFactionSkill".
 */
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;
using msg;

public class FactionSkillPanel : SubWindow {
    
	private DragList dragList;

	private UILabel nowaddattribute;
	private UILabel nextaddattribute;
	private UILabel nowattribute;
	private UILabel need;
	private UIAtlasImage Skillicon;
	/// <summary>
	/// Set in InitUI and cleared in destroy, so cells can reach the window only while it is open.
	/// </summary>
	public static FactionSkillPanel _instance = null;
	protected override void OnStart(){
		z = -550;
		InitUI ();
	}

	public override void destroy(){
		LoadManager.UnloadUnusedAssets ();
		// Clearing _instance stops cells from redrawing this window; the selected cell held in
		// FactionManager is not cleared here.
		_instance = null;
		base.destroy ();
	}
	
	private void InitUI(){
		_instance = this;
		setSize (760,460);
		abt = LanUtil.getValue(108203);

		Button UpgradeBtn = UICreate.createButton (content, LanUtil.getValue(108204), 660, -350, 154, 56, 28);
		UpgradeBtn.name = "UpgradeBtn";
		UpgradeBtn.setDepth(2);
		UpgradeBtn.onClick = OnBtnClick;
		UpgradeBtn.setSize (152, 50);

		UpgradeBtn.styleName = "ButtonSure";
		UpgradeBtn.effectStyle(UILabel.Effect.None, Color.white);
        UpgradeBtn.FontSize = 24;

		UISprite Line = UICreate.createUISprite (content, "window_jiange",
		                                        427f, -60f-65f, null, null);
        Line.SetDimensions(40, 380);
		Line.transform.localEulerAngles = new Vector3(0, 0, 180);
        
        UISprite Window_Board = UICreate.createUISprite(content, "window_board",
                                                380f, -60f - 65f, null, null); 
        Window_Board.SetDimensions(714, 380);
        UILabel txt3 = UICreate.createLabelType(gameObject, "", 107024, 14, -385, 1, 1, 20);
        txt3.pivot = UIWidget.Pivot.Left;
		txt3.transform.localPosition = new Vector3(22f, -421f, 0);
        txt3.effectStyle = UILabel.Effect.None;
		txt3.text = LanUtil.getValue(108205);
        UISprite Line2 = UICreate.createUISprite(gameObject, "Line",
                                               575, -246f, null, null);
        Line2.SetDimensions(320, 6);

        //渐变
        UISprite Window_Board5 = UICreate.createUISprite(gameObject, "yqs_jianbian", 
            578, -275, null, null);
        Window_Board5.SetDimensions(300, 48);
        Window_Board5.depth = 1;
        Window_Board5.name = "skill_jianbian"; 
        Window_Board5.color = new Color(255f/255f, 255f/255f, 255/255f, 0.27f);


        UIAtlasImage icon = UICreate.createUIAtlasImage(gameObject,
            UrlManager.ModuleAtlasPath("league", "bp-q"), 
            575, -130, 276, 226);
        icon.setDepth(1);

		UIAtlasImage icon4 = UICreate.createUIAtlasImage(gameObject,
		                                                 UrlManager.ModuleAtlasPath("dailyTask","3990040000007"),
		                                                 533, -275, 36, 36);
		icon4.setDepth(2);
		
		//加成属性变化;
        nowaddattribute = UICreate.createLabelType(gameObject, "", 101022, 380, -289, 1, 1, 20);
        nowaddattribute.pivot = UIWidget.Pivot.Left;
        nowaddattribute.depth = 3;
        nowaddattribute.transform.localPosition = new Vector3(430f, -325, 0);  
		
		nextaddattribute = UICreate.createLabelType(gameObject, "", 101022, 380, -324, 1, 1, 20);
		nextaddattribute.pivot = UIWidget.Pivot.Left;
		nextaddattribute.depth = 3;
		nextaddattribute.transform.localPosition = new Vector3(430f, -360, 0);

		nowattribute = UICreate.createLabelType(gameObject, "", 101020, 380, -293, 1, 1, 20);
		nowattribute.pivot = UIWidget.Pivot.Left;
		nowattribute.depth = 3;
		nowattribute.transform.localPosition = new Vector3(430f, -360, 0);  

		need = UICreate.createLabelType(gameObject, "", 101020, 380, -255, 1, 1, 20);
		need.pivot = UIWidget.Pivot.Left;
		need.depth = 3;
		need.transform.localPosition = new Vector3(455f, -275, 0);  



		Skillicon = UICreate.createUIAtlasImage (
			this.gameObject,
			UrlManager.ModuleAtlasPath("skill","411100004"),
			575,-132,
			104,
			104
			);
		Skillicon.setDepth(2);





        dragList = new DragList(content,
                                new Vector4(-2f, -130f, 375 , 375),
                                DragList.Horizontal,
                                "dragList"
                                );
		dragList.setCell<FactionSkillCell> (115, 375, 1, 1, 0f, 0);
		dragList.setLocation(215,2,0);
        dragList.getTileList.sorting = UIGrid.Sorting.Horizontal;
        dragList.setBarVisible(false);
        dragList.dragable(false);
        int depth = getParentDepth()+1;
    
        dragList.depth = depth;
        // These ids become each cell's skill id through setData. Cell 1 selects itself as it
        // fills, which runs showdata.
        List<object> tempList = new List<object>();
        for (int i = 1; i <= 3; i++)
        {
            tempList.Add(i);
        }
        dragList.setListData(tempList);
    }

	/// <summary>
	/// Relabels and reselects the selected cell, which in turn calls showdata; nothing happens
	/// without a selection.
	/// </summary>
	public void Updatashowdata()
	{
		if(FactionManager.GetInstance()._FactionSkillCell != null)
		{
			FactionManager.GetInstance()._FactionSkillCell.UpdateShoweData();
		}
	}

	/// <summary>
	/// Reads the selected cell's skill and loads its basicattribute rows, where item 0 is the bonus
	/// percent and item 1 the contribution cost, then fills the detail labels. Without a selection,
	/// only the red dots are refreshed.
	/// </summary>
	public void showdata()
	{

		if(FactionManager.GetInstance()._FactionSkillCell != null)
		{
			var data = FactionManager.GetInstance()._FactionSkillCell.FactionSkillData;
			var database = JsonUtil.getMiniObject(FactionManager.GetInstance().GetFactionData(), data.skillId.ToString() + ".basicattribute");
			var list = database as List<object>;
			double nowattr = 0f;
			// Skill ids 1, 2 and 3 map to hp (truncated to an integer), attack_lower and defence;
			// any other id shows 0.
			switch (data.skillId) 
			{
				case 1:
					nowattr = (int)PlayerData.getInstance().data.hp;
					break;
				case 2:
					nowattr = PlayerData.getInstance().data.attack_lower;
					break;
				case 3:
					nowattr = PlayerData.getInstance().data.defence;
					break;
			}
			// At level 0 no bonus is held yet, so the current bonus shows +0% and row 0 gives the
			// first upgrade's bonus and cost.
			if (data.level == 0) {
				var data1 = list [data.level] as List<object>;
				nowaddattribute.text = "[3c646e]" + Getattributename (data.skillId) + ": " + nowattr + "[-] [007819]+0%[-]";
				nextaddattribute.text = "[3c646e]" + LanUtil.getValue(108206) + Getattributename (data.skillId) + "[-] [007819]+" + 
					float.Parse(data1[0].ToString ()) + "%[-]";
				
				var nextneed = float.Parse (data1 [1].ToString ());
				// The two label texts differ by whether the member's banggong reaches the cost;
				// both print banggong over the cost.
				if(FactionManager.GetInstance()._FactionMemberEx.banggong >= nextneed)
				{
					need.text =LanUtil.getValue(108252) + "   " + FactionManager.GetInstance()._FactionMemberEx.banggong + "[-][3c646e]/" +nextneed;
				}
				else
				{
					need.text =LanUtil.getValue(108209) + "   " + FactionManager.GetInstance()._FactionMemberEx.banggong + "[-][3c646e]/" +nextneed;
				}
			}
			else
			{
				// data1 is the row already earned and data2 the next one, clamped to the last row
				// at the top level. Example: rows [[5,100],[12,300]] at level 1 show +5% now, +7%
				// next and a cost of 300. At level 2 both point to row 1, so the next gain is +0
				// and the cost shown is still 300.
				var data1 = list [data.level-1] as List<object>;
				var data2 = list [data.level < list.Count ? data.level : data.level-1] as List<object>;
				nowaddattribute.text = "[3c646e]" + Getattributename (data.skillId) + ": " + nowattr + "[-]  [007819]+" + 
					data1[0].ToString () + "%[-]";
				nextaddattribute.text = "[3c646e]" + LanUtil.getValue(108208) + Getattributename (data.skillId) + "[-] [007819]+" + 
					(float.Parse(data2[0].ToString ())
					- float.Parse(data1[0].ToString ())) + "%[-]";
				
				float nextneed = float.Parse (data2 [1].ToString ());
				if(FactionManager.GetInstance()._FactionMemberEx.banggong >= nextneed)
				{
					need.text =LanUtil.getValue(108252) + "   " + FactionManager.GetInstance()._FactionMemberEx.banggong + "[-][3c646e]/" +nextneed;
				}
				else
				{
					need.text =LanUtil.getValue(108209) + "   " + FactionManager.GetInstance()._FactionMemberEx.banggong + "[-][3c646e]/" +nextneed;
				}

			}

			Skillicon.Url = UrlManager.ModuleAtlasPath("skill",
			                                   JsonUtil.getString (FactionManager.GetInstance ().GetFactionData (), 
				                                                    data.skillId.ToString () + ".iconid"));
		}
		// Rechecks every row's red dot after each selection or redraw.
		for (int i =0; i < dragList.getTileList.cellList.Count; i++)
		{
			dragList.getTileList.cellList[i].GetComponent<FactionSkillCell>().checkred();
		}
	}

	/// <summary>
	/// Returns the localised stat name for skill ids 1 to 3 and an empty string for any other id.
	/// </summary>
	private string Getattributename(int id)
	{
		string showtxt = "";
		switch (id) 
		{
			case 1:
				showtxt = LanUtil.getValue(108211);
				break;
			case 2:
				showtxt = LanUtil.getValue(108212);
				break;
			case 3:
				showtxt = LanUtil.getValue(108213);
				break;
		}
		return showtxt;
	}

	/// <summary>
	/// Sends the upgrade request with the selected skill's data; with no selection the click does
	/// nothing.
	/// </summary>
	void OnBtnClick(GameObject go){
		if (FactionManager.GetInstance()._FactionSkillCell != null) 
		{
			AppFacade.getInstance().SendNotification(
				"sLearnFactionSkill",FactionManager.GetInstance()._FactionSkillCell.FactionSkillData);
		}      
	}

}
