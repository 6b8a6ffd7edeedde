/*
 * One selectable row in the inlay equipment list, showing an equipment icon, its name, up to six
 * gem-hole markers and a red-dot hint. Its hole count comes from id characters 6–7 and the VIP
 * state. Each entry in jewel_list fills one hole sprite. Clicking a row makes it the single
 * selection in IntensifyData.NowInLayBtn and NowInLayData. When the equipment changes, the click
 * sets InlayMediator.oneEnter and sends "ShowChoiceMes" so the window rebuilds. checkred looks at
 * the bag for gems that fit a free hole or are better than an inlaid gem, then shows the dot and
 * turns on the EquipInlay red point.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Proto;
using AssemblyCSharp;
public class InlayCell : DragListCell
{
	private UILabel indexLabel;
	private UILabel nameLabel;
	private UILabel scoreLabel;
	private UISprite boadSprite;
	private ToolImage icon;
	/// <summary>
	/// onClick is set before base.createChildren. Hole backgrounds (Gemdilist, depth 2) and gem
	/// sprites (GemKlist, depth 3) share x positions 130 down to -20, so index 0 is the rightmost
	/// hole. All of them start hidden until initData shows the open ones.
	/// </summary>
	protected override void createChildren()
	{
		transform.localScale = Vector3.one;
		onClick = onAllClick;
		base.createChildren();
		boadSprite = UICreate.createUISprite(gameObject, "board3_1", 0, 0, null, MyUISettings.atlas4);
		boadSprite.SetDimensions(305, 100);
		boadSprite.depth = 1;
		boadSprite.name = "itemBg";

		nameLabel = UICreate.createLabelType(gameObject, "", 124020, -38, 16, 1, 1, 20);
		nameLabel.pivot = UIWidget.Pivot.Left;
		nameLabel.name = "nameLabel";
		nameLabel.depth = 2;
		nameLabel.effectStyle = UILabel.Effect.None;

		icon = UICreate.createGameObject(gameObject, -95, 0, 0).AddComponent<ToolImage>();
		icon.setPackImageDepth(3);
		icon.cellType = PackConfig.cellClickType.DEFAULT;
		icon.showItemCount = false;
		Gemdilist = new List<UIAtlasSimpleBg>();
		Gemdilist.Add(UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("Intensify", "bsd"), 130, -25, 27, 27));
		Gemdilist.Add(UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("Intensify", "bsd"), 100, -25, 27, 27));
		Gemdilist.Add(UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("Intensify", "bsd"), 70, -25, 27, 27));
		Gemdilist.Add(UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("Intensify", "bsd"), 40, -25, 27, 27));
		Gemdilist.Add(UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("Intensify", "bsd"), 10, -25, 27, 27));
		Gemdilist.Add(UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("Intensify", "bsd"), -20, -25, 27, 27));
		GemKlist = new List<UIAtlasSimpleBg>();
		GemKlist.Add(UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("Intensify", "ls"), 130, -25, 18, 18));
		GemKlist.Add(UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("Intensify", "ls"), 100, -25, 18, 18));
		GemKlist.Add(UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("Intensify", "ls"), 70, -25, 18, 18));
		GemKlist.Add(UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("Intensify", "ls"), 40, -25, 18, 18));
		GemKlist.Add(UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("Intensify", "ls"), 10, -25, 18, 18));
		GemKlist.Add(UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("Intensify", "ls"), -20, -25, 18, 18));
		for (int index = 0; index < GemKlist.Count; index++)
		{
			GemKlist[index].depth = 3;
			Gemdilist[index].depth = 2;
			GemKlist[index].gameObject.SetActive(false);
			Gemdilist[index].gameObject.SetActive(false);
		}

		Selected = UICreate.createUISprite(gameObject, "frame_xuanzhong");
		Selected.gameObject.SetActive(false);
		Selected.SetDimensions(312, 111);
		Selected.depth = 2;


		tipsIcon = UICreate.createUISprite(gameObject, "hongdian", 144, 40);
		tipsIcon.depth = 3;
		tipsIcon.gameObject.SetActive(false);


	}

	/// <summary>
	/// Only one row is highlighted at a time: the previous NowInLayBtn gets its plain board back
	/// before this row takes the selected frame. Clicking the row that is already selected changes
	/// nothing visual. The notification is sent only when the equipment data itself differs.
	/// </summary>
	public void onAllClick(GameObject go)
	{
		if (IntensifyData.NowInLayBtn == null)
		{
			IntensifyData.NowInLayBtn = gameObject;
			IntensifyData.NowInLayBtn.GetComponent<InlayCell>().Selected.gameObject.SetActive(true);
			IntensifyData.NowInLayBtn.GetComponent<InlayCell>().boadSprite.spriteName = "board3_2";
		}
		else
		{
			if (IntensifyData.NowInLayBtn != gameObject)
			{
				IntensifyData.NowInLayBtn.GetComponent<InlayCell>().Selected.gameObject.SetActive(false);
				IntensifyData.NowInLayBtn.GetComponent<InlayCell>().boadSprite.spriteName = "board3_1";
				IntensifyData.NowInLayBtn = gameObject;
				IntensifyData.NowInLayBtn.GetComponent<InlayCell>().Selected.gameObject.SetActive(true);
				IntensifyData.NowInLayBtn.GetComponent<InlayCell>().boadSprite.spriteName = "board3_2";
			}
		}
		if(IntensifyData.NowInLayData !=Equipdata)
		{
			IntensifyData.NowInLayData = Equipdata;
			InlayMediator.oneEnter = true;
			AppFacade.getInstance().SendNotification("ShowChoiceMes");

		}

	}
	/// <summary>
	/// Each assignment rebuilds the row from scratch through initData.
	/// </summary>
	protected override void setData(object v)
	{
		data = v;
		initData();
	}
	object data = null;

	private List<UIAtlasSimpleBg> GemKlist;
	private List<UIAtlasSimpleBg> Gemdilist;
	private EquipVO Equipdata;
	public UISprite Selected;
	private UISprite tipsIcon;
	private bool nowred = false;
	/// <summary>
	/// Expects an EquipVO. The row's GameObject is renamed to the equipment index.
	/// </summary>
	private void initData()
	{
		Equipdata = data as EquipVO;
		icon.Value = Equipdata;
		nameLabel.text = Equipdata.name;
		// Two holes are always open. One more opens at each of equiplvl 7, 9 and 11, and one more
		// with VIP level 5 or higher while time remains. For example, "09" gives 2+1+1 = 4, or 5
		// with VIP, and the most is 6, which matches the six sprites.
		int nowholenum = 2;
		name = Equipdata.index.ToString();
		string id = Equipdata.id;
		int equiplvl = int.Parse(id.Substring(6, 2));

		if (!(equiplvl < 7))
			nowholenum++;
		if (!(equiplvl < 9))
			nowholenum++;
		if (!(equiplvl < 11))
			nowholenum++;
		if (VipInfoVO.getInstance().vipLevel >= 5 && VipInfoVO.getInstance().remainTime > 0)
		{
			nowholenum++;
		}

		for (int i = 0; i < nowholenum; i++)
		{
			Gemdilist[i].gameObject.SetActive(true);
		}

		List<JewelVO> Jvolist = Equipdata.jewel_list;
		for (int i = 0; i < Jvolist.Count; i++)
		{
			string id1 = Jvolist[i].id.ToString();
			int jewellvl = int.Parse(id1.Substring(1, 2));
			// jewel index is 1-based. An index past the open holes is clamped to the last open
			// hole, so index 6 with 4 holes lands in slot 3.
			int jewelindex = Jvolist[i].index - 1;
			if (jewelindex >= nowholenum)
				jewelindex = nowholenum - 1;
			GemKlist[jewelindex].gameObject.SetActive(true);
			// A jewel whose id characters 1–2 parse to 1 uses the "hs" sprite; any other value
			// uses "ls".
			if (jewellvl == 1)
			{

				GemKlist[jewelindex].Url = UrlManager.ModuleAtlasPath("Intensify", "hs");
			}
			else
			{
				GemKlist[jewelindex].Url = UrlManager.ModuleAtlasPath("Intensify", "ls");
			}
		}

		checkred(nowholenum, id, Jvolist);
	}

	/// <summary>
	/// Builds the same matching-gem list as ChoiceGemStonePanel, using the same id characters 1–2
	/// and Inlaytype key.
	/// </summary>
	private void checkred(int nowholenum, string id, List<JewelVO> a)
	{
		Hashtable PackdataProvider = PackListUtil.getInstance().getDataProvides(2);
		List<object> sortList = new List<object>();

		int iteminlaytype = JsonUtil.getInt(AssemblyCSharp.ConfigManager.getInstance().getMiniJson("Inlay"), int.Parse(id.Substring(1, 2)) + ".Inlaytype");//得到可以镶嵌的装备类型
		foreach (object value in PackdataProvider.Values)
		{
			if (value is PropsVO)
			{
				PropsVO vo = value as PropsVO;
				string PropsVOid = vo.id;
				int Propstypeid = int.Parse(PropsVOid.Substring(1, 2));
				if (iteminlaytype == Propstypeid)
					sortList.Add(value as PropsVO);
			}
		}
		//以上是可以镶嵌的宝石列表
		if (nowholenum > a.Count)
		{
			tipsIcon.gameObject.SetActive((sortList.Count > 0));
		}
		else
		{
			tipsIcon.gameObject.SetActive(false);
			// With all holes filled, the dot lights when some bag gem's id characters 11–12 are
			// greater than an inlaid jewel's. break only leaves the inner loop.
			for (int i = 0; i < Equipdata.jewel_list.Count; i++)
			{
				JewelVO JewelItem = Equipdata.jewel_list[i];
				for (int j = 0; j < sortList.Count; j++)
				{
					PropsVO a1= sortList[j] as PropsVO;
					if (int.Parse(JewelItem.id.ToString().Substring(11, 2)) < int.Parse(a1.id.Substring(11, 2)))
					{
						tipsIcon.gameObject.SetActive(true);
						break;
					}
				}
				
			}
		}
		// Only ever sets the global EquipInlay red point to true; turning it off is left to other
		// code.
		if (tipsIcon.gameObject.activeSelf){
			FunctionManager.GetInstance().IsOpenedFunction("BaoshiQiangqian");
			RedPointManager.GetInstance().SetState(RedPointType.EquipInlay, true);
		}
	}

	/// <summary>
	/// Unlike initData, this first hides all twelve hole and gem sprites, so slots from a higher
	/// earlier count or removed jewels do not stay visible. It then redraws with the same rules.
	/// </summary>
	public void UpdataData()
	{
		for (int i = 0; i < GemKlist.Count; i++)
		{
			GemKlist[i].gameObject.SetActive(false);
			Gemdilist[i].gameObject.SetActive(false);
		}

		int nowholenum = 2;
		string id = Equipdata.id;
		int equiplvl = int.Parse(id.Substring(6, 2));

		if (!(equiplvl < 7))
			nowholenum++;
		if (!(equiplvl < 9))
			nowholenum++;
		if (!(equiplvl < 11))
			nowholenum++;
		if (VipInfoVO.getInstance().vipLevel >= 5 && VipInfoVO.getInstance().remainTime > 0)
			nowholenum++;

		for (int i = 0; i < nowholenum; i++)
		{
			Gemdilist[i].gameObject.SetActive(true);
		}

		List<JewelVO> Jvolist = Equipdata.jewel_list;
		for (int i = 0; i < Jvolist.Count; i++)
		{
			string id1 = Jvolist[i].id.ToString();
			int jewellvl = int.Parse(id1.Substring(1, 2));
			int jewelindex = Jvolist[i].index - 1;
			if (jewelindex >= nowholenum)
				jewelindex = nowholenum - 1;
			GemKlist[jewelindex].gameObject.SetActive(true);
			if (jewellvl == 1)
			{
				GemKlist[jewelindex].Url = UrlManager.ModuleAtlasPath("Intensify", "hs");
			}
			else
			{
				GemKlist[jewelindex].Url = UrlManager.ModuleAtlasPath("Intensify", "ls");
			}


		}
		checkred(nowholenum, id, Jvolist);
	}

	public override void clean()
	{
		if (boadSprite != null)
		{
			boadSprite = null;
		}
		base.clean();
	}

}
