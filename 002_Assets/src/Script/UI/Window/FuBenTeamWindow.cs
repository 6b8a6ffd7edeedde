/*
 * Builds and runs the team dungeon window. It holds a dungeon list, three member cells, four
 * difficulty buttons with selection frames, a reward grid, and either leader or member action
 * buttons. initUI creates the widgets, fills the list from the "fuben" config, registers a
 * FuBenTeamMediator and asks for team info through PureMVC notifications. Public methods such as
 * changeFuben2, updateTeam, updateState and setLeftTimes refresh the window from outside. Every
 * difficulty choice goes through onClick. onClick stores the choice in the static grade, rebuilds
 * the rewards and sends sFubenSwitch when the resulting dungeon id changes. The static fields
 * (grade, selectedId, myData, makeTeam) outlive a single window and are read as they stand when it
 * opens.
 */
using UnityEngine;
using PureMVC.Patterns;
using PureMVC.Interfaces;
using System.Collections;
using System.Collections.Generic;
using System;
namespace AssemblyCSharp
{
	public class FuBenTeamWindow : Window
	{
		/// <summary>
		/// Selected difficulty index. 0 to 3 match the four difficulty buttons, and 4 also
		/// highlights the fourth button. A button click turns it back into 0 to 3. It is static, so
		/// it carries over into the next window.
		/// </summary>
		public static int grade = 0;
		/// <summary>
		/// Number of free member slots, recomputed by updateTeam as 3 minus the member count.
		/// </summary>
		public static int canRecruitNum = 2;
		/// <summary>
		/// Dungeon id the window opens on. initUI, selected and onClick read it, but this class
		/// never assigns it. onClick stops before any switch request while it is 0.
		/// </summary>
		public static int selectedId = 0;
		/// <summary>
		/// Id received by changeFuben2. For non-leader members, onClick uses serverId / 100 * 100
		/// as the config key for rewards.
		/// </summary>
		private int serverId = 0;
		/// <summary>
		/// Last dungeon id sent with sFubenSwitch or received in changeFuben2. onClick only sends a
		/// switch when the newly computed id differs from it.
		/// </summary>
		private int lastSelected =0;
		/// <summary>
		/// Set by the first team info request. After that, while the player's team has team_state
		/// 2, initUI and show send sFubenTeamInfo2 instead. destroy clears it for a leader outside
		/// a dungeon.
		/// </summary>
		private static bool makeTeam = false;
		private FuBenListDrag draglist;//副本列表
		private GameObject awardPanel;
		private FuBenTeamCell member1;
		private FuBenTeamCell member2;
		private FuBenTeamCell member3;
		private UISprite listBg;
		/// <summary>
		/// Countdown used by check; dragChange resets it to 5.
		/// </summary>
		private  int count = 3;
		private FuBenTeamMediator mediator;
		private Button btnNormal;
		private Button btnDifficult;
		private Button btnHell;	
		private Button btnNightmare;
		private Button btnRecruit;
		private Button btnStart;
		private Button btnPrepare;
		private Button btnExit;
		private UISprite spriteNormal;
		private UISprite spriteDifficult;
		private UISprite spriteHell;
		private UISprite spriteNightmare;
		private UILabel lblName;
		/// <summary>
		/// Config entry of the current dungeon, read for name, lvl1..lvl4, award.&lt;grade&gt; and
		/// grade.&lt;grade&gt;. This class never assigns it.
		/// </summary>
		public static Dictionary<string,object> myData;
		private UISprite bg1;
		private UISprite bg2;
		private UISprite bg3;
		private List<FuBenTeamCell> cellList;
		private bool isAiFuben;
		/// <summary>
		/// The constructor sets this to the most recently created window.
		/// </summary>
		public static FuBenTeamWindow instance;
		private Button benAiFuben;

		public FuBenTeamWindow()
		{
			instance = this;
		}

		private int lastId;
		protected override void OnStart ()
		{
			updateReaderQ (3420);
			setSize (873, 595);
			initUI ();
		}
		
