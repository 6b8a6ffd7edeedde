/*
 * Shows a new-message count on its label, capped at "99+". The label is looked up among the
 * children when unset.
 */
using UnityEngine;

/// <summary>
/// 新消息的数字标记
/// </summary>
public class MessageMark : MonoBehaviour
{
	public UISlicedSprite markSprite;
	public UILabel messageNumber;

	public void setData(int num)
	{
		if (messageNumber == null)
			messageNumber = GetComponentInChildren<UILabel>();
		if (messageNumber != null)
			messageNumber.text = num > 99 ? "99+" : num.ToString();
	}
}
