/*
 * Drives an in-dungeon info panel that shows the stage name, time left, floor progress, remaining
 * monsters and, in scenes whose id / 1000 is 28, revives and an award line. Start loads an atlas,
 * and the labels are built only in the load callback initUI. A setData call that comes earlier is
 * stored and replayed from initUI. A positive left_sec adds onFresh to TimeManager, which counts
 * down once per tick and feeds the star panel bar. stopTimer and startTimer pause and resume that
 * countdown, and OnDestroy clears the static instance, the timer and the atlas.
 */
using System;
using UnityEngine;
using Proto;
using AssemblyCSharp;

public class ZhuXianInfoPanel : MonoBehaviour {
	/// <summary>
	/// Set in the constructor and cleared in OnDestroy.
	/// </summary>
	public static ZhuXianInfoPanel instance;
	/// <summary>
	/// Static so that a value set before the panel exists is applied when initUI calls SetAward.
	/// </summary>
	public static int Num = 0;

	private UILabel lblName;
	private UILabel lblLeftTime;
	private UILabel lblRevive;
	private UILabel lblFloor;
	
	private UILabel lblKillInfo;
	private UILabel lblMonsterInfo;
	private NumberImage imgNum;

	private UIAtlas atlas;
	private UISprite bg;
	private UISprite taskbg;
	private UISprite titleBg;
	
	private UILabel lblLiveTime;
	private UILabel lblAward;
	
	public ZhuXianInfoPanel() : base(){
        
		instance = this;
	}

