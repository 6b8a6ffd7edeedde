/*
 * Shows the bag items that can be inlaid into the equipment held in IntensifyData.NowInLayData,
 * with a button that closes the panel and opens the mall's jewel tab. OnStart loads the "Inlay"
 * config before InitUI runs, because InitUI reads the equipment's Inlaytype from it. InitUI takes
 * id characters 1–2 of the equipment as its type. It keeps each PropsVO from pack provider 2 whose
 * id characters 1–2 equal that Inlaytype. The kept items feed a horizontal DragList of
 * ChoiceGemStoneCell cells.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;
using PureMVC.Patterns;

public class ChoiceGemStonePanel : SubWindow
{
	private Dictionary<string, object> InlayconfigData;
	override protected void OnStart()
	{
		z = -550;
		InlayconfigData = ConfigManager.getInstance().getMiniJson("Inlay") as Dictionary<string, object>;
		InitUI();
	}

	override public void destroy()
	{
		LoadManager.UnloadUnusedAssets();
		base.destroy();
	}

	private DragList dragList;
	private void InitUI()
	{
		setSize(546, 380);
		abt = LanUtil.getValue(LanUtil.getValue(310248));
		updateReaderQ((int)UnitUtil.RESOURCE_IDS.WEIWANG);

		Button goshop = UICreate.createButton(content, LanUtil.getValue(LanUtil.getValue(310249)), 280, -271, 155, 50, 28);
		goshop.name = "GoshopBtn";
		goshop.setDepth(2);
		goshop.onClick = OnBtnClick;
		goshop.styleName = "ButtonOrange";
		goshop.effectStyle(UILabel.Effect.None, Color.white);

		UISprite board = UICreate.createUISprite(content, "board2", 275, -92);
		board.SetDimensions(510, 296);
		EquipVO data = IntensifyData.NowInLayData;
		string id = data.id;
		// For an id such as "X05…", Substring(1, 2) gives "05", so the config key becomes
		// "5.Inlaytype".
		int equiptype = int.Parse(id.Substring(1, 2));
		int iteminlaytype = JsonUtil.getInt(InlayconfigData, equiptype.ToString() + ".Inlaytype");
		Hashtable PackdataProvider = PackListUtil.getInstance().getDataProvides(2);
		List<object> sortList = new List<object>();

		foreach (object value in PackdataProvider.Values)
		{
			if (value is PropsVO)
			{
				PropsVO vo = value as PropsVO;
				string PropsVOid = vo.id;
				int Propstypeid = int.Parse(PropsVOid.Substring(1, 2));
				// A prop is kept only when its own id characters 1–2 parse to the same number as
				// the equipment's Inlaytype.
				if (iteminlaytype == Propstypeid)
					sortList.Add(value as PropsVO);
			}
		}
		dragList = new DragList(content, new Vector4(0, -99, 510, 296), DragList.Horizontal, "dragList");
		dragList.setCell<ChoiceGemStoneCell>(102, 510, 1, 1, 0, 0);
		dragList.setLocation(275, 0, 0);
		dragList.setBarVisible(false);
		dragList.dragable(true);
		int depth = getParentDepth() + 1;
		dragList.depth = depth;
		Dictionary<int, EquipVO> equips = PlayerData.getInstance().data.equipList;
		List<object> equipsList = new List<object>();
		foreach (var item in equips)
		{
			equipsList.Add(item.Value);
		}
		dragList.setListData(sortList);
		// When nothing matches, the list stays empty and a left-pivoted message label is shown
		// instead.
		if (sortList.Count == 0)
		{
			UILabel tx = UICreate.createLabelType(content, "", 101024, 90, -80, 1, 1, 20);
			tx.pivot = UIWidget.Pivot.Left;
			tx.text = LanUtil.getValue(310250);
		}
	}

	private void InitJHlist()
	{ 
	
	}
	

	private void OnBtnClick(GameObject go)
	{
		if (go.transform.name == "GoshopBtn")
		{
			// The panel destroys itself before the mall is opened, so it does not stay behind the
			// new window.
			destroy();
			AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("Mall", (int)MallMediator.TABINDEX.JEWEL));
		}
		else if (go.transform.name == "decomposeBtn")
		{
			destroy();
			AppFacade.getInstance().SendNotification("sPromotoPetGrowUp");
		}
	}
}
