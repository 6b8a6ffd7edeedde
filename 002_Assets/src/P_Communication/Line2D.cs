/*
 * Holds a directed segment from A to B, which the setters can change, and reports which side of it
 * a point lies on: the 2D cross product divided by the segment length, with NavMeshAgent2D.EPSILON
 * as the tolerance.
 */
using UnityEngine;

/// <summary>
/// 有向线段 A -> B (导航网格的边, 寻路漏斗的两条边)
/// </summary>
public class Line2D
{
	private Vector2 m_pointA;
	private Vector2 m_pointB;

	public Line2D(Vector2 a, Vector2 b)
	{
		m_pointA = a;
		m_pointB = b;
	}

	public Vector2 pointA()
	{
		return m_pointA;
	}

	public Vector2 pointB()
	{
		return m_pointB;
	}

	public void SetPointA(Vector2 a)
	{
		m_pointA = a;
	}

	public void SetPointB(Vector2 b)
	{
		m_pointB = b;
	}

	/// <summary>
	/// 点到直线的有符号距离: 左侧 (y 轴向上看) 为正, 右侧为负; 线段退化成一点时为 0
	/// </summary>
	public float SignedDistance(Vector2 point)
	{
		Vector2 dir = m_pointB - m_pointA;
		float len = dir.magnitude;
		if (len < NavMeshAgent2D.EPSILON)
			return 0;
		// Example: A(0,0), B(2,0) and point (1,3) give (2·3 − 0·1) / 2 = 3, which ClassifyPoint
		// reports as LEFT.
		return (dir.x * (point.y - m_pointA.y) - dir.y * (point.x - m_pointA.x)) / len;
	}

	public PointClassification ClassifyPoint(Vector2 point)
	{
		float d = SignedDistance(point);
		if (d > NavMeshAgent2D.EPSILON)
			return PointClassification.LEFT;
		if (d < -NavMeshAgent2D.EPSILON)
			return PointClassification.RIGHT;
		return PointClassification.ON_LINE;
	}
}
