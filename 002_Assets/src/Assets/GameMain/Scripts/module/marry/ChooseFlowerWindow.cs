/*
 * Builds one purchase cell per distinct flower item id found in levels 1 to 10 of the
 * marryconsumetool config, all sharing the marry config's flower price. Cells sit 270 apart
 * starting at x 150, and destroy cleans each cell before the window goes.
 */
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

/// <summary>
/// 献花窗口: 给 MarryUtil.selectedUserId 献花; 花是信物升级消耗的道具 (marryconsumetool 各级的 id),
/// 一种一格 GiveFlowerCell, 没有时按 marry 配置的 buyFlowerCost 买
/// </summary>
public class ChooseFlowerWindow : Window
{
	private const int MAX_LEVEL = 10;
	private const int CELL_GAP = 270;
	private List<GiveFlowerCell> cells = new List<GiveFlowerCell>();

	protected override void OnStart()
	{
		setSize(300 + CELL_GAP * 2, 460);
		gameObject.name = "chooseFlowerWindow";
		Dictionary<string, object> tools = ConfigManager.getInstance().getMiniJson("marryconsumetool") as Dictionary<string, object>;
		int price = JsonUtil.getInt(MarryManager.GetInstance().GetMarryconfig(), "buyFlowerCost");
		List<string> ids = new List<string>();
		for (int level = 1; level <= MAX_LEVEL; level++)
		{
			string id = JsonUtil.getString(tools, level + ".id");
			// Levels that lack an id or repeat one are skipped, so ids 5, 5, 7 yield two cells, at
			// x 150 and 420.
			if (!string.IsNullOrEmpty(id) && !ids.Contains(id))
				ids.Add(id);
		}
		for (int i = 0; i < ids.Count; i++)
		{
			GiveFlowerCell cell = UICreate.create<GiveFlowerCell>(content, 150 + i * CELL_GAP, -80, 0);
			cell.price = price;
			cell.setValue(ids[i]);
			cells.Add(cell);
		}
	}

	public override void destroy()
	{
		foreach (GiveFlowerCell cell in cells)
			cell.clean();
		base.destroy();
	}
}
