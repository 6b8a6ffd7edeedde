/*
 * Builds and drives a boss health bar in NGUI. Awake creates any sprites, labels and panels not
 * assigned in the inspector. setData stores an AnData and then calls setCurrentBlood, which picks
 * layer sprites and multiplier text and passes the value on to PlayEffect. The bar is split into
 * layers of one percent of max HP each. barTop shows the fraction left in the current layer by
 * offsetting its panel's clip region. barMid's clip lags behind and Update eases it toward the new
 * position, which gives a trailing damage strip. setData must run before setCurrentBlood, because
 * maxBlood and data come from it.
 */
using UnityEngine;
using AssemblyCSharp;

public class BossInfoPrefabs : MonoBehaviour {
	public  UISprite backGround;//背景
	private UISprite barMid;//黄血
	public  UISprite barBg;//蓝条
	public  UISprite barTop;//红条
    public UILabel bossName;//名字
	public UILabel bossLvl;//等級

	public UILabel bossblood;//鼠标放上去显示的
	public UILabel labNum;//显示血条倍数

	/*解决鞭尸方案（特别丑）*/
	private UIPanel panelTop;//为了便面越界
	private UIPanel panelMid;//为了便面越界
	private UIPanel panelDesc;

    private double preBlood = 0;
	//血条的相关位置的大小参数
	private float prePos, curPos;//当前血条的位置
	private double maxBlood=0;

	private  AnData data = new AnData();
	private GameObject angerContaier;
	private UILabel labAnger;

	void Awake()
	{
		GameObject panel = UICreate.createGameObject (this.gameObject, 0, 0, 0);
		if (this.panelDesc == null) {
			this.panelDesc = panel.AddComponent<UIPanel> ();
			this.panelDesc.depth = -1;
		}

		if (backGround == null) {
			backGround= UICreate.createUISprite(gameObject,"bossImage",8,-3.2f);
			backGround.depth=-1;
			backGround.name="backGround";
			// The root panel is added only in this branch, that is, when no background was
			// assigned in the inspector.
			gameObject.AddComponent<UIPanel>().depth=-5;
			backGround.type=UISprite.Type.Sliced;
			barBg=UICreate.createUISprite(gameObject.gameObject,"lifebar2",0,0);
			barBg.name="BarBg";
			barBg.fillDirection=UISprite.FillDirection.Horizontal;
			barBg.SetDimensions(249,17);
			barBg.transform.localPosition=new Vector3(42,5,0);
			UISprite tmp=UICreate.createUISprite(backGround.gameObject,"icon_quan3",-85,32);
			tmp.SetDimensions(36,36);
		}
		
		if (barMid == null) {
			barMid= UICreate.createUISprite(gameObject,"lifebar0",0,0);
			barMid.fillDirection=UISprite.FillDirection.Horizontal;
			barMid.SetDimensions(249,17);
			barMid.transform.localPosition=new Vector3(42,5,0);
			barMid.name="BarMid";
            // Each bar gets its own soft-clipping panel, so shifting baseClipRegion sideways hides
            // part of the bar. barMid's depth of -3 keeps it under barTop at -2.
            panelMid = barMid.gameObject.AddComponent<UIPanel>();
			panelMid.clipping = UIDrawCall.Clipping.SoftClip;
			panelMid.baseClipRegion = new Vector4(0, 0, 290f, 30);
			panelMid.depth = -3;

			barTop= UICreate.createUISprite(gameObject,"lifebar1",0,0);
			barTop.fillDirection=UISprite.FillDirection.Horizontal;
			barTop.SetDimensions(249,17);
			barTop.transform.localPosition=new Vector3(42,5,0);
			barTop.name="BarTop";
            panelTop = barTop.gameObject.AddComponent<UIPanel>();
			panelTop.clipping = UIDrawCall.Clipping.SoftClip;
			panelTop.baseClipRegion = new Vector4(0, 0, 290f, 30);
			panelTop.depth = -2;
		}
		
		
		if (bossName == null) {
			bossName = UICreate.createLabel(gameObject,"",-7,23,100,30,20);
			bossName.effectStyle=UILabel.Effect.None;
			bossName.pivot = UIWidget.Pivot.Center;
			bossName.effectDistance = new Vector2(0.8f,0.8f);
			bossName.depth=2;
			bossName.name="bossName";
			bossName.color =new Color32(60, 100, 110, 255);
		}
		
		if (bossLvl == null) {
			bossLvl = UICreate.createLabel(gameObject,"",-81,28,100,30,20);
			bossLvl.effectStyle=UILabel.Effect.None;
			bossLvl.pivot = UIWidget.Pivot.Center;
			bossLvl.effectDistance = new Vector2(0.8f,0.8f);
			bossLvl.depth=1;
			bossLvl.name="bossLvl";
			bossLvl.fontSize=18;
		}
		
		if (labNum == null) {
			// labNum and bossblood live under panelDesc, which is drawn above the clipped bar
			// panels.
			labNum = UICreate.createLabel(panelDesc.gameObject,"",153,5,1,1,20);
			labNum.pivot= UIWidget.Pivot.Right;
			labNum.effectStyle=UILabel.Effect.Outline;
			labNum.effectDistance = new Vector2(0.8f,0.8f);
			labNum.depth=0;
			labNum.name="BloodNum";
		}      
		
		if (bossblood==null) {
            bossblood = UICreate.createLabel(panelDesc.gameObject, "", 0, 0, 100, 30, 20);
            bossblood.pivot = UIWidget.Pivot.Center;
            bossblood.effectStyle = UILabel.Effect.None;
            bossblood.effectDistance = new Vector2(0.8f,0.8f); 
			bossblood.depth=0;
			bossblood.name="bossBlood";
			bossblood.transform.localPosition=new Vector3(32,8,0);
			bossblood.gameObject.SetActive(false);
		}


	
		// Holds the anger value label and icon. setData shows the container only when anger is
		// above zero.
		if (angerContaier == null) {
			angerContaier = UICreate.createGameObject(gameObject,-85,-35,0);
			labAnger = UICreate.createLabelType(angerContaier,"",107,20,0);
			UISprite tip=UICreate.createUISprite(angerContaier,"icon_nuqi",0,0);
			tip.depth=1;
		}

	}
	
