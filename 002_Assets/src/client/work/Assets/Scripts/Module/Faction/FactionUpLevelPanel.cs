/*
 * Faction upgrade window showing a picture, the current level, member caps for this and the next
 * level, and an experience bar toward the next level. It also has an upgrade button and a rename
 * button. updateshowdata reads the level and exp from FactionManager.MFactionInfo and the
 * per-level caps and prices from the faction JSON data. It runs once during InitUI and can run
 * again through the static _FactionUpLevelPanel reference. InitUI then requests "sMyFactionInfo"
 * and "sMyFactionInfoEX", so the first drawing uses whatever faction info is already cached.
 */
using UnityEngine;
using AssemblyCSharp;
using msg;

public class FactionUpLevelPanel : SubWindow {

	private UILabel Lvtxt;
	private StyleProgressBar progressBar;
	private UILabel Nowmax;
	private UILabel Nextmax;
	/// <summary>
	/// Experience price of the next level, set by updateshowdata. It stays 0 until a level that has
	/// a next entry has been shown, and the upgrade button compares against it.
	/// </summary>
	private int Nextneed;

	/// <summary>
	/// Set in OnStart and cleared in destroy, so outside code can refresh the window only while it
	/// is open.
	/// </summary>
	public static  FactionUpLevelPanel _FactionUpLevelPanel;
    protected override void OnStart()
    {
		z = -550;
		_FactionUpLevelPanel = this;
        InitUI();
    }

	public override void destroy()
    {
		_FactionUpLevelPanel = null;
		LoadManager.UnloadUnusedAssets ();
		base.destroy ();
	}

	private void InitUI()
	{
        setSize(760, 460);
        abt = LanUtil.getValue(108214);

        Image image = UICreate.createImage(
            gameObject,
            UrlManager.GetImagesPath("faction/bp-tu.png"),
            275, -195, 
            505, 375);
        image.setEnable(false);
        image.setGray(false);

        UISprite Window_Board3 = 
            UICreate.createUISprite(gameObject, "window_board",
                                  633, -60 - 136f, null, null);
        Window_Board3.SetDimensions(208, 376);
        Window_Board3.depth = 2;

        Button UpLevelBtn = UICreate.createButton(content, LanUtil.getValue(108204), 
			667, -350,
                                                  154, 56, 28);
        UpLevelBtn.name = "UpLevelBtn";
        UpLevelBtn.setDepth(2);
        UpLevelBtn.setSize(140, 50);
        UpLevelBtn.onClick = OnBtnClick;

        UpLevelBtn.styleName = "ButtonSure";
        UpLevelBtn.effectStyle(UILabel.Effect.None, Color.white);
        UpLevelBtn.FontSize = 24;

		Button resetNameBtn = UICreate.createButton(content, LanUtil.getValue(285012), 
			517, -350,
		                                                154, 56, 28);
		resetNameBtn.name = "resetNameBtn";
		resetNameBtn.setDepth(2);
		resetNameBtn.setSize(140, 50);
		resetNameBtn.onClick = OnResetClick;
		
		resetNameBtn.styleName = "ButtonSure";
		resetNameBtn.effectStyle(UILabel.Effect.None, Color.white);
		resetNameBtn.FontSize = 24;

		
		UISprite Window_Board4 = 
			UICreate.createUISprite(gameObject, "board2",
		                        632, -45, null, null);
		Window_Board4.SetDimensions(180, 50);
		Window_Board4.atlas = MyUISettings.atlas4;
		Window_Board4.depth = 3;
		
		Lvtxt = UICreate.createLabelType(Window_Board4.gameObject,LanUtil.getValue(108216)
		                                 ,107022,0,0,1,1,20);
		Lvtxt.depth = 3;
		
		
		progressBar = UICreate.create<StyleProgressBar>(gameObject, 300, -60 - 358f, 0);
		progressBar.styleName = "ProgressBarInfoExp";
		// Placed on the next free depth under this window, so the bar draws above the widgets
		// created before it.
		progressBar.setDepth(NGUITools.CalculateNextDepth(gameObject));
		progressBar.setBgSize(168, 28);
		progressBar.setFgSize(165, 22);
		progressBar.setFgPosition(-83, 0);	
		progressBar.setValue(0);
		UICreate.createLabelType(gameObject,LanUtil.getValue(108217),107024,
		                                 118, -418
		                                 ,1,1,20);
		
		Nowmax = UICreate.createLabelType(gameObject,""
		                                 ,101020,473,-92,1,1,20);
		Nowmax.effectStyle = UILabel.Effect.None;
		Nowmax.pivot = UIWidget.Pivot.Left;
		Nowmax.transform.localPosition = new Vector3 (535f, -92f, 0f);
		
		Nextmax = UICreate.createLabelType(gameObject,"",
		                                    101020,473,-128,1,1,20);
		Nextmax.pivot = UIWidget.Pivot.Left;
		Nextmax.effectStyle = UILabel.Effect.None;
		Nextmax.transform.localPosition = new Vector3 (535f, -125f, 0f);
		
		UILabel txt1 = UICreate.createLabelType(gameObject,LanUtil.getValue(310352),107020,
		                                        503, -156,1,1,20);
		txt1.pivot = UIWidget.Pivot.Left;
		txt1.effectStyle = UILabel.Effect.None;
		txt1.transform.localPosition = new Vector3 (535f, -156f, 0f);
		
		UILabel txt2 = UICreate.createLabelType(gameObject,
		                                        LanUtil.getValue(310353),107020,
		                                        503, -285,1,1,20);
		txt2.pivot = UIWidget.Pivot.Left;
		txt2.effectStyle = UILabel.Effect.None;
		txt2.transform.localPosition = new Vector3(535f, -285f, 0f);  
		
		UILabel txt21 = UICreate.createLabelType(gameObject,LanUtil.getValue(108218),107020,
		                                       473, -211,197,105,20);
		txt21.pivot = UIWidget.Pivot.TopLeft;
		txt21.spacingY = 5;
		txt21.transform.localPosition = new Vector3(535f, -170f, 0f); 
		
		
		UILabel txt3 = UICreate.createLabelType(gameObject,"",107020,
		                                        473, -323,197,50,20);
		txt3.pivot = UIWidget.Pivot.Left;
		txt3.effectStyle = UILabel.Effect.None;
		txt3.spacingY = 5;
		txt3.transform.localPosition = new Vector3(535f, -323f, 0f);
		txt3.text = LanUtil.getValue(108305);
		

		
		//用数值计算设置帮派经验
		updateshowdata ();

		AppFacade.getInstance().SendNotification("sMyFactionInfo");
		AppFacade.getInstance().SendNotification("sMyFactionInfoEX");
	}

