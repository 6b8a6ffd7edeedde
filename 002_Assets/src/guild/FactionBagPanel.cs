/*
 * The faction warehouse window: a grid of FactionBagCell entries, a log list and a score label.
 * Normal mode offers donate, arrangement and filter buttons. Arrangement mode is offered only to
 * members with position 1 or lower; it renames two buttons so OnBtnClick routes them to the delete
 * and quit actions, and its color and quality popups auto-select equipment into
 * FactionManager.Deletelist. Filter mode shows three popups that rebuild the grid by matching
 * digits of each item id. The static _instance lets cells read isArrangement. On start the window
 * requests the log and bag data, and UpdataitemdragList and UpdataJournaldragList rebuild the
 * lists from FactionManager.
 */
using UnityEngine;
using AssemblyCSharp;
using System.Collections.Generic;
using System;

public class FactionBagPanel : SubWindow
{
	
    protected override void OnStart()
    {
        z = -550;
        InitUI();
    }
	
	public override void destroy ()
	{
		LoadManager.UnloadUnusedAssets();
		base.destroy ();
		// _instance is cleared after base.destroy, so cells created afterwards no longer find the
		// panel and their clicks do nothing.
		_instance = null;
	}

    private DragList itemdragList;//物品列表
    private DragList JournaldragList;
    private UILabel integral;//军团币数
    /// <summary>
    /// FactionBagCell.onAllClick reads this flag to choose between toggling a selection and opening
    /// item details.
    /// </summary>
    public bool isArrangement;//是否处于整理模式
    private Button DonateBtn;//button 物品捐赠
    private Button ArrangementBtn;//button 物品整理
    private PopupList colorpop;//选择色
    private PopupList qualitypop;//选择品

