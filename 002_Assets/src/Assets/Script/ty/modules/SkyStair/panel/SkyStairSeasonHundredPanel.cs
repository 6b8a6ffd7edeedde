/*
 * Season top-hundred tab of the SkyStair window. initUI draws the rank and score header and a
 * column-title bar, and askInfo requests base info. Once SkyStairMgr has base data, updateInfo
 * builds a season picker a single time. Once season-top data exists, it also fills score, rank and
 * the ranking list. The picker lists seasons 1 up to the current one; choosing one closes the
 * dropdown, relabels the selector and requests that season's top list.
 */
using UnityEngine;

public class SkyStairSeasonHundredPanel : SkyStairBasePanel {


	private UILabel _lblRank;
	private UILabel _lblScore;
	private UILabel _lblCurSelSeason;
	private UISprite _spSeasonList;
	private UISprite _spSeasonListBtn;
	private bool _isSeasonListShow = false;
	private UnityEngine.GameObject _goSeasonList;
	private UIScrollView _goSeasonListScoll;

	private  AssemblyCSharp.DragList _list;
	
	internal override void initUI()
	{
		
		Image bg = UICreate.createImage(gameObject,UrlManager.GetImagesPath("fuben/kftt_bg3.png"), 500 ,-156);
		bg.setSize(958,137);
		bg.setDepth(0);
		bg.setEnable(false);
		bg.onLoadComplete = onBgLoadFinish;
		
		// The rank and score labels are parented to the background image, so their positions are
		// relative to it.
		_lblRank = UICreate.createLabelType(bg.gameObject, LanUtil.getValue(310742), 107, 0, 0, 1, 1, 24);
		_lblRank.depth = 1;
		_lblRank.pivot = UIWidget.Pivot.Left;
		_lblRank.transform.localPosition = new Vector3(-473,-392);
		
		_lblScore = UICreate.createLabelType(bg.gameObject, "0", 107, 0, 0, 1, 1, 24);
		_lblScore.depth = 1;
		_lblScore.pivot = UIWidget.Pivot.Left;
		_lblScore.transform.localPosition = new Vector3(-182,-392);
		
		
		UISprite board1 = UICreate.createUISprite(gameObject, "board1", 500, -262, null, null);
		board1.depth = 2;
		board1.SetDimensions(958, 45);

		UILabel lbl = UICreate.createLabelType(board1.gameObject, LanUtil.getValue(288018), 101, 0, 0, 1, 1, 26);
		lbl.pivot = UIWidget.Pivot.Left;
		lbl.transform.localPosition = new Vector3(-440,0);
	}
	internal override void askInfo() {
		base.askInfo ();
		AssemblyCSharp.AppFacade.getInstance ().SendNotification ("sGetSkyStairInfo");
	}

	/// <summary>
	/// Guards initSeasonList so the picker and its season rows are created only once, however often
	/// updateInfo runs.
	/// </summary>
	private bool isInit = false;
	private void initSeasonList()
	{
		if (!isInit) {
			isInit = true;
			GameObject seasonGo = UICreate.createGameObject(gameObject, 850, -551);
			seasonGo.name = "goSeasonList";

			UISprite board2 = UICreate.createUISprite(seasonGo, "board2",26, 0f, null, null);
			board2.SetDimensions(158,43);
			board2.depth =3;

			_lblCurSelSeason = UICreate.createLabelType(board2.gameObject,
				                                  string.Format(LanUtil.getValue(288033),SkyStairMgr.getInstance().myCurSeason),
				                                  107, 0, 0, 1, 1, 22);
			_lblCurSelSeason.depth = 4;
			_lblCurSelSeason.pivot = UIWidget.Pivot.Left;
			_lblCurSelSeason.transform.localPosition = new Vector3(-52, 0);
			// Clicking this arrow button opens or closes the dropdown through onSelectSeason.
			_spSeasonListBtn = UICreate.createUISprite(seasonGo ,"btnsmall_up" , 82, 0f , onSelectSeason);
			_spSeasonListBtn.MakePixelPerfect();
			_spSeasonListBtn.depth = 3;
			
			// The dropdown backdrop starts hidden; onSelectSeason shows and hides it.
			_spSeasonList = UICreate.createUISprite(seasonGo ,"window_bg", 25, 120f, null, MyUISettings.atlas4);
			_spSeasonList.SetDimensions(167,100);
			_spSeasonList.pivot = UIWidget.Pivot.Top;
			_spSeasonList.transform.localPosition = new Vector3(25, 112);
			_spSeasonList.depth = 5;
			_spSeasonList.gameObject.SetActive(false);

			// The scroll view of this drag panel is kept so that each season row can pass its
			// drags to it.
			_goSeasonList = UICreate.initDragPanel(_spSeasonList.transform, "", new Vector4(0f, -45f, 458f, 90f), depth + 1, true, null, UIScrollView.Movement.Vertical);
			_goSeasonListScoll = _goSeasonList.GetComponent<UIScrollView>();
			setSeasonListData();

			// Requests the top list for the current season straight away, so the first view shows
			// it without the player picking a season.
			AssemblyCSharp.AppFacade.getInstance ().SendNotification ("sSkyStairSeasonTopInfo",SkyStairMgr.getInstance().myCurSeason);
		}

	}

