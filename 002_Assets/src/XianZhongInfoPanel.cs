/*
 * Panel listing tasks that are either collected or fought, with their progress. setData builds one
 * row per task mid in a vertical scrollable grid, or updates an existing row's count and done
 * label. When the server reports every task finished, the grid is destroyed and only the
 * all-finished label remains. Clicking a row sends the player's role toward the matching creature.
 * The latest message is kept in the static data field so Start can apply it to a panel created
 * later.
 */
using UnityEngine;
using System.Collections ;
using System.Collections.Generic ;
using AssemblyCSharp ;


public class XianZhongInfoPanel : MonoBehaviour {
	public static XianZhongInfoPanel instance ;
	/// <summary>
	/// Maps a task mid to its LabelItems row, so a later message with the same mid updates that row
	/// instead of adding another.
	/// </summary>
	private Hashtable itemsHashTable = new Hashtable() ;
	private UIGrid lblGrid = null ;
	private UILabel lblAllFinish = null ;
	/// <summary>
	/// Once set from finish_flag, every later setData call only shows the all-finished label.
	/// </summary>
	private bool finishFlag = false ;
	private class LabelItems {
		public bool _isFinished = false ;
		public UILabel _lblNum = null ;
		public UILabel _lblWanCheng = null ;
	}
	public static Proto.Proto80400370 data = null ;

