/*
 * Each LateUpdate hides the renderers under this object that lie outside the clip rectangle of the
 * nearest parent UIPanel. The rectangle is shifted by clipOffset. The renderers are collected
 * again only when isNew is set.
 */
using UnityEngine;

/// <summary>
/// 挂在滚动列表的内容上: 特效 (粒子等渲染器) 滚出所在 UIPanel 的裁剪区时不显示
/// </summary>
public class ParticleSystemClipper : MonoBehaviour
{
	/// <summary>有新加的特效: 下一帧重新找渲染器</summary>
	public bool isNew = true;

	private UIPanel panel;
	private Renderer[] renderers;

	void LateUpdate()
	{
		if (panel == null)
			panel = NGUITools.FindInParents<UIPanel>(gameObject);
		if (panel == null) return;
		if (renderers == null || isNew)
		{
			renderers = GetComponentsInChildren<Renderer>(true);
			isNew = false;
		}
		Vector4 clip = panel.baseClipRegion;
		clip.x += panel.clipOffset.x;
		clip.y += panel.clipOffset.y;
		for (int i = 0; i < renderers.Length; i++)
		{
			if (renderers[i] == null) continue;
			Vector3 p = panel.transform.InverseTransformPoint(renderers[i].transform.position);
			// Only each renderer's position is tested, not its bounds. With a clip 100 wide, a
			// renderer 40 from the centre shows and one 60 away hides.
			renderers[i].enabled = Mathf.Abs(p.x - clip.x) <= clip.z / 2 && Mathf.Abs(p.y - clip.y) <= clip.w / 2;
		}
	}
}