     /// <summary>
     /// color and quality are the thresholds used by arrangement auto-selection. colornew,
     /// qualitynew and star are the filter-mode criteria, where 100 means no filtering.
     /// </summary>
     int color;
		 int quality;
	 int colornew;
	 int qualitynew;
	 int star;
	public static FactionBagPanel _instance;
	private void InitUI()
    {
        // _instance is set before any cells are created, so every cell can reach the panel.
        _instance = this;
        isArrangement = false;
		// isshowred starts on, so non-equipment cells may show their red dot until filter mode
		// turns it off.
		FactionManager.GetInstance().isshowred=true;
        setSize(760, 460);
        abt = LanUtil.getValue(108141);
		
		
     
		UISprite InfoSpriteVerticalSeparator = UICreate.createUISprite(content,"window_jiange",390,-128f);
		InfoSpriteVerticalSeparator.SetDimensions(40, 380);
		InfoSpriteVerticalSeparator.transform.localEulerAngles = new Vector3(0,0,180);
		
		UISprite Infoborard1 = UICreate.createUISprite(content,"window_board",379,-127f);
		Infoborard1.SetDimensions(720, 382);
		
		
		
		DonateBtn = UICreate.createButton(content, LanUtil.getValue(108142), 665, -350, 154, 56, 28);
        DonateBtn.name = "DonateBtn";
        DonateBtn.setDepth(2);
        DonateBtn.setSize(150, 50);
        DonateBtn.onClick = OnBtnClick;
        DonateBtn.styleName = "ButtonSure";
		DonateBtn.effectStyle(UILabel.Effect.None,Color.white);
		DonateBtn.FontSize=24;
		
		UISprite board = UICreate.createUISprite(content,"board1",195,37);
		board.SetDimensions(350,51);
		board.depth = getParentDepth() + 1;
		UILabel lab = UICreate.createLabelType(board.gameObject,LanUtil.getValue(108143),127022, 0, 0);

		
		ArrangementBtn = UICreate.createButton(content, LanUtil.getValue(108144), 510, -350, 154, 56, 28);
		ArrangementBtn.name = "ArrangementBtn";
		ArrangementBtn.setDepth(2);
		ArrangementBtn.setSize(150, 50);
		ArrangementBtn.onClick = OnBtnClick;
		ArrangementBtn.styleName = "ButtonSure";
		ArrangementBtn.effectStyle(UILabel.Effect.None,Color.white);
		ArrangementBtn.FontSize=24;

		// ArrangementBtn1 is created at the same spot as ArrangementBtn. The updateCheck call
		// below must come after this creation because it moves ArrangementBtn1 without a null
		// check.
		ArrangementBtn1 = UICreate.createButton(content, LanUtil.getValue(109454), 510, -350, 154, 56, 28);
		ArrangementBtn1.name = "ArrangementBtn1";
		ArrangementBtn1.setDepth(150);
		ArrangementBtn1.setSize(150, 50);
		ArrangementBtn1.onClick = OnBtnClick;
		ArrangementBtn1.styleName = "ButtonSure";
		ArrangementBtn1.effectStyle(UILabel.Effect.None,Color.white);
		ArrangementBtn1.FontSize=24;
		updateCheck();


       
		houreseLab = UICreate.createLabelType(content,LanUtil.getValue(108145),107020, 66, -350);
		// The score label is a child of houreseLab, so hiding houreseLab in arrangement mode hides
		// the score too.
		integral = UICreate.createLabelType(houreseLab.gameObject, "",107020, 46, 0);
		integral.depth=5;
		integral.pivot = UIWidget.Pivot.BottomRight;
		integral.transform.localPosition=new Vector3(46,0,0);
		//物品列表
        itemdragList = new DragList(content, new Vector4(120, -144, 350, 372), DragList.Horizontal, "dragList");
        itemdragList.setCell<FactionBagCell>(88, 88, 4, 4,0.0f);
        itemdragList.setLocation(435, 15, 0);
        itemdragList.setBarVisible(false);
        int depth = getParentDepth() + 1;
        itemdragList.depth = depth;//设置节点
        itemdragList.dragable(true);//滑动手势
		
		JournaldragList = new DragList(content, new Vector4(18, -136, 345, 320), DragList.Horizontal, "dragList");
		JournaldragList.setCell<FactionJournalCell>(52, 382 - 32, 1, 1, 0.0f);
		JournaldragList.setLocation(175, -20, 0);
		JournaldragList.setBarVisible(false);
		JournaldragList.getTileList.sorting = UIGrid.Sorting.Horizontal;
		JournaldragList.depth = depth;//设置节点
		JournaldragList.dragable(true);//滑动
		List<object> costlist = new List<object>();
		costlist.Add(LanUtil.getValue(108146));
		costlist.Add(LanUtil.getValue(108147));
		costlist.Add(LanUtil.getValue(108148));
		costlist.Add(LanUtil.getValue(108149));
		colorpop = UICreate.CreatePopupList(gameObject, costlist, 320, -420, 10);
		colorpop.SetDepth(depth + 15);
		colorpop.name = "colorpop";
		colorpop.OnItemSelect += OnPopSelect;
		colorpop.SetSize(140, 40);
		// Index 0 in either arrangement popup clears all selections in TOSelect, so both popups
		// start at 1.
		colorpop.Index = 1;
		
		List<object> costlist1 = new List<object>();
		costlist1.Add(LanUtil.getValue(108150));
		costlist1.Add(LanUtil.getValue(108151));
		costlist1.Add(LanUtil.getValue(108152));
		costlist1.Add(LanUtil.getValue(108153));
		qualitypop = UICreate.CreatePopupList(gameObject, costlist1, 160, -420, 10);
		qualitypop.SetDepth(depth + 15);
		qualitypop.name = "qualitypop";
		qualitypop.OnItemSelect += OnPopSelect;
		qualitypop.SetSize(140, 40);
		qualitypop.Index = 1;
		// This runs only after both popups exist, because it toggles them. With isArrangement
		// false, it hides them and clears Deletelist.
		SetArrangementstate();



		// objlist holds the three filter popups and ArrangementBtn2. It stays hidden until
		// ArrangementBtn1 is clicked.
		objlist=UICreate.createGameObject(gameObject,73,0,0);

		List<object> pop1 = new List<object>() ;
		pop1.Add(LanUtil.getValue(109467));
		pop1.Add(LanUtil.getValue(109464));
		pop1.Add(LanUtil.getValue(109465));
		pop1.Add(LanUtil.getValue(109466));
		colorpopnew = UICreate.CreatePopupList(objlist, pop1, 320, -420, 10);
		colorpopnew.SetDepth(depth + 15);
		colorpopnew.name = "colorpopnew";
		colorpopnew.OnItemSelect += OnPopSelectnew;
		colorpopnew.SetSize(140, 40);
		// Index 0 maps to 100 in TOSelectnew, so each filter starts as match-all.
		colorpopnew.Index = 0;
		
		List<object> pop2 = new List<object>() ;
		pop2.Add(LanUtil.getValue(109463));
		pop2.Add(LanUtil.getValue(109460));
		pop2.Add(LanUtil.getValue(109461));
		pop2.Add(LanUtil.getValue(109462));
		qualitypopnew = UICreate.CreatePopupList (objlist, pop2, 480, -420, 10);
		qualitypopnew.SetDepth(depth + 15);
		qualitypopnew.name = "qualitypopnew";
		qualitypopnew.OnItemSelect += OnPopSelectnew;
		qualitypopnew.SetSize(140, 40);
		qualitypopnew.Index = 0;


		List<object> pop3 = new List<object>() {  
			LanUtil.getValue(109458),
			LanUtil.getValue(109455),
			LanUtil.getValue(109456),
			LanUtil.getValue(109457) };
		starpopnew = UICreate.CreatePopupList (objlist, pop3, 160, -420, 10);
		starpopnew.SetDepth(depth + 15);
		starpopnew.name = "starpopnew";
		starpopnew.OnItemSelect += OnPopSelectnew;
		starpopnew.SetSize(140, 40);
		starpopnew.Index = 0;

		
		ArrangementBtn2 = UICreate.createButton(objlist, LanUtil.getValue(109468), 624, -420, 154, 56, 28);
		ArrangementBtn2.name = "ArrangementBtn2";
		ArrangementBtn2.setDepth(2);
		ArrangementBtn2.setSize(90, 40);
		ArrangementBtn2.onClick = OnBtnClick;
		ArrangementBtn2.styleName = "ButtonSure";
		ArrangementBtn2.effectStyle(UILabel.Effect.None,Color.white);
		ArrangementBtn2.FontSize=22;


		objlist.gameObject.SetActive(false);

		// Only the requests are sent here. The lists are filled later, when UpdataitemdragList and
		// UpdataJournaldragList are called.
		AppFacade.getInstance ().SendNotification ("sFactionLog");
		AppFacade.getInstance().SendNotification ("sgetFactionBag");
	}
	
