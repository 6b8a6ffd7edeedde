/*
 * Shows a dungeon status panel with the scene name, a countdown, a killed/total monster line and a
 * number image, fed by Proto50400903 data. Start loads the fubenAtlas asynchronously and initUI
 * builds the widgets. setData, updateMonster and updateLianZhan then write into them, and setData
 * also registers onFresh with TimeManager as the countdown tick. stopTimer pauses the tick and
 * starts polling checkAtlas, which, like onFresh, borrows FubenStarPanel's atlas when this panel's
 * texture is missing.
 */
using UnityEngine;
using Proto;
using AssemblyCSharp;

public class ExpInfoPanel : MonoBehaviour {

	public static ExpInfoPanel instance;
	private UILabel lblName;
	private UILabel lblLeftTime;
	private UILabel lblKill;
	private UIAtlas atlas;
	public ExpInfoPanel()
	{
		instance = this;
	}

	private UISprite bg;
	private UISprite bg1;
	private UISprite bg2;
	private UISprite bg3;

	private NumberImage imgNum;

	private UISprite taskbg;
	private UISprite titleBg;

	void Start()
	{
		LoadManager.getInstance().LoadModuleResource (UrlManager.ModuleAtlasPath ("fubenAtlas", "").Replace ("?", ""), initUI, null, null, null, 2);
	}

	private void initBg()
	{
		bg = UICreate.createUISprite (gameObject, "fuben_titile_bg", -4, 44, null, atlas);
		bg.SetDimensions (216, 282, 1);
		bg.depth = -1;

		bg1 = UICreate.createUISprite (gameObject, "seporate", 0, -8, null, atlas);
		// Created but hidden; onFresh still reads its atlas to detect a lost texture.
		bg1.enabled = false;

		bg2 = UICreate.createUISprite (gameObject, "lianzhan_kill_num", -35, -25, null, atlas);


		bg3 = UICreate.createUISprite (gameObject, "lianZhan_num_bg", -3, -58, null, atlas);
		bg3.depth = -1;

		titleBg = UICreate.createUISprite (gameObject, "titleBg5", -1, 158, null, null);
		titleBg.SetDimensions (216,31,1);
		titleBg.type = UISprite.Type.Sliced;
	}

	private void initUI(LoadParam param)
	{
		atlas = param.uiatlas;
		initBg ();
		lblName = UICreate.createLabel (gameObject, "", 0, 0, 100, 30, 20);
		lblName.pivot = UIWidget.Pivot.Center;
		lblName.transform.localPosition = new Vector3 (0, 158, 0);
		lblName.text = JsonUtil.getString (ConfigManager.getInstance ().getMiniJson ("scene"), PlayerData.getInstance ().data.sceneId + ".name");
		 

		lblLeftTime = UICreate.createLabel (gameObject, "", -81, 62, 100, 30, 20);
		lblLeftTime.color = new Color (49.0f / 255.0f, 221.0f / 255.0f, 101.0f / 255.0f);

		lblKill = UICreate.createLabel (gameObject, "", -81, 42, 100, 30, 20);
		lblKill.color = new Color (1.0f, 253.0f / 255.0f, 74.0f / 255.0f);
		 
		imgNum = UICreate.create<NumberImage> (gameObject, 0, -56, 0);
		imgNum.prefix = "a";
	}

	private int leftCount;
	/// <summary>
	/// Divisor for the star panel fraction; it stays non-zero until setData replaces it with
	/// total_sec.
	/// </summary>
	private int total = 1;
	public void setData(Proto50400903 data)
	{
		leftCount = data.left_sec;
		total = data.total_sec;
		// Widgets are written only after initUI has run. Data that arrives earlier reaches the
		// time label on the next tick and the kill label on the next updateMonster.
		if(lblLeftTime != null)
		{
			lblLeftTime.text = string.Format(LanUtil.getValue("105302"),leftCount / 60, leftCount % 60);
			lblKill.text = LanUtil.getValue("102632") + data.killed_monster + "/" + data.total_monster;
			 
			// Shows top_evencut from the snapshot; updateLianZhan later replaces it with
			// max_even_cut.
			imgNum.setNum (data.top_evencut,"");
		}

		TimeManager.add (onFresh);
	}
	
	public void updateMonster(Proto80400902 data)
	{
		if (lblKill != null)
			lblKill.text =  LanUtil.getValue("102632") + data.killed_monster + "/" + data.total_monster;
	}

	public void updateLianZhan(Proto80400901 data)
	{
		// Needs initUI to have created imgNum.
		imgNum.setNum (data.max_even_cut, "");
	}


	public void stopTimer()
	{
		TimeManager.remove (onFresh);
		// After 1 second, polls every 0.5 seconds until the star panel's atlas is borrowed.
		InvokeRepeating ("checkAtlas", 1, 0.5f);
	}

	public void startTimer()
	{
		if (leftCount > 0) {
			TimeManager.add (onFresh);
		}
	}


	private void checkAtlas()
	{
		// Borrowing requires both the star panel and its atlas, and CancelInvoke then stops the
		// poll. Until then the panel sits at 1% scale while bg lacks a texture, and at full scale
		// otherwise.
		if (FubenStarPanel.instance != null && FubenStarPanel.instance.atlas != null &&  bg != null && (bg.atlas == null || bg.atlas.texture == null)) {
			transform.localScale = Vector3.one;
			bg.atlas = FubenStarPanel.instance.atlas;
			CancelInvoke ();
		} else {
			if (bg == null || bg.atlas == null || bg.atlas.texture == null)
				transform.localScale = Vector3.one * 0.01f;
			else
				transform.localScale = Vector3.one;
		}
	}

	private void onFresh()
	{
		// Returns without decrementing while the countdown overlay exists.
		if (FubenCountDownPanel2.instance != null)
			return;

		// bg1 serves as the probe: if its texture is gone, all four background sprites get the
		// star panel's atlas.
		if (bg1 != null) {
			if (bg1.atlas == null || bg1.atlas.texture == null)
			{
				if (FubenStarPanel.instance != null && FubenStarPanel.instance.atlas != null)
				{
					bg.atlas = bg1.atlas = bg2.atlas = bg3.atlas = FubenStarPanel.instance.atlas;
					transform.localScale = Vector3.one;
				}
			}
		}
		leftCount--;

		if(lblLeftTime != null)
		{
			// Seconds under 10 get a leading zero, so 541 gives 9 and "01".
			if (leftCount % 60 < 10)			
				lblLeftTime.text = string.Format (LanUtil.getValue ("105302"), leftCount / 60, "0" + leftCount % 60);
			else
				lblLeftTime.text = string.Format (LanUtil.getValue ("105302"), leftCount / 60, leftCount % 60);
		}

		// The tick removes itself at zero, and startTimer re-adds it only while time remains.
		if (leftCount <= 0) {
			TimeManager.remove (onFresh);
		}
		// Sends the remaining fraction; for example, 90 seconds left of 180 gives 0.5.
		if (FubenStarPanel.instance != null)
			FubenStarPanel.instance.setValue (leftCount * 1.0f / total);
	}

	void OnDestroy()
	{
		instance = null;
		TimeManager.remove (onFresh);
		// Frees the atlas texture obtained in initUI, then releases the fubenAtlas resource.
		Resources.UnloadAsset (atlas.texture);
		UnityEngine.Object.Destroy (atlas.texture);
		LoadManager.getInstance().removeResource(UrlManager.ModelPath("fubenAtlas","uiatlas"));
	}
}