	private void setSeasonListData()
	{
		//把当前赛季都创建了，然后控制显示/隐藏
		for (int i = 1; i <= SkyStairMgr.getInstance().myCurSeason; i++)
		{
			UISprite btn = UICreate.createUISprite(_goSeasonList, "btn4",0 ,0f);
			btn.SetDimensions(150,40);

			UILabel lab = UICreate.createLabelType(_goSeasonList, string.Format(LanUtil.getValue(288033),i),
				                                       107, 0, 0, 1, 1, 20);
			// The label's name carries the season number, which onSesonListChange reads back and
			// sends.
			lab.name = i.ToString();
			BoxCollider box = lab.gameObject.AddComponent<BoxCollider>();
			
			lab.pivot = UIWidget.Pivot.Center;
			btn.pivot = UIWidget.Pivot.Center;
			// Rows stack downward 40 apart from y=-30: season 1 sits at -30, and season 3 at
			// (1-3)*40-30 = -110.
			lab.transform.localPosition = new Vector3(0, (1 - i) * 40 - 30);
			btn.transform.localPosition = new Vector3(0, (1 - i) * 40 - 30);

			
			// Only the label gets a collider, so row clicks are caught through it; the collider is
			// 150 by 32, with its centre shifted 64 to the right.
			box.size = new Vector3(150f, 32f);
			box.center = new Vector3(64f, 0f);
			
			lab.gameObject.AddComponent<UIDragScrollView>().scrollView = _goSeasonListScoll;
			lab.gameObject.AddComponent<UIEventListener>().onClick = onSesonListChange;
			lab.depth = 4;
		}

	}

	/// <summary>
	/// Built on the first call; after that each call only swaps in SkyStairMgr's season top list.
	/// </summary>
	private void setList()
	{
		if(_list == null)
		{
			_list = new AssemblyCSharp.DragList(gameObject,new Vector4(-2,-90,958,236),AssemblyCSharp. DragList.Horizontal,"dragList");
			_list.setLocation (500, -314, 0);
			_list.setBarVisible(false);
			_list.dragable (true);
			_list.depth = depth + 1;
			_list.setCell<SkyStairHundredRankItem>(60,958, 1,1, 0f,0 );
		}
		_list.setListData(SkyStairMgr.getInstance().getSeasonTopList());
	}
	/// <summary>
	/// Reuses the toggle to close the open dropdown, then sends the chosen season as the label-name
	/// string.
	/// </summary>
	private void onSesonListChange( GameObject go )
	{
		onSelectSeason(null);

		_lblCurSelSeason.text = string.Format(LanUtil.getValue(288033),go.name);
		AssemblyCSharp.AppFacade.getInstance ().SendNotification ("sSkyStairSeasonTopInfo",go.name);
	}
	/// <summary>
	/// Each call flips visibility, and the button sprite shows the open state while the list is
	/// visible. onSesonListChange calls it with null because go is not read.
	/// </summary>
	private void onSelectSeason(GameObject go)
	{
		_isSeasonListShow = !_isSeasonListShow;
		_spSeasonListBtn.spriteName = _isSeasonListShow ? "down1" : "btnsmall_up";
		_spSeasonList.gameObject.SetActive(_isSeasonListShow);
		_goSeasonListScoll.movement = UIScrollView.Movement.Vertical;
	}

	private void onBgLoadFinish( GameObject go )
	{
		Image backGround = go.GetComponent<Image>();
		backGround.MainUITexture.uvRect = new Rect(0.01f,0.01f,0.98f,0.98f);
	}


	#region update
	internal override void updateInfo() {
		// The season picker waits for base data because its rows run up to myCurSeason.
		if (SkyStairMgr.getInstance().isBaseData ()) {
						initSeasonList ();
				}
		if (SkyStairMgr.getInstance().isSeasonTopData ()) {
			_lblScore.text=LanUtil.getValue(201022)+SkyStairMgr.getInstance().mySeasonTopScore;
			setList ();
			// A rank of 0 shows a fixed text instead of a number.
			_lblRank.text=LanUtil.getValue(201006)+(SkyStairMgr.getInstance().mySeasonTopRank == 0?LanUtil.getValue(201007):SkyStairMgr.getInstance().mySeasonTopRank.ToString());
		}



	}

	#endregion


}
