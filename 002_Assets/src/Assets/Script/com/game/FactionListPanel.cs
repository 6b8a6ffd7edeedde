/*
 * Builds the faction list screen: a scrolling DragList of factions, plus buttons to apply to the
 * selected faction, apply to all, create a faction, and search by name. The panel keeps no faction
 * data of its own. It reads the list, the selected row and the player's membership from the
 * FactionManager singleton. On start it lays out the widgets, sends "sFactionList", and sets the
 * button state. SetlistData and FindToSetlistData fill the list once the data is in
 * FactionManager. One click handler picks its branch by the clicked object's name, and
 * Updatashowdata renames ApplyBtn to "exitFactionBtn" for members, so the same button leaves
 * instead of applying.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;
using msg;

public class FactionListPanel:BasePanel
{
	private Button ApplyBtn;
	private Button AllApplyBtn;
	private Button CreatFaction;
	private TextInput FactionInput;
	private DragList dragList;
	protected override void OnStart()
	{
		base.OnStart();
		transform.name = "FactionListPanel";
		OnInitUI();
	}
	private void OnInitUI(){
		
		UISprite board= UICreate.createUISprite(gameObject, "board2", 440, -228, null, null);
		board.SetDimensions(835, 440);

		ApplyBtn = UICreate.createButton(gameObject, LanUtil.getValue("108104"), 780, -485,153,54, 28);
		ApplyBtn.name = "ApplyBtn";
		ApplyBtn.setDepth(2);
		ApplyBtn.onClick = onClickHandler;
		ApplyBtn.styleName = "ButtonSure";
		ApplyBtn.effectStyle(UILabel.Effect.None, Color.white);
		
		AllApplyBtn = UICreate.createButton(gameObject, LanUtil.getValue("108105"), 612, -485,154,56, 28);
		AllApplyBtn.name = "AllApplyBtn";
		AllApplyBtn.setDepth(2);
		AllApplyBtn.onClick = onClickHandler;
		AllApplyBtn.styleName = "ButtonSure";
		AllApplyBtn.effectStyle(UILabel.Effect.None, Color.white);

		RedPoint allApplyRedPoint=UICreate.createRedPoint(AllApplyBtn.gameObject,"AllApplyBtn",70,22);
		allApplyRedPoint.depth=5;
		
		CreatFaction = UICreate.createButton(gameObject, LanUtil.getValue("108106"), 448, -485,154,56, 28);
		CreatFaction.name = "CreatFaction";
		CreatFaction.setDepth(2);
		CreatFaction.onClick = onClickHandler;
		CreatFaction.styleName = "ButtonSure";
		CreatFaction.effectStyle(UILabel.Effect.None, Color.white);

		UISprite titleSp = UICreate.createUISprite(gameObject,"board1",440,-36,null,null);
		titleSp.depth = 3;
		titleSp.SetDimensions(833, 52);

		UILabel titleLabel=UICreate.createLabelType(titleSp.gameObject,"",127022,-380,0,1,1,20);
		titleLabel.pivot=UIWidget.Pivot.Left;
		titleLabel.depth=4;
		titleLabel.text=LanUtil.getValue(108173);
		titleLabel.effectStyle=UILabel.Effect.None;

		FactionInput= UICreate.createInput(gameObject, 0, 0,100,30);
		FactionInput.name = "FactionInput";	
		FactionInput.transform.localPosition= new Vector3(20, -460, -1);
		FactionInput.setSize(250,40);
		FactionInput.SetoverflowMethod(UILabel.Overflow.ClampContent);
		FactionInput.setText(LanUtil.getValue("108108"));
		FactionInput.setDepth(3);
		FactionInput.maxChars = 22;
		FactionInput.maxBytes = 22;
		FactionInput.SetLabPos(new Vector3(5, -12, 0));

		dragList = new DragList(gameObject,new Vector4(0,-168,830,385), DragList.Horizontal, "dragList");
		dragList.setCell<FactionlistCell>(57,845,1,1,0,0);
		dragList.setLocation(438,-90,0);
		dragList.getTileList.sorting = UIGrid.Sorting.Horizontal;
		dragList.setBarVisible(false);
		dragList.dragable(true);
		// The list depth is one above the parent depth of the Window on the panel's grandparent,
		// so the panel must sit two levels below an object carrying a Window component.
		dragList.depth = gameObject.transform.parent.parent.GetComponent<Window>().getParentDepth()+1;

		// The search icon shares the click handler, and its name "findbtn" is the key
		// onClickHandler matches.
		UISprite topBtn= UICreate.createUISprite(gameObject,"btnsou",296,-481,onClickHandler,null);
		topBtn.SetDimensions(44,45);
		topBtn.name="findbtn";
		topBtn.depth=5;


		
		// This only sends the request, so the list stays empty until SetlistData is called.
		AppFacade.getInstance().SendNotification("sFactionList");
		// Membership is already known from FactionManager, so the buttons get their final state
		// right away.
		Updatashowdata();
	}
	/// <summary>
	/// Branches are chosen by GameObject name, so renaming a button (as Updatashowdata does with
	/// ApplyBtn) changes which branch its click runs.
	/// </summary>
	private void onClickHandler(GameObject go)
	{
		if(go.name == "ApplyBtn"){
			// A row must have been selected first; FindToSetlistData resets this selection to
			// null.
			if(FactionManager.GetInstance().NowFactionlistCell == null){
				FloatTextControl.addCenterMulti(LanUtil.getValue(108174));
				return;
			}
			AppFacade.getInstance().SendNotification("sJoinInFaction",FactionManager.GetInstance().NowFactionlistCell._FactionIntroduce.factionId);
		}else if(go.name == "exitFactionBtn"){//退出公会
			showtishi();
		}else if(go.name == "CreatFaction"){//打开创建公会界面
			AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("CreateFactionPanel",0,0));
		}else if(go.name == "AllApplyBtn"){//一键申请加入公会
			// A missing list and an empty list both show message 108304 and send nothing.
			if(FactionManager.GetInstance()._FactionIntroduceList == null || FactionManager.GetInstance()._FactionIntroduceList.introduceList.Count<=0){
				FloatTextControl.addCenterMulti(LanUtil.getValue(108304));
				return;
			}
			AppFacade.getInstance().SendNotification("sJoinInALLFaction");
			// Red point state 147 is turned off as soon as the request is sent, without waiting
			// for a reply.
			RedPointManager.GetInstance().SetState(147,false);
		}else if(go.name =="findbtn"){
			string factionName=FactionInput.Value;
			// Only an exactly empty string is rejected; any other text, spaces included, goes on
			// to the search.
			if(factionName =="")
			{
				FloatTextControl.addCenterMulti(LanUtil.getValue(108175));
				return;
			}
			FindToSetlistData(factionName);
			
		}
	}

	/** 提示消息框*/
	private void showtishi()
	{
		// The alert depth is two above the DragList's (+3 against +1), and confirming calls
		// onOKMyAlert, which sends "sLeaveFaction".
		MyAlert.getInstance().showWindow(LanUtil.getValue(LanUtil.getValue(310349)), onOKMyAlert, "", null, 0, false, fontsize: 24,w:400,h:250, depth:gameObject.transform.parent.parent.GetComponent<Window>().getParentDepth()+3);
		MyAlert.cancelEnable = true;
	}
	
	/** 提示框确认*/
	private void onOKMyAlert()
	{	
		AppFacade.getInstance().SendNotification("sLeaveFaction");			
	}
	public override void dispose()
	{
		base.dispose();
	}	
	/// <summary>
	/// Unity calls OnDestroy when the object is destroyed, and it is routed to dispose here.
	/// </summary>
	public void OnDestroy()
	{
		dispose();
	}
	/**设置页面数据*/
	public void SetlistData(){
		if(dragList == null)return;
		List<object> _list =new List<object>();
		if(FactionManager.GetInstance()._FactionIntroduceList !=null){
			FactionManager.GetInstance()._FactionIntroduceList.introduceList.Sort(Sort);
			int i=1;
			foreach(FactionIntroduce item in FactionManager.GetInstance()._FactionIntroduceList.introduceList){
				item.ranking = i;
				i=i+1;
				_list.Add(item);
			}
		}	
		dragList.setListData(_list);
	}
	/// <summary>
	/// Clears the selection, sorts the full list, then keeps only exact name matches. Ranking still
	/// counts every faction: a match in third place gets ranking 3. With no match, message 108176
	/// is shown and the list on screen stays as it was.
	/// </summary>
	public void FindToSetlistData(string name){
		if(dragList == null)return;
		FactionManager.GetInstance().NowFactionlistCell=null;
		List<object> _list = new List<object>();
		if(FactionManager.GetInstance()._FactionIntroduceList !=null){
			FactionManager.GetInstance()._FactionIntroduceList.introduceList.Sort(Sort);
	        int i = 1;
			foreach (FactionIntroduce item in FactionManager.GetInstance()._FactionIntroduceList.introduceList)
			{
				if(item.name == name) {
				item.ranking = i;
					_list.Add(item);
				}
				i = i + 1;
			}
		}
		if (_list.Count == 0)
		{
			FloatTextControl.addCenterMulti(LanUtil.getValue(108176));
		}
		else {
			dragList.setListData(_list);
			// The view jumps to page 1 so the matches are in sight.
			dragList.jumpToPage(1, true);
		}

	}
	/// <summary>
	/// Higher star comes first. With equal stars above 0, the lower rank comes first, e.g. star 2
	/// rank 3 before star 2 rank 5. With equal stars of 0 or less, the higher force comes first,
	/// e.g. force 200 before force 100.
	/// </summary>
	private int Sort(object a, object b)
	{
		FactionIntroduce factionA = a as FactionIntroduce;
		FactionIntroduce factionB = b as FactionIntroduce;
		if (factionA.star > factionB.star)
		{
			return -1;
		}
		else if (factionA.star == factionB.star)
		{
			//星级相同且大于0时，按照rank排序
			if (factionA.star > 0)
			{
				if (factionA.rank > factionB.rank)
					return 1;
				else if (factionA.rank == factionB.rank)
					return 0;
				else
					return -1;
			}
			//星级为0时，按照force排序
			else {
				if (factionA.force > factionB.force)
					return -1;
				else if (factionA.force == factionB.force)
					return 0;
				else
					return 1;
			}
		}
		else
		{
			return 1;
		}
	}
	/// <summary>
	/// Returns early before OnInitUI has created ApplyBtn. For a member, the button shows 108177
	/// and is renamed, and the apply-all and create buttons are hidden; otherwise all of this is
	/// reversed.
	/// </summary>
	public void Updatashowdata(){
		if(ApplyBtn == null)
			return;
	 	if(FactionManager.GetInstance().Isinfaction()){
			ApplyBtn.setText(LanUtil.getValue(108177));
			ApplyBtn.name = "exitFactionBtn";
			AllApplyBtn.gameObject.SetActive(false);
			CreatFaction.gameObject.SetActive(false);
		}else{
			ApplyBtn.setText(LanUtil.getValue("108104"));
			ApplyBtn.name = "ApplyBtn";
			AllApplyBtn.gameObject.SetActive(true);
			CreatFaction.gameObject.SetActive(true);
		}
			
	}
	
}