	void Start () {

		Invoke("Delay",0.5f);
		// initUI is the load callback, so every label stays null until the atlas has loaded.
		LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath("fubenAtlas","").Replace("?",""),initUI,null,null,null,2);

	}
	private void Delay()
	{
	}
	
	void initBg(){
		bg = UICreate.createUISprite(this.gameObject, "task_bg", -10, 39,null,MyUISettings.atlas);
		bg.SetDimensions(220, 274, 1);
		
		bg.depth = -1;

		bg.depth = -1;

		titleBg = UICreate.createUISprite(this.gameObject, "titleBg5",-1,158,null,null);
		titleBg.SetDimensions(216, 31, 1);
		titleBg.type = UISprite.Type.Sliced;
	}
	private void initUI(LoadParam param){
		atlas = param.uiatlas;
		initBg();
		
		// 关卡
		lblName = UICreate.createLabel(gameObject,"",0,0,100,30,20);
		lblName.pivot = UIWidget.Pivot.Center;
		lblName.transform.localPosition = new Vector3(0,157,0);
        lblName.text = JsonUtil.getString(MapUtil.getSceneConfig(MapConfig.currSceneId), "name");

		// 时间
		lblLeftTime = UICreate.createLabel(gameObject,LanUtil.getValue("102303")+"0:00",-81,38,100,30,20);
		lblLeftTime.color = new Color(0.1921569f,0.8666667f,0.3960784f);

		lblFloor = UICreate.createLabel(gameObject,"",-81,71,100,30,20);
		lblFloor.color = new Color(1,0.9921569f,0.2901961f);
			
		lblKillInfo = UICreate.createLabel(gameObject,LanUtil.getValue("102628"),-80,-20,100,30,20);
		lblKillInfo.color = new Color(1,0.9921569f,0.2901961f);
		lblKillInfo.pivot = UIWidget.Pivot.TopLeft;

		imgNum = UICreate.create<NumberImage>(gameObject,0,-56,0);
		imgNum.prefix = "a";
		 // For a scene id such as 28005 (28005 / 1000 = 28) the kill counter is hidden and the
		 // revive and award labels are created. SetAward, updateReveive and the revive text in
		 // setData rely on those labels, which exist only in such scenes.
		 if(PlayerData.getInstance().data.sceneId/1000==28)
		 {
			lblLiveTime =   UICreate.createLabel(gameObject,"",0,0,100,30,20);
			lblLiveTime.gameObject.transform.localPosition = new Vector3(-80,9,0);
			lblLiveTime.color = new Color(0.1921569f,0.8666667f,0.3960784f);
			 imgNum.gameObject.SetActive(false);
			 lblKillInfo.gameObject.SetActive(false);
			
			 lblAward =   UICreate.createLabel(gameObject,"",0,0,100,30,20);
			 lblAward.pivot = UIWidget.Pivot.Left;
			 lblAward.gameObject.transform.localPosition = new Vector3(-80,-25);
			
		 }
		// Replays a setData call that came in before the UI existed.
		if(data!=null)
			setData(data);
	    SetAward(Num);
	}

	public void SetAward(int num)
	{
		if(PlayerData.getInstance().data.sceneId/1000==28)
		{
			// Any num above zero picks one localized text, and zero or below picks the other;
			// outside group 28 nothing changes.
			if(num>0)	
				lblAward.text = LanUtil.getValue(310394);
			else 
				lblAward.text = LanUtil.getValue(310395);
		}
	}
	
	private Proto50400903 data;
	private int leftCount;
	private int floor;
	private bool draw = false;
	public void setData(Proto50400903 data){
		this.data = data;
		
		// imgNum is created in initUI, so before that only the message is stored.
		if(imgNum==null)return;
	    lblName.text = JsonUtil.getString(MapUtil.getSceneConfig(MapConfig.currSceneId), "name");;
		// The countdown restarts from each message's left_sec.
		leftCount = data.left_sec;
		
		string info = "";
		int num = 0;
		foreach(ProtoMonster vo in data.monster_rec){
			info = LanUtil.getValue("102628") +vo.left_amount;
			// num sums left_amount over every monster record, so records of 3 and 4 give 7.
			num += vo.left_amount;
		}
		if(imgNum!= null)
			{
				imgNum.setNum(num,"");
				// The floor total depends on the scene id: ids 20830 to 20839 (id / 10 = 2083)
				// show "/3", group 28 shows "/7" plus revives, and all others show "/5".
				if(PlayerData.getInstance().data.sceneId/10==2083)
					lblFloor.text = LanUtil.getValue("102629")+ data.current_floor+"/3";
				else if(PlayerData.getInstance().data.sceneId/1000==28)
				{
					lblFloor.text = LanUtil.getValue("102629")+ data.current_floor+"/7";
					lblLiveTime.text = string.Format(LanUtil.getValue(310396),data.left_relive, data.total_relive);
				}
				else 
					lblFloor.text = LanUtil.getValue("102629")+ data.current_floor+"/5";	
			}
		
		FuBenUtil.left_relive = data.left_relive;
		if(leftCount > 0)TimeManager.add(onFresh);
		
		// floor starts at 0, so in a ZhuXian dungeon the first message with a nonzero floor calls
		// addThing, and after that only a change of floor does.
		if(floor != data.current_floor && FuBenUtil.isZhuXianFuBen()){
			floor = data.current_floor;
			addThing();
		}
		
		if(FuBenUtil.isZhanYaoFuBen() && lblFloor!=null)
		{
			FuBenUtil.chapter = data.chapter;
			FuBenUtil.piece = data.piece;
			// Replaces the floor text with a value from the zhanyao_fuben config under the key
			// piece.(chapter-1).guanka, so piece 2 and chapter 3 read "2.2.guanka".
			lblFloor.text = LanUtil.getValue("102630")+JsonUtil.getString(ConfigManager.getInstance().getMiniJson("zhanyao_fuben"),""+data.piece+"."+(data.chapter-1)+".guanka");
			
		}
		
	}
	
	public void updateReveive(Proto80400903 data) {
		FuBenUtil.left_relive = data.left_relive;
		// lblLiveTime exists only in group-28 scenes, so this expects to be called there.
		lblLiveTime.text = string.Format(LanUtil.getValue(310396),data.left_relive, data.total_relive);
	}
	
	public void updateMonster(Proto80400902 data){
		
		string info = "";
		int num = 0;
		foreach(ProtoMonster vo in data.monster_rec){
			info = LanUtil.getValue("102628") +vo.left_amount;
			num += vo.left_amount;
		}
		
		if(imgNum!=null && imgNum.transform != null )
			imgNum.setNum(data.left_monster,"");
	}
	private void addThing(){
		
	}
	public void updateThing(int floor){
		
	}
	public void stopTimer(){
		if (FubenStarPanel.instance != null) FubenStarPanel.instance.stop();
		TimeManager.remove(onFresh);
		// After stopping the countdown, starts two repeating checks: checkAtlas every 0.5 s and
		// checkRoute every second, both after a 1 s delay.
		InvokeRepeating("checkAtlas" , 1 , 0.5f);
		InvokeRepeating("checkRoute" , 1 , 1);
	}
	public void startTimer(){
		if(leftCount > 0)TimeManager.add(onFresh);
		if (FubenStarPanel.instance != null) FubenStarPanel.instance.start();
	}
	void checkAtlas(){
		if (FubenStarPanel.instance != null && bg != null && (bg.atlas == null || bg.atlas.texture == null)) {
			transform.localScale = Vector3.one;
			bg.atlas = FubenStarPanel.instance.atlas;
			// CancelInvoke with no argument cancels every pending Invoke on this component,
			// checkRoute included.
			CancelInvoke();
		} else {
			// Shrinks the panel to 0.01 scale while the atlas texture is missing and restores full
			// scale once it is present.
			if (bg == null || bg.atlas == null || bg.atlas.texture == null) transform.localScale = Vector3.one * 0.01f;
			else transform.localScale = Vector3.one;
		}
	}
	void onFresh(){
		// While a FubenCountDownPanel2 exists, the tick returns before the decrement, so the
		// countdown pauses.
		if (FubenCountDownPanel2.instance != null) {
			draw = false;
			return;
		}
		if(bg.atlas == null || bg.atlas.texture == null){
			if (FubenStarPanel.instance != null) {
				bg.atlas = FubenStarPanel.instance.atlas;
				transform.localScale = Vector3.one;
			}
		}
		if(!draw){
		
			draw = true;
			
		}
		
		// The decrement comes first; once the count drops below zero the tick removes itself.
		leftCount--;		
		if(leftCount < 0){
			
			TimeManager.remove(onFresh);
			return;
		}
		
		if(lblLeftTime == null)return;
		
		// Pads seconds under ten: 125 shows as "2:05" and 130 as "2:10".
		if (leftCount % 60 >= 10) lblLeftTime.text = LanUtil.getValue("102303") + string.Format("{0}:{1}", leftCount / 60, leftCount % 60);
		else lblLeftTime.text = LanUtil.getValue("102303") + string.Format("{0}:{1}", leftCount / 60, "0" + leftCount % 60);
		
		if(leftCount < 1){

			TimeManager.remove(onFresh);
		}
		// 限时战姚
		if((FuBenUtil.isZhanYaoFuBen() || FuBenUtil.isZhenMoFuben()) && FubenStarPanel.instance != null){
			// The bar gets the remaining fraction, so 90 left of 180 total gives 0.5.
			FubenStarPanel.instance.setValue(leftCount*1.0f/data.total_sec);
		}
	}
	
	void checkRoute(){
		if(ThingUtil.getThingById(50) != null && ThingUtil.getThingById(50).avatar != null && ThingUtil.getThingById(50).avatar.activeSelf){
			// While GlobalVar.hooking is set and the player is not moving, goExit runs 3 s later.
			if(GlobalVar.hooking && !GlobalVar.player.isMove())Invoke("goExit",3);
		}else{
			// Once thing 50 or its avatar is gone or inactive, the route check stops repeating.
			CancelInvoke("checkRoute");
		}
		
	}
	
	void goExit(){
		
		if(ThingUtil.getThingById(50) != null){
			GlobalVar.player.moveToObject(ThingUtil.getThingById(50),RolePlayer.SCENE);
		}
	}
	void OnDestroy(){
		instance = null;
		// Unloads and destroys the loaded atlas texture, then removes the timer and the atlas
		// resource entry.
		if (atlas != null) {
			Resources.UnloadAsset(atlas.texture);
			Destroy(atlas.texture);
		}
		TimeManager.remove(onFresh);
		LoadManager.getInstance().removeResource(UrlManager.ModelPath("fubenAtlas","uiatlas"));
	}
}