	private void OnPopSelectnew(GameObject go)
	{

		TOSelectnew();
		
	}
	/// <summary>
	/// Maps each filter popup index to a code, with 0 giving 100 (match all), then filters
	/// BagitemList down to ids starting with 1. Digit 5 is compared with colornew, digits 6 and 7
	/// with qualitynew, and digit 9 with star. Quality code 101 accepts values above 10; any other
	/// code accepts values up to it. For example, with color index 2 (4), quality index 1 (7) and
	/// star index 1 (3), an id with digit 5 "4", digits 6 and 7 "07" and digit 9 "3" passes. Unlike
	/// the unfiltered list, no fixed leading entry is added.
	/// </summary>
	private void TOSelectnew(){
		
		if (colorpopnew.Index == 0)
		{
			colornew = 100;
		}
		if (colorpopnew.Index== 1)
		{
			colornew = 3;
		} else if (colorpopnew.Index== 2)
		{
			colornew = 4;
		} else if (colorpopnew.Index== 3)
		{
			colornew = 5;
		}
		//quality
		if (qualitypopnew.Index == 0)
		{
			qualitynew = 100;
		}
		if (qualitypopnew.Index== 1)
		{
			qualitynew = 7;
		} else if (qualitypopnew.Index== 2)
		{
			qualitynew = 10;
		} else if (qualitypopnew.Index== 3)
		{
			qualitynew = 101;
		}
		if (starpopnew.Index == 0)
		{
			star = 100;
		}
		if (starpopnew.Index== 1)
		{
			star = 3;
		} else if (starpopnew.Index== 2)
		{
			star = 2;
		} else if (starpopnew.Index== 3)
		{
			star = 6;
		}
		List<object> datalist =new List<object>();
		string itemid;
		if(FactionManager.GetInstance().BagitemList != null)
		{
			foreach(msg.SingleItem _Single in FactionManager.GetInstance().BagitemList)
			{
				itemid = _Single.itemId.ToString();
				
				if(int.Parse (itemid.Substring (0, 1)) == 1){
					
					if((colornew==100||int.Parse(itemid.Substring(5, 1))==colornew)&&(qualitynew==100||(qualitynew==101?int.Parse(itemid.Substring(6, 2))>10:int.Parse(itemid.Substring(6, 2))<=qualitynew))&&(star==100||int.Parse(itemid.Substring(9, 1))==star))
						datalist.Add(_Single);
					}
				
			}
		}
		
		// The list is padded with boxed 0 values up to 20 entries, so the grid always shows at
		// least 20 cells. Cells treat these values as empty.
		if(datalist.Count < 20)
		{
			int num = 20 - datalist.Count;
			for(int i = 0;i < num;i++)
			{
				datalist.Add(0);
			}	
		}
		itemdragList.setListData(datalist);
	}

