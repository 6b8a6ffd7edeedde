using UnityEngine;

/// <summary>
/// 带状态的按钮: state 为 true 时按钮是灰的, 点不动; 为 false 时能点 (即使外观已置灰)
/// </summary>
public class Button_State : Button
{
	public bool state = true;

	void LateUpdate ()
	{
		if (collider != null)
			collider.enabled = !state;
	}

	// 置灰 (isGray) 或还原外观, 同时定下状态
	public void SetBtnGrayAndLabel (bool isGray, bool outLine)
	{
		state = isGray;
		if (isGray)
			SetBtnGrayAndLabel (outLine);
		else
			ReSetBtnState (outLine);
	}
}
