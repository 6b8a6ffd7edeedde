/*
 * Lets the player spread unassigned attribute points over four attribute bars and submit them.
 * Pending points live only in the bars and in useFreeProValue until the confirm button sends all
 * four bar values in a "roleAttrFreeToRoleAttr" notification. The add, subtract, typed-number and
 * recommend paths each adjust useFreeProValue, then refresh the remaining-points title through
 * GetFreePoint and the preview text through UpdateProperty. PropertySettingMediator is registered
 * on start and removed on destroy, and UpdateRoleAttr clears the pending state and re-reads the
 * current values.
 */
using UnityEngine;
using AssemblyCSharp;
/**点击自由属性点数列表**/
public class PropertySettingWindow : SubWindow {
	//使用的自由属性点数
	private int useFreeProValue = 0;
	private UILabel labFreeProValue;//剩余点数文本
	private UILabel labPropertyTxt;//属性文本
	private UILabel[] labAtts;
	/// <summary>
	/// Bar i, its attribute label and index i of the recommendation all follow this order, and
	/// UpdateProperty passes bars 0 to 3 to GetAddProValue as power, agile, strength and wisdom.
	/// </summary>
	private string[] points = new string[] { LanUtil.getValue(310548) , LanUtil.getValue(310550), LanUtil.getValue(310549), LanUtil.getValue(310551) };
	private PropertySettingMediator mediator;
	protected override void OnStart ()
	{
		z = -550;
		mediator = new PropertySettingMediator (this);
		// The mediator is registered under its own name, and destroy removes it by that same name.
		AppFacade.getInstance().RegisterMediator (mediator);
		InitUI ();
	}

	public override void destroy(){
		LoadManager.UnloadUnusedAssets ();
		AppFacade.getInstance().RemoveMediator(mediator.MediatorName);
		base.destroy();
	}
	
	private System.Collections.Generic.List<PropertyBar> barList = new System.Collections.Generic.List<PropertyBar>();
	/// <summary>
	/// Index of the bar whose number-input panel is open; it stays -1 until ShowInputPanel parses a
	/// bar name into it.
	/// </summary>
	private int curBar = -1;
	//初始化UI
	private void InitUI(){
		setSize (670, 440);
		//体质配点
		abt = LanUtil.getValue(268074);
		updateReaderQ(3410);
		
		UISprite b1 = UICreate.createUISprite (imageContain, "board2", 181,-227, null, null);
		b1.SetDimensions (325, 265);
		b1.depth=-2;
		UISprite b2 = UICreate.createUISprite (imageContain, "board2", 501,-227, null, null);
		b2.SetDimensions (300, 265);
		b2.depth=-2;

		UICreate.createLabelType (content, LanUtil.getValue(268075), 101, 20, 38, 400, 30, 20);//"手动配点"
		UICreate.createLabelType (content, LanUtil.getValue(268094), 101, 20, -328, 400, 82, 14).spacingY=10;//""推荐"可以让你快速获得更合适的属性配点"
		createTitle (imageContain, LanUtil.getValue(268076), 181f, -75f, 325);//自由属性点
		labFreeProValue = createTitle (imageContain, GetFreePoint(), 501f, -75f, 300);
		Vector2 txtPoint=new Vector2(30f,-50f);

		labAtts = new UILabel[points.Length];
		
		for(int i=0;i<points.Length;i++)
		{
			// Bars are stacked 60 units apart starting at -65, so bar 3 sits at y = -245.
			PropertyBar bar = UICreate.CreatePropertyBar(content,555,-60*i-65);
			bar.desc=LanUtil.getValue(points[i]);
			bar.SetlabDescPos(-150,0);
			bar.value=0;
			bar.width=40;	
			bar.onClickSub = onClickSub;
			bar.onClickAdd = onClickAdd;
			bar.onClickValue=ShowInputPanel;
			// The name is the bar's index as text, and ShowInputPanel parses it back into curBar.
			bar.name =i.ToString();
			barList.Add(bar);
			labAtts[i]=UICreate.createLabelType(bar.gameObject,PlayerInfoUtil.GetPropertyValve(points[i]), 106,-110, 0, 1,1, 20);//(属性)
		}
		labPropertyTxt = UICreate.createLabelType (content, "", 101, 0, 0, 310, 400, 20);
		labPropertyTxt.spacingY = 18;
		labPropertyTxt.pivot=UIWidget.Pivot.TopLeft;
		labPropertyTxt.transform.localPosition=txtPoint;
		UpdateProperty ();

		Button BtnR = UICreate.createButton (content, LanUtil.getValue(268078), 415, -327, 154, 56, 28);//"推荐"
		BtnR.name="BtnTuiJian";
		BtnR.styleName="ButtonOrange";
		BtnR.setDepth (2);
		BtnR.onClick=OnBtnClick;

		Button Btnok = UICreate.createButton (content, LanUtil.getValue(268079), 575, -327, 154, 56, 28);
		Btnok.name = "BtnEnter";
		Btnok.setDepth (2);
		Btnok.onClick = OnBtnClick;
	}
	
