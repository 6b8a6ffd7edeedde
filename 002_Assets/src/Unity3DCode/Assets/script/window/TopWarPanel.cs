/*
 * Drives the in-match TopWar side panel. Start builds the widgets and then asks for match info
 * through the sGetTopWarInfo notification. TopWarProxy reaches the panel through the static
 * instance: it calls SetData when the info reply arrives and GoNextFloorTip on each next-floor
 * countdown push. The countdown label is created under the bottom-middle root instead of this
 * object, so OnDestroy removes it separately.
 */
using UnityEngine;
using Proto;
using PureMVC.Interfaces;
using AssemblyCSharp;

public class TopWarPanel : MonoBehaviour {
	/// <summary>
	/// Set in the constructor; TopWarProxy checks it for null before forwarding replies.
	/// </summary>
	public static TopWarPanel instance;
	private UISprite bg;
	private UILabel title;
	private UILabel currentInfo;
	private UISprite cutoff;	
	private UILabel targetLabel;
	private UILabel tipsLable;
	private UILabel timeLabel;
	private Button ruleBtn;
	private Button rankBtn;	
	private string targetStr;
	private int leftTime;
	private UILabel goNextLabel;
	private int nextTime;
	private string[] radio = new string[]{"5005","5006","5007"};

	public TopWarPanel(){
		instance = this;
	}
	// Use this for initialization
	void Start () {
		bg = UICreate.createUISprite(this.gameObject,"task_bg",0,0);
		bg.pivot = UIWidget.Pivot.TopLeft;
		bg.SetDimensions(275,350);
		bg.name = "Bg";
		bg.transform.localPosition = new Vector3(-40,25);
		
		title = UICreate.createLabel(this.gameObject,LanUtil.getValue(107250),0,0,100, 30, 20);
		title.pivot = UIWidget.Pivot.Center;
		title.fontSize = 20;
		title.depth = 2;
		title.transform.localPosition = new Vector3(110,-25+1,0);
		title.color = new Color(20f/255f,255f/255f,255f/255f);
		title.effectStyle = UILabel.Effect.Outline;
		title.name ="TitleLabel";
		
		currentInfo = UICreate.createLabel(this.gameObject,"",15,-85,100, 30, 20);
		currentInfo.color = Color.yellow;
		currentInfo.depth = 2;
		currentInfo.name ="currentInfoLabel";
		
		cutoff = UICreate.createUISprite(this.gameObject,"cutoffRule",115,-128);
		cutoff.SetDimensions(250,2);
		cutoff.depth = 2;
		cutoff.name = "cutoff1";
		
		// targetStr is still unset here; SetData fills it in and writes it to this label.
		targetLabel = UICreate.createLabel(this.gameObject,targetStr,10,-165,100, 30, 20);
		targetLabel.name ="targetLabel";
		targetLabel.depth = 2;
		targetLabel.alignment = NGUIText.Alignment.Center;
		targetLabel.spacingY=3;
		
		cutoff = UICreate.createUISprite(this.gameObject,"cutoffRule",115,-200);
		cutoff.SetDimensions(250,2);
		cutoff.depth = 2;
		cutoff.name = "cutoff2";
		
		tipsLable =UICreate.createLabel(this.gameObject,"",10,-225,100, 30, 20);
		tipsLable.name ="tipsLable";
		tipsLable.depth = 2;
		tipsLable.alignment = NGUIText.Alignment.Center;
		
		cutoff = UICreate.createUISprite(this.gameObject,"cutoffRule",115,-250);
		cutoff.SetDimensions(250,2);
		cutoff.depth = 2;
		cutoff.name = "cutoff3";
		
		timeLabel = UICreate.createLabel(this.gameObject,"",0,0,100, 30, 20);
		timeLabel.fontSize = 20;
		timeLabel.color = Color.red;
		timeLabel.depth = 2;
		timeLabel.pivot = UIWidget.Pivot.Center;
		timeLabel.transform.localPosition = new Vector3(110,-250-15);
		timeLabel.name ="timeLabel";
		
		ruleBtn = UICreate.createButton(this.gameObject,LanUtil.getValue(107256),55,-300, 80, 40, 20);
		ruleBtn.name = "ruleBtn";
		ruleBtn.onClick = OnBtnClick;
		ruleBtn.setDepth(2);
		
		rankBtn = UICreate.createButton(this.gameObject,LanUtil.getValue(107257),175,-300,80, 40, 20);
		rankBtn.name ="rankBtn";
		rankBtn.onClick = OnBtnClick;
		rankBtn.setDepth(2);
		//goNextLabel
		goNextLabel = UICreate.createLabel(DataUtils.getBottomMiddleGo, "", 0, 0, 100, 30, 20);
		goNextLabel.name = "goNextLabel";
		goNextLabel.pivot = UIWidget.Pivot.Center;
		goNextLabel.effectStyle = UILabel.Effect.Outline;
		goNextLabel.fontSize = 30;
		goNextLabel.depth = 2;
		// Its own UIPanel at depth 200 draws the countdown above other panels.
		goNextLabel.gameObject.AddComponent<UIPanel> ().depth =200;
		goNextLabel.effectColor = new Color(1f,0.5f,0f);
		goNextLabel.text = string.Format(LanUtil.getValue(107263),nextTime);
		goNextLabel.transform.localPosition = new Vector3(0, 150, -250);
		goNextLabel.gameObject.SetActive(false);
		// Sent after every widget exists; SetData still checks each label for null.
		AppFacade.getInstance().SendNotification("sGetTopWarInfo");
	}
	
