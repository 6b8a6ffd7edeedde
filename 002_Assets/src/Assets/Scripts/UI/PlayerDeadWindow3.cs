/*
 * Shows a 528x279 death panel, with its revive options laid out by `revialType`. `showWindow` sets
 * the type, builds the message format from `str1`, `str2` and `str3` by scene, and starts a
 * one-second countdown. `initUI` runs from `OnStart` and reads `revialType`, so the layout follows
 * the value set at that moment. At zero, `countDown` sends an exit notification in an AI scene.
 * Otherwise type 2 goes through `onRevial(null)` and every other type revives in place. After 5
 * seconds, `check` polls every second and destroys the window once the player is alive with hp
 * above 0. `destroy` restores the main panels in a base scene and releases the revival atlas.
 */
using UnityEngine;
using AssemblyCSharp;
/*
 角色死亡提示面板
 */
public class PlayerDeadWindow3 : Window
{
	public static PlayerDeadWindow3 instance;
	private string str1 = "";
	private string str2 = LanUtil.getValue("107463");
	private string str3 = "";
    private ToolImage toolImg;
    private Button revialBtn;

    private UILabel lblType;
    private UILabel desLabel;
	private UILabel revialLabel;
    private UILabel lblSpend;
    private CheckBox box;
    private UILabel revialTips1;
    private UILabel revialTips2;
    private UILabel lblCount;
    private Button safeBtn;
    /// <summary>
    /// 展示复活类型,
    /// 1.原地复活
    /// 2.使用补天药水
    /// 3.两种方式都能用
    /// </summary>
    private int revialType = 1;
    /// <summary>
    /// 倒计时
    /// </summary>
    private int time = 0;	
	private string descString = "";
	private BoxCollider panelCollider;
	/// <summary>
	/// Secondary counter shown in `lblCount`; type 5 starts it at 3, and `SetType` copies `time`
	/// into it for `SAFE` and `TopWarDead`.
	/// </summary>
	private int leftTime2 = 3;
	private bool isDelayed = false;
	/// <summary>
	/// Values for `revialType`; `showWindow` defaults to `POINT_TOOL` (3).
	/// </summary>
	public const int POINT = 1;
	public const int TOOL = 2;
	public const int POINT_TOOL = 3;
	public const int SAFE = 6;
	public const int TopWarDead = 4;
	public const int BonfireDead = 5;
	
	protected override void OnStart() {
		initUI();
	}

