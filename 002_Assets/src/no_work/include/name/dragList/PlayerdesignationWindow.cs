/*
 * Window that lists designations in two drag lists: types on the left and the designations of the
 * chosen type on the right. Initshow fills the type list with "0" followed by the config's
 * "typenum" entries, but only when DesignationInfo is present. InitdragList picks the matching
 * list from DesignationInfo, orders it and shows it. Dragging stays locked until the list signals
 * completion. The description icon opens the attribute window through a "menuOpen" notification.
 */
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

public class PlayerdesignationWindow : SubWindow
{
	private DragList TypedragList;
	
	private DragList dragList;



	public static PlayerdesignationWindow _instance;



	private UILabel Statelabel;

	protected override void OnStart ()
	{
		z = -550;
		_instance = this;
		InitUI ();
	}



	public override void destroy ()
	{
		_instance = null;
		LoadManager.UnloadUnusedAssets ();
		base.destroy ();
	}

	
	private void InitUI()
	{
		setSize (670,436);
		abt = LanUtil.getValue(268037);




		UISprite bo = UICreate.createUISprite (content,"board2",96,-114);
		bo.SetDimensions (158, 366);

		UISprite bo1 = UICreate.createUISprite (content,"board2",416,-114);
		bo1.SetDimensions (474, 366);

		UISprite shuom = UICreate.createUISprite (content,"iconb_shuoming2",40,-327, OnBtnClick);
		shuom.depth = 2;
		
		




		TypedragList = new DragList (content, new UnityEngine.Vector4 (15, -143, 176, 350),
		                         DragList.Horizontal, "dragList");
		TypedragList.setCell<DseignationTypeCell>(60, 180, 1, 1, 0, 0);
		TypedragList.setLocation(90, 37, 0);
		TypedragList.setBarVisible(false);
		TypedragList.dragable(true);
		TypedragList.depth = getParentDepth() + 1;

		

		dragList = new DragList (content, new UnityEngine.Vector4 (-1, -135, 470, 360),
		                         DragList.Horizontal, "dragList");
		dragList.setCell<DseignationCell>(120, 478, 1, 1, 0, 0);
		dragList.setLocation(416, 18, 0);
		dragList.setBarVisible(false);
		dragList.getTileList.sorting = UIGrid.Sorting.Horizontal;
		
	

		dragList.dragable(true);
		dragList.depth = getParentDepth() + 1;

		dragList.onComplete = OnComplete;



		Statelabel = UICreate.createLabelType (gameObject,"",109020,420,-180,1,1,20);
		Statelabel.depth = 2;





		Initshow ();
	}



	private void Initshow()	{




		// Without DesignationInfo the type list is left empty, and this class never fills it
		// later.
		if (null == PlayerdesignationManager.GetInstance ().DesignationInfo)
		{

				return;
				}



		List<object> typelist = new List<object>();

		// Type "0" always comes first; Getdesignationtypename shows it with a localized label.
		typelist.Add ("0");

		List<object> nowl = JsonUtil.getMiniObject(PlayerdesignationManager.GetInstance().GetPlayerdesignationconfig(),"typenum") as List<object>;
		
		foreach (var item in nowl) {			
			typelist.Add (item.ToString());
		}


		



		TypedragList.setListData (typelist);
	}

	/// <summary>
	/// 根据类型数据初始化称号格子
	/// </summary>
	/// <param name="index">Index.</param>
	public void InitdragList(string index)
	{
		// Dragging stays disabled until OnComplete fires for the new data.
		dragList.dragable (false);

		List<msg.Designation> nowlist;

		List<object> nowlist2 = new List<object> ();



				msg.Designation templ;


		// The index picks a DesignationInfo list: 0 acquired, 1 activity, 2 vip, 3 achievement.
		// Any other index gives an empty list.
		switch (index) {
	
		
		case "0":
			nowlist = PlayerdesignationManager.GetInstance ().DesignationInfo.acquireds;
			break;
		case "1":
			nowlist = PlayerdesignationManager.GetInstance ().DesignationInfo.activitys;
			break;
		case "2":
			nowlist = PlayerdesignationManager.GetInstance ().DesignationInfo.vips;
			break;
		case "3":
			nowlist = PlayerdesignationManager.GetInstance ().DesignationInfo.achievements;
			break;

		default:
			nowlist = new List<msg.Designation>();
			break;
		}

				// nowlist2 is only used for its count, to pick the empty-state text.
				foreach (var item in nowlist) {

						templ = item;
						nowlist2.Add (templ);
					}

		// The empty-state text appears only for the acquired tab.
		if(index == "0"&& nowlist2.Count ==0){
				Statelabel.text = LanUtil.getValue(268038);
				}else{
				Statelabel.text = "";
				}

		// On the acquired tab, entries with state 3 go last; on the other tabs, entries with state
		// 0 go last. Each group is sorted by id and then reversed, so ids 2, 7, 5 become 7, 5, 2.
		if (index == "0") {
			List<object> biglist = new List<object> ();
			List<object> smalllist = new List<object> ();
			
			foreach (var item in nowlist) {
				templ = item;
				if (templ.state == 3) {
					smalllist.Add (templ);
				} else {
					biglist.Add (templ);
				}
			}


			biglist.Sort (idSort);
			biglist.Reverse ();
			
			smalllist.Sort (idSort);
			smalllist.Reverse ();
			
			biglist.AddRange (smalllist);		
		
			dragList.setListData (biglist);

				} else {
			
						List<object> biglist = new List<object> ();
						List<object> smalllist = new List<object> ();
			
						foreach (var item in nowlist) {
								templ = item;
								if (templ.state == 0) {
										smalllist.Add (templ);
								} else {
										biglist.Add (templ);
								}
						}



		
		biglist.Sort (idSort);
		biglist.Reverse ();

		smalllist.Sort (idSort);
		smalllist.Reverse ();

				biglist.AddRange (smalllist);		
		
				dragList.setListData (biglist);
			}

		// Returns to page 1 whenever new data is set.
		dragList.jumpToPage (1, true);
	}

	private  void  OnComplete(GameObject go)
	{

		// Completion of the list update turns dragging back on after InitdragList locked it.
		dragList.dragable (true);

		}


	private void OnBtnClick(GameObject go)
	{

		AppFacade.getInstance().SendNotification( "menuOpen",new ModuleParam("DesignationAttrWindow",0,0));
		
	}


	private int StateSort(object a, object b)
	{
		bool A = (a  as msg.Designation).state != 0&&(a  as msg.Designation).state != 3;
		bool B = (b  as msg.Designation).state != 0&&(b  as msg.Designation).state != 3;
		
	
		


		if((a  as msg.Designation).id > (b  as msg.Designation).id)
		{
			if(A && B)
			{
		
				return 0;
				}
			else
			{
				if(B)
				{					
					return -1;
				}
				else
				{
					return 0;
				}
				
			}
			
		}
		else
		{   

			if(A && B)
			{
	
				return -1;
			}
			else
			{
				if(B)
				{			                
					return -1;
				}
				else  
				{                    
					return 1;
				}
				
			}
		}

	}

	/// <summary>
	/// Compares ids in ascending order; callers reverse the result to get descending order. Both
	/// arguments are cast to msg.Designation, so any other item type fails here.
	/// </summary>
	private int idSort(object a, object b)
	{
				
		if((a  as msg.Designation).id > (b  as msg.Designation).id)
		{
				return 1 ;
		}
		else if((a  as msg.Designation).id == (b  as msg.Designation).id)
		{
				return 0 ;
		}
		else
		{                
				return -1 ;
		}
	}

	}