	/// <summary>
	/// The exp check is local: below Nextneed a centred floating message is shown and nothing is
	/// sent; otherwise "SupgradeFaction" is posted.
	/// </summary>
	void OnBtnClick(GameObject go){
		if (go.transform.name == "UpLevelBtn") 
		{
			if (FactionManager.GetInstance ().MFactionInfo.exp < Nextneed) 
			{
				FloatTextControl.addCenterMulti(LanUtil.getValue(108219)); 
			} else 
			{
				AppFacade.getInstance().SendNotification("SupgradeFaction");
			}
		}
	}

	/// <summary>
	/// Resets FactionBattleMgr's curOpenHandleType to 0 before opening the rename panel through a
	/// "menuOpen" notification.
	/// </summary>
	void OnResetClick(GameObject go){
		FactionBattleMgr.getInstance().curOpenHandleType = 0;
		AppFacade.getInstance().SendNotification ("menuOpen",
		                                          new ModuleParam ("resetFactionNamePanel", 0 , 0));
	}

	//提供外部更新界面用;
	public void updateshowdata ()
	{
		if (FactionManager.GetInstance ().MFactionInfo == null)
			return;
		
		//更新数据属性;
		var level = FactionManager.GetInstance ().MFactionInfo.introduce.level;
		// Caps and prices are keyed by level in the JSON. Level 3 reads Level.3.maxpeople for the
		// current cap, plus Level.4.maxpeople and Level.4.Price for the next level. A missing
		// Level.4 entry marks level 3 as the top.
		var lr = level + 1;
		Lvtxt.text = level + LanUtil.getValue(108220);
		Nowmax.text = LanUtil.getValue(108221) + JsonUtil.getString(FactionManager.GetInstance().GetFactionData(), 
		                                                    "Level."+ level.ToString() + ".maxpeople");

		var data1 = JsonUtil.getMiniObject(FactionManager.GetInstance().GetFactionData(), "Level." + lr);
		if(data1 != null)
		{
			Nextmax.text =LanUtil.getValue(108222)+ "[007819]"+JsonUtil.getString(FactionManager.GetInstance().GetFactionData(), 
			                                            "Level."+ lr.ToString() + ".maxpeople");
			Nextneed = JsonUtil.getInt (FactionManager.GetInstance ().GetFactionData (), 
		                            "Level." + lr.ToString () + ".Price");
			
			
			// Example: exp 1200 toward a price of 3000 gives a bar at 1200 of 3000 with the text
			// 1200/3000.
			progressBar.setMax (Nextneed);
			progressBar.setValue (FactionManager.GetInstance ().MFactionInfo.exp);
			
			progressBar.setText (FactionManager.GetInstance ().MFactionInfo.exp.ToString () + "/" + Nextneed.ToString ());

		}
		else{
			Nextmax.text = LanUtil.getValue(108223);
			// The bar is set to value 1, and the second setText replaces "MAX". The text therefore
			// shows exp over the current level's Price, read as a float and cast to long.
			progressBar.setValue(1);
			progressBar.setText ("MAX");
			
			progressBar.setText (FactionManager.GetInstance ().MFactionInfo.exp.ToString () + "/" + 
			                     (long)JsonUtil.getFloat(
			FactionManager.GetInstance().GetFactionData(), "Level."+level+".Price"));
		}
	}

}