		private void initUI()
		{	
			content.transform.localPosition = new Vector3 (3, -60, 0);

			bg1 = UICreate.createUISprite (content,"defaultBaseboard3",694,-242);
			bg1.transform.localScale = new Vector3(294,514,1);
			
			listBg = UICreate.createUISprite(content,"defaultBaseboard2",432,-238);
			listBg.transform.localScale = new Vector3(825,546,1);
			listBg.depth = -1;
			
			// listBg is reassigned here, so the field ends up holding this second sprite, not the
			// large baseboard above.
			listBg = UICreate.createUISprite(content,"defaultBaseboard6",635,-159);
			listBg.depth = 1;
			listBg.transform.localScale = new Vector3(1,-1,1);
			listBg.SetDimensions(0, 0);

			draglist = UICreate.create<FuBenListDrag>(content, 0, 0);
			draglist.groupName = "fubenListGroup";
			draglist.setCell<FuBenListDragCell>();
			draglist.setLocation(694,-118,0.5f);
			draglist.setSize(280,250);
			draglist.selectChange = dragChange;	
			draglist.depth = getParentDepth() + 1;		
			
			member1 = UICreate.create<FuBenTeamCell>(content, 112, -200);
			member2 = UICreate.create<FuBenTeamCell>(content, 290, -200);
			member3 = UICreate.create<FuBenTeamCell>(content, 462, -200);
			cellList = new List<FuBenTeamCell> ();
			cellList.Add (member1);
			cellList.Add (member2);
			cellList.Add (member3);
			
			awardPanel = UICreate.createGameObject(content,611,-378);
			UIGrid award = awardPanel.AddComponent<UIGrid>();
			award.maxPerLine = 3;	
			award.cellWidth = 83;
			award.cellHeight = 75;	
			// Six empty slot frames in 3 columns, 85 apart horizontally and 75 apart vertically,
			// starting at (611, -378). onClick places the ToolImages inside awardPanel at the same
			// offsets, so item i = 4 lands on the slot at (696, -453).
			for(int i=0; i<6; i++)
			{
				UISprite award1 = UICreate.createUISprite(content,"single_grid",611 + (i%3)*85,-378 - (i/3)*75);
				award1.SetDimensions(68,68);
			}

			// Recruit and prepare share one position, and start and exit share another. updateTeam
			// shows either the leader pair or the member pair, never both.
			btnRecruit = UICreate.createButton(content, LanUtil.getValue("102606"), 160, -462, 128, 64, 28);
			btnStart = UICreate.createButton(content, LanUtil.getValue("102611"), 360, -462, 128, 64, 28);
			btnPrepare = UICreate.createButton(content, LanUtil.getValue("102612"), 160, -462, 128, 64, 28);
			btnExit = UICreate.createButton(content, LanUtil.getValue("102610"), 360, -462, 128, 64, 28);
			
			GameObject middle = UICreate.createGameObject (content, 0, 0);
			middle.AddComponent<UIPanel> ().depth = getParentDepth() + 1;

			lblName = UICreate.createLabel (middle, "", 0, 0, 100, 30, 20);
			lblName.pivot = UIWidget.Pivot.Center;
			lblName.transform.localPosition = new Vector3(692, -14);
			lblName.applyGradient = true;
			lblName.gradientBottom = new Color (245f/255, 197f/255, 97f/255);
			UILabel lblTitle = UICreate.createLabel (middle, LanUtil.getValue("102379"), 0, 0, 100, 30, 20);
			lblTitle.pivot = UIWidget.Pivot.Center;
			lblTitle.transform.localPosition = new Vector3(703, -319);
			lblTitle.applyGradient = true;
			lblTitle.gradientBottom = new Color (245f/255, 197f/255, 97f/255);

			btnNormal = UICreate.createButton(middle, LanUtil.getValue("102613"), 590, -273, 60, 50,28);
			btnDifficult = UICreate.createButton(middle, LanUtil.getValue("102614"), 661, -273, 60, 50,28);
			btnHell = UICreate.createButton(middle, LanUtil.getValue("102615"), 732, -273, 60, 50,28);
			btnNightmare = UICreate.createButton(middle, LanUtil.getValue(110309), 803, -273, 60, 50,28);

			btnNormal.onClick = onClick;
			btnDifficult.onClick = onClick;
			btnHell.onClick = onClick;
			btnNightmare.onClick = onClick;
			btnRecruit.onClick = onRecruit;
			btnStart.onClick = onStartFuben;
			btnPrepare.onClick = onPrepare;
			btnExit.onClick = onExit;
			
			spriteNormal = UICreate.createUISprite(btnNormal.gameObject, "frame_xuanzhong", 0,0);
			spriteNormal.SetDimensions(68,50);
			spriteNormal.type = UISprite.Type.Sliced;
			
			spriteDifficult = UICreate.createUISprite(btnDifficult.gameObject, "frame_xuanzhong", 0,0);
			spriteDifficult.SetDimensions(68,50);
			spriteDifficult.type = UISprite.Type.Sliced;
			
			spriteHell = UICreate.createUISprite(btnHell.gameObject, "frame_xuanzhong", 0,0);
			spriteHell.SetDimensions(68,50);
			spriteHell.type = UISprite.Type.Sliced;
			
			spriteNightmare = UICreate.createUISprite(btnNightmare.gameObject, "frame_xuanzhong", 0,0);
			spriteNightmare.SetDimensions(68,50);
			spriteNightmare.type = UISprite.Type.Sliced;		
			//默认都显示不选中状态
			spriteNormal.gameObject.SetActive(false);
			spriteDifficult.gameObject.SetActive(false);
			spriteHell.gameObject.SetActive(false);
			spriteNightmare.gameObject.SetActive(false);
			UISprite titleBg =	UICreate.createUISprite(lblName.parent.gameObject,"titleBg2",695, -15);
			titleBg.SetDimensions(163,32);

			UISprite titleBg2 =	UICreate.createUISprite(lblName.parent.gameObject,"titleBg2",695, -320);
			titleBg2.SetDimensions(163,27);
			//AI副本改名字
			if (selectedId <= 28140 && selectedId >= 28110)
			{			
				btnNormal.setText(LanUtil.getValue(310390));
				btnDifficult.setText(LanUtil.getValue(310391));
				btnHell.setText(LanUtil.getValue(310392));
				btnNightmare.setText(LanUtil.getValue(310393));
			}
			// Leaders and players without a team get the list plus setData's delayed
			// auto-selection. Team members get only the list, and their selection arrives later
			// through changeFuben2.
			if(PlayerData.getInstance().data.teamVo.hasTeam == false||(PlayerData.getInstance().data.teamVo.hasTeam == true && PlayerData.getInstance().data.teamVo.isLeager == true))
				setData();
			else 
				setData1();

			lastSelected = FuBenTeamWindow.selectedId;

			mediator = new FuBenTeamMediator(this);
			AppFacade.getInstance().RegisterMediator(mediator);
			
			// The request goes out as sFubenTeamInfo with selectedId the first time, or whenever
			// there is no team or team_state is not 2. In that branch it is only sent by a leader
			// or a player without a team. Otherwise sFubenTeamInfo2 is sent with no body.
			if(!makeTeam || PlayerData.getInstance().data.teamVo.hasTeam == false || PlayerData.getInstance().data.teamVo.team_state != 2)
			{
				makeTeam = true;
				if(PlayerData.getInstance().data.teamVo.hasTeam == false||(PlayerData.getInstance().data.teamVo.hasTeam == true && PlayerData.getInstance().data.teamVo.isLeager == true))
				{
					AppFacade.getInstance().SendNotification("sFubenTeamInfo", FuBenTeamWindow.selectedId);
				}
			}
			else
			{
				AppFacade.getInstance().SendNotification("sFubenTeamInfo2");
			} 
			// Runs after the mediator is registered, using whatever team data PlayerData already
			// holds.
			updateTeam();
		}
		