	private string GetFreePoint(){
		// Shows attrFree minus the points already placed in the bars; for example, 10 free with 4
		// placed shows 6.
		return string.Format(LanUtil.getValue(268080),(PlayerData.getInstance().data.attrFree - useFreeProValue).ToString());
	}
	//部分加点道具和点减按钮要生效
	void  onClickSub(PropertyBar bar)
	{
		// The bar has already stepped down when this runs, so every refused case adds one back to
		// undo it. With no free points nothing can be taken back. Otherwise a step is refused when
		// nothing is placed yet or the bar has gone below zero, and an accepted step returns one
		// point to the pool.
		if (PlayerData.getInstance ().data.attrFree == 0) {
			FloatTextControl.Show(LanUtil.getValue(268081));//自由属性点已使用完
			bar.value = bar.value + 1;
		} else {
			if(0 >=useFreeProValue || bar.value<0){
				bar.value = bar.value + 1;
				return;
			}
			useFreeProValue --;
			labFreeProValue.text = GetFreePoint ();
			UpdateProperty ();
		}
	}
	
	/// <summary>
	/// The bar has already stepped up when this runs, so each refusal subtracts one to undo it.
	/// Adding is refused when the player has no free points, when every free point is already
	/// placed, or when placed points exceed the free count. Otherwise one more point is counted as
	/// used.
	/// </summary>
	void onClickAdd(PropertyBar bar)
	{
		if (PlayerData.getInstance ().data.attrFree == 0) {
			FloatTextControl.Show(LanUtil.getValue(268082));//已无自由属性可分配
			bar.value = bar.value - 1;
			return;
		}
		if (PlayerData.getInstance ().data.attrFree == useFreeProValue) {
			FloatTextControl.Show(LanUtil.getValue(268083));//自由属性点已分配完
			bar.value = bar.value - 1;
			return;
		}
		
		if(PlayerData.getInstance().data.attrFree <= useFreeProValue){
			bar.value = bar.value - 1;
			return;
		}
		
		useFreeProValue ++;
		labFreeProValue.text = GetFreePoint ();
		UpdateProperty ();
	}
	
