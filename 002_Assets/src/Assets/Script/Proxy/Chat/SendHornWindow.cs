/*
 * Builds a small window with a text input, a label for the remaining count and a send button.
 * Sending passes the typed text to the facade as "sSendHorn" and then clears the input. The count
 * is read from the pack entry for HORN_ID. refreshCount does nothing until OnStart has created the
 * label.
 */
using UnityEngine;
using AssemblyCSharp;

/// <summary>
/// 发喇叭窗口: 输入内容发世界喇叭, 显示剩余喇叭数
/// </summary>
public class SendHornWindow : SubWindow
{
	private static SendHornWindow instance;
	/// <summary>喇叭道具的id</summary>
	public static string HORN_ID = "";
	private UIInput input;
	private UILabel countLabel;

	public static SendHornWindow getInstance()
	{
		if (instance == null)
		{
			GameObject go = new GameObject();
			instance = go.AddComponent<SendHornWindow>();
			go.name = "SendHornWindow";
		}
		return instance;
	}

	protected override void OnStart()
	{
		setSize(500, 200);
		input = UICreate.createGameObject(content, 20, -60).AddComponent<UIInput>();
		input.characterLimit = 25;
		countLabel = UICreate.createLabel(content, "", 20, -120, 200, 30, 20);
		Button send = UICreate.createButton(content, "button", 0, 0, 154, 56, 28);
		send.setText(LanUtil.getValue("100928"));
		send.setLocation(350, -150, -10);
		send.onClick = onSend;
		refreshCount();
	}

	private void onSend(GameObject go)
	{
		// Blank input sends no notification and keeps the window as it is.
		if (input == null || string.IsNullOrEmpty(input.value)) return;
		AppFacade.getInstance().SendNotification("sSendHorn", input.value);
		input.value = "";
	}

	/// <summary>买了喇叭后刷新剩余数量</summary>
	public void refreshCount()
	{
		if (countLabel == null) return;
		countLabel.text = PackListUtil.getInstance().getDragInfoVO(HORN_ID, true).counts.ToString();
	}
}
