/*
 * Hosts the create, room and list team panels in one window and keeps at most one of them visible.
 * SetOpenData stores the requested panel name, and initUI then shows that panel. initUI switches
 * to the room panel instead whenever the player's team already has members. Refresh calls from the
 * mediator registered in OnStart only reach panels that are active. iscreat lets refreshes through
 * only between initUI and destroy.
 */
using System;
using Object = UnityEngine.Object;
using UnityEngine;
using AssemblyCSharp;
using msg;

public class TeamWindow : Window
{
	private CreatTeamPanel CreatTeamPanel;
	private TeamroomPanel TeamroomPanel;
	private TeamListPanel TeamListPanel;
	/// <summary>
	/// Set true in initUI and false in destroy; Updataroomshowdata does nothing while it is false.
	/// </summary>
	private bool iscreat;
	private string strSubPanel;
	protected override void OnStart()
	{
		AppFacade appFacade = AppFacade.getInstance();
		appFacade.RegisterMediator (new TeamMediaor (this));
		initUI ();
	}
	
	protected void initUI ()
	{
		iscreat = true;
		setBglistbgActive(false);
		setSize (869, 525);



		GameObject CreatTeamPanelCon = UICreate.createGameObject (content);
		CreatTeamPanel = CreatTeamPanelCon.AddComponent<CreatTeamPanel> ();
		CreatTeamPanelCon.name = "CreatTeamPanel";

		GameObject TeamroomPanelCon = UICreate.createGameObject (content);
		TeamroomPanel = TeamroomPanelCon.AddComponent<TeamroomPanel> ();
		TeamroomPanelCon.name = "TeamroomPanel";

		GameObject TeamListPanelCon = UICreate.createGameObject (content,0,60);
		TeamListPanel = TeamListPanelCon.AddComponent<TeamListPanel> ();
		TeamListPanelCon.name = "TeamListPanel";
		// All three panels must exist by now, because ChoiceshowPanel deactivates each of them
		// unconditionally.
		ChoiceshowPanel(strSubPanel);
		var teamMems = TeamManager.GetInstance().MyTeamMes.mems;
		// Already being in a team overrides whichever panel the open data asked for.
		if(teamMems.Count > 0){
			ChoiceshowPanel("TeamroomPanel");
		}
	}
	
	public override void destroy ()
	{
		iscreat = false;
		TeamManager.GetInstance().Choicekind=null;
		// Removes by name the mediator that OnStart registered.
		AppFacade.getInstance().RemoveMediator ("TeamMediaor");
		base.destroy();
	}
	/// <summary>
	/// Hides all three panels and then shows the named one, so a name that matches none leaves the
	/// window empty.
	/// </summary>
	public void ChoiceshowPanel (string panelName)
	{
		CreatTeamPanel.gameObject.SetActive (false);
		TeamroomPanel.gameObject.SetActive (false);
		TeamListPanel.gameObject.SetActive (false);
		if (panelName == "CreatTeamPanel")
		{
			CreatTeamPanel.gameObject.SetActive (true);
		}
		else if (panelName == "TeamroomPanel")
		{
			TeamroomPanel.gameObject.SetActive (true);
			TeamroomPanel.setInvitationUIhide();
		}
		else if (panelName == "TeamListPanel")
		{
			if(TeamManager.GetInstance().curTeamlisttargetCell != null)
			{
				// Sends "sTeamInfo" again with the target cell that is still selected.
				AppFacade.getInstance().SendNotification("sTeamInfo",TeamManager.GetInstance().curTeamlisttargetCell.name);
			}
			TeamListPanel.gameObject.SetActive (true);
			TeamListPanel.destoryTime();
		}
	}
	
	public void Updataroomshowdata ()
	{
		 if(iscreat)
		 {
			var teamMems = TeamManager.GetInstance().MyTeamMes.mems;
			if(teamMems.Count > 0){
				ChoiceshowPanel("TeamroomPanel");
			}
			 // When the room is shown, the hidden create panel is refreshed as well.
			 if (TeamroomPanel.gameObject.activeSelf)
			{
				TeamroomPanel.Updataroomshowdata ();
				CreatTeamPanel.Updataroomshowdata ();
			}
			 if (CreatTeamPanel.gameObject.activeSelf)
			{
				CreatTeamPanel.Updataroomshowdata ();
			}
			 if (TeamListPanel.gameObject.activeSelf)
			{
				TeamListPanel.Updataroomshowdata ();
			}
		}
	}
	public void Initlistdata (){
		if (TeamListPanel.gameObject.activeSelf)
		{
			TeamListPanel.Initlistdata ();
		}
	}
	public void ShowApplyBtntipsIcon ()
	{
		if (TeamroomPanel != null)
		{
           TeamroomPanel.ShowtipsIcon();
        }
	}
	
	public void activeTime ()
	{
		if (TeamListPanel.gameObject.activeSelf)
		{
			TeamListPanel.setSprTime (true, 0, 5);
		}
	}
	public void activeroomTime ()
	{
		if (TeamroomPanel.gameObject.activeSelf)
		{
			TeamroomPanel.setSprTime (true, 0, 5);
		}
	}
    public override void SetOpenData(object data)
    {
        base.SetOpenData(data);
		// Data has the form "panel#index": "TeamListPanel#3" gives panel "TeamListPanel" and
		// strSubIndex "3". Text without '#' gives index "0", and any segment after the second is
		// ignored.
		string str = data as string;
		if(str.Contains("#")){
			string[] datas = str.Split('#');
			strSubPanel = datas[0];
			TeamManager.GetInstance().strSubIndex = datas[1];
		}
		else{
			strSubPanel = str;
			TeamManager.GetInstance().strSubIndex = "0";
		}
    }
}