	void initUI() {
        abu.depth=-2;
        setBGStyle("cellbg1");
        setSize(528, 279);
        btnClose.gameObject.SetActive(false);

		UICreate.createUISprite(content,"titleBg4",261,23).SetDimensions(315,33);
		UISprite sp=UICreate.createUISprite(content,"defaultBaseboard5",264,-97);
        sp.SetDimensions(500,197);
        sp.depth=-1;

		UICreate.createNormalLabel(content, LanUtil.getValue("107464"), 236, 34, 100, 30, 20).fontSize=24;
		toolImg = UICreate.create<ToolImage> (content, 87, -116, 0);
		toolImg.Value = MoreUtil.PackVo ("200000016");
		toolImg.setSize (PackUtil.packImageWidth, PackUtil.packImageHeight);
		toolImg.cellType = PackConfig.cellClickType.DEFAULT;
		toolImg.showItemCount = false;
		// The item image is shown for every type except 1.
		toolImg.gameObject.SetActive (revialType == 1 ? false : true);
		// The count comes from the pack when the window is built and is not refreshed later.
		UILabel lb = UICreate.createLabel (toolImg.gameObject, PackListUtil.getInstance ().getDragInfoVO ("200000016", true).counts + "", 0, 0, 100, 30, 20);
		lb.depth = 2;
		lb.pivot = UIWidget.Pivot.TopRight;
		lb.transform.localPosition = new Vector3 (33, -15, 0);
		
		// `revialBtn` and `safeBtn` share the `onRevial` handler, which tells them apart by
		// `name`, so these names must not change.
		revialBtn = UICreate.createButton (gameObject, LanUtil.getValue("107424"), 289, -164, 288, 58, 28);
		revialBtn.onClick = onRevial;
		revialBtn.name = "revialBtn";

		lblSpend=UICreate.createLabel (content, string.Format(LanUtil.getValue("107441"), 1), 315, -149, 100, 30, 20);
		lblSpend.color = Color.white;
		lblSpend.fontSize = 19;
		lblSpend.name = "lblSpend";
		lblSpend.depth = 2;
		lblSpend.gameObject.SetActive (false);

        lb = UICreate.createLabel(content, LanUtil.getValue("107442"), 21, -211, 100, 30, 20);
        lb.color = new Color(27f / 255, 36f / 255, 27f / 255);
        lb.name = "lbl";
        
		desLabel = UICreate.createLabel (content, descString, 0, 0, 100, 30, 20);
		desLabel.overflowMethod = UILabel.Overflow.ShrinkContent;
		desLabel.fontSize=22;
		desLabel.name = "desLabel";
		desLabel.SetDimensions (478, 80);
		desLabel.alignment = NGUIText.Alignment.Center;
		desLabel.transform.localPosition = new Vector3 (26, -37);
		desLabel.gameObject.SetActive (false);
        
		revialTips1 = UICreate.createLabel (content, LanUtil.getValue("107265"), 0, 0, 100, 30, 20);
		revialTips1.fontSize=20;
		revialTips1.effectStyle = UILabel.Effect.None;
		revialTips1.pivot = UIWidget.Pivot.Center;
		revialTips1.name = "revialTips1";
		revialTips1.color = new Color(27f / 255, 36f / 255, 27f / 255);
		revialTips1.transform.localPosition = new Vector3 (400, -175);
        revialTips1.gameObject.SetActive(false);
		safeBtn = UICreate.createButton (gameObject, LanUtil.getValue("107267"), 388, -255, 288, 58, 28);
		safeBtn.onClick = onRevial;
		safeBtn.name = "safeBtn";
        safeBtn.gameObject.SetActive(false);
		revialTips2 = UICreate.createLabel (content, LanUtil.getValue("107266"), 0, 0, 100, 30, 20);
		revialTips2.fontSize=20;
		revialTips2.pivot = UIWidget.Pivot.Center;
		revialTips2.effectStyle = UILabel.Effect.None;
		revialTips2.name = "revialTips2";
		revialTips2.color = new Color(27f / 255, 36f / 255, 27f / 255);
		revialTips2.transform.localPosition = new Vector3 (400, -235);
        revialTips2.gameObject.SetActive(false);
		revialLabel=UICreate.createLabel (content, "", 310, -69, 100, 30, 20);
		revialLabel.depth=2;
		revialLabel.name="revialLabel";
		
		lblCount = UICreate.createLabel (content, "", 355, -150, 100, 30, 20);
		lblCount.fontSize=20;
		lblCount.color=Color.red;
		lblCount.effectStyle = UILabel.Effect.None;
		lblCount.gameObject.SetActive(false);
		
		UILabel more = UICreate.createNormalLabel (content, LanUtil.getValue("107268"), 396, -199, 100, 30, 23);
		BoxCollider _box = more.gameObject.AddComponent<BoxCollider> ();
		_box.center = new Vector3 (45, -10, 0);
		_box.size = new Vector3 (103, 30, 0);
		UIEventListener _listener = UIEventListener.Get (more.gameObject);
		_listener.onClick = onOpen;
		// Only type 5 shows `lblCount`, counting down from 3.
		if (revialType == 5) {
			leftTime2 = 3;
			lblCount.gameObject.SetActive(true);
		}

		// Chained assignment: four labels get no text effect.
		lb.effectStyle=lblSpend.effectStyle=revialLabel.effectStyle=desLabel.effectStyle=lb.effectStyle=UILabel.Effect.None;
		SetType ();

        if (revialType == 1)
        {
			revialBtn.setText (LanUtil.getValue("107269"));
			lblSpend.text="";
			
        }
        else
        {
			revialBtn.setText (string.Format(LanUtil.getValue("107270"),1));
            lb.gameObject.SetActive(true);
        }
        // `desLabel` stays hidden for the first half second.
        Invoke("showLabel",0.5f);
		// Polling starts 5 seconds after build and repeats each second.
		InvokeRepeating ("check",  5, 1);
	}

