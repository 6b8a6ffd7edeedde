/*
 * One feather row in the wing refine screen, where an icon, minus and plus buttons and a number
 * box choose how many of one bag item to spend, each worth value. count holds the total owned when
 * the row was set up or last reset, while vo.counts tracks what the icon shows as remaining. Every
 * change reports the item id, count times value and the count to WingRefinWindow._instance.
 */
using UnityEngine;
using AssemblyCSharp;
using msg;

public class PlumageRefinCell : MonoBehaviour {

	public float value;
	private ToolImage imageIcon;
	private ToolVO vo;
	
	private CustomInlayButton sub_btn;
	private CustomInlayButton add_btn;
	
	private NumTextInput inputBuyCount; 
	
	private long count;		//此羽毛总数
	
	void Start () {
	
	}
	
	public void SetUIData(string id, float val)
	{
		
		// The collider and the UIDragScrollView on each part let the row take clicks yet still
		// scroll its parent list when dragged.
		BoxCollider boxCollider = gameObject.AddComponent<BoxCollider>();
		boxCollider.size = new Vector2(260,90);
		boxCollider.center = new Vector2(90,0);
		gameObject.AddComponent<UIDragScrollView>();
		
		imageIcon = UICreate.create<ToolImage>(gameObject, 0, 0, 0);
		imageIcon.cellType = PackConfig.cellClickType.GETURL;
		vo = PackListUtil.getInstance().getVoInBag(id, false) ;
		imageIcon.gameObject.AddComponent<UIDragScrollView>();
		count = vo.counts;
		imageIcon.showItemCount = true;
		imageIcon.setPackImageDepth(4);
		imageIcon.Value = vo;
		value = val;
		
		sub_btn = UICreate.createCustomInlayButton(gameObject, "SubBtn", "btn_sub", "btn_sub", "", 70, 20, null, "MyUISettings");
		sub_btn.depth = Base_ItemDetailWindow.depth + 4;
		sub_btn.onPress = ButtonPress;
		sub_btn.gameObject.AddComponent<UIDragScrollView>();

		add_btn = UICreate.createCustomInlayButton(gameObject, "AddBtn", "btn_add", "btn_add", "", 191, 20, null, "MyUISettings");
		add_btn.gameObject.AddComponent<UIDragScrollView>();
		add_btn.depth = Base_ItemDetailWindow.depth + 4;
		add_btn.onPress = ButtonPress;
		
		inputBuyCount = UICreate.CreateNumTextInput(gameObject, "sellCount", 80, 30, 90, 20);
		inputBuyCount.text = 0;
		inputBuyCount._depth = Base_ItemDetailWindow.depth + 100;

		sub_btn.onClick = SubButtonClick;
		add_btn.onClick = AddButtonClick;

		inputBuyCount.confirmCallBack = SetBuyPrice;

		UICreate.createLabel(gameObject, string.Format(LanUtil.getValue(282020), val*100), 55, -20, 100, 30, 20);
	}

	// 设置羽毛数量， 回调
	private void SetBuyPrice()
	{
		// Clamps the typed amount to 1..count, then forces 0 when none are owned; e.g. typing 9
		// with 5 owned gives 5 and leaves none remaining.
		if(inputBuyCount.text > this.count)
		{
			inputBuyCount.text = this.count;
		}
		else if(inputBuyCount.text < 1)
		{
			inputBuyCount.text = 1;
		}

		if(this.count <= 0)
		{
			inputBuyCount.text = 0;
		}

		long newcount = this.count - inputBuyCount.text;
		// The icon is never assigned a zero count: with nothing left it gets 1 with its number
		// hidden, and counts is then set to the true remainder.
		vo.counts = newcount > 0 ? newcount : 1;
		imageIcon.showItemCount = newcount > 0;
		imageIcon.Value = vo;
		vo.counts = newcount;

		SetRefinData();
	}

	#region 通知父控件刷新及消耗，增加
	private void SetRefinData()
	{
		// Example: 3 feathers worth 0.5 each report 1.5.
		WingRefinWindow._instance.ChangeRefin(vo.id, inputBuyCount.text * value, (int)inputBuyCount.text);
	}
	#endregion

	// 减少按钮
	private void SubButtonClick (GameObject go)
	{
		// This local shadows the count field, so this.count is used below for the owned total.
		long count = inputBuyCount.text;

		if(count <= 0)
		{
			return;
		}

		count --;

		if(count < 0)
		{
			count = 0;
		}
		inputBuyCount.text = count;
		SetRefinData();
		// Each removed feather is returned to the icon, capped at the owned total.
		long newcount = vo.counts + 1;

		if(newcount > this.count)
		{
			newcount = this.count;
		}
		vo.counts = newcount;
		imageIcon.showItemCount = true;
		imageIcon.Value = vo;
	}

	// 新增按钮
	private void AddButtonClick (GameObject go)
	{
		// Nothing is added when none remain, or when the window refuses more feathers, which also
		// shows a floating message.
		if(vo.counts <= 0)
		{
			return;
		}

		if (!WingRefinWindow._instance.isCanAddPlumage()) 
		{
			FloatTextControl.addCenterMulti(LanUtil.getValue(282031));
			return;
		}

		long count = inputBuyCount.text;
		count ++;
		if(count > this.count)
		{
			count = this.count;
		}
		inputBuyCount.text = count;
		SetRefinData();
		long newcount = vo.counts - 1;

		if(newcount < 0)
		{
			newcount = 0;
		}

		// Same zero handling as SetBuyPrice: the icon gets a count of 1 with its number hidden.
		if(newcount == 0)
		{
			vo.counts = 1;
			imageIcon.showItemCount = false;
			imageIcon.Value = vo;
			vo.counts = 0;
		}
		else
		{
			vo.counts = newcount;
			imageIcon.showItemCount = true;
			imageIcon.Value = vo;
		}
	}

	private void ButtonPress(GameObject go, bool state)
	{
		if(state)
		{
			go.GetComponent<UISprite>().color = new Color(1, 1, 0.5f);
		}
		else
		{
			go.GetComponent<UISprite>().color = Color.white;
		}
	}


	// 重置此羽毛总数
	public void ChangeData()
	{
		// Takes the current remainder as the new total and clears the input, without reporting to
		// the window or redrawing the icon.
		count = vo.counts;
		inputBuyCount.text = 0;
		
	}
}