	/// <summary>
	/// Dispatches on the button name set in Start.
	/// </summary>
	private void OnBtnClick(GameObject go){
		string name = go.name;
		switch(name){
		case "ruleBtn":
			FirstTipDialog.Show(40006);
			break;
		case "rankBtn":
			AppFacade.getInstance().SendNotification("menuOpen",new ModuleParam("TopWarRankWindow", 0, 0));
			break;
		}
	}
	
	/// <summary>
	/// Picks the target text by floor. Floor 1 shows only kill progress, such as "3/10" from
	/// cur_kill_player 3 and floor_kill_player 10. Floors 2 to 4 add a killed count, and floor 5
	/// shows two fixed lines plus the killed count. Any other floor keeps the previous targetStr.
	/// </summary>
	public void SetData(Proto50401302 data){
		if(currentInfo!=null)
			currentInfo.text = string.Format(LanUtil.getValue(107251),data.cur_floor,data.my_rank,data.my_exploit, data.total_kill);
		if(data.cur_floor == 1 ){
			targetStr = "\n"+string.Format(LanUtil.getValue(107252),data.cur_kill_player+"/"+data.floor_kill_player);
		}else if (data.cur_floor >1 && data.cur_floor <5){
			targetStr = LanUtil.StringProfile(new string[]{string.Format(LanUtil.getValue(107252),data.cur_kill_player+"/"+data.floor_kill_player), 
				LanUtil.StringProfile(new string[]{string.Format(LanUtil.getValue(107254),data.cur_bekill_amount.ToString()+"/"+data.bekill_amount)})
			});
		}else if (data.cur_floor == 5){
			targetStr =LanUtil.StringProfile(new string[]{LanUtil.getValue(107264),LanUtil.getValue(107253),
				LanUtil.StringProfile(new string[]{string.Format(LanUtil.getValue(107254),data.cur_bekill_amount.ToString()+"/"+data.bekill_amount)})
			});
		}
		if(targetLabel!=null)
			targetLabel.text = targetStr;
		if(tipsLable!= null)
			tipsLable.text = string.Format(LanUtil.getValue(107255),data.per_sec,data.per_exploit);
			
		// A positive left_tick is shown as a formatted countdown; zero or less shows the fixed
		// ended text.
		leftTime = data.left_tick;	
		if(timeLabel != null){
			if(leftTime>0)
				timeLabel.text = string.Format(LanUtil.getValue(101001),TimeTransform.getInstance().transSeconds5(leftTime));
			else{
				timeLabel.text = LanUtil.getValue(107261);
			}
		}
	}
	
	/// <summary>
	/// Shows the label again on every push with the new seconds value. Only when the value reaches
	/// 1 is a hide scheduled one second later, so pushes of 3, 2, 1 keep it visible until about a
	/// second after the 1.
	/// </summary>
	public void GoNextFloorTip(int time){
		nextTime = time;
		if (goNextLabel != null){
			goNextLabel.gameObject.SetActive(true);
			goNextLabel.text = string.Format(LanUtil.getValue(107263), nextTime);
			// The IsInvoking check keeps a repeated 1 from scheduling a second hide.
			if (!IsInvoking ("OnTimer1") && nextTime == 1) {
				Invoke ("OnTimer1", 1.0f);
			}
		}
	}
	
	void OnTimer1 ()
	{
		if (goNextLabel != null) {
			goNextLabel.gameObject.SetActive (false);
		}
	}
	
	void OnDestroy() {

		// Cancels any pending hide so it can't run against the destroyed label.
		CancelInvoke ("OnTimer1");
		if (goNextLabel != null) {
			Destroy(goNextLabel.gameObject);
		}
	}
}