	private void showLabel(){
			desLabel.gameObject.SetActive(true);
	}

	private void check(){
		if (!GlobalVar.player.isDead && GlobalVar.player.usData.hp > 0)
			destroy ();
	}

	private void SetType(){
		// `SAFE` and `TopWarDead` stack the two buttons at y -137 and -201; other types keep one
		// button and hide `safeBtn`.
		if (revialType == SAFE || revialType == TopWarDead) {

				leftTime2 = time;
				safeBtn.transform.localPosition = new Vector3 (304, -201);
				revialBtn.transform.localPosition=new Vector3(304,-137);
				lblSpend.transform.localPosition = new Vector3 (245, -150);
				safeBtn.gameObject.SetActive(true);

		} else {
			revialBtn.transform.localPosition=new Vector3(289,-164);
			lblSpend.transform.localPosition = new Vector3 (315, -149);
			lblCount.transform.localPosition = new Vector3 (440, -115, 0);
			safeBtn.gameObject.SetActive(false);
		}
	}
	/// <param name="time">时间</param>
	/// <param name="type">复活类型，1原地2复活3都行</param>
	public void showWindow(int time = 15, int type = POINT_TOOL) { 
		show();
		revialType = type;
		if (AIFuBenUtil.isAiFuBen(MapConfig.currSceneId))
			str2=LanUtil.getValue("107273");
		// In that fuben, `str3` is set and `str1` keeps its current value. Otherwise `str1` comes
		// from 107275 when `ThingProxy.light` is set, and the flag is cleared so that this text is
		// used once.
		if (FuBenUtil.isBeiJiFuBen())
			str3=LanUtil.getValue("107274");
		else if (ThingProxy.light) {
			str1 =LanUtil.getValue("107275");
			ThingProxy.light=false;
		} else {
			str1 = LanUtil.getValue("107447");
		}

		// Checked after the AI-scene check, so this `str2` wins when both apply.
		if (FuBenUtil.isShushan())
			str2=LanUtil.getValue("107276");
		if (AIFuBenUtil.isAiFuBen(MapConfig.currSceneId))
			AppFacade.getInstance().SendNotification("sFubenReveiveInfo",2);
		if(MapUtil.isBaseScene())
			AppFacade.getInstance ().SendNotification ("hideAllMainPanel", 2);
		setCountDown(time);
		AudioManager.play("death_" + PlayerData.getInstance().data.career);
	}
	private void onRevial(GameObject g){
		// A null sender comes from `countDown`, so the choice then rests only on `revialType`: 1
		// revives in place and any other value takes the tool path.
		if (g != null) {
			switch (g.name) {
			case "revialBtn":
				if (revialType == 1)
					pointRevial ();
				else
					toolRevial ();
				break;
			case "safeBtn":
				pointRevial ();
				break;
			}
		} else {
			if (revialType == 1)
				pointRevial ();
			else
				toolRevial ();
		}
	}

	private void pointRevial(){
        PlayerConnect.sPlayerRevive(PlayerDeadVO.RELIVE_LOCAL);
	}

