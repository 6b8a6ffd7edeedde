/*
 * Shows a single click-to-close popup with details for the designation stored in
 * PlayerdesignationManager._Designation. getInstance creates the GameObject under the UI root's
 * window anchor, adds this component and a UIPanel, and stores both in statics. When BlankWindow
 * later runs OnLaterStart, a full-screen collider is added that closes the popup, the background
 * is sized, depths are set, and InitUI fills in the image, the two attribute lists, the info text
 * and a state label from the designation config. SetDepth saves the transparentBg sibling's depth
 * and position and lifts it beneath the popup. destroy puts them back and clears the singleton, so
 * the next getInstance builds a fresh window.
 */
using System.Collections.Generic;
using UnityEngine;
using msg;
public class DesignationMesWindow : BlankWindow
{
	/// <summary>
	/// Null whenever no popup is open; getInstance creates one on demand and destroy resets this to
	/// null.
	/// </summary>
	private static DesignationMesWindow instance;
	public static int depth = 0;
	/// <summary>
	/// Static and assigned only in getInstance; SetDepth reads it, so SetDepth needs an instance
	/// made through getInstance.
	/// </summary>
	private static UIPanel panel;
	public static 	GameObject parent;
	string[] attrname = new string[3] { LanUtil.getValue(268001),LanUtil.getValue(268002), LanUtil.getValue(268003) };
	private UIEventListener listener;
	private int blackBgDepth;
	private Vector3 blackBgp;
	Transform tipsBG;
	public static DesignationMesWindow getInstance()
	{
		if (instance == null)
		{
			// The parent is found by its full hierarchy path, so the popup only appears if that
			// path exists.
			GameObject windowObject = UICreate.createGameObject(GameObject.Find("UI Root (2D)/Camera/Anchor/window"), 0, 0, 0);
			instance = windowObject.AddComponent<DesignationMesWindow>();
			panel = windowObject.AddComponent<UIPanel>();
			windowObject.name = "ItemDetail";
		}
		return instance;
	}
	protected override void OnLaterStart()
	{
		base.OnLaterStart();
		// A 5000x5000 box collider covers the screen, so a click anywhere, the popup included,
		// reaches onClick and closes it.
		GameObject closeCollider = new GameObject();
		closeCollider.transform.parent = transform;
		closeCollider.name = "CloseCollider";
		closeCollider.AddComponent<BoxCollider>().size = new Vector2(5000, 5000);
		closeCollider.AddComponent<UIWidget>();
		closeCollider.transform.localPosition = new Vector3(0, 20, 0);
		closeCollider.transform.localScale = Vector3.one;
		listener = UIEventListener.Get(closeCollider);
		listener.onClick = onClick;
		SetBGSize(296, 322);
		// Must run before InitUI: InitUI sets child depths from the static depth, which SetDepth
		// assigns (100 here, giving children 104 and 105).
		SetDepth(100);

        InitUI();

	}
	private void onClick(GameObject go)
	{
		// The handler is removed before destroy, so a second click arriving during teardown cannot
		// call destroy again.
		listener.onClick = null;
		destroy();
	}
	public override void destroy()
	{
		base.destroy();
		// Puts back the depth and position SetDepth saved; when no transparentBg was found there
		// is nothing to restore.
		if (tipsBG != null)
		{
			tipsBG.GetComponent<UIPanel>().depth = blackBgDepth;
			tipsBG.transform.localPosition = blackBgp;
		}
		// Clearing the singleton lets the next getInstance create a new window instead of
		// returning this destroyed one.
		instance = null;
		Destroy(gameObject);
	}
	void InitUI()
	{
		
		Designation tempDesignation = PlayerdesignationManager.GetInstance()._Designation;
        // The header strip is added before the null check, so it shows even when no designation is
        // selected.
        UISprite sprite = UICreate.createUISprite(gameObject, "tips_jianbian", 0f, 117f, null, null);
        sprite.depth = depth + 4;
        sprite.SetDimensions(278, 34);
        if (tempDesignation == null)
            return;
		UISprite spriteImageid = NGUITools.AddWidget<UISprite>(gameObject);
		spriteImageid.atlas = MyUISettings.atlas4;
		// Config keys are built as "designation.<id>.<field>"; for id 5 this reads
		// "designation.5.imageid".
		spriteImageid.spriteName = JsonUtil.getString(PlayerdesignationManager.GetInstance().GetPlayerdesignationconfig(), "designation." + tempDesignation.id + ".imageid");
		spriteImageid.transform.localPosition = new Vector3(0, 129, 0);
		spriteImageid.depth = depth + 5;
		spriteImageid.SetDimensions(210, 50);

		UILabel desclabel1 = UICreate.createLabelType(gameObject, "[5ad2f0]" + LanUtil.getValue(268017), 101018, -92, 80, 1, 1, 20);
		desclabel1.depth = depth + 4;
		UILabel desclabel2 = UICreate.createLabelType(gameObject, "[5ad2f0]" + LanUtil.getValue(268018), 101018, 76, 80, 1, 1, 20);
		desclabel2.depth = depth + 4;


		string attrText = "";
		UILabel curDescLab = UICreate.createLabelType(gameObject, "", 101018, 41, 55, 1, 1, 20);
		curDescLab.depth = depth + 4;
		curDescLab.pivot = UIWidget.Pivot.TopLeft;
		List<object> lightenAttrs = JsonUtil.getMiniObject(PlayerdesignationManager.GetInstance().GetPlayerdesignationconfig(), "designation." + tempDesignation.id + ".lightenAttr") as List<object>;
		
		// Values are matched to attrname by position: the first value gets attrname[0], and so on.
		for (int i = 0; i < lightenAttrs.Count; i++)
		{
            attrText += attrname[i] + lightenAttrs[i].ToString() + "\n";
		}
		curDescLab.spacingY = 4;
		curDescLab.effectStyle = UILabel.Effect.None;
		curDescLab.text = attrText;

		UILabel adoundescLab = UICreate.createLabelType(gameObject, "", 101018, -121, 55, 1, 1, 20);
		adoundescLab.depth = depth + 4;
		adoundescLab.pivot = UIWidget.Pivot.TopLeft;
		adoundescLab.effectStyle = UILabel.Effect.None;
		adoundescLab.spacingY = 4;
		attrText = "";
		List<object> adornAttrs = JsonUtil.getMiniObject(PlayerdesignationManager.GetInstance().GetPlayerdesignationconfig(), "designation." + tempDesignation.id + ".adornAttr") as List<object>;
		for (int i = 0; i < adornAttrs.Count; i++)
		{
			attrText += attrname[i] + adornAttrs[i].ToString() + "\n";
		}
		adoundescLab.text = attrText;

		UILabel attrDesLab = UICreate.createLabelType(gameObject, "", 101018, 44, 50, 260, 88, 20);
		attrDesLab.pivot = UIWidget.Pivot.TopLeft;
		attrDesLab.effectStyle = UILabel.Effect.None;
		attrDesLab.spacingY = 3;
		attrDesLab.transform.localPosition = new Vector3(-125, -28, 0);
		attrDesLab.text = "[b4c8d2]" + JsonUtil.getString(PlayerdesignationManager.GetInstance().GetPlayerdesignationconfig(), "designation." + tempDesignation.id + ".info");
		attrDesLab.effectStyle = UILabel.Effect.None;

		// The state label is chosen by state: 0 shows style 4, 3 shows style 11, and any other
		// state shows style 12 when time is 0 or style 13 with a day count otherwise.
		FinishLabel nohaveLabel = UICreate.createfinishlabel(gameObject, 1, 77f, -102f, 0);
		nohaveLabel.setDepth(depth + 5);
		if (tempDesignation.state == 0)                                              //未达成
			nohaveLabel.changefinish(4);
		else if (tempDesignation.state == 3)                                        //永久称号的
			nohaveLabel.changefinish(11);
		else
		{
			if (tempDesignation.time == 0)
			{
				nohaveLabel.changefinish(12);                                        //称号永久时，可用字样
				nohaveLabel.setPos(-23, 0);
			}
			else
			{
				nohaveLabel.changefinish(13);
				// time is in seconds and is rounded up to whole days: 90000 / 86400 = 1.04, which
				// shows as 2.
				nohaveLabel.setText(System.Math.Ceiling(tempDesignation.time / 86400f) + LanUtil.getValue(268022));      //剩余时间
				nohaveLabel.setFontsize(18);
				nohaveLabel.setPos(-51, -12);
			}
		}
	}

	/// <summary>
	/// Stacks the layers from the base d: transparentBg at d+1, this panel at d+2, the background
	/// at d+3, and InitUI's widgets at d+4 and d+5.
	/// </summary>
	public void SetDepth(int d)
	{
		depth = d;
		
		// Searches this window's siblings under the shared parent for the transparentBg, not its
		// own children.
		tipsBG = transform.parent.FindChild("transparentBg");
		if (tipsBG != null)
		{
			blackBgDepth = tipsBG.GetComponent<UIPanel>().depth;
			blackBgp = tipsBG.transform.localPosition;
			tipsBG.GetComponent<UIPanel>().depth = d + 1;
			// Only z changes, to -400; x and y keep the saved values that destroy restores.
			tipsBG.transform.localPosition = new Vector3(blackBgp.x, blackBgp.y, -400);
		}
		
		panel.depth = d + 2;
		bg.depth = d + 3;
	}

}
