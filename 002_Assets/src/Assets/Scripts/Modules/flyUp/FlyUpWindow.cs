/*
 * Window that shows a realm-and-step upgrade. It compares current and next stat bonuses, tracks
 * seven property dots and sends upgrade requests. OnStart registers FlyUpMediator and loads the
 * module atlas. initUI builds the layout and then sends "sFlyUpInfo". SetData renders a
 * Proto51402301. When a later SetData raises cur_step, it plays a card-flip animation and then
 * renders again. Leaving a xianqi breakthrough loads a realm image and plays an effect textured
 * with it. The upgrade button sends "sFlyUp".
 */
using UnityEngine;
using Proto;
using System.Collections.Generic;
using AssemblyCSharp;

public class FlyUpWindow : Window {
	
	private FlyUpMediator mediator;
	private UISprite bg1;
	private UISprite bg2;
	private UILabel lblCurrentTitle;
	private UILabel lblNextTitle;
	private UILabel lblCurrent;
	private UILabel lblNext;
	private UILabel lblNeedMoney;
	private UILabel lblNeedLvl;
	private UISprite icon;
	private UILabel lblDesc;
	private UILabel lblGo;
	private Button btnUp;
	private List<UISprite> dotList;
	private Proto51402301 data;
	private Texture2D texture;
	private GameObject effect;



