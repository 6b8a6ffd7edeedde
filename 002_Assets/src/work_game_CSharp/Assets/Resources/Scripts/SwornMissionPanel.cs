/*
 * Renders the sworn-group mission tab: three mission rows, a shared score bar and three reward
 * chests placed along that bar. init builds the widgets once, and setData stores the server reply.
 * setUIData draws only when both have happened, so whichever of the two comes last fills the view.
 * Each Mission row owns its label, go button, tick marks and member names, and reads its kill
 * target and destination from the task config. Atlas sprites that need releasing are collected in
 * cleanList, which the owning window cleans on destroy.
 */
using System;
using System.Collections.Generic;

using Proto;

using AssemblyCSharp;

using UnityEngine;

public class SwornMissionPanel : MonoBehaviour, ITabbed
{
	/// <summary>
	/// Public so SwornWindow.destroy can Clean and then clear every atlas sprite added here. Each
	/// Mission keeps its own separate cleanList, which is not part of this one.
	/// </summary>
	public List<UIAtlasSimpleBg> cleanList = new List<UIAtlasSimpleBg>();
	private Proto50101707 data;
	private List<Mission> missionList = new List<Mission>();
	private ProgressBar bar;
	private List<UIAtlasSimpleBg> chestList = new List<UIAtlasSimpleBg>();
	private List<UILabel> chestLabelList = new List<UILabel>();
	private UIAtlasSimpleBg triangle;
	private List<UIEffect> effectList = new List<UIEffect>();
	/// <summary>
	/// Set right after createChildren, so widgets are built only once and setUIData knows they
	/// exist.
	/// </summary>
	private bool isCreate = false;
	
	public void init()
	{
		// This notification is sent on every call, before the build guard, so an already built
		// panel still reacts to the current sworn state.
		if (SwornUtil.isSworned)
			AppFacade.getInstance().SendNotification("sOpenSwornMissionPanel");
		else
			AppFacade.getInstance().SendNotification("returnSwornPanel");

		if (isCreate) return;
		if (!isCreate) {
			createChildren();
			isCreate = true;
			// Draws at once if setData already delivered data; otherwise setUIData returns early
			// and the drawing happens when setData arrives.
			setUIData();
		}
	}

	protected void createChildren()
	{
		UISprite board = UICreate.createUISprite(gameObject, "defaultBaseboard3", 461f, -176f);
		board.SetDimensions(924, 330);

		UIAtlasSimpleBg plus_scroe = UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("sworn", "plus_scroe"), 123, -394, 1, 1, 0);
		cleanList.Add(plus_scroe);