	public void updateCheck(){
		// Members with position above 1 lose ArrangementBtn, and ArrangementBtn1 takes its place
		// at x 510. Otherwise ArrangementBtn1 sits beside it at x 350.
		if (FactionManager.GetInstance ()._FactionMemberEx.mem.position > 1) {
			if(ArrangementBtn != null){
				ArrangementBtn.gameObject.SetActive (false);
			}

			ArrangementBtn1.transform.localPosition=new Vector3(510,-350);
			
		} else {
			
			if(ArrangementBtn != null){
				ArrangementBtn.gameObject.SetActive (true);
			}
			ArrangementBtn1.transform.localPosition=new Vector3(350,-350);
		}
		
	}
	private void OnPopSelect(GameObject go)
	{
		string name = go.name;
		switch (name) {
		case "colorpop":
			Debug.Log(colorpop.Index);
			TOSelect();
			break;
		case "qualitypop":
			TOSelect();
			break;
		default:
			break;
		}
	}
	private void TOSelect(){
		
		// Index 0 in either popup only clears the selection on every equipment cell. Otherwise the
		// popup indexes map to a color limit (3, 4 or 5) and a quality limit (100, 1 or 2). All
		// equipment is deselected, then onAllClick toggles on each cell whose id digit 5 is at or
		// below the color limit and whose digits 6 and 7 are at or below the quality limit.
		// Because everything was cleared first, each toggle selects the cell. For example, color
		// index 2 (4) with quality index 3 (2) selects an id with digit 5 "3" and digits 6 and 7
		// "02".
		if (colorpop.Index == 0 ||qualitypop.Index == 0)
		{
			ListCell Listcell;
			FactionBagCell _FactionBagCell;
			// Only the cells currently held in cellList are visited. Each cell is cast to
			// FactionBagCell, and empty padding cells are skipped through the Mitem null check.
			foreach (var item in itemdragList.getTileList.cellList) {
				Listcell= item;
				_FactionBagCell=Listcell as  FactionBagCell;
				if (_FactionBagCell.Mitem != null) {
					if (int.Parse (_FactionBagCell.Mitem.id.Substring (0, 1)) == 1) {
						_FactionBagCell.CancelSelected();
					}
				}
			}
		}else{
			
			if (colorpop.Index== 1)
			{
				color = 3;
			} else if (colorpop.Index== 2)
			{
				color = 4;
			} else if (colorpop.Index== 3)
			{
				color = 5;
			}
			if (qualitypop.Index== 1)
			{
				// Quality digits are two characters, so the limit of 100 accepts every value.
				quality = 100;
			} else if (qualitypop.Index== 2)
			{
				quality = 1;
			} else if (qualitypop.Index== 3)
			{
				quality = 2;
			}
			ListCell Listcell;
			FactionBagCell _FactionBagCell;
			foreach (var item in itemdragList.getTileList.cellList) {
				Listcell= item;
				_FactionBagCell=Listcell as  FactionBagCell;
				if (_FactionBagCell.Mitem != null) {
					if (int.Parse (_FactionBagCell.Mitem.id.Substring (0, 1)) == 1) {
						_FactionBagCell.CancelSelected();
					}
				}
			}
			foreach (var item in itemdragList.getTileList.cellList) {
				
				Listcell= item;
				_FactionBagCell=Listcell as  FactionBagCell;
				
				if (_FactionBagCell.Mitem != null)
					
				{
					
					 string itemid=_FactionBagCell.Mitem.id;
					
					if(int.Parse (itemid.Substring (0, 1)) == 1){
					
							if (int.Parse (itemid.Substring (5, 1)) <= color && int.Parse (itemid.Substring (6, 2)) <= quality)
								_FactionBagCell.onAllClick (_FactionBagCell.gameObject);
								
						
						
					}
				}
			}
			
		}
		
		
	}