	/// <summary>
	/// Builds a header strip: a label over a board1 sprite of the given width and 40 high. The
	/// sprite takes the next free depth under the parent and the label sits one above it, so the
	/// text draws on top. The label is returned so the caller can update its text later.
	/// </summary>
	private UILabel createTitle(GameObject parent, string title, float x = 0f, float y = 0f, int width=0){
		GameObject titleObj = UICreate.createGameObject (parent, x, y);
		titleObj.transform.name = "Title";
		UILabel label = UICreate.createLabelType (titleObj, title, 106022, 0, 0, 1, 1, 20);	
		UISprite titleBg = UICreate.createUISprite (titleObj, "board1", 0, 0, null, null);
		titleBg.depth = NGUITools.CalculateNextDepth (parent);
		label.depth = titleBg.depth + 1;
		titleBg.SetDimensions(width, 40);
		return label;
	}
	//事件处理
	private void OnBtnClick(GameObject go){
		string producNo = go.transform.name;
		if(producNo == "BtnTuiJian") {
			//推荐属性
			//目前经验推荐加点		
			int[] tuiJianPoints=GetTuiJianPoint();
			for(int i=0;i<barList.Count;i++)
				barList[i].value=tuiJianPoints[i];
			useFreeProValue = PlayerData.getInstance().data.attrFree;
			labFreeProValue.text = GetFreePoint();
			UpdateProperty();
			// The bars are refreshed before this check, so with zero free points they simply show
			// the all-zero recommendation.
			if(PlayerData.getInstance().data.attrFree == 0){
				FloatTextControl.Show(LanUtil.getValue(268084));//基础属性点已满,无需推荐
				return;
			}
		}
		else if(producNo == "BtnEnter") {
			//发送数据到服务器
			int[] points = new int[]{barList[0].value,barList[1].value
				,barList[2].value,barList[3].value};
			// The local points array hides the field of label texts. One notification carrying all
			// four values is sent, and only when at least one bar is non-zero; the break stops any
			// second send.
			for(int i = 0;i<points.Length;i++){
				if(points[i] != 0){
					AppFacade.getInstance().SendNotification("roleAttrFreeToRoleAttr",points);
					break;
				}
			}
		}
	}
	
	/// <summary>
	/// Rebuilds the six-line preview. Each line shows the attribute name in yellow, its current
	/// value in grey and the pending gain in green, using NGUI colour tags.
	/// </summary>
	private void UpdateProperty(){
		// Returns quietly when called before InitUI has created the label.
		if(labPropertyTxt==null)
			return;
		//直接加点属性
		string[] properties= GetAddProValue(barList[0].value,barList[1].value,barList[2].value,barList[3].value);
		//属性面板数据刷新
		string str="";
		//攻击力
		str+=string.Format ("{0}{1} {2}{3} {4}{5}\n", 
		                    "[ffe600]",LanUtil.getValue(LanUtil.getValue (310556)),
		                    "[e6e6e6]",PlayerInfoUtil.GetPropertyValve(LanUtil.getValue (310525)),
		                    "[41ff00]", properties [0]);
		
		//生命值 力量*20---模拟服务器计算
		str+=string.Format ("{0}{1} {2}{3} {4}{5}\n", 
		                    "[ffe600]",LanUtil.getValue(LanUtil.getValue (310527)),
		                    "[e6e6e6]",PlayerInfoUtil.GetPropertyValve(LanUtil.getValue (310527)),
		                    "[41ff00]", properties [1]);
		
		//智力值 智力*2 ---模拟服务器计算
		str+=string.Format ("{0}{1} {2}{3} {4}{5}\n", 
		                    "[ffe600]",LanUtil.getValue(LanUtil.getValue (310528)),
		                    "[e6e6e6]",PlayerInfoUtil.GetPropertyValve(LanUtil.getValue (310528)),
		                    "[41ff00]", properties [2]);
		
		//速度值  agile---模拟服务器计算
		str+=string.Format ("{0}{1} {2}{3} {4}{5}\n", 
		                    "[ffe600]",LanUtil.getValue(LanUtil.getValue (310526)),
		                    "[e6e6e6]",PlayerInfoUtil.GetPropertyValve(LanUtil.getValue (310526)),
		                    "[41ff00]", properties [3]);
		
		//暴击率
		str+=string.Format ("{0}{1} {2}{3} {4}{5}\n", 
		                    "[ffe600]",LanUtil.getValue(LanUtil.getValue (310239)),
		                    "[e6e6e6]",PlayerInfoUtil.GetPropertyValve(LanUtil.getValue (310243)),
		                    "[41ff00]", properties [4]);
		
		//防御
		str+=string.Format ("{0}{1} {2}{3} {4}{5}", 
		                    "[ffe600]",LanUtil.getValue(LanUtil.getValue (310238)),
		                    "[e6e6e6]",PlayerInfoUtil.GetPropertyValve(LanUtil.getValue (310238)),
		                    "[41ff00]", properties [5]);
		
		labPropertyTxt.text = str;
	}
	
