/*
 * Holds one path corner: the Cell that contains it and its 2D position.
 */
using UnityEngine;

/// <summary>
/// 路径拐点: 所在的格子与位置
/// </summary>
public class WayPoint
{
	public Cell cell;
	public Vector2 position;

	public WayPoint(Cell cell, Vector2 position)
	{
		this.cell = cell;
		this.position = position;
	}
}