	private void OnBtnClick(GameObject go)
	{
		// Buttons are dispatched by GameObject name. SetArrangementstate renames DonateBtn and
		// ArrangementBtn, so in arrangement mode the same two buttons reach the "destroybtn" and
		// "QuitArrangement" branches.
		if(go.transform.name == "DonateBtn")
		{
			// The window closes first, then asks the menu system to open FactionDonatePanel.
			destroy();
			AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("FactionDonatePanel", 0, 0,null,null));
		}
		else if(go.transform.name == "ArrangementBtn")
		{
			
			// The position check runs only when member info is present. Without it, arrangement
			// mode is entered unchecked.
			if (FactionManager.GetInstance()._FactionMemberEx != null)
			{
				if (FactionManager.GetInstance()._FactionMemberEx.mem.position > 1)
				{
					FloatTextControl.addCenterMulti(LanUtil.getValue(108154));
				return;
				}
			}
			isArrangement = true;
			SetArrangementstate();
			
		}
		else if(go.transform.name == "destroybtn")
		{
			
			// The confirmation opens only when at least one entry is selected. The selected
			// entries remain in FactionManager.Deletelist for the callback.
			if (FactionManager.GetInstance().Deletelist.Count > 0){
			onOpenWashClick();

			}
			return;
		}
		else if(go.transform.name == "QuitArrangement")
		{
			FactionBagCell _FactionBagCell;
			ListCell Listcell;
			
			foreach (var item in itemdragList.getTileList.cellList) {
				Listcell= item;
				
				_FactionBagCell=Listcell as  FactionBagCell;
				if (_FactionBagCell.Mitem != null) {
					if (int.Parse (_FactionBagCell.Mitem.id.Substring (0, 1)) == 1) {
						_FactionBagCell.CancelSelected();
					}
				}
				}
			
			
			// Deletelist is also cleared by SetArrangementstate when it leaves arrangement mode.
			isArrangement = false;
			SetArrangementstate();
			
		}

		else if(go.transform.name == "ArrangementBtn1")
		{
			
			// Entering filter mode hides all three main buttons, turns off red dots through
			// isshowred, and applies the current filter at once.
			objlist.SetActive(true);
			ArrangementBtn.gameObject.SetActive(false);
			DonateBtn.gameObject.SetActive(false);
			ArrangementBtn1.gameObject.SetActive(false);
			FactionManager.GetInstance().isshowred=false;
			TOSelectnew();
			
		}

