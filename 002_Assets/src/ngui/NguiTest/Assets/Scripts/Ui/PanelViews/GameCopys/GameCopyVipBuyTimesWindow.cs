/*
 * Shows how many extra entries a player can buy for one game copy at their current VIP level, and
 * at the next VIP level that raises that allowance, then lets them buy an entry or go upgrade VIP.
 * OnStart loads the atlas asynchronously and registers the mediator, and SetOpenData reads the
 * copy's config. SetOpenData must have run before the atlas callback, because initUI reads
 * configName and copyData. initUI builds the widgets hidden and then obtains the bought count,
 * either from cached PK data or by sending a request. rCopyVipBuyTimes stores that count, picks
 * one of four layouts and only then shows the window.
 */
using System;
using System.Collections.Generic;
using AssemblyCSharp;
using UnityEngine;

public class GameCopyVipBuyTimesWindow : SubWindow
{
	private UIAtlas atlas;
	private UILabel lblCurVip;
	private UILabel lblNextVip;
	private UILabel lblTip;

	private Button btnYes;
	private Button btnCancel;
	/// <summary>
	/// Entries already bought, taken from the CopyInfo message and subtracted from the current
	/// level's allowance.
	/// </summary>
	private int vipBuyTimes;
	/// <summary>
	/// Allowance per VIP level, indexed by level; each entry is read through ToString and
	/// int.Parse.
	/// </summary>
	private List<object> lsVipBuyTimes;

	private UISprite spCurVip;
	private UISprite spNextVip;
	/// <summary>
	/// Digit sprites are kept between refreshes, added when a level has more digits and hidden when
	/// it has fewer.
	/// </summary>
	private List<UISprite> lsSpCurVipLevel;
	private List<UISprite> lsSpNextVipLevel;

	private UISprite spJianTou;
	private string configName;

	private UIAtlasImage V1;
	private UIAtlasImage V2;

	private Dictionary<string, object> copyData;
	private int vipPrice;
	private string nameShow;

	protected override void OnStart ()
	{
		z = -550;
		// initUI only runs in this callback, so every widget field stays null until the atlas
		// arrives.
		LoadManager.getInstance ().LoadModuleResource (UrlManager.ModuleAtlasPath ("gameCopy").Replace ("?", ""), loadAtlas);
		AppFacade.getInstance ().RegisterMediator (new GameCopyVipBuyTimesMediator (this));
	}

	public override void SetOpenData (object data)
	{
		base.SetOpenData (data);

		// Used both as the config key and to pick the PK branch when it equals "3026000".
		configName = data.ToString ();
		copyData = GameCopyManager.getInstance ().getConfig (configName);
		// The "vipTimes" key is required; an absent key makes the dictionary indexer throw.
		lsVipBuyTimes = copyData ["vipTimes"] as List<object>;
		// Falls back to a price of 50 when the config has no "vipPrice".
		vipPrice = copyData.ContainsKey ("vipPrice") ? JsonUtil.getInt (copyData, "vipPrice") : 50;
		// Without "name", nameShow stays null and string.Format renders it as empty text in the
		// tip.
		if (copyData.ContainsKey ("name")) {
			nameShow = JsonUtil.getString (copyData, "name");
		}
	}

	private void loadAtlas (LoadParam param)
	{
		atlas = param.uiatlas;
		initUI ();
	}

