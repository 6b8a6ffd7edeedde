/*
 * Runs the cross-server map window. OnStart registers a SpanMapMediator and loads the "Span"
 * atlas; the load callback OnInitUI builds the button list, a clipped, draggable map with nine
 * SpanMapPiece markers, a help icon, a time label and a back icon, then requests world server and
 * personal rob data. Initdata copies SpanManager.mWorldServer into the markers and time label and
 * shows the back icon only away from the player's own server. destroy removes the mediator before
 * tearing the window down.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using AssemblyCSharp;

/// <summary>
/// 跨服天主界面
/// </summary>
public class SpanMapWindow:Window
{
	private GameObject dragObj;
	private GameObject DragParent;
	private LuaButtonList buttonList;
	private SpanMapMediator mediator;
	private UIScrollView uisv;
	private UIAtlas atlas;
	private List<SpanMapPiece> Mappoint;
	private UILabel Time;
	private UIAtlasImage Backicon;
	
	protected override void OnStart ()
	{
		base.OnStart ();

		mediator = new SpanMapMediator(this);
		AppFacade.getInstance().RegisterMediator(mediator);
		
		transform.name = "SpanMapWindow";
		setSize(870, 520);

		// The widgets Initdata touches (Mappoint, Time, Backicon) exist only once this load has
		// called OnInitUI.
		LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath("Span","").Replace("?","")
			,OnInitUI,null,null,null,2);
		
	}

	private void OnInitUI(LoadParam param)
	{
		atlas = param.uiatlas;
		GameObject buttonListObj = new GameObject ();
		buttonList = buttonListObj.AddComponent<LuaButtonList>();
		buttonListObj.name = "ButtonList";
		buttonListObj.layer = content.layer;
		buttonListObj.transform.parent = content.transform;
		buttonList.setType(30,"SpanMapWindow","ButtonSwitch");
		
		dragObj = initDragPanel (gameObject.transform);
		
		Image mapImage = UICreate.create<Image>(dragObj,436f,-232f,0);
		mapImage.enable = false;
		mapImage.Url = UrlManager.GetImagesPath ("bg/sjf_bg.jpg");
		// uisv is assigned inside initDragPanel, so that call must come first for drags on the map
		// image to move the scroll view.
		mapImage.gameObject.AddComponent<UIDragScrollView>().scrollView = uisv;

		Mappoint = new List<SpanMapPiece>();
		// Pieces get indices 1 to 9, matching the nine positions each SpanMapPiece holds.
		for (int i = 0; i < 9; i++) {
			SpanMapPiece sPiece = UICreate.create<SpanMapPiece> (dragObj.gameObject, 0, 0, 0);
			sPiece.InitUI(i+1,atlas);
			Mappoint.Add(sPiece);
		}

		
		//ICON

		UISprite icon = UICreate.createUISprite(gameObject,"yiwen",44,-560,showDesView);

		//timelabel
		Time = UICreate.createLabelType(gameObject, "" ,101024 ,0,0,1,1,20);
		Time.depth = 2;
		Time.pivot = UIWidget.Pivot.Left;
		Time.transform.localPosition = new Vector3(75f,-560); ;

		Backicon = UICreate.createUIAtlasImage(gameObject,UrlManager.ModuleAtlasPath("gameCopy","fh"),812,-135,70,80);
		Backicon.gameObject.AddComponent<UIPanel>().depth = getParentDepth() + 3;
		Backicon.onClick = onButton;
		Backicon.setDepth(getParentDepth() + 3);
		
		// The data requests go out only after every widget exists.
		AppFacade.getInstance().SendNotification("sGetWorldServer");
		AppFacade.getInstance().SendNotification("sgetPersionalRob");
	}
	
	private void checkOtherWinNewBie( )
	{
		
	}
	
	private void showDesView(GameObject go)
	{
		AppFacade.getInstance().SendNotification("menuOpen",new ModuleParam("fieldDesView",0,0,null,new RuleData() { m_des = LanUtil.getValue(288080) }));
	}
	
	protected override void OnLaterStart()
	{
		base.OnLaterStart ();
		abv.gameObject.SetActive (true);
	}


	
	private List<Vector2> poslist = new List<Vector2>()
	{
		new Vector2(345,-84),new Vector2(584,-95),new Vector2(688,-256),new Vector2(133,-82),
		new Vector2(110,-423),new Vector2(44,-223),new Vector2(596,-455),new Vector2(492,-236),new Vector2(278,-249)
	};
	
	/// <summary>
	/// 返回跨服主城
	/// </summary>
	/// <param name="go"></param>
	private void onButton(GameObject go)
	{
		destroy();
		AppFacade.getInstance().SendNotification("sSceneChangeEntry",1001001);
	}

	public void Initdata()
	{
		if(SpanManager.GetInstance().mWorldServer != null)
		{
			int pieceIndex = 0;
			// Servers fill pieces in list order; pieces past the list count stay hidden, as
			// createUI left them.
			for(int i = 0; i<  SpanManager.GetInstance().mWorldServer.list.Count; i++)
			{
				Mappoint[pieceIndex].ToSetData(SpanManager.GetInstance().mWorldServer.list[i]);
				pieceIndex++;
			}
		}
		if(SpanManager.GetInstance().mWorldServer != null)
			Time.text = string.Format("{0}", string.Format(LanUtil.getValue("288081"), SpanManager.GetInstance().transtime1(SpanManager.GetInstance().mWorldServer.nextTm,"MM-dd HH:mm")));
		// With CurpsId 0 or equal to ServerConfig.psId the back icon is hidden; any other CurpsId
		// shows it.
		Backicon.gameObject.SetActive(SpanManager.GetInstance().CurpsId != 0 && SpanManager.GetInstance().CurpsId != ServerConfig.psId);
	}

	public GameObject initDragPanel(Transform parent)
	{
		GameObject dragobj = new GameObject ();
		dragobj.name = "DragPanel";
		dragobj.transform.parent = parent;
		dragobj.transform.localPosition = new Vector3 (20,-86);
		dragobj.transform.localScale = Vector3.one;
		uisv = dragobj.AddComponent<UIScrollView>();
		
		uisv.movement = UIScrollView.Movement.Unrestrained;
		uisv.dragEffect = UIScrollView.DragEffect.None;
		uisv.disableDragIfFits = true;
		
		// UIScrollView requires a UIPanel, so adding the scroll view supplies the panel read here.
		UIPanel panel = dragobj.GetComponent<UIPanel> ();
		panel.clipping = UIDrawCall.Clipping.SoftClip;
		panel.clipSoftness = new Vector2 (2, 2);
		panel.clipOffset = new Vector2(0f,0f);
		// Centre (417,-220) with size 835 by 440 shows panel x from about 0 to 835 and y from 0 to
		// -440.
		panel.clipRange = new Vector4 (417f,-220f, 835f, 440f);
		panel.depth = getParentDepth() + 1;
		return dragobj;
	}

	
	public override void destroy()
	{
		// Removing the mediator first stops later notifications from reaching this window after
		// base.destroy.
		AppFacade.getInstance().RemoveMediator(mediator.MediatorName);
		base.destroy();

	}
	
}