	public void setData(AnData data)
	{
		this.data = data;
        bossName.text = data.nickname;
        bossLvl.text = data.lvl.ToString();
		maxBlood = data.maxHp;
		// This shows full health for a moment. setCurrentBlood, called at the end, overwrites it
		// with the real hp.
		bossblood.text = maxBlood + " /" + maxBlood;
		
		// Setting preBlood to the current hp makes PlayEffect compute equal previous and current
		// positions, so no trailing strip appears on first display.
		preBlood = data.hp;
		panelTop.baseClipRegion = new Vector4(0, 0, 290f, 30);

		labAnger.text = data.anger.ToString();
		angerContaier.gameObject.SetActive(data.anger>0);
        setCurrentBlood(data.hp);
	}

	public void setCurrentBlood(double blood)
	{
        // At zero or below, the top layer is hidden and the value is clamped. labNum and the layer
        // sprites keep their last values.
        if(blood<=0)
		{
			blood = 0;
			barTop.gameObject.SetActive(false);
			bossblood.text = 0 + " /" + maxBlood;
		}
		else
		{
			if(!barTop.gameObject.activeSelf)
			{
				barTop.gameObject.SetActive(true);
			}
			//新血条逻辑

            //鞭尸起始效果计算的方案坐标计算，下面为 新方案计算
			PlayEffect(blood);

			bossblood.text = blood + " /" + maxBlood;
			labNum.text = "x" + GetBloodNum (blood); 
			
			// Example: maxBlood 1000, blood 537 gives 53 layers, so type 53 % 5 + 1 = 4. barTop
			// uses "lifebar4" and barBg "lifebar3". Type 1 wraps barBg to "lifebar5".
			int BottontTypeId = GetBloodType (blood);
			this.barTop.spriteName= "lifebar" + BottontTypeId;
			
			int midId = BottontTypeId == 1 ? 5 : BottontTypeId - 1;
			
			// The background layer is shown only while at least two whole layers remain, that is,
			// from 2% of max up.
			barBg.gameObject.SetActive (GetBloodNum (blood) > 1);
			this.barBg.spriteName="lifebar" + midId;
            // Asks for the NPC head display when max HP is still zero or another thing is
            // selected, as long as some selection exists and resolves to a thing.
            if ((this.maxBlood == 0 || FightConfig.selectedId != this.data.roleId) && FightConfig.selectedId != 0 && ThingUtil.getThingById(FightConfig.selectedId) != null)
				AppFacade.getInstance().SendNotification("showNpcHead", ThingUtil.getThingById(FightConfig.selectedId).data);
		}

	}

	public int GetBloodType(double blood)
	{
		int id = GetBloodNum (blood);
		return id % 5 + 1;
	}
	
	/// <summary>
	/// Counts whole percent layers. For example, 537 of 1000 gives (int)53.7 = 53.
	/// </summary>
	public int GetBloodNum(double blood)
	{
		return (int)((blood / maxBlood)*100);
	}

    /// <summary>
    /// Positions come from the fractional part of the percentage times the bar width. Example:
    /// 53.7% leaves 0.7, so curPos = (0.7 - 1) * 290 = -87, and the top clip shifts left to hide
    /// 30% of the bar. When the new fraction is larger than the old one, a layer boundary was
    /// crossed, so the trailing strip restarts from 0.
    /// </summary>
    private void PlayEffect(double blood)
	{
		float prepre = (float)(this.preBlood * 100 / data.maxHp);
		float cur = (float)(blood * 100 / data.maxHp);
		float pre = prepre - Mathf.Floor (prepre);
		float next = cur - Mathf.Floor (cur);
		int w = 290;

		this.prePos = (pre - 1) * w;
		this.curPos = (next - 1) * w;
		if(this.prePos < this.curPos) 
		{
			this.prePos = 0;
            panelMid.baseClipRegion = new Vector4(prePos, 0, 290, 30);
		}
        // On an exact layer boundary the fraction is 0. The top clip is then left alone and the
        // trailing strip starts again from 0.
        if (blood > 0 && next == 0)
			this.prePos = 0;
		else
            panelTop.baseClipRegion = new Vector4(this.curPos, 0, 290f, 30);
        this.preBlood = blood;
	}

	public void Update()
	{
		if(this.prePos == this.curPos)
			return ;
		// Each frame, moves a deltaTime-sized share of the remaining gap, so the strip slows as it
		// nears curPos.
		this.prePos = Mathf.Lerp(this.prePos, this.curPos, Time.deltaTime);
        panelMid.baseClipRegion = new Vector4(this.prePos, 0, 290, 30);
	}


}
