/*
 * Shows a small reward popup: a rank line, two icon-and-number pairs for exp and anima, and a
 * button whose caption counts down from 5. The popup closes when the count reaches zero or when
 * the button is clicked. Callers take the singleton from getInstance and call showWindow, which
 * stores the values. updateUI writes them into the widgets once those exist and restarts the
 * countdown whenever it finds the button.
 */
using UnityEngine;

public class AreaReward : Popup
{
	private UISlicedSprite bg;
	private UILabel desclabel;
	private static AreaReward instance = null;
	private UISprite mapBg;
	private Button btn;
	private UILabel animalabel;
	private UILabel explabel;
	private int totalCounts = 5;
	private int currentCount = 0;
	private int _rank;
	private bool _isSuccess = false;
	private int _anima = 0;
	private int _exp = 0;
	private UISprite bindCopperIcon;
	private UISprite lingliIcon;
	void Start ()
	{
		w = 311;
		h = 190;
		initUI ();
		OnLaterStart ();
	}
	
	private void initUI ()
	{
		this.gameObject.name = "AreaReward";
		this.gameObject.transform.localScale = Vector3.one;
		this.bg = NGUITools.AddWidget<UISlicedSprite> (gameObject);
		this.bg.depth = 0;
		this.bg.pivot = UIWidget.Pivot.TopLeft;
		this.bg.name = "Background";
		// Uses the first of the three atlases that contains window_bg; if none has it, the atlas
		// is left unset while spriteName is still assigned.
		if (MyUISettings.atlas.GetSprite ("window_bg") != null)
			this.bg.atlas = MyUISettings.atlas;
		else if (MyUISettings.atlas2.GetSprite ("window_bg") != null)
			this.bg.atlas = MyUISettings.atlas2;
		else if (MyUISettings.atlas3.GetSprite ("window_bg") != null)
			this.bg.atlas = MyUISettings.atlas3;
		this.bg.spriteName = "window_bg";
		this.bg.transform.localScale = new Vector3 (1, 1, 1);
		// With a top-left pivot at the origin, the background covers exactly w by h, which the
		// OnLaterStart offset then centres.
		this.bg.SetDimensions (this.w, this.h);
		this.bg.transform.localPosition = Vector3.zero;
		
		
		this.desclabel = UICreate.createLabel (this.gameObject, "", 25, 33, 100, 30, 20);
		this.desclabel.name = "desclabel";
		this.desclabel.text = "";
		this.desclabel.pivot = UIWidget.Pivot.Center;
		this.desclabel.overflowMethod = UILabel.Overflow.ClampContent;
		this.desclabel.depth = 2;
		this.desclabel.SetDimensions (240, 100);
		this.desclabel.transform.localPosition = new Vector3 (155, -66, 0);
		this.desclabel.effectStyle = UILabel.Effect.None;
		this.desclabel.color = HtmlUtil.fontBule;

		this.animalabel = UICreate.createLabel (this.gameObject, "", 25, 33, 100, 30, 20);
		this.animalabel.name = "animalabel";
		// This text and the explabel text below are replaced from the stored values by the
		// updateUI call at the end of initUI.
		this.animalabel.text = "1000";
		this.animalabel.pivot = UIWidget.Pivot.Center;
		this.animalabel.depth = 2;
		this.animalabel.transform.localPosition = new Vector3 (209, -115, 0);
		
		this.explabel = UICreate.createLabel (this.gameObject, "", 25, 33, 100, 30, 20);
		this.explabel.name = "explabel";
		this.explabel.text = "5000";
		this.explabel.pivot = UIWidget.Pivot.Center;
		this.explabel.depth = 2;
		this.explabel.transform.localPosition = new Vector3 (97, -115, 0);
		this.btn = UICreate.createButton (this.gameObject, "button", 0, 0, 154, 56, 28);
		this.btn.setText (LanUtil.getValue (101633));
		this.btn.setLocation (157, -161, -10);
		this.btn.setSize (100, 45);
		this.btn.isClickSound = false;
		this.btn.setDepth (2);
		this.btn.onClick = onBtnClick;
		this.btn.effectStyle(UILabel.Effect.None,new Color(96/255.0f,36/255.0f,0,1));
		this.bindCopperIcon = UICreate.createUISprite (this.gameObject, "money_0", 48, -115, null, null);
		this.bindCopperIcon.depth=2;
		this.lingliIcon = UICreate.createUISprite (this.gameObject, "lingli", 161, -115, null, null);
		this.lingliIcon.depth=1;
		this.updateUI ();
	}
	protected override void OnLaterStart(){
		base.OnLaterStart ();

		// The same half-size offset as the result popup; with 311 by 190 the top-left corner lands
		// near (-155, 95).
		this.gameObject.transform.localPosition = new Vector3((-this.w)/2,this.h/2,-250);
	}
	public void showWindow (int anima, int exp, int rank)
	{
		this.show ();
		
		this._anima = anima;
		this._exp = exp;
		this._rank = rank;
		this.updateUI ();
	}
	private void updateUI ()
	{
		// The countdown starts only once the button exists; if showWindow runs before Start, it
		// only stores values, and the call at the end of initUI starts the countdown.
		if (this.btn != null) {
			this.currentCount = this.totalCounts;
			// The caption is the key 101627 format string filled with the seconds left, first 5.
			this.btn.setText (string.Format (LanUtil.getValue ("101627"), this.currentCount));
			this.InvokeRepeating ("count", 1, 1);
		}
		if(this.animalabel != null){
			this.animalabel.text = this._anima.ToString();
		}
		if(this.explabel != null){
			this.explabel.text = this._exp.ToString();
		}
		if(this.desclabel != null){
			// The rank is inserted into the key 101632 format string.
			this.desclabel.text = string.Format(LanUtil.getValue("101632"), this._rank);
		}
	}
	void count ()
	{
		this.currentCount -= 1;
		this.btn.setText (string.Format (LanUtil.getValue ("101627"), this.currentCount));
		// Trace: ticks one second apart show 4, 3, 2, 1 and then 0, and the fifth tick closes the
		// popup.
		if (this.currentCount <= 0) {
			this.currentCount = 0;
			this.CancelInvoke ("count");
			this.onBtnClick (null);
		}
	}
	private void onBtnClick (GameObject gameObject)
	{
		this.destroy ();
	}
	public override void destroy ()
	{
		// Stops the countdown before base.destroy runs, so no later tick calls setText on the
		// button.
		this.CancelInvoke ("count");
		base.destroy ();
	}
	public static AreaReward getInstance ()
	{
		if (instance == null) {
			GameObject go = new GameObject ();
			instance = go.AddComponent<AreaReward>();
			go.name = "AreaReward";
			go.transform.localScale = Vector3.one;
			go.transform.localPosition = Vector3.zero;
		}
		return instance;
	}
}
