using UnityEngine;

/// <summary>
/// 导航网格的三角形格子: 第 i 条边连顶点 i 与顶点 i+1, links[i] 是隔着这条边的格子序号 (-1 为墙);
/// 其余 m_ 字段是 NavMeshAgent2D 寻路时的状态
/// </summary>
public class Cell
{
	public int index;
	public int[] links = new int[] { -1, -1, -1 };
	public int m_f;
	public double m_h;
	public bool m_isOpen;
	public Cell m_parent;
	public int m_sessionId;
	public int m_arrivalWall = -1;			// 进入本格所经的边
	public double[] m_wallDistance = new double[3];	// 边 i 中点到边 i+1 中点的距离

	private Vector2[] points;
	private Line2D[] sides = new Line2D[3];
	private Vector2 center;

	public Cell(Vector2 a, Vector2 b, Vector2 c)
	{
		points = new Vector2[] { a, b, c };
		center = (a + b + c) / 3;
		// 寻路的漏斗要求每条边 A->B 走出本格时 A 在左: 本格须在边的右侧, 逆时针给出的三角形把边反过来
		bool ccw = new Line2D(a, b).ClassifyPoint(c) == PointClassification.LEFT;
		Vector2[] mids = new Vector2[3];
		for (int i = 0; i < 3; i++)
		{
			Vector2 p = points[i];
			Vector2 q = points[(i + 1) % 3];
			sides[i] = ccw ? new Line2D(p, q) : new Line2D(q, p);
			mids[i] = (p + q) / 2;
		}
		for (int i = 0; i < 3; i++)
			m_wallDistance[i] = Vector2.Distance(mids[i], mids[(i + 1) % 3]);
	}

	public Line2D GetSide(int i)
	{
		return sides[i];
	}

	public Vector2 minPoint()
	{
		return new Vector2(Mathf.Min(points[0].x, Mathf.Min(points[1].x, points[2].x)), Mathf.Min(points[0].y, Mathf.Min(points[1].y, points[2].y)));
	}

	public Vector2 maxPoint()
	{
		return new Vector2(Mathf.Max(points[0].x, Mathf.Max(points[1].x, points[2].x)), Mathf.Max(points[0].y, Mathf.Max(points[1].y, points[2].y)));
	}

	/// <summary>
	/// 点在三角形内 (含边上): 对三条边都在同一侧
	/// </summary>
	public bool IsPointIn(Vector2 pt)
	{
		bool hasNeg = false;
		bool hasPos = false;
		for (int i = 0; i < 3; i++)
		{
			Vector2 a = points[i];
			Vector2 b = points[(i + 1) % 3];
			float cross = (b.x - a.x) * (pt.y - a.y) - (b.y - a.y) * (pt.x - a.x);
			if (cross < 0) hasNeg = true;
			if (cross > 0) hasPos = true;
		}
		return !(hasNeg && hasPos);
	}

	public void ComputeHeuristic(Vector2 pos)
	{
		m_h = Vector2.Distance(center, pos);
	}

	/// <summary>
	/// 记下从序号为 index 的格子进来所经的边, 返回边号 (不相邻为 -1)
	/// </summary>
	public int SetAndGetArrivalWall(int index)
	{
		m_arrivalWall = System.Array.IndexOf(links, index);
		return m_arrivalWall;
	}

	/// <summary>
	/// 与 cell 有公共边时连上 (记下它的序号), 返回是否相邻
	/// </summary>
	public bool CheckAndLink(Cell cell)
	{
		for (int i = 0; i < 3; i++)
		{
			Vector2 a = points[i];
			Vector2 b = points[(i + 1) % 3];
			for (int j = 0; j < 3; j++)
			{
				Vector2 c = cell.points[j];
				Vector2 d = cell.points[(j + 1) % 3];
				if ((a == c && b == d) || (a == d && b == c))
				{
					links[i] = cell.index;
					return true;
				}
			}
		}
		return false;
	}
}