	private void initUI ()
	{
		//background
		setSize (490, 286);

		//titlecontent
		abt = LanUtil.getValue (181017);
		updateReaderQ (3580);

		//container
		name = "GameCopyVipBuyTimesWindow";
		// Kept hidden until rCopyVipBuyTimes has chosen a layout, so the placeholder texts below
		// are not seen.
		setObjActive (gameObject, false);

		//背景
		UISprite spBackGround = UICreate.createUISprite (content.gameObject, "board2", 245, -42, null);
		spBackGround.SetDimensions (452, 196, -300);
		spBackGround.depth = -1;
		spBackGround.name = "BgContent";

		spCurVip = UICreate.createUISprite (content.gameObject, "VIP_quan1", 117, -10, null, atlas);
		spCurVip.depth = 1;

		V1 = UICreate.createUIAtlasImage (spCurVip.gameObject, UrlManager.ModuleAtlasPath ("vip", "VIP_NumberV"), -20, -2, 32, 33);
		V1.setDepth (2);

		//当前vip
		UILabel lblCurVipTitle = UICreate.createLabelType (spCurVip.gameObject, LanUtil.getValue (181018), 107, -40, -55, 80, 20, 20);
		lblCurVipTitle.depth = 2;
		lblCurVipTitle.effectStyle = UILabel.Effect.None;

		lblCurVip = UICreate.createLabelType (spCurVip.gameObject, "[3c646e]" + string.Format (LanUtil.getValue (181014), "[ff1400]" + 0 + "[-]", 1), 101, -70, -77, 80, 20, 20);
		lblCurVip.overflowMethod = UILabel.Overflow.ShrinkContent;

		lsSpCurVipLevel = new List<UISprite> ();

		spNextVip = UICreate.createUISprite (content.gameObject, "VIP_quan2", 366, -10, null, atlas);
		spNextVip.depth = 1;

		V2 = UICreate.createUIAtlasImage (spNextVip.gameObject, UrlManager.ModuleAtlasPath ("vip", "VIP_NumberV"), -20, -2, 32, 33);
		V2.setDepth (2);

		//下个vip

		lblNextVip = UICreate.createLabelType (spNextVip.gameObject, "[3c646e]" + string.Format (LanUtil.getValue (181016), 2), 101, -64, -77, 80, 20, 20);
		lblNextVip.overflowMethod = UILabel.Overflow.ShrinkContent;

		lsSpNextVipLevel = new List<UISprite> ();

		lblTip = UICreate.createLabelType (content, "[3c646e]" + string.Format (LanUtil.getValue (181016), 10), 101, 45, -123, 80, 20, 18);
		lblTip.overflowMethod = UILabel.Overflow.ShrinkContent;
		lblTip.effectStyle = UILabel.Effect.None;

		spJianTou = UICreate.createUISprite (content, "jiantou", 248, -14, null);
		spJianTou.depth = 2;

		btnYes = UICreate.createButton (content, LanUtil.getValue (181024), 352, -168, 154, 56, 28);
		btnYes.name = "btnYes";
		btnYes.setDepth (2);
		btnYes.onClick = onButton;
		btnYes.styleName = "ButtonOrange";

		btnCancel = UICreate.createButton (content, LanUtil.getValue (181025), 134, -168, 154, 56, 28);
		btnCancel.name = "btnCancel";
		btnCancel.styleName = "ButtonCancel";
		btnCancel.setDepth (2);
		btnCancel.onClick = onClose;

		// The PK copy reads its count synchronously from cached info; every other copy asks
		// through a notification carrying its entryID.
		if (configName == "3026000") {
			rCopyVipBuyTimes (new msg.CopyInfo (){ vipBuyTimes = GameCopyManager.getInstance ().pkCopyInfo.vipBuyTimes });
		} else {
			AppFacade.getInstance ().SendNotification ("sGeneralCopyInfo", JsonUtil.getInt (copyData, "entryID"));
		}
	}

	/// <summary>
	/// Layout choice: no times left with no better level gives setTimesFull, and no times left with
	/// a better level gives setUpgrate. Times left with no better level gives setNoVipUp, and times
	/// left with a better level gives setTimesBuy. Example: vipTimes [0,1,1,3], level 1, bought 1:
	/// left is 1-1=0, next upgrade is level 3 (3&gt;1), so setUpgrate.
	/// </summary>
	internal void rCopyVipBuyTimes (msg.CopyInfo body)
	{
		vipBuyTimes = body.vipBuyTimes;

		if (isCurVipTimesZero ()) {
			if (isNoVipTimesLeftAfterUpgrate ()) {
				setTimesFull ();
			} else {
				setUpgrate ();
			}
		} else {
			if (getTrueVIPLevel () == getNextVipUpgrate ()) {
				setNoVipUp ();
			} else {
				setTimesBuy ();
			}
		}

		setObjActive (gameObject, true);
		setCurVipBuyTimes ();
	}


