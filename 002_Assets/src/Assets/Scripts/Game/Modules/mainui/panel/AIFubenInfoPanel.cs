/*
 * An info panel that shows the best record from AIFuBenData and a timer counting up once per
 * second from 0. stopTimer pauses the timer, and startTimer resumes it from the same count. The
 * static instance points at the newest panel and is cleared when that panel is destroyed.
 */
using UnityEngine;
using AssemblyCSharp;

/// <summary>
/// AI副本的信息面板: 本次用时 (暂停时停), 最佳记录
/// </summary>
public class AIFubenInfoPanel : MonoBehaviour
{
	public static AIFubenInfoPanel instance;

	private UILabel timeLabel;
	private int passTime;

	public AIFubenInfoPanel()
	{
		instance = this;
	}

	void Start()
	{
		UISprite bg = UICreate.createUISprite(gameObject, "black_bg", 0, 0, null, null);
		bg.alpha = 0.2f;
		bg.depth = -1;
		bg.SetDimensions(220, 80);
		AIFuBenData data = AIFuBenData.getInstance();
		UICreate.createLabel(gameObject, data.best_role_name + " " + TimeTransform.getInstance().transSeconds5(data.best_pass_time), -90, 15, 180, 30, 20);
		timeLabel = UICreate.createLabel(gameObject, "", -90, -15, 180, 30, 20);
		startTimer();
	}

	private void tick()
	{
		timeLabel.text = TimeTransform.getInstance().transSeconds5(passTime++);
	}

	/// <summary>暂停时停止计时</summary>
	public void stopTimer()
	{
		CancelInvoke("tick");
	}

	public void startTimer()
	{
		// Cancelling first keeps two repeating ticks from running at once, which would double the
		// speed.
		CancelInvoke("tick");
		InvokeRepeating("tick", 0, 1);
	}

	void OnDestroy()
	{
		if (instance == this)
			instance = null;
	}
}
