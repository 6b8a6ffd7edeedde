/*
 * Two classes drive a wish activity screen: WishPanel builds the background, a wish button with
 * its cost label, a free-text input, a click-blocking shade and a scrolling list of WishCell
 * items. It also sends the typed wish as a "wishUpdate" notification once every check passes.
 * Cells and panel share state through the HoliDayActivityManager singleton, mainly CurWishIndex,
 * WishEff, WishItemEff and the two update records. Clicking an unopened cell stores its index and
 * sends "clickJCBox"; on the next data refresh only the cell with that index reveals its reward,
 * then after 1.2 s clears the index and sends "rgetInfoJC". CreatEffect starts a timed Invoke
 * chain, playmove then playfanhui, that animates a second box icon into the first and leaves it
 * shaking every 3 s.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using AssemblyCSharp;
using System.Linq;
using msg;

	/// <summary>
	/// One reward slot in the wish list; it shows either a closed box icon that can be clicked or
	/// the reward item, with claimed and big-prize markers.
	/// </summary>
	public class WishCell : DragNewCell
	{
		/// <summary>
		/// Closed-box icon over an unopened reward; shaken by playDd while it exists.
		/// </summary>
		public UIAtlasImage m_box;
		/// <summary>
		/// Second box icon used only by the CreatEffect animation; playfanhui hides it and drops
		/// the reference.
		/// </summary>
		public UIAtlasImage m_box2;
		public PackImage item;
		/// <summary>
		/// Award bound to this cell; its index is matched against CurWishIndex, and its state flag
		/// marks an already claimed reward.
		/// </summary>
		public ActivityJCAward m_data;
		public ActivityJCAward celldata;
		private UIEffect m_effect;
		private UIEffect big_effect;
		private UIEffect effect1;
		/// <summary>
		/// Click burst effect; each new burst first hides and drops the previous one, so at most
		/// one is referenced.
		/// </summary>
		private UIEffect eff;
		
		private UIPanel m_panelM;

		private UILabel itemLab;
		
		private HoliDayActivityManager m_manager;

		private TweenPosition itweenpos;

		private UIAtlasImage yilingqu1;

		private Vector3 pos;

		protected override void createChildren()
		{
			onClick = OnClickGet;
			base.createChildren();
		}

		protected override void setData(object data)
		{
			Todata(data);
		}
		
		public override void updateData(object data)
		{
			Todata(data);
		}
		
		/// <summary>
		/// The manager is fetched before the null check, so m_manager is set even when a refresh
		/// passes null.
		/// </summary>
		private void Todata(object data)
		{
			m_manager = HoliDayActivityManager.getInstance();
			
			if (data == null)
			{
				return;
			}
			
			// An object that is not an ActivityJCAward becomes null here, and updateCell then
			// returns without changing anything.
			m_data = data as ActivityJCAward;
			updateCell(m_data);
		}
		
		private void updateCell(ActivityJCAward data)
		{
			if (data == null)
			{
				return;
			}
			
			// A non-zero CurWishIndex means a box click is waiting for its result; only the cell
			// with that index reacts and the others keep their current look.
			if (m_manager.CurWishIndex != 0)
			{
				if (m_manager.CurWishIndex == m_data.index)
				{
					if (!m_manager.ActivityUpdeteJCWish.isAllOpen)
						AppFacade.getInstance().SendNotification("rOpenShade");
					if (m_box != null)
						m_box.gameObject.SetActive(false);
					if (m_box2 != null)
						m_box2.gameObject.SetActive(false);
					// The collider is turned off so the revealed cell cannot send a second
					// "clickJCBox".
					gameObject.GetComponent<BoxCollider>().enabled = false;
					// Stops the repeating shake started by openAllBox or playfanhui.
					CancelInvoke("playDd");
					showReward();
					// These flags are set after showReward has run, so the call above still sees
					// their earlier values; later refreshes see them as true.
					m_manager.WishEff = true;
					m_manager.WishItemEff = true;
					// 1.2 s later reSetList clears the pending index and asks for fresh data, and
					// the next refresh then goes through openAllBox.
					Invoke("reSetList", 1.2f);
				}
			}
			else
			{
				openAllBox();
			}
		}

		private void reSetList()
		{
			m_manager.CurWishIndex = 0;
			AppFacade.getInstance().SendNotification("rgetInfoJC");
		}

		/// <summary>
		/// When the activity state is 1 and the award is unclaimed, the reward is hidden behind a
		/// fresh clickable box and the method returns early. In every other case it falls through
		/// to showReward, and only a state other than 1 hides the boxes and disables the collider.
		/// </summary>
		private void openAllBox()
		{
			if (m_manager.ActivityUpdeteJCWish.state == 1)
			{
				if (!m_data.state)
				{
					if (item != null)
						item.gameObject.SetActive(false);
					if (m_box != null)
						m_box = null;

					if (m_box2 != null)
						m_box2.gameObject.SetActive(false);
					if (m_box == null)
					{
						m_box = UICreate.createUIAtlasImage(gameObject, UrlManager.ModuleAtlasPath("activity", "sjhd_icon"), 0, 0, 62, 66);
						m_box.setDepth(16);
						m_box.enable = false;
						m_box.gameObject.SetActive(true);
						// First shake after 1 s, then every 3 s until CancelInvoke in updateCell.
						InvokeRepeating("playDd", 1.0f, 3.0f);
					}
					gameObject.GetComponent<BoxCollider>().enabled = true;
					return;
				}
			}
			else
			{
				if (m_box != null)
					m_box.gameObject.SetActive(false);
				if (m_box2 != null)
					m_box2.gameObject.SetActive(false);
				gameObject.GetComponent<BoxCollider>().enabled = false;
			}
			
			showReward();
		}

		/// <summary>
		/// The PackImage is created only on the first call and reused afterwards; later calls just
		/// reactivate it.
		/// </summary>
		private void showReward()
		{
            if (item != null)
                item.gameObject.SetActive(true);
            else
            {
                item = UICreate.createGameObject(gameObject).AddComponent<PackImage>();
                item.setPackImageDepth(3);
                item.setSize(62, 62);
                item.setFrameSize(73, 73);
                // onAllClick looks the item up by the clicked object's name, which is set to the
                // item id below.
                item.onClick = onAllClick;
            }

            // The burst plays only on refreshes after a reveal, when WishItemEff is true, and only
            // for unclaimed rewards; it also sends "rClearShade".
            if (m_manager.WishItemEff && !m_data.state)
			{
				m_manager.WishEff = false;
				AppFacade.getInstance().SendNotification("rClearShade");
				if (eff != null)
					{
						eff.gameObject.SetActive(false);
						eff = null;
					}
					eff = UICreate.createEffect(gameObject, UrlManager.ModelPath("GUI_kuangbao", "effects/mainUI"), 0, 0, 0,null,true);
			}

            item.Value = MoreUtil.getVoById(m_data.itemId.ToString());
            item.name = m_data.itemId.ToString();
			item.counts = m_data.count;
			ToolVO tvo = MoreUtil.getVoById(m_data.itemId.ToString());
			string name = ToolUtil.getItemNameWithColor(tvo);
			// Claimed rewards get a badge overlay, created once at (10, -15) and reactivated on
			// later refreshes.
			if (m_data.state)
			{
				if (m_effect != null)
				{
					m_effect.gameObject.SetActive(false);
					m_effect = null;
				}

				if (yilingqu1 != null)
				{
					yilingqu1.gameObject.SetActive(true);
				}

				if (yilingqu1 == null)
				{
					yilingqu1 = UICreate.createUIAtlasImage(gameObject, UrlManager.ModuleAtlasPath("ObtainTreasure", "tab_yihuode"), 10, -15, 50, 50);
					yilingqu1.setDepth(15);
					yilingqu1.setSize(71, 53);
					yilingqu1.enable = false;
					yilingqu1.gameObject.SetActive(true);
				}
			}
			
			// The big-prize glow is destroyed and recreated on every refresh, so only one instance
			// stays referenced.
			if (m_data.bigPrize)
			{
				if (m_effect != null)
				{
					m_effect.gameObject.SetActive(false);
					m_effect = null;
				}
				if (big_effect != null)
				{
					big_effect.gameObject.SetActive(false);
					big_effect = null;
				}
				big_effect = UICreate.createEffect(gameObject, UrlManager.ModelPath("GUI_bag", "effects/mainUI"), -2, 2, 0,null,true);
			}
		}

		/// <summary>
		/// Clicks are refused with a message when both update records are missing, and silently
		/// when the relevant state is 0 or the reward is already claimed.
		/// </summary>
		private void OnClickGet(GameObject obj)
		{
			if (m_manager.ActivityWishUpdete == null && m_manager.ActivityUpdeteJCWish == null)
			{
				FloatTextControl.addCenterMulti(LanUtil.getValue(297010));
				return;
			}

            // If ActivityWishUpdete is null, the first check guarantees ActivityUpdeteJCWish is
            // not, so reading its state is safe.
            if (m_manager.ActivityWishUpdete == null)
			{
				if (m_manager.ActivityUpdeteJCWish.state == 0)
				{
					return;
				}
			}
			else if (m_manager.ActivityWishUpdete != null)
			{
				if (m_manager.ActivityWishUpdete.state == 0)
				{
					return;
				}
			}

			if (m_data.state)
			{
				return;
			}

			if (eff != null)
			{
				eff.gameObject.SetActive(false);
				eff = null;
			}
			eff = UICreate.createEffect(gameObject, UrlManager.ModelPath("GUI_kuangbao", "effects/mainUI"), 0, 0, 0,null,true);
			
			// The stored index is what updateCell later compares against to pick the cell that
			// reveals its reward.
			m_manager.CurWishIndex = m_data.index;
			AppFacade.getInstance().SendNotification("clickJCBox", m_data.index);
		}

		public void onAllClick(GameObject go)
		{
			ToolVO nvo = MoreUtil.getVoById(go.name);
			ItemDetailUtil.openDetail(PackConfig.cellClickType.GETURL, nvo);
		}

		/// <summary>
		/// This method reads ActivityWishUpdete without a null check, so it may only be called
		/// after that record exists. For state 1 it removes both box icons and, for unclaimed
		/// rewards, rebuilds them for the merge animation. Because both references were just
		/// nulled, the later null checks always create new icons.
		/// </summary>
		public void CreatEffect()
		{
			if (m_data.index == 5)
			{
				pos = gameObject.transform.localPosition;
			}
			if (m_manager.ActivityWishUpdete.state == 1)
			{
				if (m_box != null)
				{
					m_box.gameObject.SetActive(false);
					m_box = null;
				}
				if (m_box2 != null)
				{
					m_box2.gameObject.SetActive(false);
					m_box2 = null;
				}
				if (!m_data.state)
				{
					if (item != null)
						item.gameObject.SetActive(false);

					if (eff != null)
					{
						eff.gameObject.SetActive(false);
						eff = null;
					}
					eff = UICreate.createEffect(gameObject, UrlManager.ModelPath("GUI_kuangbao", "effects/mainUI"), 0, 0, 0,null,true);
					
					if (m_effect != null)
					{
						m_effect.gameObject.SetActive(false);
						m_effect = null;
					}
					if (big_effect != null)
					{
						big_effect.gameObject.SetActive(false);
						big_effect = null;
					}
					
					if (m_box == null)
					{
						m_box = UICreate.createUIAtlasImage(gameObject, UrlManager.ModuleAtlasPath("activity", "sjhd_icon"), 0, 0, 62, 66);
						m_box.name = "m_box";
						m_box.setDepth(16);
						m_box.enable = false;
						// m_box starts hidden; playfanhui reveals it once m_box2 has merged into
						// it.
						m_box.gameObject.SetActive(false);
					}
					if (m_box2 == null)
					{
						m_box2 = UICreate.createUIAtlasImage(gameObject, UrlManager.ModuleAtlasPath("activity", "sjhd_icon"), 0, 0, 62, 66);
						m_box2.name = "m_box2";
						m_box2.setDepth(16);
						m_box2.enable = false;
						m_box2.gameObject.SetActive(true);
						gameObject.GetComponent<BoxCollider>().enabled = true;
					}
					
					// Starts the Invoke chain: playmove at 1 s, then playfanhui 1 s after that.
					Invoke("playmove", 1f);
				}
			}
			
			
		}

		/// <summary>
		/// Runs only if both icons still exist, for example when no refresh has rebuilt the cell in
		/// the meantime.
		/// </summary>
		private void playmove()
		{
			if (m_box != null && m_box2 != null)
			{
				Hashtable iTweenHashTable = new Hashtable();
				iTweenHashTable.Add("time", 0.8f);
				iTweenHashTable.Add("position", new Vector3(0.360f, -0.180f, 0));
				// m_box2 moves to the point (0.36, -0.18, 0) over 0.8 s; playfanhui starts 0.2 s
				// after the move ends.
				iTween.MoveTo(m_box2.gameObject, iTweenHashTable);
				
				Invoke("playfanhui", 1f);
			}
		}
		
		private void playfanhui()
		{

			Hashtable targs = iTween.Hash();
			targs.Add("x", 0.05f);
			targs.Add("y", 0.05f);
			targs.Add("time", 0.2f);
			iTween.ShakePosition(m_box2.gameObject, targs);
			
			if (m_box2 != null)
			{
				m_box2.gameObject.SetActive(false);
				m_box2 = null;
			}
			
			AppFacade.getInstance().SendNotification("playmoveeffect");
			
			Hashtable iTweenHashTable = iTween.Hash();
			iTweenHashTable.Add("position", new Vector3(0.360f, -0.180f, 0));
			iTweenHashTable.Add("time", 1f);
			iTweenHashTable.Add("delay", 0.5);
			// MoveFrom makes m_box fly from that same point back to its own place, taking 1 s
			// after a 0.5 s delay.
			iTween.MoveFrom(m_box.gameObject, iTweenHashTable);
			
			m_box.gameObject.SetActive(true);
			gameObject.GetComponent<BoxCollider>().enabled = true;
			// Shaking resumes at 1.5 s, together with the shade release, which happens once the
			// 0.5 s delay and the 1 s flight are over.
			InvokeRepeating("playDd", 1.5f, 3.0f);
			Invoke("clearShade", 1.5f);
		}
		
		private void playDd()
		{
			if (m_box != null)
			{
				// Two wiggles in a row: each lasts 0.25 s, so the second, delayed by 0.25 s,
				// starts exactly when the first ends.
				shakeIcon(m_box.gameObject, 0f);
				shakeIcon(m_box.gameObject, 0.25f);
			}
		}
		
		/// <summary>
		/// One wiggle: rotate to -10° in 0.0625 s, swing to +10° in 0.125 s, then back to 0 in
		/// 0.0625 s. Each step is delayed to start when the previous one ends; with delay 0.25 the
		/// steps start at 0.25, 0.3125 and 0.4375 and finish at 0.5.
		/// </summary>
		private void shakeIcon(GameObject obj, float delay)
		{
			iTween.RotateTo(obj, iTween.Hash("z", -10, "time", 0.0625f, "easeType", iTween.EaseType.easeInOutExpo, "islocal", true, "loopType", "none", "delay", delay));
			iTween.RotateTo(obj, iTween.Hash("z", 10, "time", 0.125f, "easeType", iTween.EaseType.easeInOutExpo, "islocal", true, "loopType", "none", "delay", delay + 0.0625f));
			iTween.RotateTo(obj, iTween.Hash("z", 0, "time", 0.0625f, "easeType", iTween.EaseType.easeInOutExpo, "islocal", true, "loopType", "none", "delay", delay + 0.1875));
		}
		
		private void clearShade()
		{
			AppFacade.getInstance().SendNotification("rClearShade");
		}

		public void onShowMove()
		{
			iTween.MoveTo(gameObject,Vector3.zero,0.2f);
		}
	}

	/// <summary>
	/// Holds the wish button, input and reward list, and reacts to data updates by refreshing the
	/// cost and button or by starting cell animations.
	/// </summary>
	public class WishPanel :  HoliDayBasePanel
	{
		private bool isOpen=false;
		public UIAtlas aAtlas;
		Button WishBtn;
		GameObject m_dragList;
		DragList itemdragList;
		DragList NamedragList;
		/// <summary>
		/// Wish cost; it is shown in GoldNum and checked against money type 3 before sending a
		/// wish.
		/// </summary>
		int needmoney;
		/// <summary>
		/// Free wishes left; any positive value switches the button to its free text and shows a
		/// cost of 0.
		/// </summary>
		int freecount;
		public UILabel hdTime;
		public UILabel Tips;
		public UILabel GoldNum;
		public UILabel resetTips;
		
		/// <summary>
		/// Invisible full-area blocker that swallows clicks while a wish or reveal is in progress.
		/// </summary>
		public GameObject m_goShade;
		private HoliDayActivityManager m_manager;
		public static WishPanel _WishPanel;
		private List<DragNewCell> m_cellList;
		
		private UIInput uiInput;
		private GameObject BelowParent;
		private Transform Parent;
		private GameObject widget;
		private UILabel inputLabel;
		
		private Vector3 pos;

		string Str;
		
		private UIEffect eff;

		private GameObject currentBG;
		
		protected override void OnStart()
		{
			type = HoliDayActivity_Enum.MelverixDan;
			base.OnStart();

			m_manager = HoliDayActivityManager.getInstance();

			InitUI();
		}


		/// <summary>
		/// Everything is placed under currentBG, offset to (615, -225). WishItemEff is reset before
		/// initdata and the info request, so the first cell refresh shows no burst effect.
		/// </summary>
		public void InitUI()
		{
			currentBG = UICreate.createGameObject(gameObject, 615f,-225f);
			Parent = currentBG.gameObject.transform;
			
			SimpleBg sp = UICreate.createSimpleBg(currentBG.gameObject, UrlManager.GetImagesPath("bg/sdxy_bj.png"), 0, 0, 729, 436, 0);
			sp.depth = 2;
			
			UISprite spriteBg = UICreate.createUISprite(currentBG.gameObject, "btnsmall_kuang", -10, -177);
			spriteBg.SetDimensions(433, 47);
			spriteBg.depth = 4;

			//一问
			UISprite yiwen = UICreate.createUISprite(currentBG.gameObject, "yiwen", -576, -257, openTips);
			yiwen.depth = 2;
			yiwen.gameObject.SetActive(false);
			simpleMsg.transform.localPosition = new Vector2(260,-95);

			resetTips = UICreate.createLabel(sp.gameObject, LanUtil.getValue (297006),-340, -217, 100, 30, 20);
			resetTips.depth = 5;
			resetTips.name = "resetTips";
			resetTips.transform.localPosition = new Vector3(-230, -257, 0);
			
			WishBtn = UICreate.createButton(currentBG.gameObject, LanUtil.getValue(297001),277, -253, 154, 56, 28);
			WishBtn.onClick = OneBtnClick;
			WishBtn.name = "WishBtn";
			WishBtn.styleName = "ButtonCheng";
			WishBtn.enable = true;
			WishBtn.setSize(152, 56);
			WishBtn.setDepth(NGUITools.CalculateNextDepth(gameObject));
			WishBtn.FontSize = 25;
			pos = WishBtn.transform.localPosition;


			UILabel lastTimeTipsTxt = UICreate.createLabel(sp.gameObject, "[3c646e]" + LanUtil.getValue(LanUtil.getValue(310155)),171, -217, 100, 30, 20);
			lastTimeTipsTxt.depth = 5;
			lastTimeTipsTxt.name = "xiaohao";
			lastTimeTipsTxt.transform.localPosition = new Vector3(218, -203, 0);
			UISprite iconSp = UICreate.createUISprite(lastTimeTipsTxt.gameObject, "money_3", 68, 0);
			iconSp.depth = 5;
			GoldNum = UICreate.createLabel(iconSp.gameObject, "", 0, 0, 100, 30, 22);
			GoldNum.transform.localPosition = new Vector2(24f, 0);
			GoldNum.depth = 5;
			// Vertical scroll area one depth above the parent window, so the cells draw over the
			// background.
			m_dragList = UICreate.initDragPanel(currentBG.gameObject.transform, "",
			                                    new Vector4(200, -98, 610, 296),
			                                    BaseHoliDayWindow.instance.getParentDepth() + 1,
			                                    true, null, UIScrollView.Movement.Vertical);
			m_dragList.transform.localPosition = new Vector3(-202f, 130);

			//禁止点击区域
			m_goShade = UICreate.createGameObject(currentBG.gameObject, -113f, -21f);
			// The shade's panel sits 5 depths above the parent; its 1000×518 collider covers the
			// list and buttons. Its sprite has zero alpha, so it blocks input without being seen.
			m_goShade.AddComponent<UIPanel>().depth = BaseHoliDayWindow.instance.getParentDepth() + 5;
			m_goShade.AddComponent<BoxCollider>().size = new Vector3(1000f, 518f, 0);
			UISprite spriteS = UICreate.createUISprite(m_goShade, "board9");
			spriteS.name = "spriteS";
			spriteS.color = new Color(0,0,0,0);
			m_goShade.SetActive(false);

			BelowParent = new GameObject();
			BelowParent.name = "BelowParent";
			BelowParent.transform.parent = Parent;
			BelowParent.transform.localPosition = Vector3.zero;
			BelowParent.transform.localScale = Vector3.one;
			
			initInput(BelowParent.transform);

			m_manager.WishItemEff = false;
			initdata();
			AppFacade.getInstance().SendNotification("getInfoJC");
		}

		/// <summary>
		/// Builds the wish text field; its label starts out holding the preset wish text. The
		/// collider is 420×40, centred at (202, -10), to cover the 413-wide label whose pivot is
		/// its top-left corner. Input is limited to 400 characters, but OneBtnClick rejects
		/// anything longer than 30 by getStrLen.
		/// </summary>
		public GameObject initInput(Transform parent)
		{
			GameObject obj = new GameObject();
			obj.name = "Input";
			obj.transform.parent = parent;
			obj.transform.localScale = Vector3.one;
			obj.transform.localPosition = new Vector3(-215, -168, 0);

			Str = LanUtil.getValue(297004);

			inputLabel = UICreate.createLabel(obj, "", 0, 0, 280, 24, 20);
			inputLabel.text = Str;
			inputLabel.font = MyUISettings.font;
			inputLabel.fontSize = 20;
			inputLabel.alignment = NGUIText.Alignment.Automatic;
			inputLabel.overflowMethod = UILabel.Overflow.ResizeHeight;
			inputLabel.depth = 4;
			inputLabel.pivot = UIWidget.Pivot.TopLeft;

			inputLabel.name = "Label";
			inputLabel.multiLine = true;

			inputLabel.transform.localPosition = new Vector3(0, 0, 0);
			inputLabel.width = 413;

			BoxCollider boxCollider = obj.AddComponent<BoxCollider>();
			boxCollider.center = new Vector3(202, -10, 0);
			boxCollider.size = new Vector3(420, 40, 0);
			uiInput = obj.AddComponent<UIInput>();
			uiInput.label = inputLabel;
			uiInput.activeTextColor = new Color(1f, 1f, 1f, 1f);
			uiInput.caretColor = new Color(1f, 1f, 1f, 1f);
			uiInput.selectionColor = new Color(132 / 255f, 223 / 255f, 141 / 255f, 128 / 255f);
			uiInput.inputType = UIInput.InputType.Standard;
			uiInput.keyboardType = UIInput.KeyboardType.Default;
			uiInput.characterLimit = 400;
			uiInput.label.supportEncoding = true;
			return obj;
		}

		int ReTurnDeth()
		{
			return transform.parent.GetComponent<UIPanel>().depth;
		}

		/// <summary>
		/// Does nothing until both JC records are present; otherwise it sets the cost, the free
		/// count, the button text and the activity time from them.
		/// </summary>
		public void initdata()
		{
			if (m_manager.ActivityUpdeteJCWish == null || m_manager.ActivityJCWishInfo == null)
                return;
            
            ActivityUpdeteJCWish updata = m_manager.ActivityUpdeteJCWish;
			ActivityJCWishInfo info = m_manager.ActivityJCWishInfo;
			needmoney = updata.score;
			freecount = updata.freeWish;
			if (freecount > 0)
			{
				WishBtn.setText(LanUtil.getValue(278006));
				WishBtn.labelColor = Color.green;
				GoldNum.text = "[b]" + 0;
			}
			else
			{
				WishBtn.setText(LanUtil.getValue(297001));
				GoldNum.text = "[b]" + needmoney.ToString();
			}
			UpdateActivityTime(info.baseInfo);
			ahk.transform.localPosition = new Vector2(18, -481);
			ahk.fontSize = 24;
		}

		/// <summary>
		/// Checks run in a fixed order: no data, all boxes opened, state 1, not enough money (opens
		/// the charge prompt), empty label, length over 30, then the word filter. Only when all of
		/// them pass is the shade shown and the wish sent.
		/// </summary>
		private void OneBtnClick(GameObject go)
		{
			switch (go.name)
			{
			case "WishBtn":
				if (m_manager.ActivityWishUpdete == null && m_manager.ActivityUpdeteJCWish == null)
				{
					FloatTextControl.addCenterMulti(LanUtil.getValue(297010));
					return;
				}

                if (m_manager.ActivityUpdeteJCWish != null && m_manager.ActivityUpdeteJCWish.isAllOpen)
				{
					FloatTextControl.addCenterMulti(LanUtil.getValue(267056));// 已全部打开
					return;
				}
                // The first check guarantees ActivityUpdeteJCWish is non-null whenever
                // ActivityWishUpdete is null.
                if (m_manager.ActivityWishUpdete == null)
                {
                    if (m_manager.ActivityUpdeteJCWish.state == 1)
                    {
                        FloatTextControl.addCenterMulti(LanUtil.getValue(297002));
                        return;
                    }
                }
                else if (m_manager.ActivityWishUpdete != null)
                {
                    if (m_manager.ActivityWishUpdete.state == 1)
                    {
                        FloatTextControl.addCenterMulti(LanUtil.getValue(297002));
                        return;
                    }
                }
					if (MoneyConfig.isEnoughMoney(needmoney, 3) == false)
					{
						ChargePromptWindow.getInstance().ShowWindow(needmoney, 1, null);
						return;
					}

					if (string.IsNullOrEmpty(uiInput.label.text))
					{
						FloatTextControl.addCenterMulti(LanUtil.getValue(271010));
						return;
					}
					
					int num;
					num = LanUtil.getStrLen(uiInput.value);
					if (num > 30)
					{
						FloatTextControl.Show(LanUtil.getValue(297007));
						return;
					}
					
					//屏蔽字检查
					if (FilterText.GetInstance().IsInvalid(uiInput.value, false, 3))
					{
						FloatTextControl.addCenterMulti(LanUtil.getValue(297008));
						return;
					}
					
					FloatTextControl.addCenterMulti(LanUtil.getValue(297005));
					m_goShade.SetActive(true);
					// When nothing was typed, the label's text, which starts as the preset wish,
					// is sent instead.
					if (!string.IsNullOrEmpty(uiInput.value))
						AppFacade.getInstance().SendNotification("wishUpdate", uiInput.value);
					else
						AppFacade.getInstance().SendNotification("wishUpdate", uiInput.label.text);
					break;
				}
				
			}

		public void openTips(GameObject go)
		{

		}


		public void openShade()
		{
			if (m_goShade != null)
				m_goShade.SetActive(true);
		}

		public void clearShade()
		{
			if (m_goShade != null)
				m_goShade.SetActive(false);
		}

		/// <summary>
		/// Clears the pending box index so that no later refresh treats an old click as waiting.
		/// </summary>
		public void Wishclose()
		{
			m_manager.CurWishIndex = 0;
			endTime = 0;
		}

		/// <summary>
		/// Reads ActivityWishUpdete without a null check, so that record must already exist. It
		/// refreshes the cost, the red point and the button, then plays the prize effect 1.5 s
		/// later.
		/// </summary>
		public void updateBaseInfo()
		{
            ActivityWishUpdete info = m_manager.ActivityWishUpdete;
			needmoney = info.score;
			freecount = info.freeWish;
			
			BaseHoliDayWindow.instance.UpdateRedPoint(
				HoliDayActivity_Enum.MelverixDan,
				m_manager.CheckWishRedPoint());
			if (freecount > 0)
			{
				WishBtn.setText(LanUtil.getValue(278006));
				WishBtn.labelColor = Color.green;
				GoldNum.text = "[b]" + 0;
			}
			else
			{
				WishBtn.setText(LanUtil.getValue(297001));
				GoldNum.text = "[b]" + needmoney.ToString();
			}
			
			Invoke("PlayWisheff",1.5f);
		}

		public void UpdataAllList()
		{	
			// Rebuilds every cell from the manager's award list; each element reaches
			// WishCell.setData.
			m_cellList = DragNewSet.CreateDragList<WishCell>(m_dragList, 3, 100, 203, "", m_manager.ReturnJCListInfo().ToArray().ToList<object>());		
		}

		public void PlayALLEffect()
		{
			if (m_cellList != null)
			{
				for (int i = 0; i < m_cellList.Count; i++)
				{
					WishCell wCell = m_cellList[i] as WishCell;
					wCell.CreatEffect();
				}
			}
		}
		
		/// <summary>
		/// Animates only the first cell whose index matches; m_cellList must already have been
		/// built by UpdataAllList.
		/// </summary>
		public void PlayerOneEffect(ActivityJCAward info)
		{
			for (int i = 0; i < m_cellList.Count; i++)
			{
				WishCell wCell = m_cellList[i] as WishCell;
				if (wCell.m_data.index == info.index)
				{
					wCell.CreatEffect();
					return;
				}
			}
		}

		public override void UpdateMoney()
		{
			GoldNum.text = "[b]" + needmoney.ToString();
		}
		
		/// <summary>
		/// Replaces any earlier prize effect, placed at (614, -284) on the panel.
		/// </summary>
		public void PlayWisheff()
		{
			if (eff != null)
			{
				eff.gameObject.SetActive(false);
				eff = null;
			}
			eff = UICreate.createEffect(gameObject, UrlManager.ModelPath("GUI_getPrize", "effects/mainUI"), 614f, -284f, 0,null,true);
		}
		
		public override void dispose()
		{
			base.dispose();
			// currentBG is set only by InitUI, so this runs only when the UI was built. Clearing
			// CurWishIndex means the next refresh goes through openAllBox instead of a reveal.
			if (currentBG != null)
			{
				gameObject.SetActive(false);
				m_manager.CurWishIndex = 0;
			}
		}


	}
