/*
 * Shows two equipment tips side by side. The base class's bg_Click is shifted right by 152.5, and
 * a second panel, bg_use, is created at -152.5. setCompareData must run before OnStart, because
 * OnStart builds both tips from _clickData and itemData. Each tips component is given this window
 * and a slot index: setBGsize sizes bg_use for slot 0 and bg_Click for slot 1. After slot 1 it
 * lays out the buttons beside bg_Click and vertically centers whichever panel is shorter.
 */
using UnityEngine;
using System.Collections;
using AssemblyCSharp;

public class CompareDetailWindow : Base_ItemDetailWindow
{
	private static CompareDetailWindow instance;
	/// <summary>
	/// Creates the window GameObject on first call and reuses the same instance afterwards.
	/// </summary>
	public static CompareDetailWindow getInstance ()
	{
		if (instance == null) {
			GameObject go = UICreate.createGameObject (DataUtils.getWindowUIGo, 0, 0, 0);
			instance = go.AddComponent<CompareDetailWindow> ();
		}
		return instance;
	}
	
	protected override void OnStart ()
	{
		base.OnStart ();
		SetBGPosition(new Vector3(152.5f,0,0));
		isCompareEquip = true;
		//创建正在使用信息的底版
		bg_use = UICreate.createUISlicedSprite (gameObject, "tips", MyUISettings.atlas, 0, 0, -0.01f);
		bg_use.depth = 1;
		bg_use.name = "EquipClick";
		bg_use.transform.localPosition = new Vector3 (-152.5f, 0, 0);
		bg_use.atlas = MyUISettings.atlas;
		// height_use is still 0 here; setBGsize sets the real height once a tip reports its size.
		SetBGSize_click (width_use, height_use);
		bgCollider_use = bg_use.gameObject.AddComponent<BoxCollider> ();
		//创建按钮
		createButtons ();
		// Slot 0 gets the clicked record, slot 1 the in-use record, matching the panels sized in
		// setBGsize.
		SetEuqipDetail (_clickData.vo, 0);
		SetEuqipDetail (itemData, 1);
	}

	//更新需要对比的两件装备的数据
	public void setCompareData (EquipVO useData, AssemblyCSharp.ItemDetailData clickData)
	{
		this._clickData = clickData;
		this.itemData = useData;
		this.windowType = clickData.type;
	}
	
	public static UISlicedSprite bg_use;
	private BoxCollider bgCollider_use;
	private ItemDetailData _clickData;

	//创建详细信息区域
	private void SetEuqipDetail (ToolVO data, int equipType)
	{
		// The tip object is parented to this window before its data is set, in every branch.
		GameObject fromTool = new GameObject ();
		// For both faction warehouse types and the mall, slot 1 gets a type-specific tip
		// component; slot 0 and every other type use CompareEquipTips with isCompare set.
		switch (this.windowType) {
		case PackConfig.cellClickType.PACK_IN_FACTION_WAREHOUSE:
			
			if (equipType == 1) {
				UnionEquipTips tips = fromTool.AddComponent<UnionEquipTips> ();
				fromTool.transform.parent = this.transform;
				tips.SetUnionData (data as EquipVO, this, equipType);
			} else {
				CompareEquipTips tipsCPT = fromTool.AddComponent<CompareEquipTips> ();
				tipsCPT.isCompare = true;
				fromTool.transform.parent = this.transform;
				tipsCPT.SetCompareData (data as EquipVO, this, equipType);
			}
			break;
		case PackConfig.cellClickType.FACTION_WAREHOUSE:
			if (equipType == 1) {
				UnionEquipTips tips = fromTool.AddComponent<UnionEquipTips> ();
				fromTool.transform.parent = this.transform;
				tips.SetUnionData (data as EquipVO, this, equipType);
			} else {
				CompareEquipTips tipsCPT = fromTool.AddComponent<CompareEquipTips> ();
				tipsCPT.isCompare = true;
				fromTool.transform.parent = this.transform;
				tipsCPT.SetCompareData (data as EquipVO, this, equipType);
			}
			break;
		case PackConfig.cellClickType.MALL:
			if (equipType == 1) {
				MallEquipTips tips = fromTool.AddComponent<MallEquipTips> ();
				fromTool.transform.parent = this.transform;
				tips.SetMallData (data as EquipVO, this, 1);
			} else {
				CompareEquipTips tipsCPT = fromTool.AddComponent<CompareEquipTips> ();
				fromTool.transform.parent = this.transform;
				tipsCPT.isCompare = true;
				tipsCPT.SetCompareData (data as EquipVO, this, equipType);
			}
			break;
		default:
			CompareEquipTips compareTips = fromTool.AddComponent<CompareEquipTips> ();
			fromTool.transform.parent = this.transform;
			compareTips.isCompare = true;
			compareTips.SetCompareData (data as EquipVO, this, equipType);
			break;
		}
	}
	
