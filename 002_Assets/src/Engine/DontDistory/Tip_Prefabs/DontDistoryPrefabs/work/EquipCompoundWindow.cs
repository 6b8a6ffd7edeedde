/*装备合成面板*/
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using PureMVC.Interfaces;
using Mathf = UnityEngine.Mathf;

/// <summary>
/// Two containers take turns on the right: ChoicepartPanel lets the player pick a part, and
/// CompoundPanel shows the three input slots and the target item. Selection state lives in the
/// static CompoundCenter, shared with the list cells and the choice popup.
/// </summary>
public class EquipCompoundWindow : Window
{
	/// <summary>
	/// OnStart registers the mediator under this name and destroy removes it under the same name,
	/// so both uses must stay identical.
	/// </summary>
	private const string MEDIATOR_NAME = "EquipCompoundMediator";
	private Button CompoundBtn;

	private Button allCompoundBtn;
	//左侧装备选择列表
	GameObject LeftPanel;
	//右侧部位选择列表
	GameObject RightPanel;
	UIAtlasSimpleBg basebg;
	public DragList dragList;
	//合成部位
	public DragList PartdragList;
	GameObject ChoicepartPanel;

	EquipCompoundWithSubCell cell;
	int tweenHeight;
	UILabel TypeNametxt;

	UIAtlasImage tishiImage;

	GameObject CompoundPanel;
	//3个盘子
	public List<RoundToolImage> AddBtn;

	//放置图标的位置
	private List<RoundToolImage> AddBtnicon;

	//合成装备
	private RoundToolImage CompoundPanelicon;

	UILabel ratetxt;

	UILabel suctxt;
	//特效1 点击开始合成
	UIEffect UIEffect1;

	//特效2 看谁
	UIEffect UIEffect2;

	//提示界面
	private GameObject MesPanel;

	UILabel Notice;
	/// <summary>
	/// Clears the CompoundCenter selection left over from an earlier opening before anything is
	/// built. InitUI ends by calling Initdata, which reads that cleared state and so opens on the
	/// part picker with the hint arrow showing.
	/// </summary>
	protected override void OnStart()
	{
		CompoundCenter.nowredhaveChoiclist.Clear();
		CompoundCenter.nowEquipCompoundSubItem = null;
		CompoundCenter.nowEquipCompoundWithSubCell = null;
		AppFacade.getInstance().RegisterMediator(new EquipCompoundMediator(this, MEDIATOR_NAME));
		InitUI();
	}

	public override void destroy()
	{
		AppFacade.getInstance().RemoveMediator(MEDIATOR_NAME);
		LoadManager.UnloadUnusedAssets();
		base.destroy();
	}

