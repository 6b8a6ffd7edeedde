// Stand-in for NGUI: layout of children in rows and columns (UIGrid, UITable).
using System.Collections.Generic;
using UnityEngine;

// Places the children on a grid of fixed cells, maxPerLine a line (0: one line).
public class UIGrid : UIWidgetContainer
{
	public enum Arrangement { Horizontal, Vertical }
	public enum Sorting { None, Alphabetic, Horizontal, Vertical, Custom, FastCustom }
	public delegate void OnReposition();

	public Arrangement arrangement = Arrangement.Horizontal;
	public Sorting sorting = Sorting.None;
	public UIWidget.Pivot pivot = UIWidget.Pivot.TopLeft;
	public int _maxPerLine;
	public int maxPerLine { get { return _maxPerLine; } set { _maxPerLine = value; } }
	public float cellWidth = 200f, cellHeight = 200f;
	/// <summary>
	/// keepWithinPanel is never read in this stub, unlike NGUI, whose grid then keeps itself within
	/// its panel after a reposition.
	/// </summary>
	public bool hideInactive = true, keepWithinPanel;
	public bool repositionNow;
	public OnReposition onReposition;
	bool mInitDone;

	protected virtual void Init() { mInitDone = true; }
	protected virtual void Start() { if (!mInitDone) Init(); Reposition(); }
	protected virtual void Update() { if (repositionNow) { repositionNow = false; Reposition(); } }

	public List<Transform> children { get { return GetChildList(); } }

	public void AddChild(Transform t)
	{
		t.parent = transform;
		Reposition();
	}

	public List<Transform> GetChildList()
	{
		List<Transform> list = new List<Transform>();
		foreach (Transform t in transform) if (!hideInactive || t.gameObject.activeSelf) list.Add(t);
		// Custom and FastCustom leave the children unsorted in this stub; NGUI sorts them with the
		// grid's custom comparison.
		if (sorting == Sorting.Alphabetic) list.Sort((a, b) => string.CompareOrdinal(a.name, b.name));
		else if (sorting == Sorting.Horizontal) list.Sort((a, b) => a.localPosition.x.CompareTo(b.localPosition.x));
		else if (sorting == Sorting.Vertical) list.Sort((a, b) => b.localPosition.y.CompareTo(a.localPosition.y));
		return list;
	}

	public virtual void Reposition()
	{
		if (!mInitDone) Init();
		List<Transform> list = GetChildList();
		int x = 0, y = 0, maxX = 0, maxY = 0;
		foreach (Transform t in list)
		{
			t.localPosition = arrangement == Arrangement.Horizontal
				? new Vector3(cellWidth * x, -cellHeight * y, t.localPosition.z)
				: new Vector3(cellWidth * y, -cellHeight * x, t.localPosition.z);
			if (x > maxX) maxX = x;
			if (y > maxY) maxY = y;
			if (++x >= maxPerLine && maxPerLine > 0) { x = 0; ++y; }
		}
		if (pivot != UIWidget.Pivot.TopLeft && list.Count > 0)
		{
			// Shift the block so that the pivot point of its (cell centre) extent sits at the origin.
			if (arrangement == Arrangement.Vertical) { int s = maxX; maxX = maxY; maxY = s; }
			int p = (int)pivot;
			Vector3 shift = new Vector3(-(p % 3) * 0.5f * maxX * cellWidth, (p / 3) * 0.5f * maxY * cellHeight, 0f);
			foreach (Transform t in list) t.localPosition += shift;
		}
		if (onReposition != null) onReposition();
	}
}

// Places the children in a table, columns a row (0: one row), each column as wide and each row as high as its largest child.
public class UITable : UIWidgetContainer
{
	public enum Direction { Down, Up }
	public enum Sorting { None, Alphabetic }

	public int columns;
	public Direction direction = Direction.Down;
	public Sorting sorting = Sorting.None;
	public Vector2 padding = Vector2.zero;
	public bool hideInactive = true;
	public bool repositionNow;

	public List<Transform> children
	{
		get
		{
			List<Transform> list = new List<Transform>();
			foreach (Transform t in transform) if (!hideInactive || t.gameObject.activeSelf) list.Add(t);
			if (sorting == Sorting.Alphabetic) list.Sort((a, b) => string.CompareOrdinal(a.name, b.name));
			return list;
		}
	}

	protected virtual void Start() { Reposition(); }
	protected virtual void Update() { if (repositionNow) { repositionNow = false; Reposition(); } }

	public virtual void Reposition()
	{
		List<Transform> list = children;
		int cols = columns > 0 ? columns : Mathf.Max(1, list.Count);
		int rows = (list.Count + cols - 1) / cols;
		Bounds[] b = new Bounds[list.Count];
		float[] colW = new float[cols], rowH = new float[rows];
		for (int i = 0; i < list.Count; i++)
		{
			b[i] = NGUIMath.CalculateRelativeWidgetBounds(list[i], list[i]);
			colW[i % cols] = Mathf.Max(colW[i % cols], b[i].size.x);
			rowH[i / cols] = Mathf.Max(rowH[i / cols], b[i].size.y);
		}
		float y = 0f;
		for (int r = 0, i = 0; r < rows; r++)
		{
			float x = 0f;
			for (int c = 0; c < cols && i < list.Count; c++, i++)
			{
				Vector3 s = list[i].localScale;
				Vector3 pos = list[i].localPosition;
				Vector3 min = b[i].center - b[i].extents, max = b[i].center + b[i].extents;
				pos.x = x + padding.x - min.x * s.x;
				pos.y = direction == Direction.Down ? -(y + padding.y) - max.y * s.y : y + padding.y - min.y * s.y;
				list[i].localPosition = pos;
				x += colW[c] * s.x + padding.x * 2f;
			}
			y += rowH[r] + padding.y * 2f;
		}
	}
}
