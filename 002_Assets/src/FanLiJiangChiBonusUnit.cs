/*
 * Places one wheel slot on a circle of RADIUS around center, at an angle set by its index in the
 * prize list.
 */
using UnityEngine;

/// <summary>
/// 返利奖池转盘上的一格: 返利倍数, 按序号排在转盘一圈上, 角度记在 vo.Angles_Z (指针停的角度)
/// </summary>
public class FanLiJiangChiBonusUnit : MonoBehaviour
{
	/// <summary>转盘中心和半径 (同 FanLiJiangChiWindow 的 rotateParent)</summary>
	public static Vector3 center = new Vector3(-275, 0, 0);
	public const float RADIUS = 170;

	public RotateBonusVo vo;

	public void SetUI(double prize, int index)
	{
		vo = new RotateBonusVo();
		vo.index = index;
		vo.goldPer = (float)prize;
		int count = FanLiJiangChiManager.getInstance().prizeList.Count;
		// Index 0 is at the top and the angle grows clockwise. With 8 prizes, index 2 gets 90°,
		// where sin is 1 and cos is 0, so the slot sits at (-105, 0). Max(1, count) keeps an empty
		// list from dividing by zero.
		vo.Angles_Z = 360f * index / Mathf.Max(1, count);
		float rad = vo.Angles_Z * Mathf.Deg2Rad;
		transform.localPosition = center + new Vector3(Mathf.Sin(rad) * RADIUS, Mathf.Cos(rad) * RADIUS, 0);
		UILabel label = UICreate.createLabel(gameObject, "[82460a]" + prize, -50, 15, 100, 30, 24);
		label.depth = 5;
	}
}