		public void setData()
		{
		
			ArrayList list = new ArrayList();
			// Keeps config entries whose type equals localized text 102620 and whose key has at
			// least three characters. Each key is written into its entry as "id", so changeFuben
			// and changeFuben2 can match list rows by id. The write goes into the dictionary
			// returned by getMiniJson itself.
			Dictionary<string,object> data = ConfigManager.getInstance().getMiniJson("fuben") as Dictionary<string,object>;
			
			foreach(string key in data.Keys){			
				if(JsonUtil.getString(data[key],"type") != LanUtil.getValue("102620")|| key.Length <3)
					continue;
				
				list.Add (data[key]);
				(data[key] as IDictionary)["id"] = key;
			}

			draglist.setListData(list);
			
			// selected is called by name after one second, so renaming that method silently stops
			// the auto-selection.
			this.Invoke ("selected", 1);
		}
		/// <summary>
		/// Replays the stored grade as a button click; grade 4 clicks the fourth button, which
		/// turns grade into 3. Next it disables each button whose lvlN in myData is above the
		/// player's level and selects the dungeon. Finally it locks the list by disabling its drag
		/// collider and hiding radioObj.
		/// </summary>
		private void selected()
		{
			if(FuBenTeamWindow.grade == 0)
			{
				this.onClick(btnNormal.gameObject);
			}
			else if(FuBenTeamWindow.grade == 1)
			{
				this.onClick(btnDifficult.gameObject);
			}
			else if(FuBenTeamWindow.grade == 2)
			{
				this.onClick(btnHell.gameObject);
			}
			else if(FuBenTeamWindow.grade == 3)
			{
				this.onClick(btnNightmare.gameObject);
			}
			else if(FuBenTeamWindow.grade == 4)
			{
				this.onClick(btnNightmare.gameObject);
			}

			if (PlayerData.getInstance ().data.lvl < JsonUtil.getInt (FuBenTeamWindow.myData, "lvl1")) {
				btnNormal.enable = false;
			}
			if (PlayerData.getInstance ().data.lvl < JsonUtil.getInt (FuBenTeamWindow.myData, "lvl2")) {
				btnDifficult.enable = false;
			}
			if (PlayerData.getInstance ().data.lvl < JsonUtil.getInt (FuBenTeamWindow.myData, "lvl3")) {
				btnHell.enable = false;
			}
			if (PlayerData.getInstance ().data.lvl < JsonUtil.getInt (FuBenTeamWindow.myData, "lvl4")) {
				btnNightmare.enable = false;
			}
			changeFuben(selectedId);
			draglist.dragPanel.gameObject.GetComponent<BoxCollider>().enabled = false;
			draglist.radioObj.SetActive(false);
		}
		//世界接任务
		public void changeFuben(int id)
		{
			// A non-empty AIFuBenData.fubenID overrides the id passed in.
			isAiFuben = AIFuBenData.getInstance ().fubenID != "";
			if(isAiFuben)
			{
				id = int.Parse(AIFuBenData.getInstance().fubenID);
			}
			for(int i = 0; i<draglist.listData.Count; i++)	{
				if( JsonUtil.getInt(draglist.listData[i] , "id") ==id){
					draglist.SelectedIndex = i;
					break;
				}
			}
			// The name comes from the selected list entry only for an AI dungeon that found a
			// matching row; in every other case it comes from myData.
			if(isAiFuben && draglist.SelectedIndex != -1)
			{
				Dictionary<string,object> value = draglist.getSelectedValue() as Dictionary<string,object>;
				lblName.text = value["name"].ToString();
			}
			else
				lblName.text = myData["name"].ToString();
			// A null argument keeps the current grade and only refreshes the highlight, the
			// rewards and the switch request.
			this.onClick(null);
		}

