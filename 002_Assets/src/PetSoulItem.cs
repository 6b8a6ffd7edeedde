/*
 * Shows one soul track for a pet: a star background, a pool frame, a title, eight star sprites lit
 * by level, a value/threshold label and a forge button. OnStart builds the widgets, and setSoul is
 * then called with level, value and type to refresh the labels, the pool effect height and the
 * stars. When a later call brings a changed value, a level change starts a chained load (upgrade
 * effect, then fly effect, then star effect) followed by the timed steps delayFlyToStar,
 * delayShowStar and delayHideStar. A same-level change plays the click effect instead.
 * petUtils.isPlayingSoulEffect stays set while effects play until delaySetEnable clears it, and
 * dispose removes objects, pending invokes and loaded resources.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

public class PetSoulItem:BasePanel
{

	/// <summary>
	/// -1 until the first setSoul call. That call draws the stars at once; later level changes
	/// redraw them only when the star animation reaches delayShowStar, or when
	/// stopAudioEffectHandler cuts it short.
	/// </summary>
	public int currentLvl = -1;
	
	private UIAtlasSimpleBg soulSprite;
	
	private UIAtlasSimpleBg backstarts;
	
	private UISprite coverBg;
	
	/// <summary>
	/// Filled by OnStart with ten names. Indices 0–4 are fly effects picked by lvl / 8, and 5–9 are
	/// the matching star effects picked by lvl / 8 + 5. dispose releases each one and then clears
	/// the list.
	/// </summary>
	private List<string> starFlyEffectName = new List<string>();
	
	private UILabel titleText = null;
	private string strTitle = "";
	
	private UILabel propertyLab;
	private UILabel scheduleLab;
	
	private Button forgeBtn;
	
	/// <summary>
	/// Atlas name for the star background. setBtnLabel may change it before OnStart creates
	/// backstarts, in which case OnStart uses the new name.
	/// </summary>
	private string startUrl = "bluepoint";
	private Dictionary<string, object> dataObj;

	private string effectName = "GUI_lianHun_super";
	
	private List<UISprite> listStar ; 
	
	/// <summary>
	/// -1 until the first setSoul call, so the first value never triggers effects; only a later
	/// call with a different value does.
	/// </summary>
	public int oldValue = -1;
	/// <summary>
	/// Chooses the label, the threshold column and the click effect in setSoul, and is sent as the
	/// payload of sUpdatePetSoul.
	/// </summary>
	private int thisType;
	
	private GameObject content;
	public GameObject updateEffectGo;
	public GameObject poolEffectGo;
	private GameObject bggameObject;
	private GameObject flyEffectGo;
	private GameObject starEffectGo;
	private GameObject buttonEffectGo;
	private string clickEffectName = "";
	/// <summary>
	/// Set by setBtnLabel; OnStart uses it instead of the default button text if it is already
	/// non-empty.
	/// </summary>
	private string btnLabelStr = "";
	private GameObject clickEffectGo;

	public void destroyEffectGo ()
	{
		if (updateEffectGo != null) {
			UnityEngine.Object.Destroy (updateEffectGo);
			updateEffectGo = null;
		}
	}

	public void destroyClickEffectGo ()
	{
		if (clickEffectGo != null) {
			UnityEngine.Object.Destroy (clickEffectGo);
			clickEffectGo = null;
		}
	}

	/// <summary>
	/// The three timed steps are cancelled first because each one dereferences flyEffectGo or
	/// starEffectGo, which are nulled below.
	/// </summary>
	public void destroyFlyEffectGo ()
	{
		CancelInvoke ("delayFlyToStar");
		CancelInvoke ("delayShowStar");
		CancelInvoke ("delayHideStar");

		if (flyEffectGo != null) {
			iTween.Stop (flyEffectGo);
			UnityEngine.Object.Destroy (flyEffectGo);
			flyEffectGo = null;
		}

		if (starEffectGo != null) {
			UnityEngine.Object.Destroy (starEffectGo);
			starEffectGo = null;
		}
	}

	public void destroyPoolEffectGo ()
	{
		if (poolEffectGo != null) {
			UnityEngine.Object.Destroy (poolEffectGo);
			poolEffectGo = null;
		}
	}

	public void destroyBggameObject ()
	{
		if (bggameObject != null) {
			UnityEngine.Object.Destroy (bggameObject);
			bggameObject = null;
		}
	}

	/// <summary>
	/// Cancels every pending timed step before cleanup so none of them runs on destroyed objects.
	/// It then releases each effect bundle this item may have loaded, including all ten star names,
	/// before clearing the list.
	/// </summary>
	public void dispose()
	{
		CancelInvoke("delayFlyToStar");
		CancelInvoke("delayShowStar");
		CancelInvoke("delayHideStar");
		CancelInvoke("delaySetEnable");
		
		if(soulSprite != null)
		{
			soulSprite.Clean();
			soulSprite = null;
		}
		
		if(backstarts != null)
		{
			backstarts.Clean();
			backstarts = null;
		}

		coverBg = null;

		destroyEffectGo();
		destroyPoolEffectGo();
		destroyBggameObject();
		destroyClickEffectGo ();
		destroyFlyEffectGo ();
		
		LoadManager.getInstance().removeResource(UrlManager.ModelPath(clickEffectName, "effects/petMount"));
		LoadManager.getInstance().removeResource(UrlManager.ModelPath(effectName, "effects/petMount"));
		LoadManager.getInstance().removeResource(UrlManager.ModelPath("GUI_buttonHLight_Small", "effects/petMount"));
		for(int i=0;i<starFlyEffectName.Count;i++)
		{
			LoadManager.getInstance().removeResource(UrlManager.ModelPath(starFlyEffectName[i], "effects/petMount"));
		}
		starFlyEffectName.Clear();
	}
	
	/// <summary>
	/// Stores the text even when the label does not exist yet, so OnStart can create the label with
	/// it.
	/// </summary>
	private void setTitle(string v)
	{	
		strTitle = v;
		if (titleText != null)
		{
			titleText.text = strTitle;
		}
	}
	
	/// <summary>
	/// Each widget inside bggameObject is created only if missing, while content, the labels, the
	/// stars and the button are created on every call. The flag reset at the top clears any lock
	/// left over from a previous item.
	/// </summary>
	protected override void OnStart()
	{
		petUtils.isPlayingSoulEffect = false;
		starFlyEffectName.Clear();
		starFlyEffectName.Add("GUI_greenPointMotion");
		starFlyEffectName.Add("GUI_bluePointMotion");
		starFlyEffectName.Add("GUI_purplePointMotion");
		starFlyEffectName.Add("GUI_orangePointMotion");
		starFlyEffectName.Add("GUI_redPointMotion");
		starFlyEffectName.Add("GUI_chongWu_telvarelLian_green");
		starFlyEffectName.Add("GUI_chongWu_telvarelLian_blue");
		starFlyEffectName.Add("GUI_chongWu_telvarelLian_purple");
		starFlyEffectName.Add("GUI_chongWu_telvarelLian_yellow");
		starFlyEffectName.Add("GUI_chongWu_telvarelLian_red");

		if (bggameObject == null) {
			bggameObject = UICreate.createGameObject (gameObject);
			bggameObject.name = "bggameObject";
			UIPanel panel = bggameObject.AddComponent<UIPanel>();
			// The background layer gets its own panel one depth above the pet window, with a fixed
			// starting render queue so its sprites sort against the 3D effects.
			panel.depth = CutePetWindow.depth + 1;
			panel.renderQueue = UIPanel.RenderQueue.StartAt;
			panel.startingRenderQueue = 4000 - 899;
		}

		if (backstarts == null) {
			backstarts = UICreate.createUIAtlasSimpleBg (bggameObject, UrlManager.ModuleAtlasPath ("pet", startUrl), 0, 0, 220, 352);
			backstarts.setDepth (0);
		} 

		if (soulSprite == null) {
			soulSprite = UICreate.createUIAtlasSimpleBg (bggameObject, UrlManager.ModuleAtlasPath ("pet", "poolBg"), 0, 0, 215, 350);
			soulSprite.setDepth (1);
		}

		if (titleText == null) {
			titleText = UICreate.createLabel (bggameObject, strTitle, 0, 150, 100, 30, 20);
			titleText.pivot = UIWidget.Pivot.Center;
			titleText.overflowMethod = UILabel.Overflow.ShrinkContent;
			titleText.alignment = NGUIText.Alignment.Center;
			titleText.applyGradient = true;
			titleText.gradientTop = Color.white;
			titleText.gradientBottom = Color.yellow;
			titleText.depth = 2;
			titleText.gameObject.transform.localPosition = new Vector3(0, 150, 0);
			titleText.SetDimensions (95, 20);
			titleText.name = "titleText";
		}

		if (coverBg == null) {
			coverBg = UICreate.createUISprite (bggameObject, "defaultBaseboard2", 0, -190);
			coverBg.SetDimensions (176, 100);
			coverBg.type = UISprite.Type.Tiled;
		}
		
		// Parent for the stars and for the fly and star effects, so the effect positions below are
		// relative to the star row.
		content = UICreate.createGameObject (this.gameObject);
		
		content.transform.localPosition = new Vector3(-75, 135, 0);
		
		listStar = new List<UISprite>();
		dataObj = MountEvolutionConfig.getSoulConfig();
		
		scheduleLab = UICreate.createLabel (this.gameObject, "0/100", 0, 0, 100, 30);
		scheduleLab.pivot = UIWidget.Pivot.Center;
		scheduleLab.depth = 2;
		scheduleLab.transform.localPosition = new Vector3(0, -50, 0);
		
		propertyLab = UICreate.createLabel (this.gameObject, "", 0, 0, 100, 30);
		propertyLab.pivot = UIWidget.Pivot.Top;
		propertyLab.transform.localPosition = new Vector3(0, 110, 0);
		
		// Star i sits at x = 19 * i inside content, for example i = 7 at x = 133; setStarIcon and
		// the effect code index this list as 0–7.
		for(int i=0;i<8;i++){
			UISlicedSprite starSprite = NGUITools.AddWidget<UISlicedSprite> (content);
			starSprite.depth = 1;
			starSprite.pivot = UIWidget.Pivot.TopLeft;
			starSprite.name = "Tempfeather" + i;
			starSprite.atlas = MyUISettings.atlas;
			starSprite.spriteName = "iconb_star";
			starSprite.transform.localScale = new Vector3(18, 17, -0.01f);
			starSprite.transform.localPosition = new Vector3(19 * i, 0, -0.01f);

			listStar.Add(starSprite);
		}
		
		forgeBtn = UICreate.createButton(this.gameObject, "button", 0, 0);
		forgeBtn.setText(btnLabelStr == "" ? LanUtil.getValue("105413") : btnLabelStr);
		forgeBtn.setLocation (0, -135, -10);
		forgeBtn.setSize (104, 52);
		forgeBtn.name = "forgeBtn";
		forgeBtn.onClick = sendForgeHandler;
		forgeBtn.setDepth(1);
		
		transform.localScale = Vector3.one;
		
		checkNewBie();
	}
	
	private void checkNewBie()
	{
	}
	
	#region 成长储存池

	/// <summary>
	/// Stops any running forge animation: pending steps are cancelled, sounds are stopped and the
	/// stars jump straight to currentLvl. This has to happen because cancelling delayShowStar would
	/// otherwise leave them at the old level.
	/// </summary>
	private void stopAudioEffectHandler()
	{
		CancelInvoke ("delayFlyToStar");
		CancelInvoke ("delayShowStar");
		CancelInvoke ("delayHideStar");
		CancelInvoke ("delaySetEnable");
		AudioManager.stop ("pet_forge");
		AudioManager.stop ("pet_soulup");
		AudioManager.stop ("pet_forge_star");

		if (currentLvl != -1 ) {
			 setStarIcon(currentLvl);
		}

		destroyEffectGo ();
		destroyClickEffectGo ();
		destroyFlyEffectGo ();
	}

	/// <summary>
	/// Nothing is sent without a selected pet. With auto-buy ticked, the request is sent with
	/// auto-buy 1 at once. Otherwise a gold cost above zero asks for confirmation through
	/// yesHandler, and with no cost the request goes out with auto-buy 0 and without setting the
	/// effect flag.
	/// </summary>
	private void sendForgeHandler(GameObject go)
	{
		if (MountAndPetDataCenter.currentSelectPet == 0) {
			OperateAlert.getInstance().show(LanUtil.getValue("105414"));
			return;
		}

		stopAudioEffectHandler ();

		if (PetForgeSoul.getInstance ().buySomething.Selected) {
			yesHandler();
		} else {
			if (PetForgeSoul.getInstance().needMoney != null && PetForgeSoul.getInstance().needMoney.need_gold > 0) {
				MyAlert.getInstance().showWindow(string.Format(LanUtil.getValue("105495"), PetForgeSoul.getInstance().needMoney.need_gold), yesHandler, LanUtil.getValue("105494"), null, 0, false, 24, 450, 250);

			}else
			{
				MountAndPetDataCenter.petForgeSoulAutoBuy = 0;
				AppFacade.getInstance ().SendNotification("sUpdatePetSoul", thisType);
			}
		}
	}
	
	/// <summary>
	/// Sets the effect flag before the request so it is already set when the server response
	/// reaches setSoul.
	/// </summary>
	private void yesHandler()
	{
		petUtils.isPlayingSoulEffect = true;
		MountAndPetDataCenter.petForgeSoulAutoBuy = 1;
		AppFacade.getInstance ().SendNotification("sUpdatePetSoul", thisType);
	}
	
	/// <summary>
	/// Called with the current level, the progress value and the soul type (1, 2, or anything else
	/// for the third column). currentLvl is still the previous level while the branch below runs
	/// and is only updated at the end.
	/// </summary>
	public void setSoul(int lvl, int value, int type)
	{
		bool isPlayEffect = false;
		if (oldValue != -1 && oldValue != value) 
		{
			isPlayEffect = true;
		}

		oldValue = value;
		thisType = type;
		string nextvalue = "";
		
		switch(type)
		{
		case 1://蓝魂
			propertyLab.text = LanUtil.getValue("105419") + value;
			// The config key is built from level and column, for example lvl 3 with type 1 gives
			// "3.nextSoulValue.0".
			nextvalue = JsonUtil.getString(dataObj , lvl + ".nextSoulValue.0");
			clickEffectName = "GUI_lianHun_blue";
			break;
		case 2://紫魂
			propertyLab.text = LanUtil.getValue("105420") + value;
			nextvalue = JsonUtil.getString(dataObj , lvl + ".nextSoulValue.1");
			clickEffectName = "GUI_lianHun_purple";
			break;
		default://红魂
			propertyLab.text = LanUtil.getValue("105421") + value;
			nextvalue = JsonUtil.getString(dataObj , lvl + ".nextSoulValue.2");
			clickEffectName = "GUI_lianHun_red";
			break;
		}
		scheduleLab.text = value + "/" + nextvalue;
		// A level change hides the click effect and begins the upgrade chain, with a 10 s fallback
		// clear of the flag. A same-level change replays or loads the click effect and clears the
		// flag after 1 s.
		if (currentLvl != -1 && isPlayEffect) {
			if(currentLvl != lvl)
			{			
				if(clickEffectGo != null)
				{
					clickEffectGo.SetActive(false);
				}
				AudioUtil.playPetSoulUp();
				petUtils.isPlayingSoulEffect = true;
				// lvl travels as the load parameter so the chained loaders can pick the effect
				// tier from it.
				LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath(effectName, "effects/petMount"), loadEffectComplete, lvl);
				Invoke("delaySetEnable", 10.0f);
			} else
			{
				if (clickEffectGo == null) {
					LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath(clickEffectName, "effects/petMount"),loadClickEffectComplete);
				} else {
					clickEffectGo.SetActive(false);
					// Toggling off and on restarts the existing click effect instead of loading it
					// again.
					clickEffectGo.SetActive(true);
					AudioManager.play ("pet_forge", false);
				}

				Invoke("delaySetEnable", 1.0f);
			}
		}
		
		// Maps progress onto the pool effect's height. For example, value 50 of 100 gives 50 / 100
		// * 100 - 110 = -60, and value 0 gives -110, the start height poolEffectComplete uses.
		float valueHeight = (float)value / Convert.ToInt32(nextvalue) * 100 - 110;
		if(poolEffectGo != null)
		{
			poolEffectGo.transform.localPosition = new Vector3(poolEffectGo.transform.localPosition.x, valueHeight, 0);
		}
		
		string starName = "iconb_star";

		// Only the first call draws stars directly; later changes wait for the animation.
		if (currentLvl == -1) {
			setStarIcon(lvl);
		}
		
		currentLvl = lvl;
	}

	/// <summary>
	/// Attaches the highlight effect to the forge button and swaps the shader of its "plane 1"
	/// child, adding a MeshRenderer first if none is present.
	/// </summary>
	private void loadButtonEffectComplete (LoadParam param)
	{
		buttonEffectGo = UnityEngine.Object.Instantiate (param.assetbundle.Load ("GUI_buttonHLight_Small")) as GameObject;
		buttonEffectGo.transform.parent = forgeBtn.transform;
		
		buttonEffectGo.transform.localScale = new Vector3(1, 1.2f, 1);
		buttonEffectGo.transform.eulerAngles = new Vector3 (45, 180, 180);
		buttonEffectGo.transform.localPosition = new Vector3 (0, 2, 0);
		
		Transform childTransform = buttonEffectGo.transform.Find ("plane 1");
		if (childTransform != null) {
			GameObject childGameObject = childTransform.gameObject;
			MeshRenderer mr = childGameObject.GetComponent<MeshRenderer> ();
			if (mr == null) {
				mr = childGameObject.AddComponent<MeshRenderer> ();
			}

			mr.renderer.material.shader = Shader.Find ("Custom/Particles/Alpha Blended_4k");
		}
	}

	/// <summary>
	/// Lights the first lvl % 8 stars, and all eight when lvl is a positive multiple of 8. For
	/// example, lvl 10 lights 2 stars, lvl 16 lights 8 and lvl 0 lights none.
	/// </summary>
	private void setStarIcon(int lvl)
	{
		string starName = "iconb_star";
		for(int i = 0; i < 8; i++){
			if (i < (lvl % 8) || (lvl > 0 && lvl % 8 == 0)) {
				listStar[i].spriteName = starName;
				listStar[i].color = Color.white;
			} else {
				listStar[i].spriteName = starName;
				listStar[i].color = Color.gray;
			}
		}
	}
	
	/// <summary>
	/// Clears the lock that yesHandler and setSoul set; it is reached through the timed fallbacks
	/// or from delayHideStar.
	/// </summary>
	private void delaySetEnable()
	{
		petUtils.isPlayingSoulEffect = false;
	}

	/// <summary>
	/// Starts two independent loads: the pool effect, whose bundle name is also the asset name, and
	/// the button highlight.
	/// </summary>
	public void loadSoulPoolEffect (string effectName, string bgName) 
	{
		LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath(effectName, "effects/petMount"), poolEffectComplete, effectName);
		LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("GUI_buttonHLight_Small", "effects/petMount"), loadButtonEffectComplete);
	}

	/// <summary>
	/// Any previous pool effect is destroyed first so that reloading never leaves two. The bundle
	/// is released once the instance exists.
	/// </summary>
	private void poolEffectComplete(LoadParam param)
	{
		destroyPoolEffectGo();
		string modeCold =(string) param.customParam;
		poolEffectGo = (GameObject)UnityEngine.Object.Instantiate(param.assetbundle.Load(modeCold));
		
		poolEffectGo.transform.parent = this.transform;
		
		poolEffectGo.transform.localScale = new Vector3(1, 1, 1);
		poolEffectGo.transform.eulerAngles = new Vector3 (0, 0, 0);
		poolEffectGo.transform.localPosition = new Vector3 (0, -110, 0);
		
		EffectUtil.resetShader(poolEffectGo.transform, false, true);
		
		LoadManager.getInstance().removeResource(param.url);
	}
	#endregion
			
	/// <summary>
	/// Replaces any existing click effect, then plays the forge sound once the effect is in place.
	/// </summary>
	private void loadClickEffectComplete (LoadParam param)
	{
		destroyClickEffectGo ();
		
		clickEffectGo = (GameObject)UnityEngine.Object.Instantiate(param.assetbundle.Load(clickEffectName));
		
		clickEffectGo.name = "clickEffectGo";
		clickEffectGo.transform.parent = this.transform;
		clickEffectGo.transform.localScale = new Vector3(1, 1, 1);
		clickEffectGo.transform.eulerAngles = new Vector3 (0, 0, 0);
		clickEffectGo.transform.localPosition = new Vector3 (0, -20, 0);
		
		LoadManager.getInstance().removeResource(param.url);

		AudioManager.play ("pet_forge", false);
	}
	
	/// <summary>
	/// This is the first link of the level-up chain. It shows the upgrade effect, then loads the
	/// fly effect for tier lvl / 8, for example tier 1 for lvl 10.
	/// </summary>
	private void loadEffectComplete(LoadParam param)	
	{
		destroyEffectGo ();

		updateEffectGo = (GameObject)UnityEngine.Object.Instantiate(param.assetbundle.Load(effectName));
		updateEffectGo.name = "updateEffectGo";

		updateEffectGo.transform.parent = this.transform;
		
		updateEffectGo.transform.localScale = new Vector3(1, 1, 1);
		updateEffectGo.transform.eulerAngles = new Vector3 (0, 0, 0);
		updateEffectGo.transform.localPosition = new Vector3 (0, -20, 0);
		
		LoadManager.getInstance().removeResource(param.url);
		
		EffectUtil.resetShader(updateEffectGo.transform, false, true);
		
		int lvl = (int)param.customParam;
		LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath(starFlyEffectName[lvl / 8], "effects/petMount"), loadFlyEffectComplete, lvl);
	}

	private void loadFlyEffectComplete(LoadParam param)	
	{
		int lvl = (int)param.customParam;

		destroyFlyEffectGo ();
		
		flyEffectGo = UnityEngine.Object.Instantiate (param.assetbundle.Load (starFlyEffectName [lvl / 8])) as GameObject;

		flyEffectGo.name = "flyEffectGo";
		flyEffectGo.SetActive(false);
		flyEffectGo.transform.parent = this.content.transform;
		
		flyEffectGo.transform.localScale = new Vector3(1, 1, 1);
		flyEffectGo.transform.eulerAngles = new Vector3 (0, 0, 0);
		flyEffectGo.transform.localPosition = new Vector3 (80, -140, 0);
		
		LoadManager.getInstance().removeResource(param.url);
		
		EffectUtil.resetShader(flyEffectGo.transform, false, true);
		
		// The star effect uses the same tier offset by 5; for lvl 10 that is index 6.
		LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath(starFlyEffectName[lvl / 8 + 5], "effects/petMount"), loadStarEffectComplete, lvl);
	}

	private void loadStarEffectComplete(LoadParam param)	
	{
		int lvl = (int)param.customParam;
		if(starEffectGo != null)
		{
			UnityEngine.Object.Destroy(starEffectGo);
			starEffectGo = null;
		}

		starEffectGo = UnityEngine.Object.Instantiate (param.assetbundle.Load (starFlyEffectName [lvl / 8 + 5], typeof(GameObject))) as GameObject;

		starEffectGo.name = "starEffectGo";
		starEffectGo.SetActive(false);

		starEffectGo.transform.parent = this.content.transform;
		
		starEffectGo.transform.localScale = new Vector3(1, 1, 1);
		starEffectGo.transform.eulerAngles = new Vector3 (0, 0, 0);
		// Index of the last lit star: currentLvl % 8, with 0 mapped to 8, minus 1. For example, 10
		// gives index 1 and 16 gives index 7.
		int currentLvlCal = currentLvl % 8;
		if(currentLvlCal == 0)
		{
			currentLvlCal = 8;
		}
		currentLvlCal --;
		starEffectGo.transform.localPosition = listStar[currentLvlCal].transform.localPosition + new Vector3(7, -10, 0);
		
		EffectUtil.resetShader(starEffectGo.transform, false, true);
		
		LoadManager.getInstance().removeResource(param.url);

		// Lets the upgrade effect play for 1.8 s before the fly step begins.
		Invoke("delayFlyToStar", 1.8f);
	}
	
	/// <summary>
	/// Swaps the upgrade effect for the fly effect and tweens it over 2 s from (80, -140) in
	/// content to the last lit star, using the same index rule as loadStarEffectComplete.
	/// </summary>
	private void delayFlyToStar()
	{
		updateEffectGo.SetActive(false);
		flyEffectGo.SetActive(true);
		
		Hashtable hashTable = new Hashtable();
		hashTable.Add("time", 2.0f);
		hashTable.Add("islocal", true);
		int currentLvlCal = currentLvl % 8;
		if(currentLvlCal == 0)
		{
			currentLvlCal = 8;
		}
		currentLvlCal --;
		hashTable.Add("position", listStar[currentLvlCal].transform.localPosition + new Vector3(8, -12, 0));
		
		
		iTween.MoveTo(flyEffectGo, hashTable);
		
		Invoke("delayShowStar", 2.0f);
	}
	
	/// <summary>
	/// Runs when the 2 s tween should have ended. It stops the tween, shows the star burst, and
	/// only now lights the new star.
	/// </summary>
	private void delayShowStar()
	{
		iTween.Stop(flyEffectGo);
		flyEffectGo.SetActive(false);
		starEffectGo.SetActive(true);
		AudioManager.play ("pet_forge_star", false);
		
		Invoke("delayHideStar", 1.5f);
		
		setStarIcon(currentLvl);
	}
	
	/// <summary>
	/// Cancels the 10 s fallback because the chain has finished, then clears the lock directly.
	/// </summary>
	private void delayHideStar()
	{
		CancelInvoke("delaySetEnable");
		starEffectGo.SetActive(false);
		
		delaySetEnable();
	}



	/// <summary>
	/// Hides the upgrade and click effects without destroying them, so setSoul can reuse the click
	/// effect later.
	/// </summary>
	public void resetData(){
		if(updateEffectGo != null)
		{
			updateEffectGo.SetActive(false);
		}
		
		if(clickEffectGo != null)
		{
			clickEffectGo.SetActive(false);
		}
		
	}

	/// <summary>
	/// The button always gets the fixed text 110248; labelStr becomes the title and picks the star
	/// background atlas.
	/// </summary>
	public void setBtnLabel (string labelStr)
	{
		btnLabelStr = LanUtil.getValue (110248);

		if (forgeBtn != null) {
			forgeBtn.setText (btnLabelStr);
		}

		setTitle (labelStr);

		// If labelStr matches none of the three localized names, startUrl keeps its previous
		// value.
		if (labelStr == LanUtil.getValue (110249)) 
			startUrl = "bluepoint";

		if (labelStr == LanUtil.getValue (110250)) 
			startUrl = "purplepoint";

		if (labelStr == LanUtil.getValue (110251))
			startUrl = "redpoint";

		// Before OnStart, backstarts does not exist yet, and OnStart picks up the new startUrl
		// when it creates it.
		if (backstarts != null) {
			backstarts.Url = UrlManager.ModuleAtlasPath ("pet", startUrl);
		}
		
	}

}