	/// <summary>
	/// Only the current VIP circle is shown, centred, with a single close button.
	/// </summary>
	private void setTimesFull ()
	{
		setObjActive (btnYes.gameObject, false);
		setObjActive (btnCancel.gameObject, true);
		setObjPos (btnCancel.transform, new Vector3 (244, -174, 0));
		btnCancel.setText (LanUtil.getValue (106040));
		lblTip.text = "[3c646e]" + string.Format (LanUtil.getValue (181013));
		//这主要取决于getTrueLevel
		setCurVipBuyTimes ();

		setCurVipNum ();

		setObjActive (spCurVip.gameObject, true);
		setObjActive (spNextVip.gameObject, false);
		setObjActive (spJianTou.gameObject, false);
		setObjPos (spCurVip.transform, new Vector3 (244, -10, 0));
	}

	/// <summary>
	/// Each decimal digit becomes a "VIPwords_&lt;digit&gt;" sprite spaced 20 apart. Example: level
	/// 12 gives "VIPwords_1" at x 0 and "VIPwords_2" at x 20.
	/// </summary>
	private void setCurVipNum ()
	{
		int vipNum = getTrueVIPLevel ();


		int vipNumLength = vipNum.ToString ().Length;
		for (int i = 0; i < vipNumLength; i++) {
			if (i < lsSpCurVipLevel.Count) {
				lsSpCurVipLevel [i].gameObject.SetActive (true);
				lsSpCurVipLevel [i].spriteName = "VIPwords_" + vipNum.ToString ().Substring (i, 1);
			} else {
				lsSpCurVipLevel.Add (UICreate.createUISprite (spCurVip.gameObject, "VIPwords_" + vipNum.ToString ().Substring (i, 1), i * 20, -1, null));
				lsSpCurVipLevel [i].depth = 2;
			}
		}

		// A single digit shifts the V image left and the digit right so the pair sits centred.
		if (vipNumLength == 1) {
			V1.transform.localPosition = new Vector3 (-15, 0, 0);
			lsSpCurVipLevel [0].transform.localPosition = new Vector3 (15, -1, 0);
		}

		for (int i = vipNumLength; i < lsSpCurVipLevel.Count; i++) {
			lsSpCurVipLevel [i].gameObject.SetActive (false);
		}
	}

	/// <summary>
	/// A VIP whose remainTime is not positive counts as level 0 for every allowance lookup.
	/// </summary>
	private int getTrueVIPLevel ()
	{
		return VipInfoVO.getInstance ().remainTime > 0 ? VipInfoVO.getInstance ().vipLevel : 0;
	}

	private void setNextVipNum ()
	{
		int vipNum = getNextVipUpgrate ();


		int vipNumLength = vipNum.ToString ().Length;
		for (int i = 0; i < vipNumLength; i++) {
			if (i < lsSpNextVipLevel.Count) {
				lsSpNextVipLevel [i].gameObject.SetActive (true);
				lsSpNextVipLevel [i].spriteName = "VIPwords_" + vipNum.ToString ().Substring (i, 1);
				lsSpNextVipLevel [i].transform.localPosition = new Vector3 (15, -1, 0);
			} else {
				lsSpNextVipLevel.Add (UICreate.createUISprite (spNextVip.gameObject, "VIPwords_" + vipNum.ToString ().Substring (i, 1), i * 20, -1, null));
				lsSpNextVipLevel [i].depth = 2;
			}
		}

		if (vipNumLength == 1) {
			V2.transform.localPosition = new Vector3 (-15, 0, 0);
			lsSpNextVipLevel [0].transform.localPosition = new Vector3 (15, -1, 0);
		}

		for (int i = vipNumLength; i < lsSpNextVipLevel.Count; i++) {
			lsSpNextVipLevel [i].gameObject.SetActive (false);
		}
	}

