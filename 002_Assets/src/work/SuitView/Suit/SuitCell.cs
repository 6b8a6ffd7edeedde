/*
 * Shows one equipment item in the suit list and works out whether that item can be upgraded at the
 * tier stored in SuitManager.TaoZtype. The cell fills its name, progress and state labels from its
 * EquipVO and the shared SuitManager counts, then sets its red dot in CheckRed. A click makes it
 * the single selected cell through the shared IntensifyData.NowSuitCell and sends "ShowChoiceMes",
 * which SuitMediator turns into SuitWindow.InitData. updateData re-reads the item from the
 * player's equipment and copies its Taozhuangtype into the red-point data, which CheckRed reads
 * next.
 */
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;

public class SuitCell : DragListCell {
	private UILabel indexLabel;
	private UILabel nameLabel;
	private UILabel scoreLabel;
	private UISprite boadSprite;
	private PackImage icon;
	private object data;
	public EquipVO Equipdata;
	public UISprite Selected;
	public UILabel stateLabel;
	public bool IsCanSuit;
	private UISprite tipsIcon;
	/// <summary>
	/// Indexed by Equipdata.Taozhuangtype, so that value must stay within 0 to 2. Index 0 is empty,
	/// so an item with type 0 gets no prefix.
	/// </summary>
	public string[] suitname = new string[]{"",LanUtil.getValue(310292),LanUtil.getValue(310293)};
	// Use this for initialization
	protected override void createChildren ()
	{
		transform.localScale = Vector3.one;
		onClick=onAllClick;
		base.createChildren ();

		boadSprite = UICreate.createUISprite (gameObject, "board3_1", 0, 0,null,MyUISettings.atlas4);
		boadSprite.SetDimensions (305, 100);
		boadSprite.depth = 1;
		boadSprite.name="itemBg";

		nameLabel = UICreate.createLabelType (gameObject, "", 124020, -42, 26, 1, 1, 20);
		nameLabel.pivot = UIWidget.Pivot.TopLeft;
		nameLabel.name="nameLabel";
		nameLabel.depth = 2;
		nameLabel.effectStyle = UILabel.Effect.None;
		nameLabel.spacingY = 4;
		stateLabel = UICreate.createLabelType (gameObject, "", 101016, -42, -20, 1, 1,18);
		stateLabel.pivot = UIWidget.Pivot.Left;
		stateLabel.transform.localPosition=new Vector3 (-45, -20);
		stateLabel.name="nameLabel";
		stateLabel.effectStyle = UILabel.Effect.None;
		stateLabel.depth = 2;
		
		icon = UICreate.createGameObject (gameObject, -98, 0, 0).AddComponent<PackImage> ();
		icon.setPackImageDepth (2);
		icon.setSize (70, 70);
		icon.setFrameSize (82, 82);
		icon.cellType = PackConfig.cellClickType.DEFAULT;
		icon.showItemCount = false;
		
		// The selection frame is 312x111, a little larger than the 305x100 board, so it surrounds
		// the board.
		Selected = UICreate.createUISprite (gameObject, "frame_xuanzhong", 0, 0,null,null);
		Selected.gameObject.SetActive (false);
		Selected.SetDimensions (312, 111);
		Selected.depth = 2;

		// Stays hidden until CheckRed finds every requirement met on the tab that is showing.
		tipsIcon = UICreate.createUISprite (gameObject, "hongdian", 146, 43,null,null);
		tipsIcon.depth = 3;
		tipsIcon.gameObject.SetActive (false);
	}

	public void onAllClick(GameObject go)
	{
		// IntensifyData.NowSuitCell is shared across all cells. The old cell is reset only when it
		// is a different cell, so clicking the selected cell again leaves it selected.
		if(IntensifyData.NowSuitCell!=null)
		{
			if(IntensifyData.NowSuitCell!=this)
			{
				IntensifyData.NowSuitCell.Selected.gameObject.SetActive(false);
				IntensifyData.NowSuitCell.GetComponent<SuitCell>().boadSprite.spriteName="board3_1";
			}
		}
		IntensifyData.NowSuitCell=this;
		IntensifyData.NowSuitCell.Selected.gameObject.SetActive(true);
		IntensifyData.NowSuitCell.GetComponent<SuitCell>().boadSprite.spriteName="board3_2";
		AppFacade.getInstance().SendNotification("ShowChoiceMes");
	}

	protected override void setData (object v)
	{
		data = v;
		initData ();
	}
	
