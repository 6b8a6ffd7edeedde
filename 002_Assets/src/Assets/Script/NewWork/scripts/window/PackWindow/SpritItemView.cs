/*
 * Lets the player choose how many of a stack to split off, between 1 and the stack size minus 1,
 * and sends sSplitItem with the item's uuid and that count. ShowWindow stores the item, and
 * refresh fills the name and input; refresh waits until OnStart has built the input.
 */
using UnityEngine;
using AssemblyCSharp;

/// <summary>
/// 拆分物品: 选拆出的数量 (1 到 数量-1), 确定后发 sSplitItem
/// </summary>
public class SpritItemView : NewSubWindow
{
	private static SpritItemView instance;
	private ToolVO data;
	private NumTextInput numInput;
	private UILabel nameLabel;

	public static SpritItemView getInstance()
	{
		if (instance == null)
		{
			GameObject go = new GameObject();
			instance = go.AddComponent<SpritItemView>();
			go.name = "SpritItemView";
		}
		return instance;
	}

	protected override void OnStart()
	{
		setSize(340, 260);
		nameLabel = UICreate.createLabel(content, "", 40, -30, 260, 30, 22);
		numInput = UICreate.CreateNumTextInput(content, "numInput", 95, 25, 170, -100);
		Button ok = UICreate.createButton(content, "button", 0, 0, 154, 56, 28);
		ok.setText(LanUtil.getValue("10008"));
		ok.setLocation(170, -190, -10);
		ok.onClick = onOk;
		refresh();
	}

	/// <summary>拆分这个物品</summary>
	public void ShowWindow(ToolVO vo)
	{
		data = vo;
		base.show();
		refresh();
	}

	private void refresh()
	{
		if (data == null || numInput == null) return;
		nameLabel.text = ToolUtil.getItemNameWithColorById(data.id) + " x" + data.counts;
		numInput.setMax((int)data.counts - 1);
		numInput.text = 1;
	}

	private void onOk(GameObject go)
	{
		// The count is clamped again here; with a stack of 5 an entry of 9 becomes 4 and 0 becomes
		// 1.
		int count = (int)Mathf.Clamp(numInput.text, 1, data.counts - 1);
		AppFacade.getInstance().SendNotification("sSplitItem", new msg.SplitItem() { uuid = data.uuid, count = count });
		destroy();
	}

	public override void destroy()
	{
		instance = null;
		base.destroy();
	}
}