	//获取自动加点
	private int[] GetTuiJianPoint(){
		// Recommends a split of the free points from the class ratios. Points already above the
		// level's base values count toward the target total, each attribute's share is its target
		// minus what it already has, and overshoots are taken from the others by ratio. Example:
		// ratios 0.6/0.4/0/0, power already 8 above base and 2 free points give a total of 10.
		// Power wants 6-8=-2, so it gets 0 and -2 is carried. Agile gets 4 plus round(-2*0.4)=-1,
		// so 3. The final pass caps this to the 2 free points, giving {0,2,0,0}.
		int reUsePoint=0;
		int[] arriveExps = new int[4];
		int[] tempExp = null;
		tempExp = new int[4];
		
		float[] ratios=GetTuiJianRatios();
		//获取角色对应转数的配置
		object upLv = PlayerConfig.GetCurLevelConfig();
		int power = JsonUtil.getInt(upLv, "power");
		int agile= JsonUtil.getInt(upLv, "agile");;
		int strength = JsonUtil.getInt(upLv, "strength");
		int wisdom = JsonUtil.getInt(upLv, "wisdom");
		int useFree=PlayerData.getInstance().data.attrFree;
		// Each entry is the current value minus the base value configured for the current level.
		arriveExps[0]=PlayerData.getInstance().data.power - power;
		arriveExps[1]=PlayerData.getInstance().data.agile- agile;
		arriveExps[2]=PlayerData.getInstance().data.strength - strength;
		arriveExps[3]=PlayerData.getInstance().data.wisdom - wisdom;
		int sumExp=arriveExps[0]+arriveExps[1]+arriveExps[2]+arriveExps[3]+useFree;
		//计算比例和到达等级后的经验值
		for(int i=0;i<arriveExps.Length;i++)
		{
			tempExp[i]=Mathf.RoundToInt(sumExp*ratios[i])-arriveExps[i];
			if(tempExp[i]<0)
			{
				reUsePoint=reUsePoint+tempExp[i];
				tempExp[i]=0;
			}
		}

		for(int i=0;i<arriveExps.Length;i++)
		{
			if(tempExp[i]>0)
				tempExp[i]=Mathf.RoundToInt(reUsePoint*ratios[i])+tempExp[i];
		}

		// Hands out points in bar order. Each attribute takes its share while enough free points
		// remain, the first one that doesn't fit gets the remainder, and every later one gets
		// zero.
		int totalPoint = PlayerData.getInstance().data.attrFree;		
		//对于后面回退的数据，需要自动分配
		for (int i = 0; i < tempExp.Length; i++) {
			if(totalPoint>0)
			{
				if(totalPoint >= tempExp[i]){
					totalPoint -= tempExp [i];
				}else{
					tempExp [i] = totalPoint;
					totalPoint = 0;
				}
			}
			else
				tempExp [i] = 0;
		}

		return tempExp;
	}
	
	/// <summary>
	/// Picks fixed split ratios over the four bars from career and round. Career 1 weights power
	/// over agile, career 2 agile over power, and career 3 wisdom over agile. Each split is 2:1
	/// when round is above 1 and 3:2 otherwise. Any other career leaves all four ratios at zero.
	/// </summary>
	private float[] GetTuiJianRatios()
	{
		int career=PlayerData.getInstance().data.career;
		int lv=PlayerData.getInstance().data.lvl;
		float[] tempRatios=new float[4];
		int round=PlayerData.getInstance().data.round;
		if(career==1)//黄
		{
			if(round>1)//漫天、三庄、六合
				tempRatios=new float[]{2f/3f,1/3f,0,0};
			else 
				tempRatios=new float[]{3f/5f,2f/5,0,0};
		}
		else if(career==2)
		{
			if(round>1)
				tempRatios=new float[]{1/3f,2f/3f,0,0};
			else
				tempRatios=new float[]{2/5f,3/5f,0,0};
		}
		else if(career==3)
		{
			if(round>1)//漫天、三庄、六合
				tempRatios=new float[]{0,1/3f,0,2/3f};
			else 
				tempRatios=new float[]{0,2/5f,0,3/5f};
		}
		
		return tempRatios;
	}
	