		//设置组队副本列表数据
		public void setData1()
		{	
			ArrayList list = new ArrayList();
			Dictionary<string,object> data = ConfigManager.getInstance().getMiniJson("fuben") as Dictionary<string,object>;
			
			foreach(string key in data.Keys)
			{		
				if(JsonUtil.getString(data[key],"type") != LanUtil.getValue("102620")|| key.Length <3)
					continue;
				
				list.Add (data[key]);
				(data[key] as IDictionary)["id"] = key;
			}
			
			draglist.setListData(list);
		}
		//队友接任务
		public void changeFuben2(int id)
		{
			serverId = id;
			// For ids 28110 to 28140 the fourth digit gives the grade. For example, 28120 yields
			// "2", so grade becomes 1.
			if(id>= 28110 && id <= 28140)
			{
				FuBenTeamWindow.grade = int.Parse (id.ToString ().Substring (3, 1)) - 1;
			}
			if(PlayerData.getInstance().data.teamVo.hasTeam == true && PlayerData.getInstance().data.teamVo.isLeager == false)
			{
				// Members cannot change difficulty; the leader's choice reaches them through this
				// method.
				btnNormal.gameObject.GetComponent<BoxCollider>().enabled = false;
				btnDifficult.gameObject.GetComponent<BoxCollider>().enabled = false;
				btnHell.gameObject.GetComponent<BoxCollider>().enabled = false;
				btnNightmare.gameObject.GetComponent<BoxCollider>().enabled = false;
			}
			lastSelected =id;
			for(int i = 0; i<draglist.listData.Count; i++)
			{
				if( JsonUtil.getInt(draglist.listData[i] , "id") ==id){
					draglist.SelectedIndex = i;
					break;
				}
			}
			Dictionary<string,object> data = ConfigManager.getInstance().getMiniJson("fuben") as Dictionary<string,object>;
			// The name is looked up under the id rounded down to hundreds; for example, 28120
			// reads the key "28100.name".
			this.lblName.text = JsonUtil.getString (data, string.Format ("{0}.name",id / 100 * 100));
			if(FuBenTeamWindow.grade == 0)
			{
				this.onClick(btnNormal.gameObject);
			}
			else if(FuBenTeamWindow.grade == 1)
			{
				this.onClick(btnDifficult.gameObject);
			}
			else if(FuBenTeamWindow.grade == 2)
			{
				this.onClick(btnHell.gameObject);
			}
			else if(FuBenTeamWindow.grade == 3)
			{
				this.onClick(btnNightmare.gameObject);
			}
			else if(FuBenTeamWindow.grade == 4)
			{
				this.onClick(btnNightmare.gameObject);
			}
		}
		
