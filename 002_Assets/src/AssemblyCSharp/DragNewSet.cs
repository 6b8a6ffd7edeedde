/*
 * Fills a drag panel's "grid" child with one DragNewCell per list item. Existing children are
 * reused by position and given new data through updateData. Missing cells are created with size
 * and data set before build. Leftover children are removed from the end, then the grid is
 * repositioned and onComplete is called.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 在拖动面板 (UICreate.initDragPanel) 里按数据排出一格一个数据的 DragNewCell;
/// 再调一次时复用已有格子 (updateData), 多出的格子删掉
/// </summary>
public class DragNewSet
{
	public static List<DragNewCell> CreateDragList<T> (GameObject dragPanel, int maxPerLine, float cellHeight, float cellWidth, string gridName, List<object> list, UIEventListener.VoidDelegate onComplete = null) where T : DragNewCell
	{
		Transform t = dragPanel.transform.Find ("grid");
		UIGrid grid = t != null ? t.GetComponent<UIGrid> () : NGUITools.AddChild<UIGrid> (dragPanel);
		grid.name = "grid";
		grid.maxPerLine = maxPerLine;
		grid.cellHeight = cellHeight;
		grid.cellWidth = cellWidth;

		List<DragNewCell> cells = new List<DragNewCell> ();
		for (int i = 0; i < list.Count; i++) {
			// Cells are matched by child index, so item i always reuses child i when that child
			// has a DragNewCell.
			DragNewCell cell = i < grid.transform.childCount ? grid.transform.GetChild (i).GetComponent<DragNewCell> () : null;
			if (cell != null) {
				cell.updateData (list [i]);
			} else {
				// w, h and data must be set before build, because build calls setData(data). For
				// example, i = 7 gives the name "cell007".
				cell = UICreate.createGameObject (grid.gameObject).AddComponent<T> ();
				cell.name = "cell" + i.ToString ("000");
				cell.w = cellWidth;
				cell.h = cellHeight;
				cell.data = list [i];
				cell.build ();
			}
			cells.Add (cell);
		}
		// Example: 5 children and 3 items remove children 4 and then 3. Detaching before Destroy
		// lowers childCount at once, because Destroy only takes effect later. Without the detach
		// the loop would not end, and Reposition would still lay out the removed cells.
		while (grid.transform.childCount > list.Count) {
			Transform extra = grid.transform.GetChild (grid.transform.childCount - 1);
			extra.parent = null;
			Object.Destroy (extra.gameObject);
		}
		grid.Reposition ();
		if (onComplete != null)
			onComplete (grid.gameObject);
		return cells;
	}
}
