/*
 * One row of the faction member list: labels for name, level, donation, fighting value and online
 * state, a badge for the member's post, and a manage button. createChildren builds the widgets
 * once. setData fills them from a MemberItemVO, resets colors and badges so the row can be
 * refilled for another member, and uses the viewer's rank to decide whether the manage button
 * shows. Clicking the row opens a popup menu for that member, while the manage button sends
 * showFactionMenu with the row's data. clean hands the widgets back to UIPool.
 */
using UnityEngine;

namespace AssemblyCSharp {
	public class MemberManListItem : DragListCell {

		private UILabel nameLabel;
		private UILabel lvLabel;
		private UILabel donateLabel;
		private UILabel fightingLabel;
		private UILabel onLineLabel;
		private Button manBtn;
		private MemberItemVO itemData;
		private UISprite bg;
		private UIAtlasSimpleBg assLeader_sign;
		private UIAtlasSimpleBg leader_sign;
		/// <summary>
		/// Starting color of the name label, captured in createChildren; setData uses it to undo
		/// the green highlight.
		/// </summary>
		private Color defaultColor;
		public MemberManListItem() {
		}

		/// <summary>
		/// onClick is assigned before base.createChildren runs. Each widget is built only if its
		/// field is still null, so repeated calls do not duplicate widgets.
		/// </summary>
		protected override void createChildren() {
				onClick = onAllClick;
				base.createChildren();
				if(bg == null) {
						bg = UICreate.createUISprite(gameObject, "cutoffRule2", 0, 0, null, null);
						bg.depth = NGUITools.CalculateNextDepth(gameObject);
						bg.transform.localPosition = new Vector3(214f, -30, 0.2f);
						bg.SetDimensions(607, 7);
				}
				if(nameLabel == null) {
						nameLabel = UICreate.createLabel(gameObject, "label", 0, 0, 100, 30);
						nameLabel.depth = NGUITools.CalculateNextDepth(gameObject);
						nameLabel.name = "nameLabel";
						nameLabel.pivot = UIWidget.Pivot.Left;
						nameLabel.alignment = NGUIText.Alignment.Left;
						nameLabel.depth = NGUITools.CalculateNextDepth(gameObject);
						nameLabel.transform.localPosition = new Vector3(-70f, -2, 0);
						// Captured once, while the label still has its creation color.
						defaultColor = nameLabel.color;
						nameLabel.effectStyle = UILabel.Effect.None;
				}
				if(lvLabel == null) {
						lvLabel = UICreate.createLabel(gameObject, "label", 0, 0, 100, 30);
						lvLabel.depth = NGUITools.CalculateNextDepth(gameObject);
						lvLabel.name = "lvLabel";
						lvLabel.pivot = UIWidget.Pivot.Center;
						lvLabel.transform.localPosition = new Vector3(76f, -2, 0);
						lvLabel.depth = NGUITools.CalculateNextDepth(gameObject);
						lvLabel.effectStyle = UILabel.Effect.None;
				}
				if(donateLabel == null) {
						donateLabel = UICreate.createLabel(gameObject, "label", 0, 0, 100, 30);
						donateLabel.depth = NGUITools.CalculateNextDepth(gameObject);
						donateLabel.name = "donateLabel";
						donateLabel.pivot = UIWidget.Pivot.Center;
						donateLabel.transform.localPosition = new Vector3(193, -2, 0);
						donateLabel.depth = NGUITools.CalculateNextDepth(gameObject);
						donateLabel.effectStyle = UILabel.Effect.None;
				}

				if(fightingLabel == null) {
						fightingLabel = UICreate.createLabel(gameObject, "label", 0, 0, 100, 30);
						fightingLabel.depth = NGUITools.CalculateNextDepth(gameObject);
						fightingLabel.name = "fightingLabel";
						fightingLabel.pivot = UIWidget.Pivot.Center;
						fightingLabel.transform.localPosition = new Vector3(314, -2, 0);
						fightingLabel.depth = NGUITools.CalculateNextDepth(gameObject);
						fightingLabel.effectStyle = UILabel.Effect.None;
				}
				if(onLineLabel == null) {
						onLineLabel = UICreate.createLabel(gameObject, "label", 0, 0, 100, 30);
						onLineLabel.depth = NGUITools.CalculateNextDepth(gameObject);
						onLineLabel.name = "onLineLabel";
						onLineLabel.transform.localPosition = new Vector3(391, -2, 0);
						onLineLabel.depth = NGUITools.CalculateNextDepth(gameObject);
						onLineLabel.effectStyle = UILabel.Effect.None;
				}

				if(manBtn == null) {
						manBtn = UICreate.createButton(gameObject, "button", 0, 0, 154, 56, 28);
						manBtn.name = "manBtn";
						manBtn.setText(LanUtil.getValue("100648"));
						manBtn.setSize(71, 48);   
						manBtn.onClick = onBtnClick;
						// UIDragPanelContents lets a drag that starts on the button still scroll
						// the list.
						manBtn.gameObject.AddComponent<UIDragPanelContents>();
						manBtn.setDepth(NGUITools.CalculateNextDepth(gameObject));
						manBtn.effectStyle(UILabel.Effect.None, new Color(0.3764706f, 0.14117648f, 0f, 1f)); 
						manBtn.setLocation(482, -2, -5);
				}
		}