	/// <summary>
	/// A single Yes button labelled with text 181020; onButton compares against that same text to
	/// detect upgrade mode.
	/// </summary>
	private void setUpgrate ()
	{
		setObjActive (btnYes.gameObject, true);
		setObjActive (btnCancel.gameObject, false);
		setObjPos (btnYes.transform, new Vector3 (244, -174, 0));
		btnYes.setText (LanUtil.getValue (181020));
		setCurVipBuyTimes ();
		lblNextVip.text = "[3c646e]" + string.Format (LanUtil.getValue (181016), GetVipTimes (getNextVipUpgrate ()));
		lblTip.text = "[3c646e]" + string.Format (LanUtil.getValue (181015), getNextVipUpgrate ());

		setCurVipNum ();
		setNextVipNum ();

		setObjActive (spCurVip.gameObject, true);
		setObjActive (spNextVip.gameObject, true);
		setObjActive (spJianTou.gameObject, true);
		setObjPos (spCurVip.transform, new Vector3 (117, -10, 0));
		setObjPos (spNextVip.transform, new Vector3 (366, -10, 0));
	}

	/// <summary>
	/// Both buttons and both circles with the arrow; the tip shows the price and the copy name.
	/// </summary>
	private void setTimesBuy ()
	{
		setObjActive (btnYes.gameObject, true);
		setObjActive (btnCancel.gameObject, true);
		setObjPos (btnYes.transform, new Vector3 (352, -174, 0));
		btnCancel.setText (LanUtil.getValue (181024));
		setObjPos (btnCancel.transform, new Vector3 (134, -174, 0));
		btnCancel.setText (LanUtil.getValue (181025));
		setCurVipBuyTimes ();
		lblNextVip.text = "[3c646e]" + string.Format (LanUtil.getValue (181016), GetVipTimes (getNextVipUpgrate ()));
		lblTip.text = "[3c646e]" + string.Format (LanUtil.getValue (181019), vipPrice.ToString (), nameShow);

		setCurVipNum ();
		setNextVipNum ();

		setObjActive (spCurVip.gameObject, true);
		setObjActive (spNextVip.gameObject, true);
		setObjActive (spJianTou.gameObject, true);
		setObjPos (spCurVip.transform, new Vector3 (117, -10, 0));
		setObjPos (spNextVip.transform, new Vector3 (366, -10, 0));
	}

	/// <summary>
	/// Times remain but no higher level raises the allowance, so only the current circle is shown,
	/// centred.
	/// </summary>
	private void setNoVipUp ()
	{
		setObjActive (btnYes.gameObject, true);
		setObjActive (btnCancel.gameObject, true);
		setObjPos (btnYes.transform, new Vector3 (352, -174, 0));
		btnCancel.setText (LanUtil.getValue (181024));
		setObjPos (btnCancel.transform, new Vector3 (134, -174, 0));
		btnCancel.setText (LanUtil.getValue (181025));
		setCurVipBuyTimes ();
		lblNextVip.text = "[3c646e]" + string.Format (LanUtil.getValue (181016), GetVipTimes (getNextVipUpgrate ()));
		lblTip.text = "[3c646e]" + string.Format (LanUtil.getValue (181019), vipPrice.ToString (), nameShow);

		setCurVipNum ();

		setObjActive (spCurVip.gameObject, true);
		setObjActive (spNextVip.gameObject, false);
		setObjActive (spJianTou.gameObject, false);
		setObjPos (spCurVip.transform, new Vector3 (244, -10, 0));
	}

	private void setCurVipBuyTimes ()
	{
		// Only an exact zero is drawn in red; a count above the allowance yields a negative number
		// shown as is.
		int curTimesLeft = GetVipTimes (getTrueVIPLevel ()) - vipBuyTimes;

		if (curTimesLeft == 0) {
			lblCurVip.text = "[3c646e]" + string.Format (LanUtil.getValue (181014), "[ff1400]" + 0 + "[-]", GetVipTimes (getTrueVIPLevel ()));
		} else {
			lblCurVip.text = "[3c646e]" + string.Format (LanUtil.getValue (181014), curTimesLeft, GetVipTimes (getTrueVIPLevel ()));
		}
	}