	/// <summary>
	/// Sets the static instance whenever this component is constructed, so each new panel replaces
	/// the previous reference.
	/// </summary>
	public XianZhongInfoPanel() {
		instance = this ;
	}
	void Start () {
		transform.localPosition = new Vector3(30, -70) ;
		UISprite uibgPanel = UICreate.createUISprite(gameObject, "infoBg", 0, 0, null, null);
		uibgPanel.SetDimensions(250, 197, 1);
		uibgPanel.depth = -1;

		UILabel lblDesc = UICreate.createLabel(gameObject, LanUtil.getValue(107517), -33, 73, 100, 30, 20) ;
		lblDesc.color = new Color(83f / 255f, 202f / 255f, 230f / 255f) ;
		lblDesc.effectStyle = UILabel.Effect.Outline ;
		lblDesc.depth = 2 ;

		lblAllFinish = UICreate.createLabel(gameObject, LanUtil.getValue(107518), -105, -10, 100, 30, 20) ;
		lblAllFinish.color = new Color(255f / 255f, 245f / 255f, 74f / 255f) ;
		lblAllFinish.effectStyle = UILabel.Effect.Outline ;
		lblAllFinish.gameObject.SetActive(false) ;

		GameObject scrollViewHol = new GameObject();
		scrollViewHol.transform.parent = transform ;
		scrollViewHol.transform.localScale = Vector3.one;
		scrollViewHol.transform.localPosition = Vector3.zero;
		scrollViewHol.name = "scrollView";
		UIPanel panel = scrollViewHol.AddComponent<UIPanel>();
		UIScrollView uiScrollView = scrollViewHol.AddComponent<UIScrollView>();
		panel.clipping = UIDrawCall.Clipping.SoftClip;
		panel.clipSoftness = new Vector2(2f, 2f) ;
		// The clip region is 250 by 140, centred 20 units below the panel; rows beyond it are
		// reached by scrolling.
		panel.baseClipRegion = new Vector4(0, -20, 250, 140);
		panel.depth = 2;
		uiScrollView.movement = UIScrollView.Movement.Vertical;
		
		GameObject gridHol = new GameObject();
		gridHol.transform.parent = scrollViewHol.transform;
		gridHol.transform.localScale = Vector3.one;
		gridHol.transform.localPosition = new Vector3(0, 30, 0);
		gridHol.name = "grid";
		lblGrid = gridHol.AddComponent<UIGrid>();
		lblGrid.cellWidth = 100;
		lblGrid.cellHeight = 25;
		lblGrid.arrangement = UIGrid.Arrangement.Vertical ;
		// The drag component and the large collider let a drag anywhere over the grid scroll the
		// view.
		UIDragScrollView uiDragScrollView = lblGrid.gameObject.AddComponent<UIDragScrollView>();
		BoxCollider collider = lblGrid.gameObject.AddComponent<BoxCollider>();
		uiDragScrollView.scrollView = uiScrollView;
		collider.size = new Vector3(300, 300, 1); ;

		// Applies a message that arrived before this panel was started.
		if(XianZhongInfoPanel.data != null)
			setData(XianZhongInfoPanel.data) ;
	}

	
	/// <summary>
	/// Start must have run first, because lblGrid and lblAllFinish are created there.
	/// </summary>
	public void setData(Proto.Proto80400370 data) {
		if(finishFlag) {
			lblAllFinish.gameObject.SetActive(true) ;
			return ;
		}

		for(int i = 0;i < data.task_set.Count; i++) {
			string lblDesc = null ;
			Proto.ProtoLTItem item = data.task_set[i] ;
			if(itemsHashTable.ContainsKey(item.mid)) {
				LabelItems items = itemsHashTable[item.mid] as LabelItems ;
				// A row's done state follows finish_num == need_num. For example, 3/5 keeps the
				// done label hidden and 5/5 shows it. A row already marked done that drops back
				// below need_num hides the label again.
				if(!items._isFinished) {
					lblDesc = "(" + item.finish_num + "/" + item.need_num + ")" ;
					items._lblNum.text = lblDesc ;
					if(item.finish_num == item.need_num) {
						items._lblWanCheng.alpha = 1.0f ;
						items._isFinished = true ;
					}
				}
				else {
					lblDesc = "(" + item.finish_num + "/" + item.need_num + ")" ;
					items._lblNum.text = lblDesc ;
					if(item.finish_num != item.need_num) {
						items._lblWanCheng.alpha = 0.0f ;
						items._isFinished = false ;
					}
				}
			}
			else {
				// The current row count names the new row; for example, the third row added is
				// named item2.
				int count = itemsHashTable.Count ;
				GameObject holItem = new GameObject();
				holItem.transform.parent = lblGrid.gameObject.transform;
				holItem.transform.localScale = Vector3.one;
				holItem.transform.localPosition = Vector3.zero;
				holItem.name = "item" + count.ToString();
				UISprite bg = UICreate.createUISprite(holItem, "infoBg", -42, 0) ;
				bg.type = UISprite.Type.Simple ;
				bg.SetDimensions(155, 20, 1) ;
				bg.depth = 1 ;
				bg.alpha = 0.1f ;
				BoxCollider bgBoxCollider = bg.gameObject.AddComponent<BoxCollider>();
				bgBoxCollider.size = new Vector3(155, 20, 1);
				UIEventListener listener = UIEventListener.Get(bg.gameObject); 
				// item is declared inside the loop body, so each handler captures its own task's
				// mid.
				listener.onClick = delegate(GameObject gg) {
					OnClick(item.mid) ;
				};
				lblDesc = "" ;
				// The task name is read from the robot config under the key "<mid>.name" and shown
				// underlined.
				string name = JsonUtil.getString(ConfigManager.getInstance().getMiniJson("robot"), item.mid + ".name");
				UISprite image = UICreate.createUISprite(holItem, "dian_biaoshi1", -110, 0) ;
				if(FightControl.canCollect(item.mid+"")) {
					lblDesc = LanUtil.getValue(107520);
				}
				else {
					lblDesc = LanUtil.getValue(107521);
				}

				LabelItems items = new LabelItems() ;
				UILabel lblCountDesc = UICreate.createLabel(holItem, lblDesc, -100, 0, 100, 30, 20) ;
				lblCountDesc.effectStyle = UILabel.Effect.Outline ;
				lblCountDesc.effectDistance = new Vector2(0.6f, 0.6f) ;
				lblCountDesc.color = new Color(0f / 255f, 255f / 255f, 0f / 255f) ;
				lblDesc = "[u]" + name + "[/u]";
				UILabel lblName = UICreate.createLabel(holItem, lblDesc, -63, 0, 100, 30, 20);
				lblName.effectStyle = UILabel.Effect.Outline ;
				lblName.effectDistance = new Vector2(0.6f, 0.6f) ;
				lblDesc = "(" + item.finish_num + "/" + item.need_num + ")" ;
				UILabel lblNum = UICreate.createLabel(holItem, lblDesc, -7, 0, 100, 30, 20);
				lblNum.effectStyle = UILabel.Effect.Outline ;
				lblNum.effectDistance = new Vector2(0.6f, 0.6f) ;
				lblNum.color = new Color(0f / 255f, 255f / 255f, 0f / 255f) ;
				items._lblNum = lblNum ;
				UILabel lblWanCheng = UICreate.createLabel(holItem, LanUtil.getValue(107519), 60, 0, 100, 30, 20) ;
				lblWanCheng.color = new Color(255f / 255f, 245f / 255f, 74f / 255f) ;
				lblWanCheng.effectStyle = UILabel.Effect.Outline ;
				lblWanCheng.effectDistance = new Vector2(0.6f, 0.6f) ;
				lblWanCheng.fontSize = 16 ;
				items._lblWanCheng = lblWanCheng ;

				itemsHashTable.Add(item.mid, items) ;
				if(item.need_num == item.finish_num)
					lblWanCheng.alpha = 1.0f ;
				else
					lblWanCheng.alpha = 0.0f ;
			}
		}

		// The grid is detached before Destroy because Unity destroys objects at the end of the
		// frame, and detaching removes it from the hierarchy at once. lblGrid is set to null so
		// the rows are never touched again.
		if(1 == data.finish_flag) {
			finishFlag = true ;
			if(lblGrid != null) {
				UIGrid deleteGridItem = lblGrid ;
				lblGrid.transform.parent = null ;
				lblGrid = null ;
				GameObject.Destroy(deleteGridItem.gameObject) ;
			}
			lblAllFinish.gameObject.SetActive(true) ;
		}
	}