		/// <summary>
		/// A row for the player themselves opens nothing. itemData must already be set by setData,
		/// since it is read here without a check.
		/// </summary>
		private void onAllClick(GameObject go) {
				if(itemData.id == PlayerData.getInstance().data.roleId)return;
				MenuListVO menu = new MenuListVO();
				menu.roleID = itemData.id;
				menu.roleName = itemData.name;
				menu.roleLevel = itemData.lv;
				MenuPopUpList.getInstance().showWindow(MenuPopUpList.T_FACTION_MEMBER, menu);
				// Popup y = mouse y - screen height + 205, clamped to [-124, 8]. On a 720-pixel
				// screen, a press at y 400 gives -115, and one at y 600 gives 85, which clamps to
				// 8.
				MenuPopUpList.getInstance().transform.localPosition = new Vector3(397f, Mathf.Clamp(Input.mousePosition.y - Screen.height + 205, -124, 8));
		}

		private void onBtnClick(GameObject go) {
				AppFacade.getInstance().SendNotification("showFactionMenu", itemData);
		}

		/// <summary>
		/// Turns seconds into text. 0 gives "0". A day or more gives whole days plus the key-27
		/// text, or the key-30 text once the count passes 7 days. From an hour up, it gives whole
		/// hours plus the key-28 text, and under an hour shows "1" with that text. For example,
		/// 200000 s gives 2 days, 604800 s gives 7 days, and 691200 s gives the key-30 text.
		/// </summary>
		public string transSeconds2(long HowManySecond) {
				if(HowManySecond == 0) {
						return "0";
				}
				string shijd = "";
				if(HowManySecond >= 3600 * 24) {
						if(HowManySecond / (3600 * 24) > 7) {
								shijd = LanUtil.getValue(30);
						} else {
								shijd = (int)(HowManySecond / (3600 * 24)) + LanUtil.getValue(27);
						}
				} else if(HowManySecond >= 3600) {
						shijd = (int)(HowManySecond / 3600) + LanUtil.getValue(28);//小时级别;
				} else {
						shijd = "1" + LanUtil.getValue(28);
				}
				return shijd;
		}

		/// <summary>
		/// Splits a level at 1000: 850 shows as "850", while 2050 formats key 110516 with 2 and 50.
		/// </summary>
		private string ChangeLvl(int lvl) {
				int zscd = lvl / 1000;
				int cd = lvl % 1000;
				if(zscd == 0)
						return cd.ToString();
				else {
						return string.Format(LanUtil.getValue("110516"), zscd, cd);
				}
		}

