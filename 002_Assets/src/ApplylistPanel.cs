/*
 * A window that lists either requests to join the player's team or invitations the player has
 * received, chosen by TeamManager.opentype. In request mode (opentype 1) it shows ApplylistCell
 * rows for asks of type 2, along with an auto-accept checkbox and a button that refuses every
 * pending ask. In any other mode it shows invitaTeamCell rows built from the invitation
 * dictionary. AskList is the data handed to the DragList and is cleared on destroy.
 */
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;
using msg;

public class ApplylistPanel : SubWindow
{

	private Dictionary<string, object> InlayconfigData;

	private DragList dragList;

	private List<object> AskList;




	protected override void OnStart ()
	{
		z=-550;

		InlayconfigData = ConfigManager.getInstance().getMiniJson("Inlay") as Dictionary < string, object>;

		InitUI();
	}

	public override void destroy()
	{
		LoadManager.UnloadUnusedAssets();
		// In an invitation view the invitations are dropped from TeamManager on close. In request
		// mode the shared request data stays intact.
		AskList.Clear();
		if(TeamManager.GetInstance().opentype!=1)
		{
			TeamManager.GetInstance().invitaTeamlist.Clear();
		}


		base.destroy();
	}
	

	private void InitUI()
	{
        setSize(600, 436);

		CheckBox checkBox;

		Button btn;

		if(TeamManager.GetInstance().opentype==1)
		{
			abt=LanUtil.getValue(281004);
			checkBox =UICreate.createCheckBox(content,LanUtil.getValue(281005),35,-330);
			checkBox.onClick+=OnCheckBoxClick; 
			// The box shows as selected when autoAccept is 0. This matches OnCheckBoxClick, which
			// sends 0 for selected and 1 for cleared.
			if(TeamManager.GetInstance().MyTeamMes.autoAccept==0)
			{
				checkBox.Selected=true;
			}
			else
			{
				checkBox.Selected=false;
			}

			btn=UICreate.createButton(content,LanUtil.getValue(281006),500,-332,154,56,28);
			btn.name="CleanBtn";
			btn.styleName="ButtonOrange";
			btn.setDepth(2);
			btn.setSize(150, 50);
			btn.onClick=OnBtnClick;

			// Opening the request view resets ishaveApply to false.
			TeamManager.GetInstance().ishaveApply=false;
		}
		else
		{
			abt=LanUtil.getValue(281007);
		}









        UISprite board = UICreate.createUISprite(content, "board2", 300,-115);
        board.SetDimensions(560, 360);

		AskList=new List<object>();
		dragList=new DragList(content,new Vector4(0,-140,555,390),DragList.Horizontal,"dragList");
		dragList.setLocation(297,5,0);
		dragList.setBarVisible(false);
		dragList.dragable(true);
		int depth=getParentDepth()+1;
		dragList.depth=depth;
		if(TeamManager.GetInstance().opentype==1)
		{
			dragList.setCell<ApplylistCell>(102,540);
			TeamAskList TeamAskListdata=TeamManager.GetInstance().TeamAskList;
			if(TeamAskListdata!=null)
			{
				// Only asks of type 2 are shown. Other types in the same list are skipped here and
				// in OnBtnClick.
				foreach(TeamAsk kv in TeamAskListdata.askList)
				{
					if(kv.type==2)
					{
					AskList.Add(kv);
					}
				}
			}
		}
		else
		{
			dragList.setCell<invitaTeamCell>(102,540);
			foreach(string key in TeamManager.GetInstance().invitaTeamlist.Keys)
			{
				AskList.Add(TeamManager.GetInstance().invitaTeamlist[key]);
			}
		}

		dragList.setListData(AskList);

	}

	private void OnCheckBoxClick(GameObject go)
	{
		CheckBox check=go.GetComponent<CheckBox>();
		if(check.Selected==true)
		{
			AppFacade.getInstance().SendNotification("SsetAutoAccept", 0);
		}
		else
		{
			AppFacade.getInstance().SendNotification("SsetAutoAccept", 1);
		}
	}

	private  void OnBtnClick(GameObject go)
	{
		if (go.transform.name=="CleanBtn")
		{
			// With asks present in request mode, a refuse notification goes out for each type 2
			// ask in TeamManager's list rather than for AskList. In either mode the local list is
			// then emptied and the DragList is redrawn with no rows.
			if(AskList.Count==0)
			{
				FloatTextControl.addCenterMulti(LanUtil.getValue(281008));
			}
			else
			{
				if(TeamManager.GetInstance().opentype==1)
				{
					dragList.setCell<ApplylistCell>(100,480);
					TeamAskList TeamAskListdata=TeamManager.GetInstance().TeamAskList;
					if(TeamAskListdata!=null)
					{
			    		foreach(TeamAsk kv in TeamAskListdata.askList)
			    		{
							if(kv.type==2)
							{
				     		  AppFacade.getInstance().SendNotification("SrefuseRequest",kv.objId);
							}
			    		}
					}
					
				}
				AskList.Clear();
				dragList.setListData(AskList);
			    FloatTextControl.addCenterMulti(LanUtil.getValue(281009));
			}
		}
	}



}