	// 显示任务一条副本获得奖励的时候调用
	public void ShowMissionAwardsPanel(Proto.Proto80400371 msg) {
		// Reads the task from the static cached message, not from the rows. It opens a rewards
		// panel for the first task whose tid matches msg.task_id, passing need_num for both count
		// arguments. Nothing is shown when no data is cached or no task matches.
		Proto.Proto80400370 _data = data ;
		if(_data != null) {
			for(int i = 0;i < _data.task_set.Count; i++) {
				Proto.ProtoLTItem item = _data.task_set[i] ;

				if(msg.task_id == item.tid) {
					string descCount = "" ;
					if(FightControl.canCollect(item.mid+"")) {
						descCount = LanUtil.getValue(107520);
					}
					else {
						descCount = LanUtil.getValue(107521);
					}
					string name = JsonUtil.getString(ConfigManager.getInstance().getMiniJson("robot"), item.mid + ".name");
					MissionRewardsPanel panel = UICreate.create<MissionRewardsPanel>(transform.parent.gameObject, 100, -70, 0);
					panel.SetRewardsInfo(descCount, name, item.need_num, item.need_num, msg);
					break ;
				}
			}
		}
	}

	/// <summary>
	/// Finds the first AnimalPlayer whose cid string equals the mid and moves the role to it. It
	/// uses PRODUCE when that mid can be collected and FIGHT otherwise. If no creature matches, the
	/// role does not move.
	/// </summary>
	private void OnClick(int id) {
		Dictionary<string, ThingPlayer> things = ThingUtil.things();
		foreach(KeyValuePair<string, ThingPlayer> kp in things) {
			AnimalPlayer pp = kp.Value as AnimalPlayer;
			if(pp == null)
				continue;
			if(pp.data.cid == id + "") {
				if(FightControl.canCollect(id+"")) {
					RolePlayer.getInstance().moveToObject(pp, RolePlayer.PRODUCE);
				}
				else {
					RolePlayer.getInstance().moveToObject(pp, RolePlayer.FIGHT);
				}
				break;
			}
		}
	}
}