	//***********初始化界面
	protected void InitUI()
	{
		setSize(1000, 530);
		//子标签
		GameObject ButtonList = new GameObject();
		LuaButtonList bl = ButtonList.AddComponent<LuaButtonList>();
		ButtonList.name = "ButtonList";
		ButtonList.layer = content.layer;
		ButtonList.transform.parent = content.transform;
		bl.setType(17, "EqiupCompoundWindow", "ButtonSwitch");

		LeftPanel = UICreate.createGameObject(content, 0, 0, 0);
		LeftPanel.name = "LeftPanel";
		RightPanel = UICreate.createGameObject(content, 0, 0, 0);
		RightPanel.name = "RightPanel";

		UISprite basebg = UICreate.createUISprite(content, "board2", 500, -230, null, null);
		basebg.SetDimensions(965, 436);
		UISprite sp = UICreate.createUISprite(basebg.gameObject, "window_jiange", -275, 0, null, null);
		sp.SetDimensions(40, 436);
		sp.depth = basebg.depth + 1;

		List<object> data = (JsonUtil.getMiniObject(CompoundConfig.getConfig(), "allEquip")) as List<object>;
		List<object> list = new List<object>();
		//出去那些等级不足的


		for (int i = 0; i < data.Count; i++)
		{
			// Keeps only suit entries whose configured "opedlevel" is at or below the player's
			// level. For example, a level 40 player sees an entry with opedlevel 40 but not one
			// with opedlevel 50.
			if (PlayerData.getInstance().data.level >= JsonUtil.getInt(CompoundConfig.getConfig(), data[i] + ".opedlevel"))
			{
				list.Add(data[i]);
			}
		}

		dragList = new DragList(LeftPanel, new Vector4(-5, -180, 235, 425),
			                    DragList.Horizontal, "dragList");
		dragList.setCell<EquipCompoundWithSubCell>(65, 216, 1, 1);
		dragList.setLocation(140, -50);
		dragList.setBarVisible(false);
		dragList.depth = getParentDepth() + 1;
		dragList.setListData(list);
		//******************配件选择********
		ChoicepartPanel = UICreate.createGameObject(RightPanel, 0, 0, 0);
		ChoicepartPanel.name = "ChoicepartPanel";
		UIAtlasSimpleBg ChoicepartPanelbg = UICreate.createUIAtlasSimpleBg(ChoicepartPanel, UrlManager.ModuleAtlasPath("compound", "hc_bg1"), 611, -250, 735, 395);

		UISprite ChoicepartPanelbg1 = UICreate.createUISprite(ChoicepartPanel, "board1", 613, -34, null, null);
		ChoicepartPanelbg1.SetDimensions(740, 40);
		ChoicepartPanelbg1.depth = 2;
		//左上角显示套装名称
		TypeNametxt = UICreate.createLabelType(ChoicepartPanelbg1.gameObject, "", 101022, 0, 0, 1, 1, 20);
		TypeNametxt.effectStyle = UILabel.Effect.None;
		//提示箭头
		tishiImage = UICreate.createUIAtlasImage(ChoicepartPanel, UrlManager.ModuleAtlasPath("auction", "jy_jianbian"), 625, -243, 364, 52);
		UILabel tishi = UICreate.createLabelType(tishiImage.gameObject, "", 101020, 0, 0, 1, 1, 20);
		tishi.effectStyle = UILabel.Effect.Outline;
		tishi.text = LanUtil.getValue(262021);

		//部位
		PartdragList = new DragList(ChoicepartPanel, new Vector4(180, -138, 730, 385),
			                        DragList.Horizontal, "dragList");
		PartdragList.setCell<EquipCompoundPartCell>(120, 360, 2, 2);
		PartdragList.setLocation(435, -115);
		PartdragList.setBarVisible(false);
		PartdragList.depth = getParentDepth() + 1;

		//*******************合成界面*********
		CompoundPanel = UICreate.createGameObject(RightPanel, 0, 0, 0);
		CompoundPanel.name = "CompoundPanel";
		UIAtlasSimpleBg CompoundPanelbg = UICreate.createUIAtlasSimpleBg(CompoundPanel, UrlManager.ModuleAtlasPath("compound", "hc_bg1"), 611, -230, 735, 435);

		UIAtlasImage CompoundPanelbg1 = UICreate.createUIAtlasImage(CompoundPanelbg.gameObject, UrlManager.ModuleAtlasPath("compound", "hc_bg2"), 0, 10, 356, 356);
		CompoundPanelbg1.setDepth(1);
		//资源
		UICreate.createEffect(CompoundPanelbg1.gameObject, UrlManager.ModelPath("GUI_qianghualiuti", "effects/mainUI"), 0, 0, 0);
		/**********点击加号*******/
		AddBtn = new List<RoundToolImage>();

		// The three plus buttons reuse the same three positions as AddBtnicon below, so each
		// placeholder sits over the button with the same index.
		AddBtn.Add(UICreate.create<RoundToolImage>(CompoundPanel, 825, -85, 0));
		AddBtn.Add(UICreate.create<RoundToolImage>(CompoundPanel, 865, -219, 0));
		AddBtn.Add(UICreate.create<RoundToolImage>(CompoundPanel, 825, -350, 0));
		//占位置
		AddBtnicon = new List<RoundToolImage>();
		AddBtnicon.Add(UICreate.createGameObject(CompoundPanel, 825, -85, 0).AddComponent<RoundToolImage>());
		AddBtnicon.Add(UICreate.createGameObject(CompoundPanel, 865, -219, 0).AddComponent<RoundToolImage>());
		AddBtnicon.Add(UICreate.createGameObject(CompoundPanel, 825, -350, 0).AddComponent<RoundToolImage>());
		// The plus button and the placeholder share the index as their name. onADDClick turns the
		// clicked button's name back into an AddBtnicon index with int.Parse.
		for (int i = 0; i < AddBtn.Count; i++) {

			AddBtn[i].SetUINone(onADDClick, i.ToString());
			UILabel dlabel = UICreate.createLabel(AddBtn[i].gameObject, LanUtil.getValue(LanUtil.getValue(310216)), 0, 0, 50, 30, 24);
			dlabel.pivot = UIWidget.Pivot.Center;
			dlabel.transform.localPosition = Vector3.zero;
			dlabel.overflowMethod = UILabel.Overflow.ShrinkContent;
			dlabel.SetDimensions(65, 65);
			dlabel.effectStyle = UILabel.Effect.None;
			AddBtnicon[i].cellType = PackConfig.cellClickType.GETURL;
			AddBtn[i].name = i.ToString();
			AddBtnicon[i].name = i.ToString();
			AddBtnicon[i].showItemCount = false;
			// onCancelClick uses this close sprite's name as the key into the chosen list. The
			// index name given here must therefore be replaced by the chosen item's uuid, as the
			// one-click fill does, before cancelling works.
			UISprite ab = UICreate.createUISprite(AddBtnicon[i].gameObject, "btn_close", 42, 30, onCancelClick);
			ab.name = i.ToString();
			ab.depth = getParentDepth() + 10;
		}
		/**********点击加号*******/
		RoundToolImage CompoundPanel2 = UICreate.create<RoundToolImage>(CompoundPanel, 339, -238, 0);
		CompoundPanel2.SetLock(null, "hc_quan3");
		CompoundPanelicon = UICreate.createGameObject(CompoundPanelbg1.gameObject, 0, 0, 0).AddComponent<RoundToolImage>();
		CompoundPanelicon.cellType = PackConfig.cellClickType.GETURL;

		/**********点击开始合成 看谁一样*****/
		suctxt = UICreate.createLabel(CompoundPanelbg1.gameObject, LanUtil.getValue(262013), 0, -200, 200, 30, 24);
		suctxt.pivot = UIWidget.Pivot.Center;
		suctxt.effectStyle = UILabel.Effect.None;
		suctxt.transform.localPosition = new Vector3(0, -200, 0);

		//问号
		UISprite yiwen = UICreate.createUISprite(CompoundPanel, "yiwen", 45, -480, HideOnClick);
		UIPanel pan2 = (yiwen.gameObject.AddComponent<UIPanel>());
		pan2.depth = getParentDepth() + 100;
		pan2.renderQueue = UIPanel.RenderQueue.StartAt;
		pan2.startingRenderQueue = 3450;
		//问号文字面板
		MesPanel = UICreate.createGameObject(CompoundPanel, 0, 0, 0);
		// A large translucent backdrop behind the tip uses the same HideOnClick toggle, so a click
		// outside the tip closes it again.
		UISprite Protuncao = UICreate.createUISprite(MesPanel, "board10", 478, -385, HideOnClick);
		Protuncao.SetDimensions(1500, 1500);
		Protuncao.depth = 0;
		Protuncao.alpha = 0.6f;
		UISprite yiwenbg = UICreate.createUISprite(MesPanel, "tips", 661, -345, null, null);
		yiwenbg.SetDimensions(260, 200);
		yiwenbg.depth = getParentDepth() + 5;
		UIPanel pan = (yiwenbg.gameObject.AddComponent<UIPanel>());
		pan.depth = getParentDepth() + 5;
		pan.renderQueue = UIPanel.RenderQueue.StartAt;
		pan.startingRenderQueue = 3500;
		Notice = UICreate.createLabelType(yiwenbg.gameObject, "", 101022, 22, -280, 240, 100, 20);
		Notice.spacingY = 5;
		Notice.name = "Notice";
		Notice.pivot = UIWidget.Pivot.TopLeft;
		Notice.overflowMethod = UILabel.Overflow.ResizeHeight;
		Notice.transform.localPosition = new Vector3(-120, 88);
		MesPanel.gameObject.SetActive(false);

		//按钮
		CompoundBtn = UICreate.createButton(CompoundPanel, LanUtil.getValue(262001), 906, -480, 154, 56, 28);
		CompoundBtn.name = "CompoundBtn";
		CompoundBtn.setDepth(2);
		// Both buttons share onClickHandler, which branches on the button name, so the names set
		// here must not change.
		CompoundBtn.onClick = onClickHandler;
		CompoundBtn.styleName = "ButtonOrange";


		//独一无二的装备
		allCompoundBtn = UICreate.createButton(CompoundPanel, LanUtil.getValue(262020), 730, -480, 154, 56, 28);
		allCompoundBtn.name = "allCompoundBtn";
		allCompoundBtn.styleName = "ButtonOrange";
		allCompoundBtn.setDepth(2);
		allCompoundBtn.onClick = onClickHandler;


		Initdata();
	}