		UIAtlasSimpleBg rule = UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("sworn", "rule"), 879, -412, 1, 1, 0);
		rule.depth = 1;
		cleanList.Add(rule);

		// The collider is sized to the rule sprite so that a click on it opens the rules tip.
		BoxCollider boxCollider = rule.gameObject.AddComponent<BoxCollider>();
		boxCollider.size = new Vector3(rule.width, rule.height);
		UIEventListener.Get(boxCollider.gameObject).onClick = delegate(GameObject go) {
			TipsPanel.getInstance().ShowWindow(LanUtil.getValue(110731), LanUtil.getValue(110733));
		};

		bar = UICreate.createProgressBar(this.gameObject);
		bar.name = "bar";
		bar.setLocation(243, -396);
		bar.setSize(478, 25);
		bar.setDepth(2);
		bar.styleName = "ProgressBarGreen";
		bar.setLabelPosition(new Vector3(518, 0, 0));
		bar.setText("");

		// Parented to the bar and parked at y -1000 until setUIData moves it to the score
		// position.
		triangle = UICreate.createUIAtlasSimpleBg(bar.gameObject, UrlManager.ModuleAtlasPath("sworn", "triangle"), 0, -1000);
		cleanList.Add(triangle);

		// Each pass makes one mission row (rows 106 units apart, backgrounds bb1 to bb3) and one
		// chest on the bar with its star effect and threshold label. Index 0 to 2 lines up across
		// missionList, chestList, effectList and chestLabelList.
		for (int i=0;i<3;i++) {
			UIAtlasSimpleBg missionBg = UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("sworn", "bb" + (i+1)), 462, -68-106*i, 1, 1, 0);
			missionBg.depth = 1;
			cleanList.Add(missionBg);

			UISprite titleBG = UICreate.createUISprite(missionBg.gameObject, "titleBg4", -246, 0);
			titleBG.depth = 2;
			titleBG.SetDimensions(350, 33);

			Mission mission = new Mission(missionBg.gameObject);
			missionList.Add(mission);

			// Chest x is 165+151*i in bar space, giving 165, 316 and 467. All three chests share
			// the openChest handler.
			UIAtlasSimpleBg chest = UICreate.createUIAtlasSimpleBg(bar.gameObject, UrlManager.ModuleAtlasPath("sworn", "chest_close"), 165+151*i, 3, 1, 1, 0);
			chest.depth = 5;
			UIEffect stars = UICreate.createEffect(chest.gameObject, UrlManager.ModelPath("GUI_BX_stars", "effects"));
			stars.gameObject.SetActive(false);
			effectList.Add(stars);

			boxCollider = chest.gameObject.AddComponent<BoxCollider>();
			boxCollider.size = new Vector3(chest.width, chest.height);
			UIEventListener.Get(boxCollider.gameObject).onClick = openChest;
			cleanList.Add(chest);
			chestList.Add(chest);

			UILabel lblChestCondition = UICreate.createLabel(bar.gameObject, "", 162+152*i, 37);
			lblChestCondition.name = "lblChestOpenCondition";
			lblChestCondition.effectStyle = UILabel.Effect.Outline;
			lblChestCondition.applyGradient = true;
			lblChestCondition.gradientTop = Color.white;
			lblChestCondition.gradientBottom = new Color32(255, 195, 0, 255);
			chestLabelList.Add(lblChestCondition);
		}
	}

	/// <summary>
	/// Finds the clicked chest by comparing its component against chestList. It then opens the
	/// preview with that chest's threshold (i+1) times the member count, the chest index, and a
	/// flag that is true when the chest is already in reward_index or its threshold number is above
	/// score divided by count.
	/// </summary>
	private void openChest(GameObject go)
	{
		UIAtlasSimpleBg chest = go.GetComponent<UIAtlasSimpleBg>();
		for (int i=0;i<chestList.Count;i++) {
			if (chest == chestList[i]) {
				bool enable = data.reward_index.Contains(i) || i+1 > data.score/data.name_list.Count;
				SwornChestPreview.getInstance().showWindow((i+1)*data.name_list.Count, i, enable);
			}
		}
	}
	
	/// <summary>
	/// Returns early until both the widgets and data exist. The bar maximum is three times the
	/// member count: with 2 names the chest labels read 2, 4 and 6, and the maximum is 6.
	/// </summary>
	private void setUIData()
	{    
		if (!isCreate || data == null) return;
		// Fills at most the three rows that were built, even if more tasks arrive.
		for (int i=0;i<data.brother_task.Count && i<3; i++) {
			missionList[i].setData(data.brother_task[i], data.name_list);
		}
		for (int i=0;i<3; i++) {
			chestLabelList[i].text = (i+1)*data.name_list.Count + "";
		}
		bar.setMax(3*data.name_list.Count);
		bar.setValue(data.score);
		bar.setText(data.score + "/" + 3*data.name_list.Count);
		// Uses integer math: with a maximum of 6 and a score of 3, 463*3/6 is 231, so the marker
		// sits at x 243. A score of 0 puts it at x 1 instead.
		if (data.score != 0)
			triangle.transform.localPosition = new Vector3(12+463*data.score/(3*data.name_list.Count), -21);
		else
			triangle.transform.localPosition = new Vector3(1, -21);
		// Claimed indexes show the open sprite with no effect, and unclaimed chests whose
		// threshold is reached sparkle. With 2 names and a score of 3, score/2 is 1, so only chest
		// 0 can sparkle.
		for (int i=0;i<chestList.Count;i++) {
			if (data.reward_index.Contains(i)) {
				chestList[i].spriteName = "chest_open";
				chestList[i].MakePixelPerfect();
				effectList[i].gameObject.SetActive(false);
			} else if (i+1 <= data.score/data.name_list.Count) {
				effectList[i].gameObject.SetActive(true);
			} else
				effectList[i].gameObject.SetActive(false);
		}
	}
	
	/// <summary>
	/// Called by the window each time the server sends mission data; it may arrive before init has
	/// built the widgets.
	/// </summary>
	internal void setData(Proto50101707 msg)
	{
		data = msg;
		setUIData();
	}
	
	public void dispose() {}
	
	public bool isCreated() { return isCreate;	}	
	
	public string getTitle() { return LanUtil.getValue(110705); }

	public string getEnglishTitle() { return "SwornMissionPanel"; }

	/// <summary>
	/// One mission row drawn onto a background the panel created. setData must run before the go
	/// button's timer reads config.
	/// </summary>
	public class Mission
	{
		private UILabel lblMission;
		private Button btnGo;
		private List<UILabel> playerNameList = new List<UILabel>();
		private List<UIAtlasSimpleBg> nikes = new List<UIAtlasSimpleBg>();
		private List<UIAtlasSimpleBg> cleanList = new List<UIAtlasSimpleBg>();
		private UIAtlasSimpleBg missionComplete;
		private Dictionary<string, object> config;
		public Mission(GameObject parent)
		{
			lblMission = UICreate.createLabel(parent, "", 0, 0);
			lblMission.depth = 3;
			lblMission.name = "mission";
			lblMission.effectStyle = UILabel.Effect.None;
			lblMission.pivot = UIWidget.Pivot.Center;
			lblMission.transform.localPosition = new Vector3(-248, -1);

			btnGo = UICreate.createButton(parent, LanUtil.getValue(110722), 25, 0, 154, 56);
			btnGo.setDepth(3);
			btnGo.setSize(102, 48);
			btnGo.onClick = move;

			missionComplete = UICreate.createUIAtlasSimpleBg(parent, UrlManager.ModuleAtlasPath("sworn", "mission_complete"), 187, 0, 1, 1, 0);
			missionComplete.depth = 3;
			cleanList.Add(missionComplete);
			missionComplete.gameObject.SetActive(false);
			// Creates three name slots 27 units apart, each with a tick that setData shows for
			// finished players.
			for (int i=0;i<3;i++) {
				UIAtlasSimpleBg nike = UICreate.createUIAtlasSimpleBg(parent, UrlManager.ModuleAtlasPath("sworn", "nike"), 290, 28-27*i, 1, 1, 0);
				nike.depth = 3;
				nike.gameObject.SetActive(false);
				nikes.Add(nike);
				cleanList.Add(nike);
				UILabel playerName = UICreate.createLabel(parent, "", 306, 26-27*i);
				playerName.name = "playerName";
				playerName.depth = 3;
				playerName.effectStyle = UILabel.Effect.None;
				playerNameList.Add(playerName);
			}
		}

		/// <summary>
		/// Stops HookControl, schedules moveTo on the frame timer and asks the menu to open the
		/// Sworn module.
		/// </summary>
		private void move(GameObject go)
		{
			HookControl.Instance.Stop();
			FrameTimerManager.getInstance().add(3, 30, moveTo);
			AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("Sworn", 0, 2));
		}

		/// <summary>
		/// Reads the config's position list as scene id, x and y. The timer entry stays registered
		/// until the player's actionType is something other than RolePlayer.HOOK; then moveTo
		/// removes itself.
		/// </summary>
		private void moveTo()
		{
			List<object> position = JsonUtil.getMiniObject(config, "position") as List<object>;
			WorldMapUtil.endPoint = new AutoRouteVO() {
                sceneId  = Convert.ToInt32(position[0]),
                action = RolePlayer.HOOK,
                thingId = 0,
                absolute = new Vector2(Convert.ToInt32(position[1]), Convert.ToInt32(position[2]))
            };
            WorldMapUtil.moveTo(WorldMapUtil.endPoint);
            if (GlobalVar.player.actionType != RolePlayer.HOOK)
                FrameTimerManager.getInstance().remove(moveTo);
		}

		/// <summary>
		/// The config is looked up by task_id in the mission table. finished_player holds slot
		/// indexes 0 to 2 into the tick and name lists, not names.
		/// </summary>
		internal void setData(ProtoBrotherTask task, List<string> nameList)
		{
			config = JsonUtil.getMiniObject(SwornUtil.getSwornMissionConfig(), task.task_id.ToString()) as Dictionary<string, object>;
			for (int i=0;i<task.finished_player.Count;i++)
			{
				nikes[task.finished_player[i]].gameObject.SetActive(true);
				playerNameList[task.finished_player[i]].color = Color.green;
			}
			for (int i=0;i<nameList.Count;i++)
			{
				playerNameList[i].text = "[u]" + nameList[i] + "[/u]";
			}
			// The complete stamp is shown once the number of finished players equals the number of
			// listed names.
			if (task.finished_player.Count == nameList.Count)
				missionComplete.gameObject.SetActive(true);

			// The colour is green when finished_num is 0 and red otherwise. The label shows
			// kill_num minus finished_num out of kill_num: 10 and 4 give 6 of 10.
			string color = (task.finished_num == 0) ? "[00ff00]" : "[ff0000]";
			int total = JsonUtil.getInt(config, "kill_num");
			lblMission.text = string.Format(LanUtil.getValue(110723), color, total-task.finished_num, total, JsonUtil.getString(config, "monster_name"));
		}
	}
}
