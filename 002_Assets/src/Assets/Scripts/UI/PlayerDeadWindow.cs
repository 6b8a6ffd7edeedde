/*
 * Shows a small death panel with a message label, an item-revive button and a countdown.
 * `showWindow` plays the death sound, starts the countdown and centres the window. Each second
 * `countDown` lowers `time` and rewrites the message from the `str1` format. When `time` is
 * already 0, it stops the timer, runs the in-place revive handler and destroys the window.
 * `setText` and `setTipLocation` may be called before `initUI` builds the label; they keep their
 * values in `descString`, `tipPx` and `tipPy`, and `initUI` applies them.
 */
using System.Collections;
using UnityEngine;
using AssemblyCSharp;

/// <summary>
/// 角色死亡提示面板
/// </summary>
public class PlayerDeadWindow : Window {
	public static PlayerDeadWindow instance;
	
	private string descString = "";
	UILabel desLabel;
	/// <summary>
	/// Format string whose `{0}` receives the remaining seconds in `setCountDown` and `countDown`.
	/// </summary>
	private string str1 = LanUtil.getValue(107421);
	private static readonly string str2 = LanUtil.getValue(107422);
	BoxCollider panelCollider;
	static Color bgColor = new Color(0, 0, 0, 0.4f);
	/// <summary>
	/// 原地复活
	/// </summary>
	Button pointBtn;
	/// <summary>
	/// 回城复活
	/// </summary>
	Button itemBtn;
	/// <summary>
	/// 倒计时
	/// </summary>
	int time = 0;
	bool isShowBtn = true;
	/// <summary>
	/// Label position kept in fields so that a `setTipLocation` call made before `initUI` still
	/// takes effect.
	/// </summary>
	float tipPx = 150;
	float tipPy = -10;
	
	
	protected override void OnStart() {
		initUI ();
		setBGStyle ("cellbg1");
	}
	
	void initUI()
	{
		setSize (300, 200);
		desLabel = UICreate.createNormalLabel (content, "label", 0, 0, 100, 30, 20);
		desLabel.text = descString;
		desLabel.color = new Color (27f / 255, 36f / 255, 27f / 255);
		desLabel.name = "desLabel";
		desLabel.SetDimensions (200, 100);
		desLabel.pivot = UIWidget.Pivot.Center;
		desLabel.overflowMethod = UILabel.Overflow.ResizeHeight;
		desLabel.lineWidth = 250;
		desLabel.transform.localPosition = new Vector3 (tipPx, tipPy, 0);
		desLabel.depth = 1;
		
		pointBtn = UICreate.createButton (content, "button", 0, 0, 154, 56, 28);
		pointBtn.setText (LanUtil.getValue(107423));
		pointBtn.setLocation (100, -90, -10);
		pointBtn.setSize (154, 56);
		pointBtn.onClick = this.onpointBtnClick;
		// Created hidden; `setShowBtn` also forces it off, so only `itemBtn` can appear.
		pointBtn.gameObject.SetActive (false);
		pointBtn.setDepth (getParentDepth () + 1);
		
		itemBtn = UICreate.createButton (content, "button", 0, 0, 154, 56, 28);
		itemBtn.setText (LanUtil.getValue(107424));
		itemBtn.setLocation (150, -90, -10);
		itemBtn.setSize (154, 56);
		itemBtn.onClick = this.onitemBtnClick;
		itemBtn.setDepth (getParentDepth () + 1);
		
		// The collider is sized 1500x1000, far beyond the 300x200 window, so it covers a wide area
		// around the panel.
		panelCollider = NGUITools.AddWidgetCollider (content);
		panelCollider.center = new Vector3 (0, 0, this.transform.localPosition.z + 1);
		panelCollider.size = new Vector3 (1500, 1000, 0);
		
		setShowBtn (this.isShowBtn);
	}
	/// <param name="time">时间</param>
	public void showWindow(int time = 15) {
		
		// In the scene type detected by `isShushan`, the `str2` text is appended to the countdown
		// format.
		if (FuBenUtil.isShushan ()) {
			str1 = str1 + str2;
		}
		show ();
		refreshBg ();
		AudioManager.play ("death_" + PlayerData.getInstance ().data.career);
		setCountDown (time);
		// Places the window's top-left origin so that the window is centred, e.g. (-150, 100) for
		// the 300x200 size.
		setLocation (-w / 2, h / 2, -10);
		// Button depths are refreshed against the current parent depth; the null checks cover a
		// call made before `initUI` has created the buttons.
		if (pointBtn != null) {
			pointBtn.setDepth (getParentDepth () + 1);
		}
		if (itemBtn != null) {
			itemBtn.setDepth (getParentDepth () + 1);
		}
	}
	/// <summary>
	/// 设置提示文字的位置
	/// </summary>
	/// <param name="px"></param>
	/// <param name="py"></param>
	public void setTipLocation(float px, float py) {
		tipPx = px;
		tipPy = py;
		if (desLabel != null) {
			desLabel.transform.localPosition = new Vector3 (px, py, 0);
		}
	}
	/// <summary>
	/// 设置是否显示按钮
	/// </summary>
	/// <param name="showBtn"></param>
	public void setShowBtn(bool showBtn = true) {
		isShowBtn = showBtn;
		if (pointBtn != null) {
			pointBtn.gameObject.SetActive (false);
		}
		if (itemBtn != null) {
			itemBtn.gameObject.SetActive (showBtn);
		}
		if (btnClose != null) {
			btnClose.gameObject.SetActive (false);
		}
		if (showBtn) {
			desLabel.transform.localPosition = new Vector3 (tipPx, tipPy, 0);
		}
	}
	