		//难度点击后数据改变
		private void onClick(GameObject g)
		{
			// Any non-null object first resets grade to 0, so the normal button and any unknown
			// object both yield 0. Null keeps the current grade.
			if(g!=null )
				FuBenTeamWindow.grade = 0;
			if (g == btnDifficult.gameObject){
				FuBenTeamWindow.grade = 1;
			}else if(g == btnHell.gameObject){
				FuBenTeamWindow.grade = 2;
			}else if(g == btnNightmare.gameObject){
				FuBenTeamWindow.grade = 3;
			}
			BtnControl (FuBenTeamWindow.grade);
			Dictionary<string,object> mydata;
			// Players without a team and leaders read rewards from myData. Members read the config
			// entry for serverId rounded down to hundreds.
			if(PlayerData.getInstance().data.teamVo.hasTeam == false || (PlayerData.getInstance().data.teamVo.hasTeam == true && PlayerData.getInstance().data.teamVo.isLeager == true))
			{
				mydata = FuBenTeamWindow.myData;
			}else
			{
				mydata = ConfigManager.getInstance ().getMiniJson ("fuben") as Dictionary<string,object>;
				mydata = JsonUtil.getMiniObject (mydata, string.Format("{0}",serverId / 100 * 100)) as Dictionary<string,object>;
			}
			List<object> list;
			// AI dungeons show no rewards: the empty list makes the loop below hide every slot.
			if(AIFuBenData.getInstance().fubenID !="")
			{
				list = new List<object>();
			}else{
				list = JsonUtil.getMiniObject(mydata , "award." + FuBenTeamWindow.grade) as List<object>;
			}
			int len = list.Count;
			for(int i = 0; i < len; i++) {
				ToolVO vo = new ToolVO();
				vo =MoreUtil.PackVo(JsonUtil.getString(list , i+".id"));
				vo.bind = JsonUtil.getInt(list, i + ".bind");
				ToolImage t;
				// Existing children are reused in order, and a new ToolImage is created only when
				// there are more rewards than children.
				if(i<awardPanel.transform.childCount)
					t  = awardPanel.transform.GetChild(i).GetComponent<ToolImage>();
				else
					t = UICreate.create<ToolImage>(awardPanel, 0, 0);
				
				t.gameObject.SetActive(true);
				t.setSize(65,65);
				t.Value = vo;
				t.showItemCount = false;
				t.cellType = PackConfig.cellClickType.DEFAULT;
				// Three per row, 85 apart and 75 per row; for example, i = 4 goes to (85, -75).
				t.setLocation(i%3*85,-(i/3)*75);
				
			}
			// Children beyond the reward count are hidden rather than destroyed, so later calls
			// can reuse them.
			int lastIndex = awardPanel.transform.childCount;		
			while(lastIndex > len)
			{
				awardPanel.transform.GetChild(lastIndex - 1).gameObject.SetActive(false);
				lastIndex--;
			}

			// No switch is requested before a dungeon is known: either nothing has been selected
			// yet at grade 0, or selectedId is still 0.
			if (lastSelected == 0 && grade == 0)
				return;
			if (selectedId == 0)
				return;

			// t2 is the dungeon id for the chosen grade. For 20800 it adds grade * 10, except at
			// grade 3 where it adds 40. Ids in the 281xx range add (grade + 1) * 10 to their
			// hundred, so 28110 at grade 2 gives 28130. Any other id adds grade * 10 to its
			// hundred.
			int t2; 
			if(selectedId == 20800) {
				if(FuBenTeamWindow.grade == 3) {
					t2 = selectedId + (grade + 1) * 10;
				} else {
					t2 = selectedId + grade * 10;
				}
			} else {
				if(selectedId/100 == 281) 
					t2 = selectedId/100 * 100 + (grade + 1) * 10;
				else
					t2 = selectedId/100 * 100 + grade * 10;
			}

			// For an AI dungeon, t2 is replaced by the selected entry's grade list at the grade
			// index, and no level check is made.
			isAiFuben = AIFuBenData.getInstance().fubenID!="";
			if(isAiFuben)
			{
				Dictionary<string, object> drdata = draglist.getSelectedValue() as Dictionary<string,object>;
				List<object> grades = drdata["grade"] as List<object>;
				t2 = int.Parse(grades[FuBenTeamWindow.grade].ToString());
				
				if(lastSelected!=t2)
				{
					lastSelected = t2;
					AppFacade.getInstance().SendNotification("sFubenSwitch",lastSelected);
				}
				awardPanel.GetComponent<UIGrid>().repositionNow = true;
				return;
			}
			// Outside AI dungeons the switch is sent only if the player meets lvl<grade+1> of the
			// selected list entry. Otherwise lastSelected stays unchanged, so the next click tries
			// again.
			if(lastSelected!=t2)
			{
				int lv = JsonUtil.getInt (draglist.getSelectedValue(), "lvl" + (FuBenTeamWindow.grade + 1));
				if (PlayerData.getInstance ().data.lvl >= lv) {
					lastSelected = t2;
					AppFacade.getInstance().SendNotification("sFubenSwitch",lastSelected);
				}
			}

			awardPanel.GetComponent<UIGrid>().repositionNow = true;
		}
		public void BtnControl(int i)
		{
			// Returns early if initUI has not created the selection frames yet.
			if(spriteNormal == null)
				return;
			spriteNormal.gameObject.SetActive(i==0);
			spriteDifficult.gameObject.SetActive(i==1);
			spriteHell.gameObject.SetActive(i==2);
			// Grades 3 and 4 share the fourth frame.
			spriteNightmare.gameObject.SetActive(i==3||i==4);
		}

