/*
 * Shows a clipped, draggable mini-map of one scene, with markers for NPCs, monsters, bosses,
 * exits, the DaoBao route and the icons of the player, teammates and carts, and turns clicks into
 * walking, hooking, line changes or cloud teleports. OnStart calls initUI, which builds the
 * widgets, starts polling the player position and calls changeMap. changeMap clears the old
 * markers and starts loading the scene image, and the image's load callback resizeMiniMap computes
 * the scale and WorldMapUtil.miniMap before generating every marker and the monster list. Because
 * originX/originY and RatioX/RatioY read miniMap and mapImage, marker placement only makes sense
 * after that callback has run. Panning is shared state: Update accumulates mouse deltas into
 * offset, and move clamps it and shifts mapLayer and the clip range in opposite directions.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using AssemblyCSharp;

public class CurrentMapPanel : BasePanel
{
		private string pointUrl = UrlManager.ModuleAtlasPath("mapicon", "point", "uiatlas");
		private string endPointUrl = UrlManager.ModuleAtlasPath("mapicon", "point", "uiatlas");
		
		/// <summary>
		/// Base depth of the panel; child panels stack relative to it (map clip +1, right side and
		/// monster list +2, popup item +3, scroll panels created by initDragPanel +4).
		/// </summary>
		public int depth;
		
		private Image mapImage;
		private CustomInlayButton playerImage;
		
		private List<UIAtlasSimpleBg> otherPlayerImage;
		private List<UILabel> otherPlayerName;
		
		private Dictionary<string, FECarMapIcon> carIconDict;
		private FECarMapIcon FENPCIcon_Begin;
		private FECarMapIcon FENPCIcon_end;
		
		/// <summary>
		/// Scene whose map is displayed, which can differ from the player's scene usData.sceneId;
		/// that difference decides whether a map click walks directly or first loads the scene's
		/// grid, and whether refreshLocation updates the player icon.
		/// </summary>
		private int selectMapId;
		
		private List<CustomInlayButton> mapIconList;
		
		// 地图所有按钮图片
		private List<UISprite> mapItemList;
		private List<UISprite> lsSpRoute;
		/// <summary>
		/// Index-parallel with mapItemList: entry i here describes marker i there, and onBoxHander
		/// depends on the two lists growing together in every generator.
		/// </summary>
		private List<BaseVo> itemVolist;
		
		private List<UIAtlasSimpleBg> pointIconList;
		private List<UILabel> pointNameList;
		
		private UIAtlasSimpleBg endPointImage;

		/// <summary>
		/// Filled only when the player clicks a map other than the current scene; until then
		/// getPointValue returns -1.
		/// </summary>
		private MapData mapData;

		// 当前选择的地图上的点
		private CustomInlayButton currentMapImageIcon;

		private int lastClickTime;

		private SmallMapItem buttonItem;

		private UISprite titleBg;
		private UISprite frameBg;

		private UILabel titleLal;

		private UISprite leftSprite;
		private UISprite rightTopSprite;

		private DragList dragList;
		private UISprite spDaoBao;
		private UISprite spAllMap;

		/// <summary>
		/// Local centre of the map viewport, equal to leftSprite's position; mapLayer is placed
		/// relative to it and move/setPosCenter add or subtract it when panning.
		/// </summary>
		Vector3 mapOffset = new Vector3(572, -232);

		/// <summary>
		/// Taken once at construction; iconMove compares against this exact reference to decide
		/// whether an icon gets a name label.
		/// </summary>
		RoleData usData = PlayerData.getInstance().data;
		/// <summary>
		/// Scale applied to the map image by resizeMiniMap; every marker position in mini-map
		/// pixels is multiplied by it before being placed on mapLayer.
		/// </summary>
		private float mapScaleMultiple = 1f;
		/// <summary>
		/// Monster source id mapped to its attributes in attrs order, skipping absent keys;
		/// setMonsterTips reads them by position (0 level, 1 defence, 2 exp, 3 equip), so an absent
		/// earlier key moves the later values down one slot.
		/// </summary>
		private Dictionary<string, object> monsterData = new Dictionary<string, object>();
		private List<BaseVo> listData = new List<BaseVo>();
		/// <summary>
		/// World spawn points of the monster selected in the list; GoHangUp picks one at random as
		/// the hook target.
		/// </summary>
		private List<Vector3> monsterVector3s = new List<Vector3>();
		private List<UISprite> lsSpWalkPoint = new List<UISprite>();
		/// <summary>
		/// Markers for the second and later spawn points of each monster; they are kept out of
		/// mapItemList so each monster gets only one list row.
		/// </summary>
		private List<UISprite> lsSpMonsterPoint = new List<UISprite>();

		/// <summary>
		/// Item ids checked by onIconClick before a free teleport; the second one is the item
		/// opened in the mall.
		/// </summary>
		private string[] shoeID = new string[]{"3180030000001", "3180030010001"};
		private List<Button> monsterBtn = new List<Button>();
		private Button GoHangUp;
		private UIEffect effFinger;
		private bool isRecommendHang = false;
		private GameObject monsterDragPanel;
		//行面地图线路
		private GameObject LineList;	 
		private UISprite LineButton;
		private GameObject LineDragPanel;
		private UISprite LineSprBtn;
		private UISprite monsterTipsSd;
		/// <summary>
		/// Grows by 44 for each line button added in rMapLine and drives the popup's background and
		/// clip height.
		/// </summary>
		int lineBtnNum = 0;
		/// <summary>
		/// Line id (as text) to its button; changeBranch scans it backwards to find the id of the
		/// clicked button.
		/// </summary>
		Dictionary<string,GameObject> changeBranchDic=new Dictionary<string, GameObject>();
		private UILabel LineObjLabel;
		private UILabel lblDaoBaoPos;
		private UILabel lblDaoBaoTimeLeft;
		/// <summary>
		/// Order matters: monsterData stores these values in this sequence and setMonsterTips reads
		/// them by index.
		/// </summary>
		private readonly string[] attrs = {
			"level",
			"defence",
			"exp",
			"equip"
		};
		/// <summary>
		/// True while the map image is held down; Update pans only in that state.
		/// </summary>
		private bool isPress= false;
		/// <summary>
		/// Monster target for the GoHangUp button and the fly icon; set by setMonsterTips or
		/// onIconClick and cleared after onIconClick sends its request.
		/// </summary>
		private BaseVo infovo;

		protected override void OnStart()
		{
				initUI();
		}

		private UISprite spClound ;
		private GameObject mapLayer;
		private GameObject userLayer;

		private UIPanel mapClip;

		/// <summary>
		/// Builds the whole panel once; the widgets it makes are reused across map changes, and
		/// only changeMap and the generators replace map content.
		/// </summary>
		private void initUI()
		{
				rightTopSprite = UICreate.createUISprite(this.gameObject, "board2", 149, -232, null, null);
				rightTopSprite.SetDimensions(260, 436);
				rightTopSprite.depth = 1;
				rightTopSprite.name = "rightTopSprite";
				UISprite rightTitleBg = UICreate.createUISprite(this.gameObject, "board1", 0, 0, null, null);
				rightTitleBg.depth = 1;
				rightTitleBg.SetDimensions(260, 40);
				rightTitleBg.transform.localPosition = new Vector3(149, -34);
				UILabel mapTitleLabel = UICreate.createLabelType(this.gameObject, LanUtil.getValue(116009), 109, 150, -35, 1, 1, 22);   //地图
				mapTitleLabel.depth = 2;
				// Scrollable list of monsters on the right; initDragPanel gives it depth+4, which
				// is lowered to depth+2 just after.
				monsterDragPanel = initDragPanel(this.gameObject.transform, "123", 260, 396);
				monsterDragPanel.name = "monsterDragPanel";
				monsterDragPanel.transform.localPosition = new Vector3(149, -252);
				monsterDragPanel.GetComponent<UIPanel>().depth = depth + 2;

				leftSprite = UICreate.createUISprite(this.gameObject, "board2", 572, -232, null, null);
				leftSprite.SetDimensions(572, 436);
				leftSprite.depth = 1;
				leftSprite.name = "leftSprite";

				// Every map marker is parented to mapLayer, whose UIPanel soft-clips to the
				// 572x436 left viewport, so panning only moves this layer and moves the clip range
				// by the opposite amount.
				mapLayer = UICreate.createGameObject(gameObject, mapOffset.x, mapOffset.y, 0);
				mapClip = mapLayer.AddComponent<UIPanel>();
				mapClip.depth = depth + 1;
				mapClip.clipping = UIDrawCall.Clipping.SoftClip;
				mapClip.clipRange = new Vector4(0, 0, 572, 436);

				// A click walks or starts a cross-scene move, and a press toggles isPress, which
				// drives drag panning in Update.
				mapImage = UICreate.create<Image>(mapLayer, 0, 0);
				mapImage.onClick = onMapClick;
				mapImage.onPress = onPress;

				// Holds the player, teammate and cart icons, each named by role id so iconMove and
				// removeIcon can find them with Find.
				userLayer = UICreate.createGameObject(mapLayer, 0, 0);

				selectMapId = usData.sceneId;

				// Creates the player's own icon; the sprite name is career*100 + currentCharge +
				// 1, e.g. career 2 with currentCharge 0 gives "201".
				this.iconMove(usData, (PlayerData.getInstance().data.career * 100 + PlayerData.getInstance().data.currentCharge + 1).ToString());
				// The lookup succeeds because iconMove names the icon after the role id; it stays
				// hidden until resizeMiniMap decides whether to show it.
				this.playerImage = userLayer.transform.Find(usData.roleId.ToString()).GetComponent<CustomInlayButton>();
				this.playerImage.setDepth(3);
				this.playerImage.gameObject.SetActive(false);

				// Popup with its own panel at depth+3; several handlers hide it whenever the map
				// changes or an action runs.
				this.buttonItem = UICreate.create<SmallMapItem>(this.gameObject, 0, 0);
				this.buttonItem.gameObject.AddComponent<UIPanel>().depth = depth + 3;

				GoHangUp = UICreate.createButton(gameObject,LanUtil.getValue(116010),782,-483,155,50,28);
				GoHangUp.styleName="ButtonOrange";
				// Needs a selected monster and at least one spawn point; otherwise the click does
				// nothing.
				GoHangUp.onClick=delegate(GameObject go) {
						if (infovo != null&&monsterVector3s.Count>0) {
								if(effFinger!=null){
										GameObject.Destroy(effFinger.gameObject);
										effFinger=null;
								}
								// int Random.Range excludes the upper bound, so the same shift
								// from -200 to 199 is added to both x and y of a random spawn
								// before the hook route is started and all windows close.
								int random = UnityEngine.Random.Range(-200, 200);
								int pointIndex= UnityEngine.Random.Range(0,monsterVector3s.Count);
						   		HookControl.Instance.Stop();
								WorldMapUtil.endPoint = new AutoRouteVO(){
										absolute = new UnityEngine.Vector2(monsterVector3s[pointIndex].x + random,
										                                   monsterVector3s[pointIndex].y + random), 
										sceneId = infovo.sceneId,
										action = RolePlayer.HOOK
								};
								WorldMapUtil.moveTo(WorldMapUtil.endPoint);
								PopupUtil.closeAllWin();
						}
				};
				GoHangUp.gameObject.SetActive(false);

				// Finger guide effect attached to the hook button when the world map manager asks
				// for it; it is destroyed on the first successful hook click.
				if (WorldMapManager.GetInstance().isShowFinger) {
					effFinger = UICreate.createEffect(GoHangUp.gameObject, UrlManager.ModelPath("GUI_xinshou_zhiyin", "effects"), 0.0f, 0.0f, 0.0f, onLoadEffFinish);
				}

				// Separate panel at depth+2 for the title and the line selector so they draw above
				// the clipped map layer.
				GameObject rightParent = new GameObject();
				rightParent.transform.parent = this.gameObject.transform;
				rightParent.name = "rightParent";
				rightParent.transform.localPosition = Vector3.zero;
				rightParent.transform.localScale = Vector3.one;
				UIPanel rightParentPanel = rightParent.AddComponent<UIPanel>();
				rightParentPanel.depth = depth + 2;

				titleBg = UICreate.createUISprite(rightParent, "Map_tittle", 572, -38);
				titleBg.depth = 17;
				titleBg.name = "TitleBg";
				titleBg.SetDimensions(180, 44);
				titleLal = UICreate.createLabel(titleBg.gameObject, "", 0, 0, 100, 30, 20);

				titleLal.depth = 18;
				titleLal.name = "TitleLabel";
				titleLal.pivot = UIWidget.Pivot.Center;
				titleLal.transform.localPosition = new Vector3(0, 0);
				titleLal.effectStyle = UILabel.Effect.None;
				titleLal.fontSize = 24;

				//*****************************************增加线路***************************************
				GameObject LineParent = new GameObject();
				LineParent.transform.parent = rightParent.transform;
				LineParent.name = "LineParent";
				LineParent.transform.localPosition = new Vector3(758, -394);
				LineParent.transform.localScale = Vector3.one;
				
				// LineObjBtn shows the current line and toggles LineList, the popup whose buttons
				// come from rMapLine.
				GameObject LineObjBtn = new GameObject();
				LineObjBtn.transform.parent = LineParent.transform;
				LineObjBtn.name="LineObjBtn";
				LineObjBtn.transform.localPosition = Vector3.zero;
				LineObjBtn.transform.localScale = Vector3.one;
				
				LineList = new GameObject();
				LineList.transform.parent = LineParent.transform;
				LineList.name = "LineList";
				LineList.transform.localPosition = Vector3.zero;
				LineList.transform.localScale = Vector3.one;


				UISprite LineObjKuang=UICreate.createUISprite(LineObjBtn, "btnsmall_kuang",7,-29);
				LineObjKuang.SetDimensions(112,36);
				LineObjLabel = UICreate.createLabelType(LineObjBtn, "",101,9,-30,1,1,20);
				// The line number is the last two digits of the current scene id, e.g. scene 10302
				// gives 2, turned into a Chinese numeral plus a suffix text.
				LineObjLabel.text=NumberUtil.NumberToChinese(MapConfig.currSceneId % 100) + LanUtil.getValue(116006);

				LineSprBtn = UICreate.createUISprite(LineList, "window_bg",23,60, null,MyUISettings.atlas4);
				LineSprBtn.SetDimensions(144,120);
				LineSprBtn.pivot = UIWidget.Pivot.Bottom;
				LineSprBtn.transform.localPosition=new Vector3(23,-13);

				LineDragPanel = initDragPanel(LineSprBtn.transform, "LineDragPanel",140,32);

				this.LineButton = UICreate.createUISprite(LineObjBtn.gameObject, "up1", 79,-29, null, null);
				// The collider is 144 wide and shifted 56 left so the whole frame beside the arrow
				// sprite toggles the list.
				BoxCollider lineBtnCollider=LineButton.gameObject.AddComponent<BoxCollider>();
				lineBtnCollider.size=new Vector3(144,32);
				lineBtnCollider.center=new Vector3(-56,0);
				LineButton.gameObject.AddComponent<UIEventListener>().onClick=openLineList;
				LineList.gameObject.SetActive(false);
				//********************************************END*****************************************

				monsterTipsSd = UICreate.createUISprite(mapLayer, "tips", 0, 0, null, null);
				monsterTipsSd.name = "monsterTipsSd";
				monsterTipsSd.depth = 1;
				monsterTipsSd.gameObject.SetActive(false);

				// Cloud marker placed at the end of a walk path; clicking it teleports to
				// clickPoint through toTransClickPoint.
				spClound = UICreate.createUISprite(mapLayer, "iconx_yun", 120, 20, toTransClickPoint, null);
				spClound.depth = 8;
				spClound.gameObject.SetActive(false);
				spClound.SetDimensions(39, 44);

				// Posts the line and DaoBao requests, then polls the player position every 0.1 s
				// through refreshLocation.
				AppFacade.getInstance().SendNotification("sMapLine");
				AppFacade.getInstance().SendNotification("sGetDaoBaoMapInfo");
				InvokeRepeating("refreshLocation", 0.1f, 0.1f);

				// A pending recommendation opens the recommended map instead of the current scene;
				// the flag is reset so it applies only once, and resizeMiniMap keeps the player
				// icon hidden in that case.
				isRecommendHang = WorldMapManager.GetInstance().showRecommendHang;
				if (isRecommendHang) {
						changeMap(int.Parse(WorldMapManager.GetInstance().GetRecommendMapID()));
						WorldMapManager.GetInstance().showRecommendHang = false;
				} else {
						changeMap(MapConfig.currSceneId);
				}
		}

		// GoHangUp 特效
		private void onLoadEffFinish(GameObject go){
				EffectUtil.SetRenderQueue(go.transform, 3590);
		}

		private void showObj(GameObject go){
				if (MapListCell.last.gameObject.active) {
				}
		}

		/// <summary>
		/// The arrow's sprite name is the toggle state: "up1" opens the list, "down1" closes it,
		/// any other name leaves it unchanged.
		/// </summary>
		private void openLineList(GameObject go){
				if (LineButton.spriteName=="up1") {
						LineButton.spriteName="down1";
						LineList.SetActive(true);
				}
				else if(LineButton.spriteName=="down1"){
						LineButton.spriteName="up1";
						LineList.SetActive(false);
				}
		}
		
		/// <summary>
		/// Line buttons live inside LineDragPanel; the UIDragScrollView lets a drag that starts on
		/// a button scroll the list instead of being swallowed.
		/// </summary>
		public Button CreateLineBtn(string LineNum,Vector3 pos)
		{
				Button lineBtn = UICreate.createButton (LineDragPanel, "", 0, 0, 115, 44,20);
				lineBtn.transform.localPosition = pos;	
				lineBtn.onClick=changeBranch;
				lineBtn.styleName="ButtonQuitnew";
				
				UILabel label = UICreate.createLabelType (lineBtn.gameObject, "[3c646e]"+LineNum, 101, 0, 0, 1, 1, 24);
				label.pivot = UIWidget.Pivot.TopLeft;
				label.transform.localPosition = new Vector3 (-22, 10);
				label.effectStyle = UILabel.Effect.None;

				lineBtn.gameObject.AddComponent<UIDragScrollView>().scrollView = this.LineDragPanel.GetComponent<UIScrollView>();
				return lineBtn;
		}
		/// <summary>
		/// Linear search of changeBranchDic for the clicked button; the matching line id is sent
		/// with the branch change notification.
		/// </summary>
		private void changeBranch(GameObject go){//点击后传消息及ID
		        foreach (var pair in changeBranchDic) {
						if (go==pair.Value) {
								 AppFacade.getInstance().SendNotification("sChangeBranch",pair.Key);
						}
				}
		}

		/// <summary>
		/// Creates a vertical, soft-clipped scroll area of the given size under parent; the
		/// GetComponent call finds a UIPanel because adding an NGUI UIScrollView brings one with
		/// it.
		/// </summary>
		public GameObject initDragPanel(Transform parent, string name, float sizeX, float sizeY) {
				GameObject DragPanel = new GameObject();
				DragPanel.name = "DragPanel";
				DragPanel.transform.parent = parent;
				DragPanel.transform.localPosition = new Vector3(0, 0, 0);
				DragPanel.transform.localScale = Vector3.one;
				UIScrollView scrollView = DragPanel.AddComponent<UIScrollView>();
				UIPanel uiPanel = DragPanel.GetComponent<UIPanel>();
				uiPanel.clipping = UIDrawCall.Clipping.SoftClip;
				uiPanel.clipOffset = new Vector2(0f, 0f);
				uiPanel.clipSoftness = new Vector2(4f, 4f);
				uiPanel.clipRange = new Vector4(0f, 0f, sizeX, sizeY);
				uiPanel.depth = this.depth + 4;
				scrollView.movement = UIScrollView.Movement.Vertical;
				scrollView.contentPivot = UIWidget.Pivot.Bottom;
				return DragPanel;
		}
		/// <summary>
		/// Runs after all generators: collects the monster entries by the shared index of
		/// mapItemList and itemVolist, shows every marker and fills the monster list. listData is
		/// emptied only by clearAllMapIcon, which changeMap calls first.
		/// </summary>
		void onBoxHander() {
				for (int i = 0; i < mapItemList.Count; i++) {
						if (mapItemList[i].name == "monster") {
								listData.Add(itemVolist[i]);
						}
						mapItemList[i].gameObject.SetActive(true);
				}
				setDragListData(listData);
				buttonItem.gameObject.SetActive(false);
				// Clears every row selection, including one made for a recommended monster in
				// setDragListData, then opens tips for the first row; setMonsterTips runs before
				// Selected is set because it returns early on an already selected row.
				if (monsterBtn != null && monsterBtn.Count > 0) {
						for (int i = 0; i < monsterBtn.Count; i++) {
								monsterBtn[i].Selected = false;
						}
						setMonsterTips(monsterBtn[0].gameObject);
						monsterBtn[0].Selected = true;
				}
		}
		// 清除地图上所有图标
		void clearAllMapIcon() {
				// Destroys the marker objects but leaves mapItemList holding destroyed entries;
				// changeMap replaces both lists right after calling this. Route sprites and the
				// DaoBao marker are not touched here.
				for (int i = 0; mapItemList != null && i < mapItemList.Count; i++) {
						GameObject.Destroy(mapItemList[i].gameObject);
				}
				for (int i = 0; i < lsSpMonsterPoint.Count; i++) {
						GameObject.Destroy(lsSpMonsterPoint[i].gameObject);
				}
				lsSpMonsterPoint.Clear();
				listData.Clear();
				monsterData.Clear();
		}

		// 生成反传点
		public void generateExit() {
				// Each exit's id is also its target scene id, so ids must be numeric or
				// Convert.ToInt32 throws; no exit list means no exit markers.
				List<object> exits = MapUtil.getExits(selectMapId);
				if (null == exits) return;
				for (int i = 0; i < exits.Count; i++) {
						Dictionary<string, object> exit = exits[i] as Dictionary<string, object>;
						string regionId = exit["id"].ToString();
						float tempPosX = Convert.ToInt32(exit["posX"]);
						float tempPosY = Convert.ToInt32(exit["posY"]);
						BaseVo vo = new BaseVo();
						vo.id = regionId;
						vo.posX = (int)tempPosX;//为了获取中心点转小地图坐标
						vo.posY = (int)tempPosY;
						vo.sceneId = Convert.ToInt32(regionId);
						vo.name = JsonUtil.getString(exit, "name");
						vo.index = i;
						vo.isExit = true;
						// The mapped point is truncated to whole pixels and then scaled, e.g.
						// (100.7, -50.2) with scale 0.8 becomes (80, -40).
						Vector2 tempPos = WorldMapUtil.getSmallMapPointByWorldPoint(new Vector2(tempPosX, tempPosY), 
						                                                            new Vector2(originX, originY), selectMapId);
						
						UISprite spRegion = UICreate.createUISprite(mapLayer, "exit", (int)(tempPos.x) * this.mapScaleMultiple, (int)(tempPos.y) * this.mapScaleMultiple, null,null);
						
						spRegion.depth = 2;
						spRegion.gameObject.name = "exit";
						mapItemList.Add(spRegion);
						itemVolist.Add(vo);
						UILabel regionLabel = UICreate.createLabelType(spRegion.gameObject, "", 101, 0, 0, 1, 1, 20);
						regionLabel.text = JsonUtil.getString(exit, "name");
						regionLabel.pivot = UIWidget.Pivot.Center;
						regionLabel.gameObject.transform.localPosition = new Vector3(0, -68);
				}
		}
		// 生成npc
		public void generateNpc() {
				// NPCs are keyed by NPC id, which must parse as an integer for the task-state
				// lookup below; names come from the "robot" config.
				Dictionary<string, object> npcs = MapUtil.getNpcs(selectMapId) as Dictionary<string,object>;
				if (null == npcs) return;
				foreach (KeyValuePair<string, object> kvp in npcs) {
						Dictionary<string, object> npc = kvp.Value as Dictionary<string,object>;
						string npcId = kvp.Key;
						float tempPosX = Convert.ToInt32(npc["posX"]);
						float tempPosY = Convert.ToInt32(npc["posY"]);
						BaseVo vo = new BaseVo();
						vo.srcId = npcId;
						vo.posX = (int)tempPosX;//为了获取中心点转小地图坐标
						vo.posY = (int)tempPosY;
						vo.sceneId = selectMapId;
						vo.name = JsonUtil.getString(ConfigManager.getInstance().getMiniJson("robot"), npcId + ".name");
						Vector2 tempPos = WorldMapUtil.getSmallMapPointByWorldPoint(new Vector2(tempPosX, tempPosY), 
						                                                            new Vector2(originX, originY), selectMapId);
						
						UISprite spRegion = UICreate.createUISprite(mapLayer, "dian_lv", (int)(tempPos.x) * this.mapScaleMultiple, (int)(tempPos.y) * this.mapScaleMultiple, null,null);
						
						spRegion.depth = 2;
						spRegion.gameObject.name = "npc";
						mapItemList.Add(spRegion);
						itemVolist.Add(vo);
						UILabel regionLabel = UICreate.createLabelType(spRegion.gameObject, "", 26, 0, 10, 1, 1, 20);
						regionLabel.text = JsonUtil.getString(ConfigManager.getInstance().getMiniJson("robot"), npcId + ".name");
						regionLabel.pivot = UIWidget.Pivot.Center;
						regionLabel.gameObject.transform.localPosition = new Vector3(0, -22, -4);
						//任务标记
						string tmpTaskEffectName = "";
						// Only the accept and finish task states get a mark; any other state
						// leaves the name empty and no mark is created.
						switch (TaskManager.GetInstance().GetTaskState(int.Parse(npcId)))
						{
						case TaskState.ACCEPT:
							tmpTaskEffectName = "rwjie";
							break;
						case TaskState.FINISH:
							tmpTaskEffectName = "rwjiao";
							break;
						}
						if ("" != tmpTaskEffectName) {
							UISprite taskMark = UICreate.createUISprite(spRegion.gameObject, tmpTaskEffectName, -2, 30, null, null);
							taskMark.depth = 1;
						}
				}
		}

		/// <summary>
		/// 生成道宝线路
		/// </summary>
		void generateDaoBaoRoute()
		{
			// 清除
			if (null == lsSpRoute) {
				// Rebuilds the route from scratch each time: old segments are destroyed first,
				// then n route points give n-1 dotted segments between neighbours; fewer than two
				// points or no route give none.
				lsSpRoute = new List<UISprite>() ;
			}
			for (int i = 0; i < lsSpRoute.Count; i++ ) {
				GameObject.Destroy(lsSpRoute[i].gameObject);
			}
			lsSpRoute.Clear();

			List<object> routePoints = MapUtil.getDaoBaoRoute(selectMapId);
			if (null == routePoints) return;
			for (int i = 0; i < routePoints.Count; i++) {
				if (i < routePoints.Count - 1) {//画线
					// Each route point is a two-item list [x, y] in world coordinates; both
					// entries are parsed from text.
					lsSpRoute.Add(createRoutePoint(new Vector2(float.Parse((routePoints[i] as List<object>)[0].ToString()), float.Parse((routePoints[i] as List<object>)[1].ToString())),
					                               new Vector2(float.Parse((routePoints[i + 1] as List<object>)[0].ToString()), float.Parse((routePoints[i + 1] as List<object>)[1].ToString())),
					                               "line_green", 20));
				}
			}
		}
		/// <summary>
		/// 生成道路移动路线
		/// </summary>
		/// <returns>The route point.</returns>
		/// <param name="start">Start.</param>
		/// <param name="end">End.</param>
		/// <param name="spName">sp name.</param>
		/// <param name="w">The width component.</param>
		UISprite createRoutePoint(Vector2 start, Vector2 end, string spName, int w)
		{
			// Converts both world points to mini-map pixels, scales them, and draws a dotted line
			// of sprite spName and width w on mapLayer.
			Vector2 tempStart = WorldMapUtil.getSmallMapPointByWorldPoint(start, 
			                                                                      new Vector2(originX, originY), selectMapId);
			Vector2 tempEnd = WorldMapUtil.getSmallMapPointByWorldPoint(end, 
			                                                                    new Vector2(originX, originY), selectMapId);
			UISprite sprRoute=LineUtil.drawDottedLine(new Vector3(tempStart.x * mapScaleMultiple, tempStart.y * mapScaleMultiple),
			                                                     new Vector3(tempEnd.x * mapScaleMultiple, tempEnd.y * mapScaleMultiple), 
			                                                     mapLayer, spName, 1, w);
			return sprRoute;
		}

		// 生成怪物
		public void generateMonster()
		{
				// Expects the scene config to exist; with no "monster" key nothing is generated
				// and the list stays empty.
				Dictionary<string, object> sceneconfig = MapUtil.getSceneConfig(selectMapId);
				if (!sceneconfig.ContainsKey("monster")) {
						return;
				}
				Dictionary<string, object> monsters = sceneconfig["monster"] as Dictionary<string, object>;
				

				foreach (KeyValuePair<string, object> kvp in monsters) {
						Dictionary<string, object> monster = kvp.Value as Dictionary<string, object>;
						List<object> monsterAttrs = new List<object>();
						for (int j = 0; j < attrs.Length; j++) {
								if (monster.ContainsKey(attrs[j])) {
										monsterAttrs.Add(monster[attrs[j]]);
								}
						}
						// Dictionary.Add throws on a repeated key, so monsterData must be cleared
						// by clearAllMapIcon before the next run.
						this.monsterData.Add(kvp.Key, monsterAttrs);

						string monsterSrcId = kvp.Key;
						// posX and posY are index-parallel lists, one entry per spawn point.
						List<object> monsterPosX = monster["posX"] as List<object>; ;
						List<object> monsterPosY = monster["posY"] as List<object>;
						int len = monsterPosX.Count;
						for (int i = 0; i < len; i++) {
								float tempPosX = float.Parse(monsterPosX[i].ToString());
								float tempPosY = float.Parse(monsterPosY[i].ToString());

								BaseVo vo = new BaseVo();
								vo.srcId = monsterSrcId;
								vo.posX = (int)tempPosX;
								vo.posY = (int)tempPosY;
								vo.sceneId = selectMapId;
								vo.name = JsonUtil.getString(ConfigManager.getInstance().getMiniJson("robot"), monsterSrcId + ".name");
								Vector2 tempPos = WorldMapUtil.getSmallMapPointByWorldPoint(new Vector2(tempPosX, tempPosY), 
								                                                            new Vector2(originX, originY), selectMapId);

								UISprite spMonster = UICreate.createUISprite(mapLayer, "dian_hong", (int)(tempPos.x) * this.mapScaleMultiple, (int)(tempPos.y) * this.mapScaleMultiple, null, null);
								spMonster.depth = 2;
								spMonster.gameObject.name = "monster";
								UILabel monsterLabel = UICreate.createLabel(spMonster.gameObject, "", 0, 10, 100, 30, 20);
								monsterLabel.text = JsonUtil.getString(ConfigManager.getInstance().getMiniJson("robot"), monsterSrcId + ".name");
								monsterLabel.pivot = UIWidget.Pivot.Center;
								monsterLabel.color = new Color32(255, 0, 0, 255);
								monsterLabel.gameObject.transform.localPosition = new Vector3(0, -22, -4);
								// Only the first spawn becomes a list entry; later spawns are
								// drawn but tracked separately so the list shows one row per
								// monster.
								if (i == 0) {
										mapItemList.Add(spMonster);
										itemVolist.Add(vo);
								} else {
										lsSpMonsterPoint.Add(spMonster);
								}
						}
				}
		}
		
		
		// 生成boss
		public void generateBoss()
		{
				// Bosses have one position each and get a marker with a label set lower than
				// monster labels.
				Dictionary<string, object> sceneconfig = MapUtil.getSceneConfig(selectMapId);
				if (!sceneconfig.ContainsKey("boss")) {
						return;
				}
				Dictionary<string, object> monsters = sceneconfig["boss"] as Dictionary<string,object>;
				
				foreach (KeyValuePair<string, object> kvp in monsters) {
						Dictionary<string, object> monster = kvp.Value as Dictionary<string, object>;
						
						string monsterSrcId = kvp.Key;
						float tempPosX = Convert.ToInt32(monster["posX"]);
						float tempPosY = Convert.ToInt32(monster["posY"]);
						BaseVo vo = new BaseVo();
						vo.srcId = monsterSrcId;
						vo.posX = (int)tempPosX;
						vo.posY = (int)tempPosY;
						vo.sceneId = selectMapId;
						vo.name = JsonUtil.getString(ConfigManager.getInstance().getMiniJson("robot"), monsterSrcId + ".name");
						Vector2 tempPos = WorldMapUtil.getSmallMapPointByWorldPoint(new Vector2(tempPosX, tempPosY), 
						                                                            new Vector2(originX, originY), selectMapId);

						UISprite bossMapImageIcon = UICreate.createUISprite(mapLayer, "bossweizhi", 
						                                                    (int)(tempPos.x)*this.mapScaleMultiple, (int)(tempPos.y)*this.mapScaleMultiple, null,null);
						bossMapImageIcon.depth = 2;
						bossMapImageIcon.gameObject.name = "boss";
						mapItemList.Add(bossMapImageIcon);
						itemVolist.Add(vo);

						UILabel monsterLabel = UICreate.createLabel(bossMapImageIcon.gameObject, "", 0, 10, 100, 30, 20);
						monsterLabel.text = JsonUtil.getString(ConfigManager.getInstance().getMiniJson("robot"), monsterSrcId + ".name");
						monsterLabel.pivot = UIWidget.Pivot.Center;
						monsterLabel.color = new Color32(255, 0, 0, 255);
						monsterLabel.gameObject.transform.localPosition = new Vector3(0, -30, -4);
				}
		}

		void resetClip() {
				dragList.uiPanel.transform.localPosition = Vector2.one;
				dragList.uiPanel.clipOffset = Vector2.zero;
				dragList.uiPanel.clipRange = new Vector4(0, 0, 213f, 330f);
		}
		// 设置拖拽列表的数据
		void setDragListData(List<BaseVo> dragData) {
				// Rows start at y=151 and step down 80 (151, 71, -9, -89...); btnY is decremented
				// right after each row, so later code sees the next row's y.
				int btnY = 151;

				Dictionary<string, object> sceneconfig = MapUtil.getSceneConfig(selectMapId);
				if (!sceneconfig.ContainsKey("monster")) {
						return;
				}
				Dictionary<string, object> monster = sceneconfig["monster"] as Dictionary<string, object>;
				string recommendMonster=WorldMapManager.GetInstance().GetRecommendMonster();
				for (int i = 0; i < dragData.Count; i++) {
						BaseVo vo = dragData[i];
						Button itemBtn = UICreate.createButton(this.monsterDragPanel,"", 0, btnY, 242, 72, 28);
						itemBtn.name = vo.srcId;
						itemBtn.styleName = "TabMapItem";
						itemBtn.groupName = "mapMonsterBtn";
						itemBtn.onClick = setMonsterTips;
						btnY = btnY - 80;
						itemBtn.gameObject.AddComponent<UIDragScrollView>().scrollView=this.monsterDragPanel.GetComponent<UIScrollView>();

						// Each listed monster must appear in the scene's monster config with a
						// monsterLevel, or the lookup throws.
						Dictionary<string, object> info = monster[vo.srcId] as Dictionary<string, object>;
						string level = info["monsterLevel"].ToString();
						// Name is coloured by difficulty (1 when absent), with the level on a
						// second line.
						UILabel labelName = UICreate.createLabelType(itemBtn.gameObject, "[" + ToolUtil.getColorString(info.ContainsKey("difficulty") ? int.Parse(info["difficulty"].ToString()) : 1) + "]" + vo.name + "[-]" + "\n" + "[3c646e]" + info["monsterLevel"].ToString()
						                                             , 101,  -76, 12, 1, 1);
						labelName.depth = 2;
						labelName.pivot = UIWidget.Pivot.Left;
						labelName.spacingY = 8;
						labelName.transform.localPosition = new Vector3(-94, -4);
						labelName.effectStyle = UILabel.Effect.None;

						//**********************************飞行********************
						UISprite flyIcon = UICreate.createUISprite(itemBtn.gameObject, "iconx_yun", 78f, 5f, Delivery, null);
						// Fly icon that teleports toward this monster; it is hidden until the main
						// task "m_0_40700" has ended.
						flyIcon.SetDimensions(39, 44);    //发送按钮大小
						flyIcon.gameObject.AddComponent<BoxCollider>().size=flyIcon.localSize;
						flyIcon.gameObject.AddComponent<UIEventListener>().onClick=onIconClick;
						flyIcon.depth = 2;

		                 bool isShowYunIcon = TaskManager.GetInstance().GetMainTaskState("m_0_40700") == TaskState.END;

						flyIcon.gameObject.SetActive (isShowYunIcon);
				
						// Bobs the icon up and down between y 5 and -5 once per second.
						TweenPosition tween = TweenPosition.Begin(flyIcon.gameObject, 1f, new Vector3(78,-5,0));
						tween.method = UITweener.Method.EaseInOut;
						tween.style = UITweener.Style.PingPong;

						// Preselects the recommended monster and scrolls it into view. Example:
						// the fifth row (y -169) leaves btnY at -249, so yDelta is -91, the panel
						// moves up 91 and clipOffset.y becomes -91.
						if (recommendMonster==vo.srcId) {
								setMonsterTips(itemBtn.gameObject);
								itemBtn.Selected=true;
								if(btnY<-158){
										int yDelta= btnY+158;
										Vector3 panelPos = monsterDragPanel.transform.localPosition;
										panelPos.y += Mathf.Abs(yDelta);
										monsterDragPanel.transform.localPosition = panelPos;		
										Vector2 panelClipOffset = monsterDragPanel.GetComponent<UIPanel>().clipOffset;
										panelClipOffset.y  = yDelta;
										monsterDragPanel.GetComponent<UIPanel>().clipOffset = panelClipOffset;
								}

						}
						// Kept for deselecting and for destruction in clearMonsterBtn.
						monsterBtn.Add(itemBtn);
						//**********************************END********************

				}

		}

	//飞行的回调函数

	private void Delivery(GameObject go){
	}
	
		/// <summary>
		/// A click on an already selected row does nothing, so tips are only rebuilt on a new
		/// selection; the row's name is the monster source id.
		/// </summary>
		void setMonsterTips(GameObject go) {
				Button btn = go.GetComponent<Button>();
				if (btn.Selected) {
						return;
				}
				Dictionary<string, object> sceneconfig = MapUtil.getSceneConfig(selectMapId);
				if (!sceneconfig.ContainsKey("monster")) {
						return;
				}
				Dictionary<string, object> monster = sceneconfig["monster"] as Dictionary<string, object>;
				// Gathers every spawn point for the hook button; the first spawn is the anchor for
				// infovo and the tip position.
				monsterVector3s.Clear();
				if (monster.ContainsKey(go.name)) {
						Dictionary<string, object> info = monster[go.name] as Dictionary<string, object>;
						string monsterSrcId = go.name;
						List<object> monsterPosX = info["posX"] as List<object>;
						List<object> monsterPosY = info["posY"] as List<object>;
						int len = monsterPosX.Count;
						for (int i = 0; i < len; i++) {
								monsterVector3s.Add(new Vector3(float.Parse(monsterPosX[i].ToString()), float.Parse(monsterPosY[i].ToString())));
						}
						float tempPosX = float.Parse(monsterPosX[0].ToString());
						float tempPosY = float.Parse(monsterPosY[0].ToString());
						
						BaseVo vo = new BaseVo();
						vo.srcId = monsterSrcId;
						vo.posX = int.Parse((tempPosX).ToString());
						vo.posY = int.Parse((tempPosY).ToString());

						vo.sceneId = selectMapId;
						vo.name = JsonUtil.getString(ConfigManager.getInstance().getMiniJson("robot"), monsterSrcId + ".name");
						infovo = vo;
						// monsterData supplies level, defence, optional exp and optional drop
						// list; the tip and GoHangUp are shown only when a matching entry exists.
						foreach (KeyValuePair<string, object> kvp in monsterData) {
								if (go.name == kvp.Key) {
										List<object> detailInfo = kvp.Value as List<object>;
										int level = int.Parse(detailInfo[0].ToString());
										int defence = int.Parse(detailInfo[1].ToString());
										string exp;
										if(detailInfo.Count > 2){
												exp = detailInfo[2].ToString();
										}else{
												exp = "";
										}
										List<object> equip;
										if(detailInfo.Count > 3){
												equip = detailInfo[3] as List<object>;         
										}else{
												equip = null;
										}
										this.monsterTipsSd.gameObject.SetActive(true);
										this.GoHangUp.gameObject.SetActive(true);
										setMonsterTipsLabel(level, defence, exp,equip);
								}
						}
						
						// Converts the first spawn to scaled mini-map pixels, then recentres the
						// view and places the tip next to it.
						Vector2 crossVec = WorldMapUtil.getSmallMapPointByWorldPoint(new Vector2(tempPosX, tempPosY), 
						                                                             new Vector2(originX, originY), selectMapId);
						crossVec = crossVec * mapScaleMultiple ;
						setPosCenter(crossVec, monsterTipsSd);
				}
		}
		
		/// <summary>
		/// Rebuilds the tip contents from the top down, each row lowering y by its height plus a
		/// gap, and finally sets the background height to |y|. Example with 20-pixel rows and no
		/// drops: -18, -43, -68, -103 after the 35 gap, -141 after exp, so height 141.
		/// </summary>
		void setMonsterTipsLabel(int level, int defence, string exp, List<object> equip = null) {
				monsterTipsSd.depth = 5;
				// Destroy is deferred to the end of the frame, so childCount stays stable during
				// this loop.
				for (int i = 0; i < monsterTipsSd.transform.childCount; ++i) {
						GameObject go = monsterTipsSd.transform.GetChild(i).gameObject;
						GameObject.Destroy(go);
				}
				monsterTipsSd.pivot = UIWidget.Pivot.Top;
				float y = -18;
				if (usData.level >= level) {
						UILabel levelLabel = UICreate.createLabelType(monsterTipsSd.gameObject, LanUtil.getValue("[b4c8d2]" + LanUtil.getValue (310592)
						                                                                                         + "[00be00]" + level + "[-]"), 101, 0, 0, 1, 1);

						levelLabel.depth = 6;
						levelLabel.pivot = UIWidget.Pivot.Left;
						levelLabel.effectStyle = UILabel.Effect.None;
						levelLabel.effectColor = new Color(50f / 255, 50f / 255, 50f / 255);
						levelLabel.transform.localPosition = new Vector3(-114, y);
						y -= levelLabel.localSize.y + 5;
				}else {
						UILabel levelLabel = UICreate.createLabelType(monsterTipsSd.gameObject, LanUtil.getValue("[b4c8d2]" + LanUtil.getValue (310592)
						                                                                                         + "[00be00]" + level + "[-]"), 101, 0, 0, 1, 1);
						levelLabel.depth = 6;
						levelLabel.pivot = UIWidget.Pivot.Left;
						levelLabel.effectStyle = UILabel.Effect.None;
						levelLabel.effectColor = new Color(50f / 255, 50f / 255, 50f / 255);
						levelLabel.transform.localPosition = new Vector3(-114, y);
						y -= levelLabel.localSize.y + 5;
				}
				if (PlayerData.getInstance().data.defence >= defence) {
						UILabel defenceLabel = UICreate.createLabelType(monsterTipsSd.gameObject, LanUtil.getValue("[b4c8d2]" + LanUtil.getValue (310593)
						                                                                                           + "[00be00]" + defence + "[-]"), 101, 0, int.Parse(y.ToString()), 1, 1);
						defenceLabel.depth = 6;
						defenceLabel.pivot = UIWidget.Pivot.Left;
						defenceLabel.effectStyle = UILabel.Effect.None;
						defenceLabel.effectColor = new Color(50f / 255, 50f / 255, 50f / 255);
						defenceLabel.transform.localPosition = new Vector3(-114, y);
						y-= defenceLabel.localSize.y + 5;
				}else{
						UILabel defenceLabel = UICreate.createLabelType(monsterTipsSd.gameObject, LanUtil.getValue("[b4c8d2]" + LanUtil.getValue (310593) 
						                                                                                           + "[00be00]" + defence + "[-]"), 101, 0, int.Parse(y.ToString()), 1, 1);
						defenceLabel.depth = 6;
						defenceLabel.pivot = UIWidget.Pivot.Left;
						defenceLabel.effectStyle = UILabel.Effect.None;
						defenceLabel.effectColor = new Color(50f / 255, 50f / 255, 50f / 255);
						defenceLabel.transform.localPosition = new Vector3(-114, y);
						y-= defenceLabel.localSize.y + 5;
				}
				y -= 35;
				if (equip != null) {                                          //掉落物品
						// Each drop entry is a list whose item 0 is the name and item 2 the value
						// shown in green beside it.
						for (int i = 0; i < equip.Count; i++) {
								List<object> dropItem = equip[i] as List<object>;
								UILabel nameLabel = UICreate.createColorLabel(monsterTipsSd.gameObject, "[b4c8d2]" + dropItem[0]+":", 101, int.Parse(y.ToString()), 100, 30, 20);
								nameLabel.effectStyle = UILabel.Effect.None;
								nameLabel.applyGradient = false;
								nameLabel.pivot = UIWidget.Pivot.Left;
								nameLabel.transform.localPosition = new Vector3(-114, y);
								nameLabel.depth = 6;

								UILabel exp_label = UICreate.createLabelType(monsterTipsSd.gameObject,
										                             LanUtil.getValue("[00be00]" + dropItem[2] + LanUtil.getValue(310594)), 101,
								                             0, int.Parse(y.ToString()), 1, 1);
								exp_label.depth = 6;
								exp_label.pivot = UIWidget.Pivot.Left;
								exp_label.effectStyle = UILabel.Effect.None;
								exp_label.transform.localPosition = new Vector3(-15, y);

								y -= nameLabel.localSize.y + 5;
						}
				}
				if (!string.IsNullOrEmpty(exp)) {
						UILabel expLabel = UICreate.createLabelType(monsterTipsSd.gameObject, LanUtil.getValue("[b4c8d2]" + LanUtil.getValue (310595)
						                                                                                          + "[00be00]" + exp + "[-]"), 101, 0, int.Parse(y.ToString()), 1, 1);
						expLabel.depth = 6;
						expLabel.pivot = UIWidget.Pivot.Left;
						expLabel.transform.localPosition = new Vector3(-114, y);
						expLabel.effectStyle = UILabel.Effect.None;
						y -= expLabel.localSize.y+ 18;
				} 
				monsterTipsSd.SetDimensions(300, Math.Abs(int.Parse(y.ToString())));
		}
		

		void onTransferBtnClick(GameObject btn) {
				if (VipInfoVO.getInstance().vipLevel != 0) {
				}
				
				if (currentMapImageIcon != null) {
						BaseVo data = currentMapImageIcon.data as BaseVo;
						WorldMapUtil.endVo = data;
						bool isTip = true;
						if (NoMoreTipsWindow.tipsDic2.TryGetValue("worldMiniMap", out isTip) && isTip) {
								WorldMapUtil.transferPlayer();
						} else if (VipDataCenter.vipInfo.freeTransferCounts > 0 || VipDataCenter.vipInfo.freeTransferCounts < 0) {
								WorldMapUtil.transferPlayer();
								VipDataCenter.vipInfo.freeTransferCounts--;
						}else if(VipDataCenter.vipInfo.freeTransferCounts == 0){
								string tip = "";
								if (usData.moneyData.bind_gold >= 5) {
										tip = string.Format(LanUtil.getValue("105510"), "10");	
								}else{
										tip = string.Format(LanUtil.getValue("105511"), "10");	
								}
								NoMoreTipsWindow.boxShow = true;
								NoMoreTipsWindow.showPopup("worldMiniMap", tip, WorldMapUtil.transferPlayer, null, LanUtil.getValue(100205), "");

						}
				}
				this.buttonItem.gameObject.SetActive(false);
		}

		void walkOnClick(GameObject btn) {
				if (currentMapImageIcon != null) {
						BaseVo data = currentMapImageIcon.data as BaseVo;
						WorldMapUtil.endVo = data;
						WorldMapUtil.move(data);
				}
				this.buttonItem.gameObject.SetActive(false);
		}

		/// <summary>
		/// The icon's parent is the list row, named by monster source id; a new random spawn is
		/// chosen only when infovo is not already that monster.
		/// </summary>
		private void onIconClick(GameObject icon){
				string srcId = icon.transform.parent.name;

				if(infovo == null || infovo.srcId != srcId){
						Dictionary<string, object> sceneconfig = MapUtil.getSceneConfig(selectMapId);
						if (!sceneconfig.ContainsKey("monster")) {
								return;
						}
						
						Dictionary<string, object> monster = sceneconfig["monster"] as Dictionary<string, object>;
						
						if(monster.ContainsKey(srcId)){
								Dictionary<string, object> info = monster[srcId] as Dictionary<string, object>;
								string monsterSrcId = srcId;
								List<object> monsterPosX = info["posX"] as List<object>;
								List<object> monsterPosY = info["posY"] as List<object>;
								int len = monsterPosX.Count;
		
								int index = UnityEngine.Random.Range(0, len);
								float tempPosX = float.Parse(monsterPosX[index].ToString());
								float tempPosY = float.Parse(monsterPosY[index].ToString());
								
								BaseVo vo = new BaseVo();
								vo.srcId = monsterSrcId;
								vo.posX = (int)tempPosX;
								vo.posY = (int)tempPosY;
								vo.sceneId = selectMapId;
								vo.name = JsonUtil.getString(ConfigManager.getInstance().getMiniJson("robot"), monsterSrcId + ".name");
								infovo = vo;
						}
				}
				//飞行负重功能
				PackInfoVO shoeInfo= PackListUtil.getInstance().getDragInfoVO(shoeID);
				// Teleports for free when the item is held or VIP time remains; otherwise it
				// offers to open the mall.
				if (shoeInfo.counts>0||VipInfoVO.getInstance().remainTime>0) {
						AppFacade.getInstance().SendNotification("sChangeSceneOfFree", infovo);
				}else{
						MyAlert.cancelEnable=true;
						MyAlert.getInstance().showWindow(LanUtil.getValue(116007), openShopUI);
				}
				// Clearing infovo also means GoHangUp does nothing until another row is selected.
				infovo = null;
		}

		/// <summary>
		/// Opens the mall module and then points it at the second item id.
		/// </summary>
		private void openShopUI() {
				AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("Mall", 0, 1, null, "4"));
				MallWindow.instance.OpenWindow(double.Parse(shoeID[1]));
		}

		private bool canPathInFuben(){
				bool canPath=true;
				if (30201==usData.sceneId) {
						canPath=false;
				}
				return canPath;
		}
	
		/// <summary>
		/// Stops any hook first, then turns the mouse position into a point on the texture in
		/// mini-map pixels by undoing GlobalVar.scaleRatio, the layer position and fixed panel
		/// offsets.
		/// </summary>
		void onMapClick(GameObject go) {
				HookControl.Instance.Stop();
				float tempPosX = mapLayer.transform.localPosition.x - mapImage.MainTexture.width / 2 * GlobalVar.scaleRatio;
				float tempPosY = mapLayer.transform.localPosition.y + mapImage.MainTexture.height / 2 * GlobalVar.scaleRatio;
				tempPosX = Input.mousePosition.x / GlobalVar.scaleRatio - (Screen.width / 2/GlobalVar.scaleRatio - 435) - tempPosX;
				tempPosY = tempPosY + 234 - (Input.mousePosition.y - Screen.height / 2) / GlobalVar.scaleRatio;
				buttonItem.gameObject.SetActive(false);
				tempPosX = tempPosX - mapImage.MainTexture.width * GlobalVar.scaleRatio / 2 + mapImage.MainTexture.width / 2;
				tempPosY = mapImage.MainTexture.height / 2 - (mapImage.MainTexture.height * GlobalVar.scaleRatio / 2 - tempPosY);

				//地图不同
				if(selectMapId != usData.sceneId){
						// For another scene, its .mpt grid is loaded asynchronously with the
						// clicked point passed through, and mptComplete checks walkability before
						// moving.
						this.mapData = new MapData();
						this.mapData.mapId = selectMapId;
						Hashtable paramJson = new Hashtable();
						LoadManager loader = LoadManager.getInstance();
						loader.LoadMpt(UrlManager.GetMptPath("/maps/s" + selectMapId + "/s" + selectMapId + ".mpt"), mptComplete, 
						               new Vector2(tempPosX, tempPosY), null, null,2);
				}else{
					
						// Dividing by RatioX/RatioY turns mini-map pixels into world units, e.g.
						// 120 px with RatioX 0.1 gives world x 1200.
						Vector2 tempVec = new Vector2((tempPosX/ RatioX), (tempPosY) / RatioY);
						//地图相同直接走
						this.clickPoint = tempVec;
						BaseVo vo = new BaseVo();
						vo.posX = (int)tempVec.x;
						vo.posY = (int)tempVec.y;
						vo.sceneId = selectMapId;
						WorldMapUtil.endVo = vo;
						
						WorldMapUtil.move(vo);

						//画点击小点
						ArrayList path;
						// The path is computed only to draw the trail; its last node is where the
						// cloud goes and what toEnd teleports to.
						path = MoveUtil.gotoPoint(RolePlayer.getInstance().currentPoint, tempVec);

						if (path != null && path.Count > 0) {
								this.clickPoint = (Vector2)path[path.Count - 1];
								spClound.transform.localPosition =	WorldMapUtil.getSmallMapPointByWorldPoint(this.clickPoint, 
								                               			new Vector2(originX, originY), selectMapId);
								spClound.gameObject.SetActive(true);
								
								bool canShowYun = TaskManager.GetInstance().GetMainTaskState("m_0_40700") == TaskState.END;
								spClound.gameObject.SetActive (canShowYun);

								this.lastWalkPoint = new Vector2(GlobalVar.player._currentPoint.x , GlobalVar.player._currentPoint.y);
								clearWalkPoint();
								
								// Dots are placed every 12 mini-map pixels along each segment,
								// endpoints included; a 60-pixel segment gives dotCount 5 and six
								// dots at t = 0, 0.2 ... 1, while segments under 12 pixels get
								// none.
								for (int i = 0; i < path.Count - 1; i++) {
										Vector2 crossVec1 = WorldMapUtil.getSmallMapPointByWorldPoint(path[i], 
										                                                             new Vector2(originX, originY), selectMapId);
										Vector2 crossVec2 = WorldMapUtil.getSmallMapPointByWorldPoint(path[i + 1], 
										                                                              new Vector2(originX, originY), selectMapId);
										int dotCount = (int)(crossVec1 - crossVec2).magnitude / 12;
										if (0 != dotCount) {
												for (int j = 0; j <= dotCount; j++) {
														Vector2 vec = Vector2.Lerp(crossVec1, crossVec2, j / (float)dotCount);
														lsSpWalkPoint.Add(UICreate.createUISprite(mapLayer,"wayPoint",vec.x,vec.y, null,null));
														lsSpWalkPoint[lsSpWalkPoint.Count - 1].depth = 1;
												}
										}
								}
								InvokeRepeating("onWalkingLoop",0f,1f);
						}
				}
		}
		
		/// <summary>
		/// Cosine of the angle between the vectors above 0.9, i.e. within about 26 degrees; a zero
		/// vector yields NaN, which compares false.
		/// </summary>
		bool isSameDir(Vector2 v1, Vector2 v2) {
			return Vector2.Dot(v1, v2) / (v2.magnitude * v1.magnitude) > 0.9f;
		}
		/// <summary>
		/// Runs every second while walking. src points from the player to a dot and hyp points back
		/// toward the previous position, so dots in that backward direction are hidden and stay
		/// hidden because only active dots are checked. When movement stops, the trail, the loop
		/// and the cloud are removed.
		/// </summary>
		void onWalkingLoop() {
			if(RolePlayer.getInstance().isMove()) {
				if(!this.lastWalkPoint.Equals(GlobalVar.player._currentPoint)){
					for (int i = 0; i < lsSpWalkPoint.Count; ++i) {
						if(lsSpWalkPoint[i].gameObject.activeSelf == true ) {
							Vector2 src = new Vector2(lsSpWalkPoint[i].gameObject.transform.localPosition.x, lsSpWalkPoint[i].gameObject.transform.localPosition.y) - 
								WorldMapUtil.getSmallMapPointByWorldPoint(RolePlayer.getInstance().currentPoint, 
								                                          new Vector2(originX, originY), selectMapId);
							Vector2 hyp = WorldMapUtil.getSmallMapPointByWorldPoint(lastWalkPoint, 
							                                                        new Vector2(originX, originY), selectMapId) - 
								WorldMapUtil.getSmallMapPointByWorldPoint(RolePlayer.getInstance().currentPoint, 
								                                          new Vector2(originX, originY), selectMapId);
							
							lsSpWalkPoint[i].gameObject.SetActive(!isSameDir(src, hyp));
						}
					}
				}
			} else {
				clearWalkPoint();
				this.CancelInvoke("onWalkingLoop") ;
				spClound.gameObject.SetActive(false);
			}
			this.lastWalkPoint = GlobalVar.player._currentPoint;
		}
		
		/// <summary>
		/// Destroys every trail dot and empties the list so the next click starts a fresh trail.
		/// </summary>
		void clearWalkPoint() {
			for (int i = 0; i < lsSpWalkPoint.Count; i++) {
				GameObject.Destroy(lsSpWalkPoint[i].gameObject);
			}
			lsSpWalkPoint.Clear();
		}
		
		/// <summary>
		/// Returns the grid value at cell (x, y), or -1 when no grid is loaded or x is past the
		/// row's end.
		/// </summary>
		public int getPointValue(int x, int y) {
				if (mapData != null) {
						int[] row = mapData.gridData[y];
						if (row != null && row.Length > x) {
								return row[x];
						}
				}
				return -1;
		}
		
		// 根据世界地图坐标取得小格
		public Vector2 getCellPoint(double x , double y ) {
				// Truncated division by the cell size, e.g. x 100 with cellWidth 32 gives cell 3.
				return new Vector2() {x = (int)(x / mapData.cellWidth), y = (int)( y / mapData.cellHeight)};
		}
		
		/// <summary>
		/// Parses the loaded grid into mapData, converts the clicked point to world units and
		/// refuses to move with an alert if the cell value is below the walkable minimum.
		/// </summary>
		void mptComplete(LoadParam param) {
				this.mapData.read(param.byteArr, false);
				Vector2 tempPos = (Vector2)param.customParam;
				Vector2 tempVec = new Vector2(tempPos.x / RatioX, tempPos.y / RatioY);
				Vector2 lastPoint = getCellPoint(tempVec.x , tempVec.y);
				if (getPointValue((int)lastPoint.x , (int)lastPoint.y ) < MapNodeType.WALK_MIN_VALUE) {
						OperateAlert.getInstance().show(LanUtil.getValue("105512"));
						return;
				}
				BaseVo targetVo = new BaseVo();
				targetVo.posX = (int)tempVec.x;
				targetVo.posY = (int)tempVec.y;
				targetVo.sceneId = selectMapId;
				WorldMapUtil.endVo = targetVo;
				WorldMapUtil.move(targetVo);
		}

		/// <summary>
		/// Only while the player's own scene is displayed: copies the player's world position into
		/// usData and moves the existing icon; the "toux" name is used only if the icon is missing.
		/// </summary>
		void refreshLocation() {
				if(selectMapId == usData.sceneId){
						usData.px = (int)GlobalVar.player._currentPoint.x;
						usData.py = (int)GlobalVar.player._currentPoint.y;
						iconMove(usData, "toux");
				}
		}
		
		
		/// <summary>
		/// Requests cart positions only while the player is in scene 10300.
		/// </summary>
		private void getDart() {
				if (PlayerData.getInstance().data.sceneId == 10300)
						AppFacade.getInstance().SendNotification("s_FECarPositionInfo");
				
		}
		/// <summary>
		/// Each call moves the cart icon and schedules getDart one second later.
		/// </summary>
		public void dartMove(UsData vo){
				iconMove(vo, "dart_" + vo.kind);
				Invoke("getDart",1f);
		}
		
		public void teamerMove(UsData vo) {
				iconMove(vo, "toux" + vo.career);
		}
		
		
		/// <summary>
		/// Icons are named by id, so a missing icon is simply ignored.
		/// </summary>
		public void removeIcon(long id){
				Transform icon  = userLayer.transform.Find(id.ToString());
				if(icon != null) GameObject.Destroy(icon.gameObject);
		}

		/// <summary>
		/// Finds the icon by role id or creates it; only icons for someone other than the player's
		/// own data get a name label, and later calls move it and update the stored position in
		/// place.
		/// </summary>
		private void iconMove(UsData data, string iconName){
				BaseVo iconVo=new BaseVo();
				iconVo.posX = data.px;
				iconVo.posY = data.py;
				iconVo.sceneId = MapConfig.currSceneId;
				Vector2 mapPos = WorldMapUtil.getSmallMapPointByWorldPoint(new Vector2(data.px, data.py), new Vector2(originX, originY), selectMapId);
				mapPos.y = mapPos.y;
				
				Transform icon = userLayer.transform.Find(data.roleId.ToString());
				if (icon == null) {
						icon = UICreate.createCustomInlayButton(userLayer, data.roleId.ToString(), iconName, iconName,
						                                                  "", (int)(mapPos.x), (int)(mapPos.y), null, "chat", false).transform;
						icon.GetComponent<CustomInlayButton>().depth = 1;
						icon.GetComponent<CustomInlayButton>().data=iconVo;
						if (data != usData) {
								UILabel nameText = UICreate.createLabel(icon.gameObject,data.nickname,0,0,100,30,20);
								nameText.pivot = UIWidget.Pivot.Center;
								nameText.gameObject.transform.localPosition = new Vector3(0, -35, -4);
						}
				} else { 
						icon.localPosition = new Vector3(mapPos.x*mapScaleMultiple, mapPos.y*mapScaleMultiple);
						if (icon.GetComponent<CustomInlayButton>() != null) {
								(icon.GetComponent<CustomInlayButton>().data as BaseVo).posX = iconVo.posX;
								(icon.GetComponent<CustomInlayButton>().data as BaseVo).posY = iconVo.posY;
						}
				}
		}
		
		
		/// <summary>
		/// Mini-map pixels per world unit on x: miniMap width over the scene config width, e.g.
		/// 1000 / 10000 = 0.1; valid only after resizeMiniMap has set miniMap.
		/// </summary>
		float RatioX{
				get{
						return WorldMapUtil.miniMap.x / 
								JsonUtil.getInt(MapUtil.getSceneConfig(selectMapId), "size.width");
				}
		}
		
		float RatioY {
				get {
						return WorldMapUtil.miniMap.y / 
								JsonUtil.getInt(MapUtil.getSceneConfig(selectMapId), "size.height");
				}
		}
		
		/// <summary>
		/// Top-left corner of the map image in mapLayer space: the image is centred, so the left
		/// edge is x - width/2 and the top edge is y + height/2.
		/// </summary>
		float originX{
				get{
						
						return mapImage.transform.localPosition.x - WorldMapUtil.miniMap.x / 2;
				}
		}
		
		float originY{
				get{
						return mapImage.transform.localPosition.y + WorldMapUtil.miniMap.y / 2;
				}
		}


		/// <summary>
		/// The order matters: the id is set first so the clearing and the later generators use the
		/// new scene, the lists are replaced, and the image is reset to 1x1 before loading;
		/// resizeMiniMap runs on load completion to build the rest.
		/// </summary>
		public void changeMap(int sceneId) {
				selectMapId = sceneId;

				clearAllMapIcon();
				clearMonsterBtn();
				if (buttonItem != null && buttonItem.gameObject != null)
				{
					this.buttonItem.gameObject.SetActive(false);
				}
				
				mapItemList = new List<UISprite>();
				itemVolist = new List<BaseVo>();
				//显示当前地图图
				if (this.mapImage != null) {
						this.mapImage.Url = "";
						this.mapImage.w = 1;
						this.mapImage.h = 1;
						int src = MapUtil.getSceneSrc(selectMapId);
						mapImage.Url = UrlManager.GetMapPath("s" + src, "s" + src + "_s.jpg");
						mapImage.onLoadComplete = resizeMiniMap;
				}
				//显示标题
				if (titleLal != null) {
					titleLal.text = "[3c646e]" + MapUtil.getSceneName(selectMapId);
				}
		}

		/// <summary>
		/// Destroys every monster list row and empties the list.
		/// </summary>
		private void clearMonsterBtn() {
			if (monsterBtn != null)	{
				for (int i = 0; i < monsterBtn.Count; ++i) {
					GameObject.Destroy(monsterBtn[i].gameObject);
				}
				monsterBtn.Clear();
			}
		}
		private Vector3 offset=Vector3.zero;
		private Vector3 last=Vector3.zero;

		/// <summary>
		/// Scale per axis is 1 when the texture exceeds the 572x436 viewport and size/viewport
		/// otherwise, and the larger one wins, e.g. 400x300 gives 0.699 and 0.688, so 0.699.
		/// </summary>
		public void resizeMiniMap(GameObject obj) {

				float width2 = 682.0f / mapImage.MainTexture.width ;

				if( mapImage.MainTexture.height * width2  > 362.0f) width2 *= 426.0f / mapImage.MainTexture.height / width2;

				float ratio = 0f;
				float ratioX = mapImage.MainTexture.width > 572 ? 1: mapImage.MainTexture.width / 572f;
				float ratioY = mapImage.MainTexture.height > 436 ? 1 : mapImage.MainTexture.height / 436f;
				if(ratioX > ratioY){
						ratio = ratioX;
				}else{
						ratio = ratioY;
				}
				mapImage.transform.localScale = new Vector3(ratio,ratio,1);
				BoxCollider bc = mapImage.GetComponent<BoxCollider>();
				bc.size = new Vector3(mapImage.width*ratio,mapImage.height*ratio);
				mapScaleMultiple = ratio ;
				// miniMap keeps the unscaled texture size, so RatioX/RatioY and origins work in
				// unscaled pixels and markers are scaled afterwards.
				Vector2 mapSize2 = new Vector2(mapImage.MainTexture.width, mapImage.MainTexture.height) ;
				WorldMapUtil.miniMap = mapSize2;

				if (isRecommendHang) {
						playerImage.gameObject.SetActive(false);
				} else {
						playerImage.gameObject.SetActive(true);
				}
				//显示NPC
				generateNpc();
				//显示道宝线路
				generateDaoBaoRoute();
				//显示Boss
				generateBoss();
				//显示怪物
				generateMonster();
				//显示传送点
				generateExit();
				// Starts the pan offset so the player's avatar sits mid-view, using the avatar's x
				// and z converted by RatioX/RatioY and GlobalVar.scaleRatio; move then clamps it
				// and onBoxHander fills the list.
				offset = GlobalVar.player.avatar.transform.localPosition;
				offset.x = -offset.x * RatioX / GlobalVar.scaleRatio + mapClip.clipRange.z / 2f;
				offset.y = offset.z * RatioY / GlobalVar.scaleRatio - mapClip.clipRange.w / 2f;
				move();
				onBoxHander();
		}
		
		Vector2 lastWalkPoint ;
		Vector2 clickPoint;
		
	
		/// <summary>
		/// Resetting last on release stops the next press from jumping by the distance moved while
		/// released.
		/// </summary>
		private void onPress(GameObject g ,bool p){
				isPress = p;
				if (!isPress) {
						last = Vector3.zero;
				}
		}
		/// <summary>
		/// The first frame of a press only records the mouse position; afterwards each frame closes
		/// the monster tip, clears selections and pans by the mouse delta.
		/// </summary>
		void Update () {
				if (!isPress) {
						return;
				}
				if (last == Vector3.zero || last.Equals(Input.mousePosition)) {
						last = Input.mousePosition;
				} else {
						if (monsterTipsSd.gameObject.activeSelf) {
								monsterTipsSd.gameObject.SetActive(false);
								GoHangUp.gameObject.SetActive(false);
								int lens = monsterBtn.Count;
								for (int i = 0; i < lens; i++) {
										monsterBtn[i].Selected = false;
								}
						}
						offset = offset + Input.mousePosition - last;
						last = Input.mousePosition;
						move();
		
				}
		}

		/// <summary>
		/// Clamps offset.x to [clipWidth - w, 0] and offset.y to [0, h - clipHeight], then moves
		/// the layer and the clip range in opposite directions so the window stays put on screen.
		/// Example w=800: minX -114, offset -228 gives minX 114, layer x 458, clip x 114. A map
		/// narrower than the view gets offset 0.
		/// </summary>
		private void move() {
				float w = mapImage.MainTexture.width * mapScaleMultiple;
				float h = mapImage.MainTexture.height * mapScaleMultiple;
				float minX = mapClip.clipRange.z / 2 - w / 2;
				float minY = mapClip.clipRange.w / 2 - h / 2;
				offset.x = Math.Max(mapClip.clipRange.z - w, offset.x);
				offset.x = Math.Min(0, offset.x);
				offset.y = Math.Min(h - mapClip.clipRange.w, offset.y);
				offset.y = Math.Max(0, offset.y);
				minX -= offset.x;
				minY += offset.y;
				mapLayer.transform.localPosition = new Vector3(-minX, minY , 0) + mapOffset;
				mapClip.clipRange = new Vector4(minX, -minY, mapClip.clipRange.z, mapClip.clipRange.w);
		}
		
		/// <summary>
		/// Places the tip beside v on the side away from the viewport edge, then clamps v so the
		/// view does not pass the map edges, and centres mapLayer and the clip range on it.
		/// </summary>
		public void setPosCenter( Vector3 v, UISprite tips)
		{
				Vector4 clip = mapClip.clipRange;
				float w = mapImage.MainTexture.width * mapScaleMultiple;
				float h = mapImage.MainTexture.height * mapScaleMultiple;
				float x = clip.z / 2 - w / 2; 
				float y = clip.w / 2 - h / 2; 
				
				float tempX = 0;
				float tempY = 0;
				if (v.x + clip.x + tips.width > clip.z / 2) {
						tempX = v.x - tips.width / 2;
				}else {
						tempX = v.x + tips.width / 2;
				}
				if (v.y + clip.y + tips.height > clip.w / 2) {
						tempY = v.y ;
				}else {
						tempY = v.y + tips.height ;
				}
				
				tips.transform.localPosition = new Vector3(tempX, tempY);
				// Near an edge the centre is replaced by the furthest allowed centre, x or y
				// computed above, so no space beyond the map shows.
				if (v.x < 0 && w / 2 + v.x < clip.z / 2) v.x = x;
				if (v.y < 0 && h / 2 + v.y < clip.w / 2) v.y = y;
				if (v.x > 0 && w / 2 - v.x < clip.z / 2) v.x = Math.Abs(x);
				if (v.y > 0 && h / 2 - v.y < clip.w / 2) v.y = Math.Abs(y);
				Vector4 newClip = mapClip.clipRange;
				newClip.x = v.x;
				newClip.y = v.y;
				mapLayer.transform.localPosition = mapOffset - new Vector3(v.x, v.y);
				mapClip.clipRange = newClip;
		}

		internal void rMapLine (List<int> list)
		{
				for (int i = 0; i < list.Count; i++) {
						Button lineBtn=CreateLineBtn(NumberUtil.NumberToChinese(list[i] % 100) + LanUtil.getValue(116006), new Vector3(0, i * 44 + 33));
						lineBtnNum += 44;
						changeBranchDic.Add(list[i].ToString(), lineBtn.gameObject);
				}
				// Background and clip heights grow with the list up to caps of 252 and 230; past
				// that the list scrolls.
				LineSprBtn.SetDimensions(144,lineBtnNum + 32 >252? 252:lineBtnNum+21);
				LineDragPanel.GetComponent<UIPanel>().clipRange=new Vector4(0,(lineBtnNum + 10>230 ? 230:lineBtnNum + 10)/2,140,lineBtnNum + 10>230 ? 230:lineBtnNum + 10);
				LineDragPanel.transform.localPosition=new Vector3(0,0);
		}

		/// <summary>
		/// Refreshes the line label from the current scene id after a line change.
		/// </summary>
		internal void changeOK ()
		{
				LineObjLabel.text = NumberUtil.NumberToChinese(MapConfig.currSceneId % 100) + LanUtil.getValue(116006);
		}

		#region 道宝功能块
		/// <summary>
		/// Only on a map with a DaoBao route and while isCurEntry is true: builds the marker, tip,
		/// cloud and a one-second timer once, then refreshes position and text on every call.
		/// </summary>
		internal void rUpdateDaoBaoInfo ()
		{
			List<object> routePoints = MapUtil.getDaoBaoRoute(selectMapId);
			if (null != routePoints && ObtainTreasureManager.getinstance().isCurEntry())  {
				if (spDaoBao == null) {
					spDaoBao = UICreate.createUISprite(mapLayer, "mapRole_daobaoxiaoyao", 0, 0, null, null);
					spDaoBao.depth = 6;
					UISprite tipsBg = UICreate.createUISprite(spDaoBao.gameObject, "tips",  0, 0, null, null);
					tipsBg.SetDimensions(304, 88);
					tipsBg.transform.localPosition = new Vector3(-166, 72);
					tipsBg.depth = 7;
					lblDaoBaoPos = UICreate.createLabelType(tipsBg.gameObject, "",
					                                        101, -124, 16, 1, 1);
					lblDaoBaoPos.pivot = UIWidget.Pivot.Left;
					lblDaoBaoPos.transform.localPosition = new Vector3(-130, 18);

					lblDaoBaoTimeLeft = UICreate.createLabelType(tipsBg.gameObject, "",
					                                        101, 9, -30, 1, 1);
					lblDaoBaoTimeLeft.pivot = UIWidget.Pivot.Left;
					lblDaoBaoTimeLeft.transform.localPosition = new Vector3(-130, -16);

					lblDaoBaoPos.effectStyle = lblDaoBaoTimeLeft.effectStyle = UILabel.Effect.None;
					lblDaoBaoPos.effectColor = lblDaoBaoTimeLeft.effectColor = new Color(50f / 255, 50f / 255, 50f / 255);

					UISprite spTrans = UICreate.createUISprite(tipsBg.gameObject, "iconx_yun", 120, 20, onTrans, null);
					spTrans.depth = 8;

					InvokeRepeating("onLoop", 0f, 1f);
				}

				// A non-zero state uses the live position; state 0 falls back to the first route
				// point.
				Vector2 daobaoPos = ObtainTreasureManager.getinstance().getDaoBaoState() != 0 ?
							new Vector2(ObtainTreasureManager.getinstance().getDaoBaoPosX(), ObtainTreasureManager.getinstance().getDaoBaoPosY())
							: new Vector2(float.Parse((routePoints[0] as List<object>)[0].ToString()), float.Parse((routePoints[0] as List<object>)[1].ToString()));
				Vector2 tempPos = WorldMapUtil.getSmallMapPointByWorldPoint(daobaoPos,
				                                             new Vector2(originX, originY), selectMapId);
				spDaoBao.transform.localPosition = new Vector3(tempPos.x * mapScaleMultiple, tempPos.y * mapScaleMultiple);

				if (ObtainTreasureManager.getinstance().isDaoBaoAlive()) {
					lblDaoBaoPos.text = LanUtil.getValue(115068) + "[ff1400](" + ObtainTreasureManager.getinstance().getDaoBaoPosX() + ","
								+ ObtainTreasureManager.getinstance().getDaoBaoPosY() + ")[-]";
					lblDaoBaoTimeLeft.text = LanUtil.getValue(115069) + "[ff1400]" + ObtainTreasureManager.getinstance().getDaoBaoTimeLeft() + "[-]";
				} else {
					lblDaoBaoPos.text = LanUtil.getValue(115074) + "[ff1400]" + ObtainTreasureManager.getinstance().getDaoBaoKillerName() + "[-]";
					lblDaoBaoTimeLeft.text = LanUtil.getValue(115075) + "[ff1400]" + ObtainTreasureManager.getinstance().getDaoBaoTimeLeft() + "[-]";
				}
			}

			// The marker is visible only for a non-zero state, and its tint differs between alive
			// and not alive.
			if (null != spDaoBao) {
				spDaoBao.gameObject.SetActive(ObtainTreasureManager.getinstance().getDaoBaoState() != 0);
				spDaoBao.color = ObtainTreasureManager.getinstance().isDaoBaoAlive() ? new Color(1f, 1f, 1f, 1f) : new Color(0f, 1f, 1f, 255f);
			}
		}

		/// <summary>
		/// State 0 and state 2 only show a message; any other state tries to teleport, first
		/// offering a purchase if OnClickYun returns false.
		/// </summary>
		private void onTrans(GameObject obj) {
				if ( ObtainTreasureManager.getinstance().getDaoBaoState() == 0 ) {
						FloatTextControl.addCenterMulti(LanUtil.getValue(115072));
						return;
				} else if ( ObtainTreasureManager.getinstance().getDaoBaoState() == 2 ) {
						FloatTextControl.addCenterMulti(LanUtil.getValue(115073));
						return;
				}
				if(ItemCommand.OnClickYun()){
						toTransDaoBao();
				}else{
						MyAlert.cancelEnable = true;
						MyAlert.getInstance().showWindow(LanUtil.getValue(116007),onBuyClound);
				}
		}

		/// <summary>
		/// Buys one item from ItemCommand.shoeID and teleports to the DaoBao once the purchase
		/// callback runs.
		/// </summary>
		private void onBuyClound(){
				MallConfig.fastBuyGood(ItemCommand.shoeID[1],1,toTransDaoBao);
		}

		/// <summary>
		/// Asks for a free scene change to the DaoBao's map and position.
		/// </summary>
		private void toTransDaoBao()
		{
				AppFacade.getInstance().SendNotification("sChangeSceneOfFree", new BaseVo()
				                                         {
						sceneId = ObtainTreasureManager.getinstance().getDaoBaoMapID(),
						posX = ObtainTreasureManager.getinstance().getDaoBaoPosX(),
						posY = ObtainTreasureManager.getinstance().getDaoBaoPosY()
				});
		}

		/// <summary>
		/// Same item check as onTrans, but the target is the last walk-path point on the displayed
		/// map.
		/// </summary>
		private void toTransClickPoint(GameObject obj){
				if(ItemCommand.OnClickYun()){
						toEnd();
				}else{
						MyAlert.cancelEnable = true;
						MyAlert.getInstance().showWindow(LanUtil.getValue(116007),onBuyCallBack);
				}
		}
		private void onBuyCallBack(){
				MallConfig.fastBuyGood(ItemCommand.shoeID[1],1,toEnd);
		}
		/// <summary>
		/// clickPoint holds world coordinates of the last path node set in onMapClick, so the
		/// request carries the displayed scene and that point.
		/// </summary>
		private void toEnd(){
				AppFacade.getInstance().SendNotification("sChangeSceneOfFree", new BaseVo()
				                                         {
						                                         sceneId = selectMapId,
						                                         posX = (int)clickPoint.x,
						                                         posY = (int)clickPoint.y
				                                         });
		}

		/// <summary>
		/// Refreshes only the countdown text each second while the DaoBao marker is shown.
		/// </summary>
		private void onLoop()
		{
				if (spDaoBao != null && spDaoBao.gameObject.activeSelf)	{
					lblDaoBaoTimeLeft.text = LanUtil.getValue(ObtainTreasureManager.getinstance().isDaoBaoAlive() ? 115069 : 115075) + 
														"[ff1400]" + ObtainTreasureManager.getinstance().getDaoBaoTimeLeft() + "[-]";
				}
		}
		#endregion
}