		/// <summary>
		/// Any argument that is not a MemberItemVO, including null, leaves the row unchanged.
		/// </summary>
		protected override void setData(object v) {
				MemberItemVO vo = v as MemberItemVO;
				if (vo == null) return;
				itemData = vo;
				nameLabel.text = vo.name.ToString();
				lvLabel.text = ChangeLvl(vo.lv);
				donateLabel.text = vo.currentDonate + "/" + vo.totalDonate;
				fightingLabel.text = vo.fighting.ToString();
				// A leftTime of 0 shows the key-100649 text; any other value goes through
				// transSeconds2.
				onLineLabel.text = vo.leftTime == 0 ? LanUtil.getValue(100649) : transSeconds2(vo.leftTime);
				// Colors are reset on every call, so a row previously filled for the player
				// doesn't keep the green.
				nameLabel.color = defaultColor;
				lvLabel.color = defaultColor;
				donateLabel.color = defaultColor;
				fightingLabel.color = defaultColor;
				onLineLabel.color = defaultColor;
				// Badges are created on first need and then reused; each branch shows one badge
				// and hides the other. Posts outside these three types leave badge visibility as
				// it was.
				if(itemData.post == FactionUtil.LEADER_TYPE) {
						if(leader_sign == null) {
								leader_sign = UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("faction", "leagueSign"), 0, 0, 26, 44);
								leader_sign.setDepth(NGUITools.CalculateNextDepth(gameObject));
						}

						leader_sign.setLocation(-83, -3, 0);
						leader_sign.gameObject.SetActive(true);
						if(assLeader_sign != null)assLeader_sign.gameObject.SetActive(false);
				} else if(itemData.post == FactionUtil.ASSISTANT_LEADER_TYPE) {
						if(assLeader_sign == null) {
								assLeader_sign = UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("faction", "secleagueSign"), 0, 0, 26, 44);
								assLeader_sign.setDepth(NGUITools.CalculateNextDepth(gameObject));
						}
						assLeader_sign.setLocation(-83, -3, 0);
						assLeader_sign.gameObject.SetActive(true);
						if(leader_sign != null)leader_sign.gameObject.SetActive(false);
				} else if(itemData.post == FactionUtil.CIVILIAN_TYPE) {
						if(assLeader_sign != null)assLeader_sign.gameObject.SetActive(false);
						if(leader_sign != null)leader_sign.gameObject.SetActive(false);
						// Only a civilian-post row for the player turns green; leader and
						// assistant rows keep defaultColor.
						if(PlayerData.getInstance().data.roleId == itemData.id) {
								nameLabel.color = Color.green;
								lvLabel.color = Color.green;
								donateLabel.color = Color.green;
								fightingLabel.color = Color.green;
								onLineLabel.color = Color.green;
								lvLabel.effectStyle = UILabel.Effect.None;
								donateLabel.effectStyle = UILabel.Effect.None;
								fightingLabel.effectStyle = UILabel.Effect.None;
								onLineLabel.effectStyle = UILabel.Effect.None;
						} else {
								nameLabel.effectStyle = UILabel.Effect.None;
								lvLabel.effectStyle = UILabel.Effect.None;
								donateLabel.effectStyle = UILabel.Effect.None;
								fightingLabel.effectStyle = UILabel.Effect.None;
								onLineLabel.effectStyle = UILabel.Effect.None;
						}
				}
				// Manage button: a leader sees it on every row but their own. An assistant also
				// loses it on leader and assistant rows. Any other viewer never sees it.
				if(FactionUtil.isLeader()) {
						manBtn.gameObject.SetActive(true);
						if(PlayerData.getInstance().data.roleId == itemData.id) {
								manBtn.gameObject.SetActive(false);
						}
				} else if(FactionUtil.isAssistant()) {//副职操作.
						manBtn.gameObject.SetActive(true);
						if(PlayerData.getInstance().data.roleId == itemData.id) {
								manBtn.gameObject.SetActive(false);
						}
						if(itemData.post == FactionUtil.LEADER_TYPE) {
								manBtn.gameObject.SetActive(false);
						}
						if(itemData.post == FactionUtil.ASSISTANT_LEADER_TYPE) {
								manBtn.gameObject.SetActive(false);
						}
				} else {
						manBtn.gameObject.SetActive(false);
				}
		}

		/// <summary>
		/// Badges are destroyed via Clean and nulled, so the next setData creates new ones; the
		/// other widgets go back to UIPool.
		/// </summary>
		public override void clean() {
				if(bg != null) {
						UIPool.retrunUISprite(bg);
						bg = null;
				}
				if(assLeader_sign != null) {
						assLeader_sign.Clean();
						assLeader_sign = null;
				}
				if(leader_sign != null) {
						leader_sign.Clean();
						leader_sign = null;
				}
				UIPool.retrunButton(manBtn);
				UIPool.retrunUISprite(bg);
				UIPool.retrunUILabel(nameLabel);
				UIPool.retrunUILabel(lvLabel);
				UIPool.retrunUILabel(donateLabel);
				UIPool.retrunUILabel(fightingLabel);
				UIPool.retrunUILabel(onLineLabel);


		}

	}
}