	//可替换装备列表
	public void onAllClick(GameObject go)
	{
		ItemDetailUtil.openDetail(PackConfig.cellClickType.GETURL, CompoundCenter.nowEquipCompoundPartCell.Equipdata);
	}

	//展开收起
	private void HideOnClick(GameObject go)
	{
		// Expects a sub item to be selected, because the tip text is built from its mes before the
		// panel is toggled.
		Notice.text = CompoundCenter.nowEquipCompoundSubItem.mes + "\n" + LanUtil.getValue(262025);
		MesPanel.gameObject.SetActive(!MesPanel.gameObject.activeSelf);
	}

	//点击合成
	private void onClickHandler(GameObject go)
	{

		//点击最上面的一键选择
		if (go.name == "allCompoundBtn")
		{
			// One-click fill collects pack equipment by uuid, so each item is counted once. An
			// item qualifies when its grade, star, color and career match the selected suit and
			// its part is not wing, cuff, necklace, either ring or foot.
			List<object> bag_arr = PackListUtil.getInstance().GetEquipOnPack();
			CompoundCenter.nowredCanChoiclist.Clear();
			foreach (object obj in bag_arr)
			{
				if (obj is EquipVO)
				{
					EquipVO vo = obj as EquipVO;
					//装备部位
					int tepart = ToolUtil.getEquipsPart(vo.id);
					if (tepart != ToolUtil.PART_WING && tepart != ToolUtil.PART_CUFF && tepart != ToolUtil.PART_NECKLACE
					    && tepart != ToolUtil.PART_RING1 && tepart != ToolUtil.PART_RING2
					    && ToolUtil.getEquipsquality(vo.id) == CompoundCenter.nowgrada
					    && vo.star == CompoundCenter.nowstar
					    && vo.color == CompoundCenter.nowcolor
					    && ToolUtil.getItemCareer(vo.id) == CompoundCenter.nowocc && tepart != ToolUtil.PART_FOOT)
					{

						CompoundCenter.nowredCanChoiclist[vo.uuid] = vo;
					}
				}

			}
			///没有装备可以选择
			if (CompoundCenter.nowredCanChoiclist.Count > 0)
			{
				// The chosen list is replaced and at most three slots are filled, in key order.
				// For example, with five matches, slots 0 to 2 get the first three keys and the
				// loop stops.
				CompoundCenter.nowredhaveChoiclist.Clear();
				int i = 0;
				foreach (string uuid in CompoundCenter.nowredCanChoiclist.Keys)
				{
					// Renames the slot's first child to the uuid so its close action later removes
					// this exact entry.
					GameObject go2 = AddBtnicon[i].transform.GetChild(0).gameObject;
					go2.name = uuid;
					go2.SetActive(true);
					CompoundCenter.nowredhaveChoiclist[uuid] = CompoundCenter.nowredCanChoiclist[uuid];
					AddBtnicon[i].Value = CompoundCenter.nowredCanChoiclist[uuid];
					AddBtnicon[i].setPackImageDepth(getParentDepth() + 1);
					AddBtnicon[i].gameObject.SetActive(true);
					i++;
					if (i >= 3)
						break;
				}
				Initsueshow();

			}
			else
			{
				FloatTextControl.addCenterMulti(LanUtil.getValue(262022));
			}

		}
		///合成
		else
		{
			// Compounding runs three checks in order: a target part must be chosen, at least three
			// inputs must be chosen, and any bound input (bind == 1) goes through a confirmation
			// dialog whose OK sends the request.
			if (CompoundCenter.nowEquipCompoundPartCell == null)
			{
				FloatTextControl.addCenterMulti(LanUtil.getValue(262009));
				return;
			}
			if (CompoundCenter.nowredhaveChoiclist.Count < 3)
			{
				FloatTextControl.addCenterMulti(LanUtil.getValue(262022));
				return;
			}
			foreach (string s in CompoundCenter.nowredhaveChoiclist.Keys)
			{
				if (CompoundCenter.nowredhaveChoiclist[s].bind == 1)
				{
					showtishi();
					return;
				}
			}
			TosendCompound();
		}

	}

