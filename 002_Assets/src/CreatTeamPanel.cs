/*
 * Builds the team creation screen. The left area holds a clickable box describing the chosen team
 * target and its level range. The right area shows the player's own avatar, title, nickname,
 * occupation and level. Buttons open the target picker, switch to the team list panel or ask to
 * create a team; all of them go through onClickHandler by GameObject name and are sent as
 * AppFacade notifications. The target text comes from TeamManager.Choicekind and its level bounds,
 * and Updataroomshowdata is public so the box can be refreshed after those values change.
 */
using UnityEngine;
using AssemblyCSharp;
public class CreatTeamPanel :BasePanel
{

	private GameObject LeftPanel;

	private GameObject RightPanel;

 	private  UILabel conditionmes;


	protected override void OnStart ()
	{
		base.OnStart();
		name="CreatTeamPanel";
		OnInitUI();
	}

	private void OnInitUI()
	{

		LeftPanel=UICreate.createGameObject(gameObject,0,0,0);
		LeftPanel.name="LeftPanel";
		RightPanel=UICreate.createGameObject(gameObject,-8,0,0);
		RightPanel.name="RightPanel";

		UISprite boards = UICreate.createUISprite(LeftPanel, "board2",434,-208);
		boards.SetDimensions(836, 492);

		UISprite line=UICreate.createUISprite(RightPanel,"window_jiange",275,-209);
		line.SetDimensions(55, 490);
		line.transform.localEulerAngles=new Vector3(0,0,180);

		UISprite boardt = UICreate.createUISprite(RightPanel, "board1",135,12);
		boardt.SetDimensions(226, 50);

		UILabel thishave=UICreate.createLabelType(LeftPanel,LanUtil.getValue(281010),127024,130,15);
		thishave.depth=2;
		thishave.effectStyle=UILabel.Effect.None;

 		// This frame and the atlas image below are both named SetconditionBtn, so clicking either
 		// one opens the target panel.
 		UISprite itembackgroundSprite = UICreate.createUISprite(LeftPanel,"iconx_kuang",128,-89,onClickHandler,null);
        itembackgroundSprite.SetDimensions(210, 132);
		itembackgroundSprite.depth=3;
		itembackgroundSprite.gameObject.name="SetconditionBtn";


 		// This label is created before the first Updataroomshowdata call, which returns early
 		// while it is still null.
 		conditionmes=UICreate.createLabelType(itembackgroundSprite.gameObject,"",107020,-91,43);
		conditionmes.pivot=UIWidget.Pivot.TopLeft;
		conditionmes.spacingY=5;
		conditionmes.depth=4;
		conditionmes.effectStyle=UILabel.Effect.None;



		UIAtlasImage setcondition=UICreate.createUIAtlasImage(gameObject,UrlManager.ModuleAtlasPath("Team","zuidui_xicon2"),125,-128,147,40);
		setcondition.name="SetconditionBtn";
		setcondition.setDepth(4);
		setcondition.onClick=onClickHandler;

		
		UIAtlasImage tipbtn=UICreate.createUIAtlasImage(gameObject,UrlManager.ModuleAtlasPath("Team","zuidui_xicon1"),85,-130,27,27);
		tipbtn.setDepth(5);
		tipbtn.onClick=onClickHandler;

		UILabel tiptxt=UICreate.createLabelType(tipbtn.gameObject,LanUtil.getValue(310771),101024,20,0,120,24);
		tiptxt.effectStyle=UILabel.Effect.None;
		tiptxt.depth=5;


		Updataroomshowdata();



		Button convenientBtn =UICreate.createButton(gameObject,LanUtil.getValue(281011),610,-484,154,56,28);
		convenientBtn.name="ConvenientBtn";
		convenientBtn.setDepth(2);
		convenientBtn.onClick=onClickHandler;
		convenientBtn.setSize(150, 50);
		convenientBtn.styleName="ButtonOrange";
		convenientBtn.FontSize=24;

		Button creatTeamBtn =UICreate.createButton(gameObject,LanUtil.getValue(281012),772,-484,154,56,28);
		creatTeamBtn.name="CreatTeamBtn";
		creatTeamBtn.setDepth(2);
		creatTeamBtn.setSize(150, 50);
		creatTeamBtn.onClick=onClickHandler;
		creatTeamBtn.styleName="ButtonOrange";
		creatTeamBtn.FontSize=24;

		UIAtlasImage avatarbackgroundSprite = UICreate.createUIAtlasImage(RightPanel, UrlManager.ModuleAtlasPath("Intensify", "qianghua_frame"), 552, -21,595,100);
        avatarbackgroundSprite.setDepth(1);

		UISprite heroavatar = UICreate.createUISprite(gameObject, PlayerData.getInstance().data.occCareer.ToString(),306, -19,null,ChatManager.GetInstance().uiAtlas);
		heroavatar.SetDimensions(92, 92);
		heroavatar.depth=5;

		UILabel info = UICreate.createLabelType(avatarbackgroundSprite.gameObject,"",107024,-175,20);
		info.pivot=UIWidget.Pivot.Left;
		info.depth=2;
		info.effectStyle=UILabel.Effect.None;
        info.text = PlayerTitleManager.GetInstance().GetTitleName(-1) + PlayerData.getInstance().data.nickname;

		UILabel info2 = UICreate.createLabelType(avatarbackgroundSprite.gameObject,"",127022,-175,-18);
		info2.pivot=UIWidget.Pivot.Left;
		info2.depth=2;
		info2.effectStyle=UILabel.Effect.None;
		info2.text=ChangeoccManager.GetInstance().Get0ccName(PlayerData.getInstance().data.occCareer)+"  "+ChangeoccManager.GetInstance().GetLevellabbylvocc(PlayerData.getInstance().data.level,PlayerData.getInstance().data.occCareer)+LanUtil.getValue(310099);
		// Called a second time after the rest of the layout is built. Because conditionmes is
		// already set, both calls write the same text.
		Updataroomshowdata();

	}