	/// <summary>
	/// 设置倒计时
	/// </summary>
	/// <param name="sec"></param>
	private void setCountDown(int sec) {
		time = sec;
		if (time > 0)
			setText (string.Format (str1, time));
		// The `IsInvoking` guard stops a second repeating timer from starting; `stopCountDown`
		// also clears any other pending invoke before the new timer begins.
		if (0 < time && !this.IsInvoking ("countDown")) {
			stopCountDown ();
			this.InvokeRepeating ("countDown", 1, 1);
		}
	}
	
	/// <summary>
	/// 倒计时方法
	/// </summary>
	private void countDown() {
		// Trace for 15: ticks 1 to 15 lower `time` to 0, and tick 16 ends the countdown, about 16
		// seconds after `showWindow`.
		if (0 < time) {
			time--;
		} else {
			stopCountDown ();
			onpointBtnClick (null);
			destroy ();
		}
		setText (string.Format (str1, time));
	}
	
	/// <summary>
	/// 停止倒计时方法
	/// </summary>
	void stopCountDown() {
		// `CancelInvoke` with no argument cancels every pending `Invoke` on this component, not
		// only `countDown`.
		CancelInvoke();
		
	}
	
	/// <summary>
	/// 设置提示文字
	/// </summary>
	/// <param name="str"></param>
	public void setText(string str) {
		if (desLabel != null)
			desLabel.text = str;
		else
			descString = str;
	}
	
	/// <summary>
	/// 原地复活
	/// </summary>
	/// <param name="gameObject"></param>
	void onpointBtnClick(GameObject gameObject) {
		Hashtable _params = new Hashtable ();
		// Picks `reliveType` 4, 2 or 1 by scene type, checked in that order; `itemId` is 0 for
		// this path.
		if (FuBenUtil.isXianzhong ())
			_params.Add ("reliveType", 4);
		else if (FuBenUtil.isBeiJiFuBen ())
			_params.Add ("reliveType", 2);
		else
			_params.Add ("reliveType", 1);			
		
		_params.Add ("itemId", 0);
	}
	
	/// <summary>
	/// 使用物品复活
	/// </summary>
	/// <param name="gameObject"></param>
	void onitemBtnClick(GameObject gameObject) {
		PackInfoVO vo = PackListUtil.getInstance ().getDragInfoVO ("200000016", true);
		// With none of item 200000016, a stored `true` under `bubenReveive` skips the prompt and
		// buys at once; a missing or `false` entry shows the prompt, whose confirm calls
		// `buyAndUse`.
		if (vo.counts == 0) {
			bool isShow = true;
			if (!NoMoreTipsWindow.tipsDic2.TryGetValue ("bubenReveive", out isShow) || !isShow) {
				NoMoreTipsWindow.boxShow = true;
				NoMoreTipsWindow.showPopup ("bubenReveive", LanUtil.getValue (107425), buyAndUse, null, LanUtil.getValue (107426), LanUtil.getValue (107427));
			} else
				buyAndUse ();
		} else {
			Hashtable _params = new Hashtable ();
			_params.Add ("reliveType", 2);
			_params.Add ("itemId", 200000016);
		}
	}
	
	/// <summary>
	/// 购买并使用补天药水
	/// </summary>
	void buyAndUse() {
		AppFacade.getInstance ().SendNotification ("sFubenBuyUse", 2);
	}
	public override void destroy() {
		base.destroy ();
		// Clearing `instance` makes the next `getInstance` build a fresh window.
		instance=null;
	}
	
	public static PlayerDeadWindow getInstance() {
		if (instance == null) {
			GameObject _instance = new GameObject ();
			instance = _instance.AddComponent<PlayerDeadWindow> ();
			_instance.name = "PlayerDeadWindow";
		}
		return instance;
	}
}
