/*
 * Draws a boss skill bar under the main UI and destroys it once the foreground has grown from 1 to
 * 166 pixels. getInstance creates it lazily. start drives growth with a frame timer when time is
 * 0, and otherwise with a TweenWidth lasting time seconds.
 */
using UnityEngine;

public class BossSkillBar : MonoBehaviour {

	private int total = 3;
	private int time = 0;
	private int step = 1; 

	//判断是否create成功
	bool isCreate = false;

	//背景
	UISprite skillBarBg;
	//前景
	UISprite skillBarFg;


	public static BossSkillBar instance;

	// Use this for initialization
	void Start () {

		gameObject.AddComponent<UIPanel>().depth = 20;
		skillBarBg = UICreate.createUISprite (gameObject, "bossImage2", 0, 0, null, null);
		skillBarFg = UICreate.createUISprite (gameObject, "boss_skill_bar_fg", 0, 0, null, null);
		skillBarFg.pivot = UIWidget.Pivot.Left;
		skillBarFg.SetDimensions (166, 8);
		skillBarFg.transform.localPosition = new Vector3(-58,9,0);
		isCreate = true;
		// Replays the values that start stored if a caller invoked it before the sprites existed.
		start (total, time);
	}

	public void start(int t = 3, int _time = 0)
	{
		total = t;
		time = _time;

		if (time == 0) {
			total = t;

			if (!isCreate)
				return;

			skillBarFg.width = 1;
			// A total of 10 adds 1 pixel per progress call, so 165 calls reach 166. Other totals
			// add 2 pixels per call, finishing after 83 calls at 167.
			if (total == 10) {
				FrameTimerManager.getInstance ().add (2, 0, progress,null,-1);
			} else {
				FrameTimerManager.getInstance ().add (1, 0, progress,null,-1);
			}

		} else {
			time = _time;

			if (!isCreate)
				return;

			skillBarFg.width = 1;
			TweenWidth tw = TweenWidth.Begin (skillBarFg, time, 166);
			tw.AddOnFinished (new EventDelegate (Finsh));
		}
	}

	private void Finsh()
	{
		GameObject.Destroy (gameObject);
		// Clears the static so the next getInstance builds a fresh bar.
		instance = null;
	}

	private void CountDown()
	{

	}

	private void progress()
	{
		if (total == 10) {
			skillBarFg.width += 1;
		} else {
			skillBarFg.width += 2;
		}

		if (skillBarFg.width >= 166) {
			stop ();
		}
	}

	public void stop()
	{
		GameObject.Destroy (gameObject);
		FrameTimerManager.getInstance ().remove (progress);
		instance = null;
	}

	public static BossSkillBar getInstance()
	{
		if (instance == null) {
			instance = UICreate.create<BossSkillBar> (DataUtils.getMainUIGo, 0,-150,0);
		}
		return instance;
	}
}