	protected override void OnStart()
	{
		mediator = new FlyUpMediator(this);
		AppFacade.getInstance ().RegisterMediator (mediator);

		setSize (1000, 570);

		LuaButtonList bList = UICreate.create<LuaButtonList>(content, -127, -7, 0);
		bList.setType(6,"flyUpWindow","ButtonSwitch");

		// Question marks are stripped from the atlas path before loading; initUI runs only once
		// the atlas is ready.
		LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath("flyUp","").Replace("?", ""), initUI);
	}
	
	private void initUI(LoadParam param)
	{
		UIAtlas atlas = param.uiatlas;

		UICreate.createUISprite(content, "bg", 500, -221, null, atlas);

		bg1 = UICreate.createUISprite(content, "defaultBaseboard5", 201, -218, null, null);
		bg1.SetDimensions(211, 255);
		bg2 = UICreate.createUISprite(content, "defaultBaseboard5", 800, -218, null, null);
		bg2.SetDimensions(211, 255);

		icon = UICreate.createUISprite (content, "ling", 415, -442, null, atlas);
		lblCurrentTitle = UICreate.createColorLabel (content, "", 164, -70, 100, 30, 20);
		lblNextTitle = UICreate.createColorLabel (content, "", 761, -70, 100, 30, 20);
		lblCurrent = UICreate.createNormalLabel (content, "", 134, -124, 150, 250, 20);
		lblNext = UICreate.createNormalLabel (content, "", 719, -124, 200, 250, 20);
		lblCurrent.spacingY = lblNext.spacingY = 7;

		lblNeedMoney = UICreate.createNormalLabel (content, "", 315, -438, 300, 30, 20);
		lblNeedLvl = UICreate.createNormalLabel (content, "", 590, -438, 250, 30, 20);
		
		lblDesc = UICreate.createNormalLabel (content, LanUtil.getValue("108001"), 46, -503, 100, 30, 20);
		lblGo = UICreate.createNormalLabel (content, LanUtil.getValue("108301"), 873, -503, 100, 30, 20);
		btnUp = UICreate.createButton (content, LanUtil.getValue("102633"), 500, -496, 154, 56, 28);
		btnUp.onClick = onUp;

		// The labels get 80x20 colliders so NGUI click events reach them through UIEventListener.
		BoxCollider bc = lblDesc.gameObject.AddComponent<BoxCollider>();
		bc.center = new Vector3(40, -10);
		bc.size = new Vector3(80, 20, 0);
		BoxCollider bc1 = lblGo.gameObject.AddComponent<BoxCollider>();
		bc1.center = new Vector3(40, -10);
		bc1.size = new Vector3(80, 20, 0);

		UIEventListener.Get (lblDesc.gameObject).onClick = onOpen;
		UIEventListener.Get (lblGo.gameObject).onClick = onOpen;

		dotList = new List<UISprite> ();

		// Seven dots, 65 px apart, from x 307 to x 697.
		for (int i = 0; i < 7; i++) {
			dotList.Add(UICreate.createUISprite (content, "dot2", 307 + i * 65, -409, null, atlas));
		}

		AppFacade.getInstance ().SendNotification ("sFlyUpInfo");
	}

	/// <summary>
	/// Zero means no data has arrived yet, so the first SetData never animates.
	/// </summary>
	private int lastStep = 0;
	private void flop()	
	{
		// Runs every 0.03 s: x scale drops 0.08 per tick from 1 and ends after about 26 ticks (1 -
		// 26*0.08 = -1.08 < -1). While it shrinks, the labels stay hidden.
		bg1.transform.localScale -= new Vector3(0.08f, 0, 0);
		lblCurrent.gameObject.SetActive(false);
		lblNext.gameObject.SetActive(false);
		lblCurrentTitle.gameObject.SetActive(false);
		lblNextTitle.gameObject.SetActive(false);

		if(bg1.transform.localScale.x < -1)
		{
			bg1.transform.localScale = Vector3.one;
			lblCurrent.gameObject.SetActive(true);
			lblNext.gameObject.SetActive(true);
			lblCurrentTitle.gameObject.SetActive(true);
			lblNextTitle.gameObject.SetActive(true);
			// lastStep already equals data.cur_step here, so this call takes the plain render
			// branch rather than restarting the flip.
			SetData(data);
			CancelInvoke();
		}

		// Placed after the reset so bg2 also returns to scale one.
		bg2.transform.localScale = bg1.transform.localScale;
	}

	public void SetData(Proto51402301 data)
	{
		this.data = data;
		// Only a higher step animates. A step that stays the same or drops, such as 10 going back
		// to 1 in a new realm, redraws at once.
		if (lastStep != 0 && data.cur_step > lastStep) {
			dotList[dotList.Count -1].spriteName = "dot1";				
			lastStep = data.cur_step;
			InvokeRepeating("flop", 0.5f, 0.03f);
		} else {
			lastStep = data.cur_step;
			string level = LanUtil.getValue("108300");
			string str = LanUtil.getValue("108302");
			// level holds comma-separated realm names and cur_realm is 1-based: realm 2 picks
			// index 1.
			lblCurrentTitle.text = string.Format(LanUtil.getValue (110453), level.Split (new char[]{','})[data.cur_realm - 1], data.cur_step);
			// Realm 10 step 10 has no next title, which later makes lblNext show 108304.
			if(data.cur_realm == 10 && data.cur_step == 10)
			{
				lblNextTitle.text = "";
			}
			else if(data.cur_step == 10)
			{
				// After step 10 the next title is the following realm's name (index cur_realm) at
				// step 1.
				lblNextTitle.text = string.Format (LanUtil.getValue ("108303"), level.Split(new char[]{','})[data.cur_realm], 1);
			}
			else
			{
				lblNextTitle.text = string.Format (LanUtil.getValue ("108303"), level.Split(new char[]{','})[data.cur_realm - 1], data.cur_step + 1);
			}


			int[] currentBonus = new int[]{data.total_blood,data.total_defence,data.total_crit,data.total_toughness,data.total_hit,data.total_avoid,data.total_attack};
			int[] nextBonus = new int[]{data.cur_blood,data.cur_defence,data.cur_crit,data.cur_toughness,data.cur_hit,data.cur_avoid,data.cur_attack};
			string[] tempBonus = new string[7];
			for(int i = 0; i < tempBonus.Length; i++)
			{
				tempBonus[i] = currentBonus[i].ToString();

				// The next column appends a green "+gain" to the property being raised, or to
				// every property during a xianqi breakthrough.
				if(data.cur_property == i || data.next_xianqi != 0)
					tempBonus[i] += string.Format ("[00ff00]+{0}[-]",nextBonus[i]);
				else if(data.cur_property > i && data.cur_step != 10)
				{
					// tempBonus was filled before this subtraction, so for already-raised
					// properties the next column keeps the full total while the current column
					// drops the gain. Example: total 500, gain 20 gives 480 beside 500.
					currentBonus[i] -= nextBonus[i];
				}
			}

			lblCurrent.text = string.Format (str, 
			                              currentBonus[0],
			                              currentBonus[1],
			                              currentBonus[2],
			                              currentBonus[3],
			                              currentBonus[4],
			                              currentBonus[5],
			                              currentBonus[6]);
			lblNext.text = string.Format (str, 
			                              tempBonus[0],
			                              tempBonus[1],
			                              tempBonus[2],
			                              tempBonus[3],
			                              tempBonus[4],
			                              tempBonus[5],
			                              tempBonus[6]);

			// Centres each column on x 200 and x 800 using the printed width.
			lblCurrent.transform.localPosition = new Vector3(200 - lblCurrent.printedSize.x / 2, -124);
			lblNext.transform.localPosition = new Vector3(800 - lblNext.printedSize.x / 2, -124);

			if(lblNextTitle.text == "")
			{
				lblNext.text = LanUtil.getValue("108304");
			}

			string str1 = data.need_lvl.ToString();
			// Example: 2050 is formatted from 2050/1000 = 2 and 2050%100 = 50.
			if(data.need_lvl > 1000)
				str1 = string.Format (LanUtil.getValue("108305"), data.need_lvl /1000, data.need_lvl % 100);
			if(data.need_lvl > data.cur_level)
				lblNeedLvl.text = string.Format ("[243024]"+LanUtil.getValue("108306")+"[ff0000]{0}[-][-]", str1);
			else 
				lblNeedLvl.text = string.Format ("[243024]"+LanUtil.getValue("108306")+"{0}[-]", str1);
			// Zero next_xianqi means ordinary lingqi mode: the cost shows required/owned, with the
			// owned amount red when short, and the level line is hidden.
			if(data.next_xianqi == 0)
			{
				if(data.next_lingqi > data.cur_lingqi)
					lblNeedMoney.text = string.Format ("[243024]"+LanUtil.getValue("108307")+"    {0}/[ff0000]{1}[-][-]", data.next_lingqi, data.cur_lingqi);
				else 
					lblNeedMoney.text = string.Format ("[243024]"+LanUtil.getValue("108307")+"    {0}/{1}[-]", data.next_lingqi, data.cur_lingqi);


				lblNeedLvl.gameObject.SetActive(false);
				icon.spriteName = "ling";

				// This button text is set only in breakthrough mode, so seeing it here means a
				// breakthrough has just finished. It triggers the realm image and effect once,
				// then restores the normal label.
				if(btnUp.getText() == LanUtil.getValue("108308"))
				{
					LoadManager.getInstance().LoadImg(UrlManager.GetImagesPath("flyUp/"+data.cur_realm+".png"),loadImgComplete);
					btnUp.setText(LanUtil.getValue("102633"));
				}
			}
			else 
			{
				if(data.next_xianqi > data.cur_xianqi)
					lblNeedMoney.text = string.Format ("[044D83]"+LanUtil.getValue("108307")+"    {0}/[ff0000]{1}[-][-]", data.next_xianqi, data.cur_xianqi);
				else 
					lblNeedMoney.text = string.Format ("[044D83]"+LanUtil.getValue("108307")+"    {0}/{1}[-]", data.next_xianqi, data.cur_xianqi);

				lblNeedLvl.gameObject.SetActive(true);
				icon.spriteName = "xian";
				btnUp.setText(LanUtil.getValue("108308"));
			}

			for (int i = 0; i < dotList.Count; i++) {
				// Dots below cur_property are lit.
				if(i < data.cur_property)
					dotList[i].spriteName = "dot1";
				else 
					dotList[i].spriteName = "dot2";
			}
		}
	}

	private void onUp(GameObject g)
	{
		// The title label is hidden during the flip, so this blocks requests while the animation
		// runs.
		if(lblCurrentTitle.gameObject.activeSelf)
			AppFacade.getInstance().SendNotification("sFlyUp");
	}

	private void onOpen(GameObject g)
	{
		// Tells the two clickable labels apart by the UILabel on the clicked object. The other
		// label closes this window and opens the Training module.
		if(g.GetComponent<UILabel>() == lblDesc)
			IntroduceWindow.getInstance(LanUtil.getValue("105606"), -1).show();
		else
		{
			destroy ();
			AppFacade.getInstance().SendNotification("menuOpen",new ModuleParam("Training"));
		}

	}

	public void loadImgComplete(LoadParam param)
	{
		// Stores the texture before loading the effect so loadEffectComplete can apply it to both
		// planes.
		texture = param.texture2d;
		LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("GUI_TPZDC","effects/mainUI"),loadEffectComplete);
	}
	public void loadEffectComplete(LoadParam param)
	{
		// Keeps at most one effect alive when breakthroughs repeat.
		if(effect != null)
			Destroy(effect);
		effect = Instantiate(param.assetbundle.Load("GUI_TPZDC", typeof(GameObject))) as GameObject;

		// The effect sits under the main UI rather than this window, which is why destroy removes
		// it explicitly.
		effect.transform.parent = DataUtils.getMainUIGo.transform;
		effect.transform.localScale = Vector3.one;
		effect.transform.localPosition = Vector3.zero;

		effect.transform.Find("plane 1").renderer.material.mainTexture = texture;
		effect.transform.Find("plane 2").renderer.material.mainTexture = texture;

		EffectUtil.resetShader(effect.transform,false,true);
	}

	public override void destroy ()
	{
		LoadManager.getInstance().removeResource(UrlManager.ModelPath ("flyUp", "uiatlas"));
		if (effect != null)
			Destroy(effect);
		base.destroy ();
	}
}