	void SetBGSize_click (int w, int h)
	{
		width_use = w;
		height_use = h;
		bg_use.SetDimensions (w, h);
	}

	private int width_use = 305;
	private int height_use = 0;
	private Button onEquipChange;
	/*-----------------------------------------
    添加按钮
    --------------------------------------------*/
	protected override void createButtons ()
	{
		base.createButtons ();
		// Only the PACK type adds an equip button, and not when the in-use item's part is 11.
		switch(this.windowType)
		{
			case PackConfig.cellClickType.PACK:
				if (((itemData as EquipVO).part == 11)) {
					//坐骑-暂不处理
				} else {
					createEquip ();
				}
				break;
			}
	}
	/*-----------------------------------------
    创建装备按钮
    --------------------------------------------*/
	private void createEquip ()
	{
		// The button is created on bg_Click and stored in btnArr under key 4, which setBtnLocation
		// lays out.
		onEquipChange = UICreate.createButton (bg_Click.gameObject, "button", 0, 0, 154, 56, 28);
		onEquipChange.gameObject.name = "onEquipBtn";
		SetButtonStyle (onEquipChange);
		onEquipChange.setText (LanUtil.getValue ("106035"));
		onEquipChange.setSize (buttonSize [0], buttonSize [1]);
		onEquipChange.onClick = onEquipClick;
		onEquipChange.setDepth (1);
		btnArr.Add (4, onEquipChange);
	}
	/*-----------------------------------------
    装备按钮事件
    --------------------------------------------*/
	private void onEquipClick (GameObject gameObject)
	{
		// Uses the in-use record (itemData) through PackUtil, then closes this window.
		GlobalBagUtil.isHave = true;
		PackUtil.getInstance ().useThing (itemData);
		destroy ();
	}

	
	public override void setBGsize (int _height, int equipType)
	{
		Transform Tips = null;
		if (equipType == 0) {
			// Adds 10 of padding, e.g. a tip of height 300 gives a panel of 310.
			height_use = _height + 10;
			SetBGSize_click (width_use, height_use);

			Tips = bg_use.transform.FindChild ("Tips");
			// Puts the Tips child at the panel's top-left corner using integer halves: width 305
			// and height 310 give (-152, 155).
			Tips.localPosition = new Vector2 (-bg_use.width / 2, bg_use.height / 2);
			bgCollider_use.size = new Vector2 (bg_use.width, bg_use.height);
		} else {
			height_click = _height + 10;
			SetBGSize (width_click, height_click);

			Tips = bg_Click.transform.FindChild ("Tips");
			Tips.localPosition = new Vector2 (-bg_Click.width / 2, bg_Click.height / 2);
			bgCollider.size = new Vector2 (bg_Click.width, bg_Click.height);
			// Buttons are laid out only after slot 1, the clicked panel, has its size.
			setBtnLocation ();
		}
		
		Tips.localScale = new Vector3 (1.0f, 1.0f, 1);
	}
	/*--------------------------------------------
     Button 位置控制
     ---------------------------------------------*/
	override protected void setBtnLocation ()
	{
		SortBtnArr ();
		int i = 0;
		IDictionaryEnumerator btnEnumerator = btnArr.GetEnumerator ();
		while (btnEnumerator.MoveNext()) {
			Button child = btnEnumerator.Value as Button;
			if (bg_use.height > bg_Click.height) {
				// Buttons stack upward from bg_Click's bottom along its right edge, raised by half
				// the height difference to match bg_Click's move below. Example: bg_use 400,
				// bg_Click 300, button height 56 gives y = -150 + 28 + 0 + 50 = -72 for the first
				// button.
				child.setLocation (bg_Click.width / 2 + child.width / 2, -bg_Click.height / 2 + child.height / 2 + i * child.height + (bg_use.height - bg_Click.height) / 2, 	-10);
			} else {
				child.setLocation (bg_Click.width / 2 + child.width / 2, -bg_Click.height / 2 + child.height / 2 + i * child.height, -10);
			}
			i++;
		}
		// The shorter panel is raised by half the height difference so both panels stay vertically
		// centered on each other.
		if (bg_use.height > bg_Click.height) {
			bg_Click.transform.localPosition = new Vector3 (bg_Click.transform.localPosition.x, (bg_use.height - bg_Click.height) / 2, bg_Click.transform.localPosition.z);
		} else {
			bg_use.transform.localPosition = new Vector3 (bg_use.transform.localPosition.x, (bg_Click.height - bg_use.height) / 2, bg_use.transform.localPosition.z);
		}
		gameObject.transform.localPosition = new Vector3 (0, 0, tipsZ);
		updateReaderQ (3710);
	}
}
