/*
 * A single window created on demand: ShowWindow stores the cell index and pack type, and the OK
 * button posts sGetPackCellOpenInfo with them, marked fromClick, and then destroys itself. Because
 * destroy clears the static instance, the next getInstance builds a fresh window.
 */
using System.Collections;
using UnityEngine;
using AssemblyCSharp;

/// <summary>
/// 开启格子的窗口: 点未开的格子时打开, 确定后取开启的花费 (背包/仓库的 rGetPackCellOpenInfo 再确认开启)
/// </summary>
public class UnlockBoxWindow : SubWindow
{
	private static UnlockBoxWindow instance;
	private UILabel label;
	private int index;
	private int packType;

	public static UnlockBoxWindow getInstance()
	{
		if (instance == null)
		{
			GameObject go = new GameObject();
			instance = go.AddComponent<UnlockBoxWindow>();
			go.name = "UnlockBoxWindow";
		}
		return instance;
	}

	protected override void OnStart()
	{
		setSize(400, 220);
		label = UICreate.createLabel(content, "", 30, -60, 340, 60, 22);
		Button ok = UICreate.createButton(content, "button", 0, 0, 154, 56, 28);
		ok.setText(LanUtil.getValue("10008"));
		ok.setLocation(200, -160, -10);
		ok.onClick = onOk;
		refresh();
	}

	/// <summary>要开到第 index 格; type 1 背包, 2 仓库</summary>
	public void ShowWindow(int index, int type)
	{
		this.index = index;
		// This maps the caller's type to the pack type sent in the request: 1 becomes 2 and any
		// other value becomes 3.
		packType = type == 1 ? 2 : 3;
		base.show();
		// refresh runs here and in OnStart because ShowWindow can run before OnStart creates the
		// label. Until then refresh does nothing.
		refresh();
	}

	private void refresh()
	{
		if (label != null)
			label.text = (index + 1).ToString();
	}

	private void onOk(GameObject go)
	{
		Hashtable h = new Hashtable();
		h.Add("packType", packType);
		h.Add("index", index);
		h.Add("fromClick", true);
		AppFacade.getInstance().SendNotification("sGetPackCellOpenInfo", h);
		destroy();
	}

	public override void destroy()
	{
		instance = null;
		base.destroy();
	}
}
