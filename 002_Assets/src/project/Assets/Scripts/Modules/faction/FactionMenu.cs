/*
 * Pop-up menu of actions on one faction member, drawn as a vertical stack of buttons over a
 * background sprite. The constructor reads the localized button texts. OnStart builds the panel
 * and buttons once, marks loading as done, then applies any member that setData received earlier,
 * so setData can be called before or after start. setData picks which of the up, down and change
 * buttons stay visible from the viewer's faction rank and the member's post, then autoPos repacks
 * the visible ones. Button clicks send notifications or open confirmation alerts for the stored
 * member, and onFrame hides the menu when a press lands outside it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

namespace AssemblyCSharp {
	public class FactionMenu : BasePanel {
		/// <summary>
		/// Menu size, filled in at the end of OnStart; both stay 0 until then.
		/// </summary>
		public int BG_WIDTH = 0;
		public int BG_HEIGHT = 0;


		/// <summary>
		/// Every button is BTN_WIDTH by BTN_HEIGHT, and rows are BTN_HEIGHT + 1 apart, so row k
		/// sits at y = -41k (0, -41, -82, ...) for 40-high buttons.
		/// </summary>
		private int BTN_WIDTH = 110;
		private int BTN_HEIGHT = 40;

		private Button upBtn;
		private Button downBtn;
		private Button lookInfoBtn;//查看个人信息
		private Button flowerBtn;//献花
		private Button leaveBtn;
		private Button addFriendBtn;
		private Button changeToLeager;
		private Button delBlackBtn;
		public int depth = 0;
		private UISprite bgImage;


		/// <summary>
		/// Member the menu acts on, set by setData. The alert callbacks read it when they fire, so
		/// they use whatever member is stored at confirm time.
		/// </summary>
		private MemberItemVO vo;
		/// <summary>
		/// Buttons in creation order; autoPos lays out the visible ones in this order and BG_HEIGHT
		/// counts them.
		/// </summary>
		private List<Button> buttonList;
		private UIPanel uiPanel;

		private string UP = "";
		private string DOWN = "";
		private string ADD_FRIEND = "";
		private string FLOWER = "";
		private string LEAVE = "";
		private string LOOK_INFO = "";
		private string CHANGE_TO_LEAGER = "";

		/// <summary>
		/// Looks up each button text once by language key; OnStart assigns them to the buttons.
		/// </summary>
		public FactionMenu()
				: base() {
				buttonList = new List<Button>();
				UP = LanUtil.getValue("100641");
				DOWN = LanUtil.getValue("100642");
				LOOK_INFO = LanUtil.getValue("100022");
				FLOWER = LanUtil.getValue("100643");
				LEAVE = LanUtil.getValue("100644");
				ADD_FRIEND = LanUtil.getValue("100020");
				CHANGE_TO_LEAGER = LanUtil.getValue("100645");
		}

		/// <summary>
		/// isLoadFinish lets setData defer its work until OnStart has created the buttons. isClick
		/// makes onFrame handle one press at a time until setData or a press on manBtn clears it.
		/// </summary>
		private bool isLoadFinish = false;
		private bool isClick = false;
		/// <summary>
		/// Each widget is built only while its field is null, so the background and buttons exist
		/// once per instance; the last step replays setData for a member supplied before start.
		/// </summary>
		protected override void OnStart() {
				uiPanel = gameObject.AddComponent<UIPanel>();
				gameObject.name = "FactionMenu";
				uiPanel.widgetsAreStatic = true;
				// Applies a depth set through the public field or setDepth before the UIPanel
				// existed.
				setDepth(depth);
				if(bgImage == null) {
						bgImage = UICreate.createUISprite(gameObject, "cellbg1", BTN_WIDTH / 2, -81f, null, null);
						bgImage.pivot = UIWidget.Pivot.Top;
						bgImage.transform.localPosition = new Vector3(54f, 38f);
						bgImage.SetDimensions(121, 239);
						bgImage.depth = NGUITools.CalculateNextDepth(gameObject);
				}
				if(upBtn == null) {
						upBtn = UICreate.createButton(gameObject, "button", 0, 0, 154, 56, 28);
						upBtn.setText(UP);
						upBtn.setLocation(BTN_WIDTH / 2, 0, 0);
						upBtn.setSize(BTN_WIDTH, BTN_HEIGHT);
						upBtn.name = "upBtn";
						upBtn.onClick = onBtnClick;
						buttonList.Add(upBtn);
						upBtn.setDepth(NGUITools.CalculateNextDepth(gameObject));

				}
				if(downBtn == null) {
						downBtn = UICreate.createButton(gameObject, "button", 0, 0, 154, 56, 28);
						downBtn.setText(DOWN);
						downBtn.setLocation(BTN_WIDTH / 2, -BTN_HEIGHT - 1, 0);
						downBtn.setSize(BTN_WIDTH, BTN_HEIGHT);
						downBtn.name = "downBtn";
						downBtn.onClick = onBtnClick;
						buttonList.Add(downBtn);
						downBtn.setDepth(NGUITools.CalculateNextDepth(gameObject));
				}
				if(lookInfoBtn == null) {
						lookInfoBtn = UICreate.createButton(gameObject, "button", 0, 0, 154, 56, 28);
						lookInfoBtn.setText(LOOK_INFO);
						lookInfoBtn.setLocation(BTN_WIDTH / 2, -BTN_HEIGHT * 2 - 2, 0);
						lookInfoBtn.setSize(BTN_WIDTH, BTN_HEIGHT);
						lookInfoBtn.name = "lookInfoBtn";
						lookInfoBtn.onClick = onBtnClick;
						buttonList.Add(lookInfoBtn);
						lookInfoBtn.setDepth(NGUITools.CalculateNextDepth(gameObject));
				}
				if(leaveBtn == null) {
						leaveBtn = UICreate.createButton(gameObject, "button", 0, 0, 154, 56, 28);
						leaveBtn.setText(LEAVE);
						leaveBtn.setLocation(BTN_WIDTH / 2, -BTN_HEIGHT * 3 - 3, 0);
						leaveBtn.setSize(BTN_WIDTH, BTN_HEIGHT);
						leaveBtn.name = "leaveBtn";
						leaveBtn.onClick = onBtnClick;
						buttonList.Add(leaveBtn);
						leaveBtn.setDepth(NGUITools.CalculateNextDepth(gameObject));
				}
				if(addFriendBtn == null) {
						addFriendBtn = UICreate.createButton(gameObject, "button", 0, 0, 154, 56, 28);
						addFriendBtn.setText(ADD_FRIEND);
						addFriendBtn.setLocation(BTN_WIDTH / 2, -BTN_HEIGHT * 4 - 4, 0);
						addFriendBtn.setSize(BTN_WIDTH, BTN_HEIGHT);
						addFriendBtn.name = "addFriendBtn";
						addFriendBtn.onClick = onBtnClick;
						buttonList.Add(addFriendBtn);
						addFriendBtn.setDepth(NGUITools.CalculateNextDepth(gameObject));
				}
				if(changeToLeager == null) {
						changeToLeager = UICreate.createButton(gameObject, "button", 0, 0, 154, 56, 28);
						changeToLeager.setText(CHANGE_TO_LEAGER);
						changeToLeager.setLocation(BTN_WIDTH / 2, -BTN_HEIGHT * 5 - 5, 0);
						changeToLeager.setSize(BTN_WIDTH, BTN_HEIGHT);
						changeToLeager.name = "changeToLeager";
						changeToLeager.onClick = onBtnClick;
						buttonList.Add(changeToLeager);
						changeToLeager.setDepth(NGUITools.CalculateNextDepth(gameObject));
				}
				// With the six buttons created above: BG_HEIGHT = 40*6 + 40 + 6 = 286.
				BG_WIDTH = BTN_WIDTH;
				BG_HEIGHT = BTN_HEIGHT * buttonList.Count + BTN_HEIGHT + buttonList.Count;
				isLoadFinish = true;
				// Runs the deferred visibility and layout work for the member stored by an earlier
				// setData; with a null vo it only repacks the buttons.
				setData(vo);
		}

		/// <summary>
		/// Stores the depth even when the UIPanel doesn't exist yet; OnStart reapplies it once the
		/// panel is added.
		/// </summary>
		public void setDepth(int d) {
				depth = d;
				if(uiPanel != null)uiPanel.depth = d;
		}

		public override void onFrame() {
				// Input.GetMouseButton stays true for as long as the button is held, so isClick
				// keeps the raycast from repeating every frame.
				if(Input.GetMouseButton(0) && !isClick) {
						isClick = true;
						Ray ray = UICamera.mainCamera.ScreenPointToRay(Input.mousePosition);    
						// Casts from the UI camera through the cursor, up to 100 units. A press
						// that hits nothing leaves the menu open and isClick set.
						if(Physics.Raycast(ray, out hit, 100)) {
								// A hit on the menu itself keeps it open and leaves isClick true,
								// so later presses are ignored until setData runs again.
								if(hit.collider != null && ((hit.transform.parent != null && hit.transform.name == "FactionMenu")||hit.collider.name=="FactionMenu")) {
										return;
								}
								// A press on a row's manage button resets isClick so the next
								// press is checked again, and the menu is not hidden.
								if(hit.collider.name == "manBtn") {
										isClick = false;
										return;
								}
								// Any other hit closes the menu.
								gameObject.SetActive(false);
						}
				}
		}

		private RaycastHit hit;

		/// <summary>
		/// Dispatches on the GameObject names set in OnStart. With no member stored nothing is
		/// sent, but the menu still closes.
		/// </summary>
		private void onBtnClick(GameObject btn) {
				if(vo != null) {
						switch(btn.name) {
						case "upBtn":
								// Up and down send the same notification with the member id.
								AppFacade.getInstance().SendNotification("sfactionPostMan", vo.id);
								break;
						case "downBtn":
								AppFacade.getInstance().SendNotification("sfactionPostMan", vo.id);
								break;
						case "lookInfoBtn":
								// The static fields are set before menuOpen is sent.
								OtherPlayerData.currentWantLookRoleID = vo.id;
								OtherPlayerData.lookType = 2;
								AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("otherPlayerInfo", 0, 0, null));
								break;
						case "flowerBtn":
								break;
						case "leaveBtn":
								// Leaving and changing leader only open a confirmation alert with
								// the member's name; the notification is sent from the callback.
								MyAlert.getInstance().showWindow(string.Format(LanUtil.getValue("100646"), vo.name), leaveCallback);
								break;
						case "addFriendBtn":
								FriendUtil.addTo(vo.id, FriendUtil.TYPE_GOODFRIEND);
								break;
						case "changeToLeager":
								MyAlert.getInstance().showWindow(string.Format(LanUtil.getValue("100647"), vo.name), changeCallback);
								break;
						}
				}
				// Runs after every click, including those that only opened an alert.
				gameObject.SetActive(false);
		}
		private void changeCallback() {
				AppFacade.getInstance().SendNotification("sfactionChangeToLeager", vo.id);
		}

		private void leaveCallback() {
				AppFacade.getInstance().SendNotification("sLeaveFaction", vo.id);
		}

		/// <summary>
		/// Records the member and clears isClick even before OnStart. The visibility work below
		/// needs the buttons, so it waits for isLoadFinish.
		/// </summary>
		public override void setData(object data) {
				vo = data as MemberItemVO;
				isClick = false;
				if(!isLoadFinish)return;
				if(vo != null) {
						// For a leader viewer, an assistant-post member shows only down, and a
						// civilian-post member shows only up. Any other post keeps the buttons'
						// current state.
						if(FactionUtil.isLeader()) {//职业操作.
								if(vo.post == FactionUtil.ASSISTANT_LEADER_TYPE) {
										downBtn.gameObject.SetActive(true);
										upBtn.gameObject.SetActive(false);
								} else if(vo.post == FactionUtil.CIVILIAN_TYPE) {
										downBtn.gameObject.SetActive(false);
										upBtn.gameObject.SetActive(true);
								}
						} else if(FactionUtil.isAssistant()) {
								downBtn.gameObject.SetActive(false);
								upBtn.gameObject.SetActive(false);
								changeToLeager.gameObject.SetActive(false);
								bgImage.SetDimensions(121, 160);
						}
				}
				autoPos();
		}

		/// <summary>
		/// Packs the active buttons top-down with no gaps, calling setNormalState on each. For
		/// example, if up is hidden, down moves to y 0 and lookInfo to -41.
		/// </summary>
		private void autoPos() {
				int j = 0;
				for(int i = 0; i < buttonList.Count; i++) {
						if(NGUITools.GetActive(buttonList[i].gameObject)) {
								buttonList[i].setLocation(BTN_WIDTH / 2, -BTN_HEIGHT * j - j, 0);
								buttonList[i].setNormalState();
								j++;
						}
				}
		}

	}
}
