/*
 * Window that lists recharge rankings and the local player's own rank. OnStart builds the frame
 * and header, then sends a request notification. InitRankData receives the list and starts a
 * coroutine that builds one row at a time inside a clipped vertical scroll view, and NoneData
 * shows an empty message instead. The static instance is set in OnStart so other code can reach
 * the open window.
 */
using System.Collections;
using System.Collections.Generic;
using AssemblyCSharp;
using msg;
using UnityEngine;
using PureMVC.Interfaces;


public class RechargeRankWindow : SubWindow
{
	public static RechargeRankWindow instance;

	private UISprite BG;
	private UILabel rank;

	private RankRechargeList diamon_data = null;



	Color color1 = new Color(60/255f, 100/255f, 110/255f, 255/255f);

	protected override void OnStart ()
	{
		base.OnStart ();
		instance = this;
		setSize (600, 400);
		// The string returned for 310127 is itself used as the lookup key for the title.
		this.abt = LanUtil.getValue (LanUtil.getValue (310127));

		BG = UICreate.createUISprite (content, "board2", 300f, -105f);
		BG.SetDimensions (570, 340);

		var template = UICreate.createUISprite (BG.gameObject, "board1", 0f, 148f);      
		template.SetDimensions (570, 42);
		template.depth = BG.depth + 1;
	
		UICreate.createLabelType (template.gameObject, LanUtil.getValue (LanUtil.getValue (310128)), 127, 0, 0, 1, 1, 20);

		var overT = UICreate.createLabel (content, LanUtil.getValue (201006), 390, -300, 100, 30, 24);
		overT.fontSize = 24;
		overT.color = color1;
		overT.effectStyle = UILabel.Effect.None;

		rank = UICreate.createLabel (overT.gameObject, LanUtil.getValue (201007), 110, 0, 100, 30, 24);
		rank.color = color1;
		rank.effectStyle = UILabel.Effect.None;

		// Asks for the rank data. The reply is expected to come back through InitRankData or
		// NoneData.
		AppFacade.getInstance ().SendNotification ("sGetRankAttackList", 65536);
	}
	protected override void OnLaterStart ()
	{
		base.OnLaterStart ();
		AddReaderQ (5);
	}
	
	public void InitRankData (RankRechargeList list)
	{
		diamon_data = list;
		// Starting the coroutine by its name string means renaming SetDiamonList would fail only
		// at runtime.
		StartCoroutine ("SetDiamonList");
	}
	
	IEnumerator SetDiamonList ()
	{
		// The scroll view is created here rather than in OnStart, so it exists only once data has
		// arrived.
		var scrollView = UICreate.createGameObject (this.content, 133, 4).AddComponent<UIScrollView> ();
		scrollView.name = "contentScrollView";
		var dragPanel = scrollView.GetComponent<UIPanel> ();
		dragPanel.depth = getParentDepth () + 1;
		dragPanel.clipping = UIDrawCall.Clipping.SoftClip;
		
		scrollView.movement = UIScrollView.Movement.Vertical;
		dragPanel.baseClipRegion = new Vector4 (165f, -128f, 560f, 290f);
		
		GameObject tableColumn = UICreate.createGameObject (scrollView.gameObject, 170, -15);
		
		bool IsMine = false;
		for (int i=0; i < diamon_data.list.Count; i++) {
			
			// Rows are spaced 62 units apart, so row i sits at y = -62*i; for example, row 3 is at
			// -186.
			GameObject nameObj = UICreate.createGameObject (tableColumn, 0f, -i * 62);
			BoxCollider bc = nameObj.AddComponent<BoxCollider> ();
			bc.size = new Vector2 (605, 60);
			
			GameObject bgUtil = UICreate.createGameObject (nameObj, 0f, 0f);
			SetDragScrollView (i, bgUtil, nameObj);
			
			nameObj.AddComponent<RankRechargeUtil> ().setData (diamon_data.list [i].human);
			
			GameObject dimaon = UICreate.createGameObject (nameObj, 223, 0f, 0f);
			UILabel name1 = UICreate.createLabel (dimaon.gameObject, diamon_data.list [i].recharge.ToString (), 0, 0, 100, 30, 20);
			name1.pivot = UIWidget.Pivot.Center;
			name1.transform.localPosition = Vector2.zero;
			name1.color = color1;
			name1.effectStyle = UILabel.Effect.None;

			// For the player's own entry, the label shows the entry's index field, not the loop
			// position.
			if (PlayerData.getInstance ().data.roleId == diamon_data.list [i].human.objId) {
				IsMine = true;
				rank.text = string.Format (LanUtil.getValue (201014), diamon_data.list [i].index);
			}
			// Waiting 0.01s per row spreads row creation across frames instead of building the
			// whole list at once.
			yield return new WaitForSeconds (0.01f);
			
		}
		// If no entry matched the player, the label falls back to its default text.
		if (!IsMine) {
			rank.text = LanUtil.getValue (201007);
		}
	}
	
	/// <summary>
	/// Rows 0 to 2 get medal sprites, and later rows get a number label of i+1 (for example, i=3
	/// shows "4"). Each row also gets a divider 30 units below the row's base object and a
	/// UIDragScrollView, so dragging a row scrolls the list.
	/// </summary>
	private void SetDragScrollView (int i, GameObject bgUtil, GameObject parent)
	{
		if (i == 0) {

			UICreate.createUISprite (bgUtil.gameObject, "iconx_paihang1", -245, 0f).SetDimensions(52,47);
			
		} else if (i == 1) {

			UICreate.createUISprite (bgUtil.gameObject, "iconx_paihang2", -245, 0f).SetDimensions(52,47);
			
		} else if (i == 2) {

			UICreate.createUISprite (bgUtil.gameObject, "iconx_paihang3", -245, 0f).SetDimensions(52,47);
			
		} else {
			var name0 = UICreate.createLabel (parent, (i + 1).ToString (), -250, 0, 100, 30, 30);
			name0.color = color1;
			name0.effectStyle = UILabel.Effect.None;
		}
		
		var command = UICreate.createUISprite (parent, "Line", 0, 0);
		command.transform.localPosition = new Vector3 (0, bgUtil.transform.localPosition.y - 30);
		command.SetDimensions (590, 7);
		parent.gameObject.AddComponent<UIDragScrollView> ();
	}
	
	public override void destroy ()
	{
		base.destroy ();
	}

	/// <summary>
	/// Logs the message, then shows the same key looked up twice as a centered label on the
	/// background.
	/// </summary>
	internal void NoneData ()
	{
		DebugManager.Log (LanUtil.getValue (310129));
		var nameObj = UICreate.createLabelType (BG.gameObject, LanUtil.getValue (LanUtil.getValue (310129)), 124, 0, 0, 300, 60, 25);
		nameObj.pivot = UIWidget.Pivot.Center;
		nameObj.transform.localPosition = Vector2.zero;
	}
}
