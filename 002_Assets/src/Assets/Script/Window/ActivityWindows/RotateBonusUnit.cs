/*
 * Places one reward cell on a circle of RADIUS around center, according to its index in
 * RotatePanelManager's rotateBonusList, and shows its item.
 */
using UnityEngine;

/// <summary>
/// 转盘上的一格奖励: 按它在 rotateBonusList 里的位置排在转盘一圈上, 角度记在 vo.Angles_Z (指针停的角度)
/// </summary>
public class RotateBonusUnit : MonoBehaviour
{
    /// <summary>转盘中心和半径</summary>
    public static Vector3 center = new Vector3(-275, 3, 0);
    public const float RADIUS = 170;

    public RotateBonusVo vo;

    public void SetUI(RotateBonusVo data)
    {
        vo = data;
        var list = RotatePanelManager.getInstance().rotateBonusList;
        // With 8 rewards, index 2 gets 90 degrees. Sin and cos put angle 0 at the top and go
        // clockwise, so 90 lands at x +170, to the right of center.
        vo.Angles_Z = 360f * list.IndexOf(vo) / Mathf.Max(1, list.Count);
        float rad = vo.Angles_Z * Mathf.Deg2Rad;
        transform.localPosition = center + new Vector3(Mathf.Sin(rad) * RADIUS, Mathf.Cos(rad) * RADIUS, 0);
        PackImage image = UICreate.create<PackImage>(gameObject, 0, 0, 0);
        image.cellType = PackConfig.cellClickType.DEFAULT;
        image.Value = vo.vo;
    }
}
