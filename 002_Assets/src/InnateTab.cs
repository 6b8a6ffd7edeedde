/*
 * Draws one attribute tab of the talent window: a clickable board with an icon, a label showing
 * the attribute name and its spent points, and a red dot. SetUIDate builds the widgets and must
 * run before ChangeUI or ChangePoint, which only rewrite them. All tabs share one selection frame.
 * A click moves the frame to the clicked tab and has SkillInnateWindow retitle and rebuild its
 * skill page.
 */
using System;
using UnityEngine;


public class InnateTab : MonoBehaviour {
	private UILabel innatevalueTxt;
	private UIAtlasImage innateIcon;
	/// <summary>
	/// Static, so every tab shares one frame; it is created once, under the first tab whose Start
	/// finds it null.
	/// </summary>
	private static UISprite SelectImg;
	private UISprite redPointIcon;

	/// <summary>
	/// Set by the window before SetUIDate; ChangePoint picks the label text from it.
	/// </summary>
	public InnateAtr innateAtr;

	private void Start() {
		if (SelectImg == null) {
			SelectImg = UICreate.createUISprite(gameObject, "frame_xuanzhong", 40, 0, null, null);
			SelectImg.SetDimensions(270, 110);
			SelectImg.depth = 1;
		}

	}

	/// <summary>
	/// Returns the shared frame to the first tab, which matches the Atk page the window shows after
	/// a type switch.
	/// </summary>
	public void ReSetSelectImg() {
		SelectImg.transform.parent = SkillInnateWindow.instance.innateTabs[0].gameObject.transform;
		SelectImg.transform.localPosition = new Vector3(40, 0, 0);
	}

	private void ClickInnate(GameObject go) {
		string skillGroupTitle = "";
		int i = 0;
		// The clicked board's parent is the tab object, which the window names Atk, Def or Totle.
		// The same name is parsed back into InnateAtr below, so it must match an enum member or
		// Enum.Parse throws.
		switch (go.transform.parent.name) {
		case "Atk":
			skillGroupTitle = LanUtil.getValue(284005);
			i = 0;
			break;
		case "Def":
			skillGroupTitle = LanUtil.getValue(284006);
			i = 1;
			break;
		case "Totle":
			skillGroupTitle = LanUtil.getValue(284007);
			i = 2;
			break;
		}

		SelectImg.transform.parent = SkillInnateWindow.instance.innateTabs[i].gameObject.transform;
		SelectImg.transform.localPosition = new Vector3(40, 0, 0);

		SkillInnateWindow.instance.ChangeSkillGroupTitle(skillGroupTitle);
		SkillInnateWindow.instance.ChangeUISkill((InnateAtr)System.Enum.Parse(typeof(InnateAtr), go.transform.parent.name));
	}


	public void ChangeUI(string skillIcon, string innateName, bool isRedPoint) {
		innateIcon.Url = UrlManager.ModuleAtlasPath("skillInnate", skillIcon);
		innatevalueTxt.text = innateName;
		redPointIcon.gameObject.SetActive(isRedPoint);
	}


	public void ChangePoint(int totlePoint, bool isRedPoint) {
		string innateName = "";
		switch (innateAtr) {
		case InnateAtr.Atk:
			// E.g. 7 points gives the Atk text followed by （7） in full-width parentheses.
			innateName = LanUtil.getValue(284005) + "（" + totlePoint + "）";
			break;
		case InnateAtr.Def:
			innateName = LanUtil.getValue(284006) + "（" + totlePoint + "）";
			break;
		case InnateAtr.Totle:
			innateName = LanUtil.getValue(284007) + "（" + totlePoint + "）";
			break;
		}
		innatevalueTxt.text = innateName;
		redPointIcon.gameObject.SetActive(isRedPoint);
	}

	public void SetUIDate(string skillIcon, bool isRedPoint, int totlePoint) {
		// The board carries the click handler, so ClickInnate receives the board and reads its
		// parent's name.
		UISprite titleBgimgae = UICreate.createUISprite(gameObject, "board6", 39, 0, new UIEventListener.VoidDelegate(ClickInnate), null);
		titleBgimgae.SetDimensions(262, 105);
		redPointIcon = UICreate.createUISprite(titleBgimgae.gameObject, "hongdian", 122, 44, null, null);
		redPointIcon.depth = titleBgimgae.depth + 3;
		redPointIcon.gameObject.SetActive(isRedPoint);

		innateIcon = UICreate.createUIAtlasImage(titleBgimgae.gameObject, UrlManager.ModuleAtlasPath("skillInnate", skillIcon), 0 - 85, 0, 50, 50);
		innateIcon.setDepth(titleBgimgae.depth+1);
		innateIcon.setBoxColliderPro(Vector3.zero, Vector3.zero);
		innatevalueTxt = UICreate.createLabel(titleBgimgae.gameObject, "", 0-42, 12, 139, 60, 22);
		innatevalueTxt.depth = titleBgimgae.depth + 1;
		innatevalueTxt.pivot = UIWidget.Pivot.Left;
		innatevalueTxt.transform.localPosition = new Vector2(-42, 12);
		innatevalueTxt.spacingY = 1;
		innatevalueTxt.color = new Color32(60, 100, 110, 255);

		innateIcon.setSize(76, 76);


		// Fills the label and red dot through the same path that later refreshes use.
		ChangePoint(totlePoint,isRedPoint);
	}


}