	//发送合成请求
	private void TosendCompound()
	{
		// The request takes grade and target star (nowwendstar) from the selected suit's config,
		// and color, part and career from the target item. It also carries the uuids of every
		// chosen input.
		msg.EquipSynthetic message = new msg.EquipSynthetic();
		message.grade = CompoundCenter.nowgrada;
		message.color = ToolUtil.getItemColor(CompoundCenter.nowEquipCompoundPartCell.Equipdata.id);
		message.star = CompoundCenter.nowwendstar;
		message.part = CompoundCenter.nowEquipCompoundPartCell.Equipdata.part;
		message.occ = ToolUtil.getItemCareer(CompoundCenter.nowEquipCompoundPartCell.Equipdata.id);
		msg.EquipUuidList uuidlist = new msg.EquipUuidList();
		foreach (string s in CompoundCenter.nowredhaveChoiclist.Keys)
		{
			uuidlist.uuidList.Add(s);
		}
		message.list = uuidlist;
		// Earlier effect instances are destroyed before the new burst is spawned, so repeated
		// requests don't stack effects; UIEffect2 is the one created by PlayEffe.
		if (UIEffect1 != null)
		{
			GameObject.Destroy(UIEffect1.gameObject);
		}
		if (UIEffect2 != null)
		{
			GameObject.Destroy(UIEffect2.gameObject);
		}
		UIEffect1 = UICreate.createEffect(content, UrlManager.ModelPath("GUI_TYbaoza", "effects/mainUI"), 460, -247, 0);
		AppFacade.getInstance().SendNotification("sreqEquipSynthetic", message);
	}