		else if(go.transform.name == "ArrangementBtn2")
		{
			
			objlist.SetActive(false);
			ArrangementBtn.gameObject.SetActive(true);
			// ArrangementBtn is shown unconditionally, and updateCheck then hides it again for
			// members with position above 1.
			updateCheck();
			DonateBtn.gameObject.SetActive(true);
			ArrangementBtn1.gameObject.SetActive(true);
			FactionManager.GetInstance().isshowred=true;
			// Leaving filter mode restores the full, unfiltered list.
			UpdataitemdragList();
		}
	}
	//刷新物品表
	public void UpdataitemdragList()
	{
		if(itemdragList == null)return;
		//首位
		msg.SingleItem _SingleItem=new msg.SingleItem();
		_SingleItem.itemId = double.Parse ("3220040010001");
		_SingleItem.uuid = "111111";
		List<object> datalist = new List<object>();
		datalist.Add(_SingleItem);
		//准备数据
		
		foreach(msg.SingleItem _Item in FactionManager.GetInstance().BagitemList)
		{
			
			datalist.Add(_Item);
		}
		
		// The list is padded to 20 entries the same way as in TOSelectnew.
		if(datalist.Count < 20)
		{
			int num = 20 - datalist.Count;
			for(int i = 0;i < num;i++)
			{
				datalist.Add(0);
			}	
		}
		itemdragList.setListData(datalist);
	}
	//刷新日志
	public void UpdataJournaldragList()
	{
		if(JournaldragList == null)return;
		List<object> datalist = new List<object>();
		
		foreach(msg.FactionBagLog _msg in FactionManager.GetInstance().logList)
		{
			datalist.Add(_msg);
		}
		// TimeSort orders by ascending tm, and Reverse then puts the newest log first. Equal
		// timestamps compare as 1, never 0.
		datalist.Sort(TimeSort);
		datalist.Reverse();
		JournaldragList.setListData(datalist);
		if (FactionManager.GetInstance()._FactionMemberEx != null)
		{
			// The score label is updated only when member info has arrived.
			integral.text = FactionManager.GetInstance()._FactionMemberEx.bagScore.ToString();
		}

	}
	private int TimeSort(object a, object b)
	{
		msg.FactionBagLog Amodel = a as msg.FactionBagLog;
		msg.FactionBagLog Bmodel = b as msg.FactionBagLog;
		if (Amodel.tm < Bmodel.tm)
		{
			return -1;
		}
		else
		{
			return 1;
		}
	}
	//整理模式UI切换
	private void SetArrangementstate()
	{
		
		// In arrangement mode the popups replace the score label, and the two main buttons are
		// relabelled and renamed to route to delete and quit.
		houreseLab.gameObject.SetActive(!isArrangement);
		colorpop.gameObject.SetActive(isArrangement);
		qualitypop.gameObject.SetActive(isArrangement);
		if (isArrangement)
		{
			DonateBtn.setText(LanUtil.getValue(108155));
			DonateBtn.name = "destroybtn";
			ArrangementBtn.setText(LanUtil.getValue(108156));
			ArrangementBtn.name = "QuitArrangement";
			ArrangementBtn1.gameObject.SetActive(false);
			
		}
		else
		{
			DonateBtn.setText(LanUtil.getValue(108157));
			DonateBtn.name = "DonateBtn";
			ArrangementBtn.setText(LanUtil.getValue(108158));
			ArrangementBtn.name = "ArrangementBtn";
			ArrangementBtn1.gameObject.SetActive(true);
			updateCheck();
			// Leaving arrangement mode also drops any pending deletion selection.
			FactionManager.GetInstance().Deletelist.Clear();
		}
	}
	
	private UILabel houreseLab;

	private Button ArrangementBtn1;

	

	private void onOpenWashClick()
	{
		// The confirmation opens at a depth above this panel. Its callback sends the delete
		// request.
		MyAlert.getInstance().showWindow(LanUtil.getValue(108159),callback,"",null,0,false ,24,400,250,getParentDepth()+10, true);
	}
	private void onDestoyMyAlert()
	{
		MyAlert.getInstance().destroy();
	}
	private void callback()
	{
		// The notification carries no body. The entries to delete are the ones collected in
		// FactionManager.Deletelist.
		AppFacade.getInstance().SendNotification("sdeleteEquip");
	}

	GameObject objlist;
	private PopupList colorpopnew;//选择色
	private PopupList qualitypopnew;//选择品
	private PopupList starpopnew;//选择星
	private Button ArrangementBtn2;
}
