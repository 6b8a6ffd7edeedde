/// <summary>
/// 点在有向线段 (Line2D: A 到 B) 的哪一侧
/// </summary>
public enum PointClassification
{
	ON_LINE,
	LEFT,
	RIGHT,
}