	//是否绑定提示
	private void showtishi()
	{
		MyAlert.getInstance().showWindow(LanUtil.getValue(262027), onOKMyAlert, "", onDestoyMyAlert, 0, false, 24, 400, 250,
			                                getParentDepth() + 1);
	}
	private void onOKMyAlert()
	{
		TosendCompound();
	}
	/// <summary>
	/// Cancelling the bind warning does nothing, so the current selection stays as it is.
	/// </summary>
	private void onDestoyMyAlert()
	{

	}
	//**************选择装备*********最上面的3个盘子
	private void onADDClick(GameObject go)
	{
		// Stores the placeholder slot for the clicked index, so the choice menu opened next knows
		// which slot to fill.
		CompoundCenter.nowredEquipToolImage = AddBtnicon[int.Parse(go.name)];
		AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("EquipCompoundChoiceEquip"));
	}
	//取消选择
	private void onCancelClick(GameObject go)
	{

		// go is the close sprite; hiding its parent placeholder reveals the plus button beneath
		// it. The entry then moves back to the selectable list and the rate label is refreshed.
		go.transform.parent.gameObject.SetActive(false);
		CompoundCenter.nowredCanChoiclist[go.name] = CompoundCenter.nowredhaveChoiclist[go.name];
		CompoundCenter.nowredhaveChoiclist.Remove(go.name);
		Initsueshow();

	}

	//默认选择第一个合成套装 展示界面设置
	public void InitShowdata()
	{
		// Runs only once a target part is chosen. It clears the inputs, resets the rate to 0%,
		// shows every plus button over hidden placeholders, and swaps the part picker for the
		// compound panel.
		if (CompoundCenter.nowEquipCompoundPartCell == null)
			return;
		//预存的为空
		CompoundCenter.nowredhaveChoiclist.Clear();
		Initsueshow();
		for (int i = 0; i < AddBtn.Count; i++)
		{
			AddBtn[i].gameObject.SetActive(true);
			AddBtnicon[i].gameObject.SetActive(false);
		}
		ChoicepartPanel.gameObject.SetActive(false);
		CompoundPanel.gameObject.SetActive(true);

		CompoundPanelicon.Value = CompoundCenter.nowEquipCompoundPartCell.Equipdata;
		CompoundPanelicon.setPackImageDepth(10);
	}

	public virtual void Initsueshow()
	{
		// The rate is 0% with fewer than three inputs and a fixed 60% once three are chosen.
		if (CompoundCenter.nowredhaveChoiclist.Count < 3)
		{
			suctxt.text = LanUtil.getValue(262019) + "0%";
		}
		else
		{
			suctxt.text = LanUtil.getValue(262019) + "60%";
		}
	}


	//切换套装
	public void OnChangeMainType(object obj)
	{
		// data carries "count" and "select", the shape sent by EquipCompoundWithSubCell.selected.
		// The loop finds the open cell by name, and every later cell shifts by count × 75, the row
		// height of its sub items. For example, count 3 with select 1 moves the later cells down
		// 225; select 0 moves them back up 225. If no name matches, beg stays 0 and every cell but
		// the first shifts.
		Hashtable data = obj as Hashtable;

		// 计算有多少个可展开的合成
		int len = dragList.getTileList.cellList.Count;

		int beg = 0;
		for (int i = 0; i < len; ++i)
		{ 
			cell = dragList.getTileList.cellList [i] as EquipCompoundWithSubCell;//裝0

			if (cell.gameObject.name == CompoundCenter.nowEquipCompoundWithSubCell.gameObject.name)
			{
				beg = i;
				break;
			}
		}

		tweenHeight = Convert.ToInt32(data ["count"]) * 75;

		for (int i = beg + 1; i < len; ++i)
		{
			cell = dragList.getTileList.cellList [i] as EquipCompoundWithSubCell;//裝0
			if (Convert.ToBoolean(data ["select"]))
			{
				cell.transform.localPosition = new Vector3(0, cell.transform.localPosition.y - tweenHeight, 0);
			}
			else
			{
				cell.transform.localPosition = new Vector3(0, cell.transform.localPosition.y + tweenHeight, 0);
			}
		}
	}

	public virtual void Initdata()
	{
		// InitUI calls this at its end, after tishiImage exists; a call that arrives before the UI
		// is built returns here.
		if (tishiImage == null)
			return;
		CompoundPanel.gameObject.SetActive(false);
		ChoicepartPanel.gameObject.SetActive(true);
		// Each call clears the chosen part, so the compound panel stays hidden until a part is
		// picked again.
		CompoundCenter.nowEquipCompoundPartCell = null;
		//什么都没有点
		if (CompoundCenter.nowEquipCompoundSubItem == null)
		{
			tishiImage.gameObject.SetActive(true);
			TypeNametxt.text = "";
			PartdragList.setListData(new List<object>());
		}
		else
		{
			tishiImage.gameObject.SetActive(false);
			//子套装id
			string id = CompoundCenter.nowEquipCompoundSubItem.id;
			// Values are read from config keys such as "<id>.star". nowstar and nowcolor filter
			// the one-click fill, and nowwendstar is sent as the request star.
			CompoundCenter.nowstar = JsonUtil.getInt(CompoundConfig.getConfig(), id + ".star");
			CompoundCenter.nowcolor = JsonUtil.getInt(CompoundConfig.getConfig(), id + ".color");
			CompoundCenter.nowwendstar = JsonUtil.getInt(CompoundConfig.getConfig(), id + ".wendstar");
			//这时部位列表了
			List<object> obj = (JsonUtil.getMiniObject(CompoundConfig.getConfig(), id + ".allChildren")) as List<object>;
			PartdragList.setListData(obj);
			// The title uses the open main-type cell's name, so that cell must be set whenever a
			// sub item is set.
			TypeNametxt.text = String.Format(LanUtil.getValue(262023), CompoundCenter.nowEquipCompoundWithSubCell.namedata);


		}
	}

	public void PlayEffe()
	{
		// Kept in UIEffect2 so the next TosendCompound destroys it before spawning a new burst.
		UIEffect2 = UICreate.createEffect(content, UrlManager.ModelPath("GUI_ZThecheng", "effects/mainUI"), 490, -244, 0);
	}
}