		private void onRecruit(GameObject go)
		{
			AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("fuBenRecruit"));
		}
		
		private void onStartFuben(GameObject go)
		{
		    int index = 0;
			// Sends the id stored under grade.<grade> in myData, followed by a fixed 0.
			AppFacade.getInstance ().SendNotification ("sFubenInto", new List<int>{ JsonUtil.getInt(FuBenTeamWindow.myData, "grade." + FuBenTeamWindow.grade),index});
		}	
				
		private void onPrepare(GameObject go)
		{
			// The button text acts as the state. updateState shows 102622 while the player is not
			// ready, and pressing that sends true. Any other text sends false.
			if(btnPrepare.getText() == LanUtil.getValue("102622"))
				AppFacade.getInstance().SendNotification("sFubenPrepare", true);	
			else
				AppFacade.getInstance().SendNotification("sFubenPrepare", false);				
		}
		
		//离队
		private void onExit(GameObject go)
		{
			AppFacade.getInstance().SendNotification("sExitTeam");
			destroy();
		}
		
		private void dragChange(GameObject g)
		{
			// Entries without a grade field hide the difficulty buttons and keep the current
			// grade. Other entries replay the grade as a click; grade 4 gets no click here.
			Dictionary<string, object> value = draglist.getSelectedValue() as Dictionary<string,object>;
			lblName.text = value["name"].ToString();
			bool init = JsonUtil.getString(value, "grade") != null;
			btnNormal.gameObject.SetActive(init);
			btnDifficult.gameObject.SetActive(init);
			btnHell.gameObject.SetActive(init);
			btnNightmare.gameObject.SetActive(init);
			if(!init)
				onClick(null);
			else
			{
				if(FuBenTeamWindow.grade == 0)
				{
					this.onClick(btnNormal.gameObject);
				}
				else if(FuBenTeamWindow.grade == 1)
				{
					this.onClick(btnDifficult.gameObject);
				}
				else if(FuBenTeamWindow.grade == 2)
				{
					this.onClick(btnHell.gameObject);
				}
				else if(FuBenTeamWindow.grade == 3)
				{
					this.onClick(btnNightmare.gameObject);
				}
			}
			
			
			// Restarts check's countdown.
			count = 5;
		}
		private void check()
		{
			
			// Five calls after a list change, it sends sFubenSwitch for selectedId once and
			// removes itself from the default frame timer.
			count--;
			if(count>0)return;

			AppFacade.getInstance().SendNotification("sFubenSwitch",FuBenTeamWindow.selectedId);
			FrameTimerManager.getTimer("default").remove (check);

		}