	private void toolRevial(){
	}
	/// <summary>
	/// 购买并使用补天药水
	/// </summary>
	void buyAndUse() {
		AppFacade.getInstance ().SendNotification ("sFubenBuyUse", 2);
	}
	/// <summary>
	/// 设置倒计时
	/// </summary>
	/// <param name="sec"></param>
	private void setCountDown(int sec) {
		time = sec;
		if (time > 0)
			setText (string.Format (str1 + "," + str2 + str3, time));
		if (0 < time && !this.IsInvoking("countDown")) {
			this.InvokeRepeating("countDown", 1, 1);
		}
	}
	/// <summary>
	/// 倒计时方法
	/// </summary>
	private void countDown() {
		if (0 < time) {
			time--;
		} else {
			// The timer is cancelled first so that the end action below runs once.
			CancelInvoke("countDown");
			if (AIFuBenUtil.isAiFuBen(MapConfig.currSceneId)) {
				AppFacade.getInstance ().SendNotification ("sFubenExit");
			}
			else
				if (revialType == 2)
					onRevial (null);
				else
					pointRevial();
		}
		
		// Trace from 3: the label shows 3, 2, 1 on the first three ticks; on the fourth it shows
		// 0, `leftTime2` drops to -1 and the text is cleared, and the block then stops running.
		if (lblCount != null && leftTime2 >= 0) {
			lblCount.text = string.Format (LanUtil.getValue("107465"), leftTime2--);
			
			if (leftTime2 < 0)
				lblCount.text = "";
		}
		
		setText (string.Format (str1 + "," + str2 + str3, time));
	}
	/// <summary>
	/// 设置提示文字
	/// </summary>
	/// <param name="str"></param>
	public void setText(string str) {
		if (desLabel != null) desLabel.text = str; 
		else descString = str;
	}
	
	public override void destroy() {
		// Sends 1 to undo the `hideAllMainPanel` 2 sent by `showWindow`.
		if(MapUtil.isBaseScene())
			AppFacade.getInstance ().SendNotification ("hideAllMainPanel", 1);
		instance=null;
		base.destroy ();

		LoadManager.getInstance().removeResource(UrlManager.ModelPath("revival", "uiatlas")); 

	}
	
	void onOpen(GameObject g){
        
		// The tab index is set before the notification so that the settings window opens on tab 1.
		SettingWindow.tabIndex = 1;
		AppFacade.getInstance ().SendNotification ("menuOpen", new ModuleParam ("SettingWindow"));
	}
	
	public static PlayerDeadWindow3 getInstance() {
		if (instance == null) {
			GameObject _instance=new GameObject();
			instance =_instance.AddComponent<PlayerDeadWindow3> ();
			_instance.name = "PlayerDeadWindow";
		}
		return instance;
	}

    static bool selected = false;
    
}

/// <summary>
/// Recharge subwindow drawn at z -550, with an item image and a recharge button.
/// </summary>
class RechargeAlert : SubWindow
{
    protected override void OnStart()
    {
        base.OnStart();
        z = -550;
        InitUI();
    }
    private void InitUI()
    {
        setSize(435, 300);
        UISprite _bg = UICreate.createUISprite(this.gameObject, "board9", 218, -118);
        // With the 435x300 size, the background is 385x200.
        _bg.SetDimensions(this.w - 50, this.h - 100);
        abt =  LanUtil.getValue(103007);
        UILabel lblRecharge = UICreate.createLabelType(this.content, LanUtil.getValue(103008), 1028, 226, 20, 1, 1, 20);
        ToolImage _image = UICreate.create<ToolImage>(content, 220, -62);
        _image.Value=MoreUtil.PackVo("3990040000003");
        _image.cellType = PackConfig.cellClickType.DEFAULT;
        _image.showItemCount = false;
        Button btnRecharge = UICreate.createButton(content, LanUtil.getValue(103006), 224, -188, 154, 56, 28);
        btnRecharge.onClick = onRecharge;
    }
    protected override void OnLaterStart()
    {
        base.OnLaterStart();
        // Needs a parent with a `UIPanel`; its depth is forced to 40.
        transform.parent.GetComponent<UIPanel>().depth = 40;
    }
    void onRecharge(GameObject go)
    {
        print("充值");
    }
}
