using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

public class GetNewDesignationWindow:SubWindow
{
	public static GetNewDesignationWindow _instance;

	private Button WearBtn;

	private msg.Designation _Designation;

	private string[] attrname = new string[3]
	{
		LanUtil.getValue(268001),  
		LanUtil.getValue(268002),  
		LanUtil.getValue(268003)
	};

	protected override void OnStart()
	{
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
		if (_Designation == null)
		{
			return;
		}
		UISprite uISprite = NGUITools.AddWidget<UISprite>(base.gameObject);
		uISprite.atlas = MyUISettings.atlas4;
		uISprite.spriteName = JsonUtil.getString(PlayerdesignationManager.GetInstance().GetPlayerdesignationconfig(), "designation." + _Designation.id + ".imageid");
		uISprite.transform.localPosition = new Vector3(335f, -75f, 0f);
		uISprite.depth = 3;
		uISprite.SetDimensions(210, 50);
		UICreate.createUISprite(base.gameObject, "dian_biaoshi1", 215f, -130f).depth = 3;
		UICreate.createUISprite(base.gameObject, "dian_biaoshi1", 355f, -130f).depth = 3;
		UICreate.createLabelType(base.gameObject, LanUtil.getValue(268017), 107024, 272, -129, 1, 1, 20).depth = 3;
		UICreate.createLabelType(base.gameObject, LanUtil.getValue(268018), 107024, 412, -129, 1, 1, 20).depth = 3;
		UILabel uILabel = UICreate.createLabelType(base.gameObject, LanUtil.getValue(268034) + JsonUtil.getString(PlayerdesignationManager.GetInstance().GetPlayerdesignationconfig(), "designation." + _Designation.id + ".name") + LanUtil.getValue(268035), 101020, 335, -38, 1, 1, 20);
		uILabel.depth = 3;
		string text = "";
		UILabel uILabel2 = UICreate.createLabelType(base.gameObject, "", 101024, 44, 50, 1, 1, 20);
		uILabel2.depth = 3;
		uILabel2.pivot = UIWidget.Pivot.TopLeft;
		uILabel2.spacingY = 3;
		uILabel2.transform.localPosition = new Vector3(365f, -153f);
		List<object> list = JsonUtil.getMiniObject(PlayerdesignationManager.GetInstance().GetPlayerdesignationconfig(), "designation." + _Designation.id + ".lightenAttr") as List<object>;
		for (int i = 0; i < list.Count; i++)
		{
			text = text + "[ffe600]" + attrname[i] + "[-][41ff00]+" + list[i] + "[-]\n";
		}
		uILabel2.text = text;
		UILabel uILabel3 = UICreate.createLabelType(base.gameObject, "", 101024, -91, 50, 1, 1, 20);
		uILabel3.depth = 3;
		uILabel3.pivot = UIWidget.Pivot.TopLeft;
		uILabel3.spacingY = 3;
		uILabel3.transform.localPosition = new Vector3(225f, -153f);
		text = "";
		List<object> list2 = JsonUtil.getMiniObject(PlayerdesignationManager.GetInstance().GetPlayerdesignationconfig(), "designation." + _Designation.id + ".adornAttr") as List<object>;
		for (int j = 0; j < list2.Count; j++)
		{
			text = text + "[ffe600]" + attrname[j] + "[-][41ff00]+" + list2[j] + "[-]\n";
		}
		uILabel3.text = text;
		UILabel uILabel4 = UICreate.createLabelType(base.gameObject, "", 107024, 335, -290, 1, 1, 20);
		uILabel4.spacingY = 2;
		uILabel4.depth = 3;
		uILabel4.text = JsonUtil.getString(PlayerdesignationManager.GetInstance().GetPlayerdesignationconfig(), "designation." + _Designation.id + ".info");
	}

	private void OnBtnClick(GameObject go)
	{
		AppFacade.getInstance().SendNotification("sadornDesignation", _Designation.id);
		destroy();
	}
}