	private void onClickHandler(GameObject go)
	{
		if(go.name=="SetconditionBtn")
		{
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("TeamtargetPanel", 0,0));
		}
		else if(go.name=="ConvenientBtn")
		{
			 AppFacade.getInstance().SendNotification("choiceshowpanel","TeamListPanel");
		}
		else if(go.name=="CreatTeamBtn")
		{
			// With no target chosen, the create request carries 0. Otherwise Choicekind is parsed
			// as an integer, so it must hold a numeric string or int.Parse throws.
			if(TeamManager.GetInstance().Choicekind==null)
			{
				AppFacade.getInstance().SendNotification("sCreateTeam", 0);
			}
			else
			{
                AppFacade.getInstance().SendNotification("sCreateTeam", int.Parse(TeamManager.GetInstance().Choicekind));
			}

		}

	}

	public override void dispose()
	{
		base.dispose();
	}

	/// <summary>
	/// Unity calls OnDestroy when the GameObject is destroyed. Forwarding to dispose makes the base
	/// panel cleanup run at that point too.
	/// </summary>
	public void OnDestroy()
	{
		dispose();
	}

	/// <summary>
	/// Handles three cases. With no target it shows text 281013. When Noteammax is -1 it shows only
	/// the target's kind text. Any other value shows the target name, a new line, "(", the level
	/// labels for Noteammin and Noteammax joined by "-", and text 310772. For example, bounds 30
	/// and 50 give the name, then "(" with the label for 30, a dash and the label for 50, then that
	/// suffix.
	/// </summary>
	public void Updataroomshowdata()
	{
        if (conditionmes == null) return;

		if(TeamManager.GetInstance().Choicekind==null)
		{
			conditionmes.text=LanUtil.getValue(281013);
		}
		else
		{

		   if(TeamManager.GetInstance().Noteammax==-1)
		   {
				conditionmes.text=TeamManager.GetInstance().GetKindTxt(TeamManager.GetInstance().Choicekind);
		   }
		   else
		   {
			  
				conditionmes.text=TeamManager.GetInstance().GetName(TeamManager.GetInstance().Choicekind)+"\n("
					+ChangeoccManager.GetInstance().GetLevellabbylv(TeamManager.GetInstance().Noteammin)+"-"+ChangeoccManager.GetInstance().GetLevellabbylv(TeamManager.GetInstance().Noteammax)+LanUtil.getValue(310772);
		    }

		}






	}
}