	private void initData ()
	{
		Equipdata=data as EquipVO;
		nameLabel.text = "";
		stateLabel.text="";
		// Adds the cell to the shared list only once, even when setData is called again on a
		// reused cell.
		if(!SuitManager.GetInstance().SuitCelllist.Contains(this))
		{
			SuitManager.GetInstance().SuitCelllist.Add(this);
		}
		ToinitData();
	}
	public void updateData()
	{
		Dictionary<int, EquipVO> equips = PlayerData.getInstance().data.equipList;
		// Matches on index rather than on the dictionary key. If no entry matches, the old
		// Equipdata stays.
		foreach (KeyValuePair<int,EquipVO> item in equips) {
			if(Equipdata.index==item.Value.index)
			{
				Equipdata=item.Value;
				break;
			}	
		}
		ToinitData();
		// Copies the current suit type into the red-point data before CheckRed runs again.
		msg.RedPointEquip rp= RedPointDataManager.GetInstance().GetEquipdatabyindex(Equipdata.index);
		rp.tzType=(uint)Equipdata.Taozhuangtype;
		RedPointDataManager.GetInstance().SetEquipdataby(rp);
	}
	private void ToinitData()
	{
		icon.Value = Equipdata;
		nameLabel.text =suitname[Equipdata.Taozhuangtype]+Equipdata.name+"\n";
		
		// Tier 1 (TaoZtype 1) accepts items with star at least 1, colour at least 4 and grade at
		// least 4. Only items with suit type 0 can take this step.
		if(SuitManager.GetInstance().TaoZtype==1)
		{
			if(Equipdata.star>=1&&Equipdata.color>=4&&ToolUtil.getItemGrade(Equipdata.id)>=4)
			{
				if(Equipdata.Taozhuangtype==0)
				{
					stateLabel.text=LanUtil.getValue(310294);
					IsCanSuit=true;
				}
				else
				{
					if(SuitManager.GetInstance().Ornamentsidlist.Contains(Equipdata.index))
					{
						// Ornament parts show GetOrnamentCount over the size of Ornamentsidlist.
						// For example, a count of 2 gives "2/3)" after the localized prefix.
						nameLabel.text+=LanUtil.getValue(310295)+SuitManager.GetInstance().GetOrnamentCount(Equipdata.Taozhuangtype)+"/"+SuitManager.GetInstance().Ornamentsidlist.Count+")";
					}
					else
					{
						nameLabel.text+=LanUtil.getValue(310295)+SuitManager.GetInstance().GetDefenseCount(Equipdata.Taozhuangtype,ToolUtil.getItemGrade(Equipdata.id))+"/"+SuitManager.GetInstance().defenselist.Count+")";
					}
					IsCanSuit=false;
					// When the suit type is 2 and star is at least 2, neither branch runs, so
					// stateLabel keeps the text it already had.
					if(Equipdata.star<2)
					{
						stateLabel.text="";
					}
					else if(Equipdata.Taozhuangtype!=2)
					{
						stateLabel.text=LanUtil.getValue(310296);
					}
				}
			}else
			{
				IsCanSuit=false;
				stateLabel.text=LanUtil.getValue(310297);
			}
		}
		else
		{
			// The other tier needs star of at least 2. Only items whose suit type is already 1 can
			// take this step. Type 0 and type 2 items are marked as not eligible, each with its
			// own text.
			if(Equipdata.star>=2&&Equipdata.color>=4&&ToolUtil.getItemGrade(Equipdata.id)>=4)
			{
				if(Equipdata.Taozhuangtype!=2)
				{
					if(Equipdata.Taozhuangtype==0)
					{
						stateLabel.text=LanUtil.getValue(310298);
						IsCanSuit=false;
					}
					else
					{
						if(SuitManager.GetInstance().Ornamentsidlist.Contains(Equipdata.index))
						{
							nameLabel.text+=LanUtil.getValue(310295)+SuitManager.GetInstance().GetOrnamentCount(Equipdata.Taozhuangtype)+"/"+SuitManager.GetInstance().Ornamentsidlist.Count+")";
						}
						else
						{
							nameLabel.text+=LanUtil.getValue(310295)+SuitManager.GetInstance().GetDefenseCount(Equipdata.Taozhuangtype,ToolUtil.getItemGrade(Equipdata.id))+"/"+SuitManager.GetInstance().defenselist.Count+")";
						}
						stateLabel.text=LanUtil.getValue(310299);
						IsCanSuit=true;
					}
				}else
				{
					stateLabel.text=LanUtil.getValue(310300);
					IsCanSuit=false;
				}
			}else
			{
				IsCanSuit=false;
				stateLabel.text=LanUtil.getValue(310301);
			}
		}
		// Sets the GameObject's name to the part number.
		this.name = Equipdata.part+"";
		icon.HideScoreIcon ();
		CheckRed();
	}
	public override void clean ()
	{
		if (boadSprite != null) {
			boadSprite=null;
		}
		base.clean ();
	}
	public void CheckRed()
	{
		tipsIcon.gameObject.SetActive (false);
		msg.RedPointEquip rp= RedPointDataManager.GetInstance().GetEquipdatabyindex(Equipdata.index);
		// tzType 0 checks the "epicneed" requirements, which show on tab 1. tzType 1 checks
		// "legendneed", which shows on tab 2. When the requirements are met but the other tab is
		// showing, a notification is sent instead so the window can mark the tab switch.
		if(rp.tzType==0)
		{
			if(Equipdata.star>=1&&Equipdata.color>=4)
			{
				if(SuitManager.GetInstance().Ornamentsidlist.Contains(Equipdata.index))
				{
					// Ornaments below grade 4 never get a red dot.
					if(ToolUtil.getItemGrade(Equipdata.id)<4)
					{
						return;
					}
					// Ornament requirements are looked up by the equipment's index. Armor
					// requirements are looked up by part and grade, for example
					// "taozhuan.need.armors.6.4.epicneed" for part 6 at grade 4.
					List<object> Needlist=JsonUtil.getMiniObject(SuitManager.GetInstance().Getsuitcconfig(),"taozhuan.need.Ornaments."+Equipdata.index+".epicneed")as List<object>;
					// 检查红点是否达到条件
					if(Checksuitissatisfy(Needlist)=="")
					{
						if(SuitManager.GetInstance().TaoZtype==1)
						{
							tipsIcon.gameObject.SetActive (true);
						}else
						{
							AppFacade.getInstance().SendNotification("showsuitswichred",1);
						}
					}
					
				}
				else
				{
					List<object> Needlist=JsonUtil.getMiniObject(SuitManager.GetInstance().Getsuitcconfig(),"taozhuan.need.armors."+Equipdata.part+"."+ToolUtil.getItemGrade(Equipdata.id)+".epicneed")as List<object>;
					// 检查红点是否达到条件
					if(Checksuitissatisfy(Needlist)=="")
					{
						if(SuitManager.GetInstance().TaoZtype==1)
						{
							tipsIcon.gameObject.SetActive (true);
						}else
						{
							AppFacade.getInstance().SendNotification("showsuitswichred",1);
						}
					}
					
				}
			}
		}
		else if(rp.tzType==1)
		{
			if(Equipdata.star>=2&&Equipdata.color>=4)
			{
				if(SuitManager.GetInstance().Ornamentsidlist.Contains(Equipdata.index))
				{
					if(ToolUtil.getItemGrade(Equipdata.id)<4)
					{
						return;
					}
					List<object> Needlist=JsonUtil.getMiniObject(SuitManager.GetInstance().Getsuitcconfig(),"taozhuan.need.Ornaments."+Equipdata.index+".legendneed")as List<object>;
					// 检查红点是否达到条件
					if(Checksuitissatisfy(Needlist)=="")
					{
						if(SuitManager.GetInstance().TaoZtype==2)
						{
							tipsIcon.gameObject.SetActive (true);
						}else
						{
							AppFacade.getInstance().SendNotification("showsuitswichreddown",1);
						}
					}
					
				}
				else
				{
					List<object> Needlist=JsonUtil.getMiniObject(SuitManager.GetInstance().Getsuitcconfig(),"taozhuan.need.armors."+Equipdata.part+"."+ToolUtil.getItemGrade(Equipdata.id)+".legendneed")as List<object>;
					// 检查红点是否达到条件
					if(Checksuitissatisfy(Needlist)=="")
					{
						if(SuitManager.GetInstance().TaoZtype==2)
						{
							tipsIcon.gameObject.SetActive (true);
						}else
						{
							AppFacade.getInstance().SendNotification("showsuitswichreddown",1);
						}
					}
					
				}
			}
		}
	}
	private string Checksuitissatisfy(List<object>  NeedData)
	{
		// Returns the string "null" when there are no requirements, which is not "", so no red dot
		// is shown.
		if (NeedData == null) 
		{
			return "null";
		}
		// Takes the requirement list for the player's career, counted from 1. Career 2 reads
		// NeedData[1]. Each entry is a pair of item id and required count.
		List<object>config=NeedData[PlayerData.getInstance().data.career-1]as List<object>;
		string Noneedobj="";
		foreach(object obj in config)
		{
			List<object>Needobj=obj as List<object>;
			// Checks every entry, so the result is the id of the last entry the pack cannot cover.
			// For example, an entry that needs 5 when the pack holds 3 makes the result that
			// entry's id. The result is "" only when every entry is covered.
			if(PackListUtil.getInstance().getDragInfoVO(Needobj[0].ToString(), true).counts<int.Parse(Needobj[1].ToString()))
			{
				Noneedobj=Needobj[0].ToString();
			}
		}
		return Noneedobj;
	}
	public void updatedata()
	{
		// ServerGoldStrongData is indexed by part minus 1, so part 1 reads element 0.
		nameLabel.text=Equipdata.name+"+"+IntensifyData.ServerGoldStrongData[Equipdata.part-1].curLevel;
	}
}