		public override void show ()
		{
			base.show ();
			// mediator stays null until initUI has run. On a later show the mediator is registered
			// again and team info is requested with the same rules as in initUI.
			if(mediator != null)
			{
				AppFacade.getInstance().RegisterMediator(mediator);
				if(!makeTeam || PlayerData.getInstance().data.teamVo.hasTeam == false || PlayerData.getInstance().data.teamVo.team_state != 2)
				{
					makeTeam = true;
					if(PlayerData.getInstance().data.teamVo.hasTeam == false ||(PlayerData.getInstance().data.teamVo.hasTeam == true && PlayerData.getInstance().data.teamVo.isLeager == true))
					{
						AppFacade.getInstance().SendNotification("sFubenTeamInfo", FuBenTeamWindow.selectedId);
					}
				}
				else
					AppFacade.getInstance().SendNotification("sFubenTeamInfo2");
			} 
		}
		
		public void updateTeam()
		{
			btnRecruit.gameObject.SetActive(PlayerData.getInstance().data.teamVo.isLeager);
			btnStart.gameObject.SetActive(PlayerData.getInstance().data.teamVo.isLeager);
			btnPrepare.gameObject.SetActive(!PlayerData.getInstance().data.teamVo.isLeager);
			btnExit.gameObject.SetActive(!PlayerData.getInstance().data.teamVo.isLeager);
			
			// The member list is copied and padded with nulls up to three, so the three cells can
			// be indexed directly. For example, one member gives canRecruitNum 2 and two empty
			// cells.
			List<TeamMemVo> mems = new List<TeamMemVo>(PlayerData.getInstance().data.teamVo.mems);
			canRecruitNum = 3 - mems.Count;
			for(int i=mems.Count; i< 3; i++)
				mems.Add(null);
			
			member1.setValue(mems[0]);
			member2.setValue(mems[1]);
			member3.setValue(mems[2]);
		}
		