	/// <summary>
	/// Behaviour depends on the Yes button's text, so it must match the label that setUpgrate set.
	/// In upgrade mode it opens the privilege window for an active VIP and the purchase window
	/// otherwise, then closes this window.
	/// </summary>
	private void onButton (GameObject go)
	{
		if (btnYes.getText () == LanUtil.getValue (181020)) {
			if (VipInfoVO.getInstance ().remainTime > 0) {
				AppFacade.getInstance ().SendNotification ("menuOpen", LuaUtil.getModuleParam ("Lua_VipprivilegeWindow"));
			} else {
				AppFacade.getInstance ().SendNotification ("menuOpen", LuaUtil.getModuleParam ("Lua_ExtremeBuyVipWindow"));
			}
			onClose (null);
		} else {
			if (GetVipTimes (getTrueVIPLevel ()) - vipBuyTimes > 0) {
				// A failed isNewEnoughGold opens the charge prompt. A failed
				// isEnoughMoney(vipPrice, 2) asks for confirmation with needGold, and the purchase
				// runs only on confirm.
				if (MoneyConfig.isNewEnoughGold (vipPrice)) {
					if (MoneyConfig.isEnoughMoney (vipPrice, 2)) {
						gotoview ();
					} else {
						MyAlert.getInstance ().showWindow (string.Format (LanUtil.getValue (110105), MoneyConfig.needGold (vipPrice)), gotoview);
					}
				} else {
					ChargePromptWindow.getInstance ().ShowWindow (vipPrice, 1);
				}
			} else {
				//超过该副本vip购买次数上限
				FloatTextControl.addCenterMulti (LanUtil.getValue (181013));
			}
		}
	}

	/// <summary>
	/// Sends the purchase request; the reply itself is not handled in this class.
	/// </summary>
	private void gotoview ()
	{
		if (configName == "3026000") {
			AppFacade.getInstance ().SendNotification ("sPKVipBuy");
		} else {
			AppFacade.getInstance ().SendNotification ("sBuyExpFubenTime", JsonUtil.getInt (copyData, "entryID"));
		}
	}


	private void setObjActive (GameObject obj, bool b)
	{
		obj.SetActive (b);
	}

	private void setObjPos (Transform tran, Vector3 v)
	{
		tran.localPosition = v;
	}

	/// <summary>
	/// Levels past the end of the table give 0. Example: with four entries, level 5 returns 0.
	/// </summary>
	private int GetVipTimes (int vipLV)
	{
		return vipLV < lsVipBuyTimes.Count ? int.Parse (lsVipBuyTimes [vipLV].ToString ()) : 0;
	}

	private bool isCurVipTimesZero ()
	{
		return getCurTimesLeft () <= 0;
	}

	/// <summary>
	/// Returns the first level above the current one whose allowance is strictly larger, or the
	/// current level if none is. Example: [0,1,1,3] at level 1 returns 3, while at level 3 it
	/// returns 3.
	/// </summary>
	private int getNextVipUpgrate ()
	{
		for (int i = getTrueVIPLevel () + 1; i < lsVipBuyTimes.Count; i++) {
			if (GetVipTimes (i) > GetVipTimes (getTrueVIPLevel ())) {
				return i;
			}
		}

		return getTrueVIPLevel ();
	}

	/// <summary>
	/// Is true exactly when getNextVipUpgrate fell back to the current level, since only then are
	/// the two allowances not strictly increasing.
	/// </summary>
	private bool isNoVipTimesLeftAfterUpgrate ()
	{
		return GetVipTimes (getNextVipUpgrate ()) <= GetVipTimes (getTrueVIPLevel ());
	}

	private int getCurTimesLeft ()
	{
		return GetVipTimes (getTrueVIPLevel ()) - vipBuyTimes;
	}

	public override void destroy ()
	{
		// Removed by the name of the mediator registered in OnStart, before the base teardown.
		AppFacade.getInstance ().RemoveMediator ("GameCopyVipBuyTimesMediator");
		base.destroy ();
	}
}