	/// <summary>
	/// Turns the four pending bar values into the six gain strings shown in green. Attack ranges
	/// from power*0.35 to power*0.65, hp is strength*20, the third line is wisdom*2, speed is
	/// agile, crit is agile*0.1 and defence is power*2. Zero gains stay empty strings, so no "+0"
	/// appears. Example: power 20 gives "+7-13" attack and "+40" defence, and agile 5 gives "+5"
	/// speed and "+0.5" crit.
	/// </summary>
	private string[] GetAddProValue(int power,int agile,int strength,int wisdom){
		//计算自动加点后，属性面板的增加值
		string[] exs = new string[]{"","","","","",""};
		//攻击力 = 攻击-防御 log随左边改
		float baseAttack = power * 0.35f;
		float endAttack = (power * 0.65f);
		//生命值 = 力量*20
		float endHp = strength * 20;
		
		//敏捷=智力
		float endAgile = wisdom*2;
		
		//速度 = 敏捷
		float endSpeed = agile;
		//暴击率 = 敏捷*0.1
		float endBJL = agile*0.1f;
		//防御 = 力量*2	
		float endProtected=power*2;
		if(baseAttack!=0||endAttack!=0)
			exs[0]=string.Format("+{0:0}-{1:0}",baseAttack,endAttack);
		if(endHp!=0)
			exs[1]=string.Format("+{0}",endHp);
		if(endAgile!=0)
			exs[2]=string.Format("+{0}",endAgile);
		if(endSpeed!=0)
			exs[3]=string.Format("+{0}",endSpeed);
		if(endBJL!=0)
			exs[4]=string.Format("+{0:0.0}",endBJL);
		if(endProtected!=0)
			exs[5]=string.Format("+{0}",endProtected);
		return exs;
	}
	
	/**刷新加点需要的数据**/
	public void  setPlayerData()
	{		
		UpdateProperty ();
	}
	
	/**刷新加点数据**/
	public void  UpdateRoleAttr()
	{
		// Sets every bar back to zero and re-reads each attribute's current value. It then clears
		// the used count, so the remaining-points title shows the full attrFree again.
		for(int i=0;i<barList.Count;i++)
		{
			barList[i].value=0;
		}
		for(int i=0;i<points.Length;i++)
		{
			labAtts[i].text=PlayerInfoUtil.GetPropertyValve(points[i]);
		}
		useFreeProValue = 0;
		labFreeProValue.text = GetFreePoint ();
		UpdateProperty ();
	}
	
	private void  ShowInputPanel(PropertyBar bar)
	{
		// With no free points the input panel is not opened at all.
		if (PlayerData.getInstance ().data.attrFree == 0) {
			return;
		}
		int.TryParse(bar.name,out curBar);
		AppFacade.getInstance ().SendNotification ("menuOpen",new ModuleParam("numberInput",0,0,null)); 
		// confirmHandle is a single slot on the NumberInput type, so whichever window opened the
		// panel last receives the typed number.
		NumberInput.confirmHandle = SetNumber;
	}
	
	/// <summary>
	/// Applies a typed number to the bar in curBar, capped by the points not held by other bars,
	/// then recounts used points from all bars. Example: 10 free, bars {3,2,0,0}, and bar 1 is
	/// given 9. Used drops from 5 to 3 and 7 remain, so bar 1 becomes 7 and used becomes 10.
	/// </summary>
	private void SetNumber(int v)
	{
		//使用的自由属性点数-=已分的自由属性点数
		useFreeProValue-=barList[curBar].value;
		int freeValue=PlayerData.getInstance().data.attrFree - useFreeProValue;
		barList[curBar].value=Mathf.Min(v,freeValue);
		useFreeProValue = 0;
		//加点后重新计算自由属性点
		for(int i=0;i<barList.Count;i++)
		{
			useFreeProValue+=barList[i].value;
		}
		labFreeProValue.text = GetFreePoint ();
		UpdateProperty ();
	}
	
	public PropertySettingWindow ()
	{
	}
}