		public void updateState(Proto.Proto80100404 data)
		{	
			// Can be called before initUI has built the cells.
			if(cellList == null)
				return;
			Proto.ProtoFBReadyInfo info;
			int len = data.ready_info.Count;
			int len1 = cellList.Count;
			FuBenTeamCell cell;
			for(int i=0; i<len; i++)
			{
				info = data.ready_info[i];
				for(int j=0; j<len1; j++)
				{
					cell = cellList[j];
					// Ready states are matched to cells by role id; empty cells have null data and
					// are skipped.
					if((cell.data != null) && (cell.data as TeamMemVo).id == info.role_id)
					{
						cell.updateState(info.is_ready);
					}
				}
				// The player's own entry flips the prepare button text between 102621 and 102622,
				// which onPrepare reads back.
				if(info.role_id == PlayerData.getInstance().data.roleId)
				{
					if(info.is_ready)
						btnPrepare.setText(LanUtil.getValue("102621"));
					else
						btnPrepare.setText(LanUtil.getValue("102622"));
				}
			}
		}

		public void setLeftTimes(List<Proto.ProtoFBUseTimes> list)
		{
			Proto.ProtoFBUseTimes info;
			int len = list.Count;
			int len1 = cellList.Count;
			FuBenTeamCell cell;
			for(int i=0; i<len; i++)
			{
				info = list[i];
				for(int j=0; j<len1; j++)
				{
					cell = cellList[j];
					// Matches each use-count entry to a cell by role id, skipping empty cells.
					if((cell.data != null) && (cell.data as TeamMemVo).id == info.role_id)
					{
						cell.setLeftTimes(info);
					}
				}
			}
		}
		
		/// <summary>
		/// Tick at which the recruit cooldown ends, set to 30 ticks after the last recruit-all. It
		/// is static, so the end time outlives the window.
		/// </summary>
		private static int tick = 0;
		private int cdTime = 0;
		private void onRecruitAll(GameObject g)
		{
			AppFacade.getInstance().SendNotification("sFubenRecruitAll");
			tick = GlobalVar.cur_tick + 30;
			CountDown();
		}
		
		private void CountDown()
		{
			// Right after onRecruitAll this gives 30, and "(30)" is appended to the current button
			// text.
			cdTime = tick - GlobalVar.cur_tick;
			btnRecruit.enable = false;
			btnRecruit.setText(btnRecruit.getText () + "(" + cdTime + ")");
			FrameTimerManager.getTimer("default").add (1, 0, OnCDTimer);
		}
		
		private void OnCDTimer()
		{
			// Counts down once per timer call. Below 1 it resets the text to 102398, enables the
			// button and removes this callback.
			cdTime = cdTime -1;
			if(cdTime < 1)
			{
				btnRecruit.setText(LanUtil.getValue("102398"));
				btnRecruit.enable = true;
				FrameTimerManager.getTimer("default").remove (OnCDTimer);
			}
			else
				btnRecruit.setText(LanUtil.getValue("102398") + "("+ cdTime  + ")");
		}

		public override void destroy ()
		{
			// The cooldown callback is removed before teardown so it cannot update the button
			// after the window is gone.
			FrameTimerManager.getTimer("default").remove(OnCDTimer); 
			// Clears the AI dungeon id so the next window opens without its override.
			AIFuBenData.getInstance().fubenID="";
			LoadManager.getInstance().removeResource(UrlManager.ModelPath("fubenTeam","uiatlas"));
			base.destroy ();
			// Only a leader outside a dungeon resets makeTeam and tells member windows to close.
			if(PlayerData.getInstance().data.teamVo.isLeager == true)
			{
				if(FuBenUtil.isFuben() == false)
				{
					makeTeam = false;
					//队长关单组队窗口后清除未关闭的队员窗口
					AppFacade.getInstance().SendNotification("sTeamerCloseWindow");
				}
			}

			// Removed by name string, which must match the name the mediator registered under.
			AppFacade.getInstance().RemoveMediator ("FuBenTeamMediator");
		}
		public void CountDownBtn(int time)
		{
			// Passes the time to each of the three member cells' ChangeBtnColor.
			int len = cellList.Count;
			for(int i = 0;i<len;i++)
			{
				FuBenTeamCell cell =  cellList[i];
				cell.ChangeBtnColor(time);
			}
		}
		
	}
}
