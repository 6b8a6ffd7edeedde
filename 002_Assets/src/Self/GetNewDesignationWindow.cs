/*
 * Shows a popup for the designation stored in PlayerdesignationManager._NewDesignation. Its image,
 * name, two attribute blocks and info text are all read from the designation config under keys
 * built as "designation.<id>.<field>". The Wear button raises sadornDesignation with the
 * designation id and closes the window. The static _instance points at the open window from
 * OnStart until destroy clears it.
 */
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

public class GetNewDesignationWindow:SubWindow
{
	public static GetNewDesignationWindow _instance;

	private Button WearBtn;

	private msg.Designation _Designation;

	/// <summary>
	/// Attribute labels for list positions 0 to 2; a config attribute list with more than three
	/// entries would index past this array and throw.
	/// </summary>
	private string[] attrname = new string[3]
	{
		LanUtil.getValue(268001),  
		LanUtil.getValue(268002),  
		LanUtil.getValue(268003)
	};

	protected override void OnStart()
	{
		// Sets the window's z, registers it as the current instance and hides the shared popup
		// background before the UI is built.
		z = -550;
		_instance = this;
		PopupUtil.setBgShow(false);
		InitUI();
	}

	public override void destroy()
	{
		_instance = null;
		LoadManager.UnloadUnusedAssets();
		base.destroy();
	}

	private void InitUI()
	{
		setSize(670, 382);
		abt = LanUtil.getValue(268030);
		updateReaderQ(4000);
		// The window's depth is placed 20 above the newest popup depth that PopupUtil hands out.
		setParentDepth(PopupUtil.getNewDepth() + 20);
		UICreate.createUISprite(content, "board2", 335f, 9f).SetDimensions(635, 92);
		UICreate.createUISprite(content, "board2", 335f, -145f).SetDimensions(635, 210);

		WearBtn = UICreate.createButton(content, LanUtil.getValue(268031), 335, -275, 154, 56, 28);
		WearBtn.name = "WearBtn";
		WearBtn.styleName = "ButtonOrange";
		WearBtn.setDepth(2);
		WearBtn.setSize(150, 50);
		WearBtn.onClick = OnBtnClick;
		_Designation = PlayerdesignationManager.GetInstance()._NewDesignation;
		// Without a new designation, the window keeps only the two boards and the Wear button and
		// builds no designation content.
		if (_Designation == null)
		{
			return;
		}
		UISprite designationImage = NGUITools.AddWidget<UISprite>(base.gameObject);
		designationImage.atlas = MyUISettings.atlas4;
		designationImage.spriteName = JsonUtil.getString(PlayerdesignationManager.GetInstance().GetPlayerdesignationconfig(), "designation." + _Designation.id + ".imageid");
		designationImage.transform.localPosition = new Vector3(335f, -75f, 0f);
		designationImage.depth = 3;
		designationImage.SetDimensions(210, 50);
		UICreate.createUISprite(base.gameObject, "dian_biaoshi1", 215f, -130f).depth = 3;
		UICreate.createUISprite(base.gameObject, "dian_biaoshi1", 355f, -130f).depth = 3;
		UICreate.createLabelType(base.gameObject, LanUtil.getValue(268017), 107024, 272, -129, 1, 1, 20).depth = 3;
		UICreate.createLabelType(base.gameObject, LanUtil.getValue(268018), 107024, 412, -129, 1, 1, 20).depth = 3;
		UILabel nameLabel = UICreate.createLabelType(base.gameObject, LanUtil.getValue(268034) + JsonUtil.getString(PlayerdesignationManager.GetInstance().GetPlayerdesignationconfig(), "designation." + _Designation.id + ".name") + LanUtil.getValue(268035), 101020, 335, -38, 1, 1, 20);
		nameLabel.depth = 3;
		string attrText = "";
		UILabel lightenAttrLabel = UICreate.createLabelType(base.gameObject, "", 101024, 44, 50, 1, 1, 20);
		lightenAttrLabel.depth = 3;
		lightenAttrLabel.pivot = UIWidget.Pivot.TopLeft;
		lightenAttrLabel.spacingY = 3;
		lightenAttrLabel.transform.localPosition = new Vector3(365f, -153f);
		// Each entry becomes one line of NGUI color-tagged text: the label name, then "+value".
		// For example, a list of 120 and 30 gives the lines attrname[0] +120 and attrname[1] +30.
		// The cast yields null if the config entry is absent or is not a list, and Count would
		// then throw.
		List<object> lightenAttrs = JsonUtil.getMiniObject(PlayerdesignationManager.GetInstance().GetPlayerdesignationconfig(), "designation." + _Designation.id + ".lightenAttr") as List<object>;
		for (int i = 0; i < lightenAttrs.Count; i++)
		{
			attrText = attrText + "[ffe600]" + attrname[i] + "[-][41ff00]+" + lightenAttrs[i] + "[-]\n";
		}
		lightenAttrLabel.text = attrText;
		UILabel adornAttrLabel = UICreate.createLabelType(base.gameObject, "", 101024, -91, 50, 1, 1, 20);
		adornAttrLabel.depth = 3;
		adornAttrLabel.pivot = UIWidget.Pivot.TopLeft;
		adornAttrLabel.spacingY = 3;
		// The adorn block sits at x 225, left of the lighten block at 365, and both are top-left
		// pivoted at y -153.
		adornAttrLabel.transform.localPosition = new Vector3(225f, -153f);
		attrText = "";
		List<object> adornAttrs = JsonUtil.getMiniObject(PlayerdesignationManager.GetInstance().GetPlayerdesignationconfig(), "designation." + _Designation.id + ".adornAttr") as List<object>;
		for (int j = 0; j < adornAttrs.Count; j++)
		{
			attrText = attrText + "[ffe600]" + attrname[j] + "[-][41ff00]+" + adornAttrs[j] + "[-]\n";
		}
		adornAttrLabel.text = attrText;
		UILabel infoLabel = UICreate.createLabelType(base.gameObject, "", 107024, 335, -290, 1, 1, 20);
		infoLabel.spacingY = 2;
		infoLabel.depth = 3;
		infoLabel.text = JsonUtil.getString(PlayerdesignationManager.GetInstance().GetPlayerdesignationconfig(), "designation." + _Designation.id + ".info");
	}

	private void OnBtnClick(GameObject go)
	{
		// The id is sent before destroy, which clears _instance and unloads unused assets.
		AppFacade.getInstance().SendNotification("sadornDesignation", _Designation.id);
		destroy();
	}
}
