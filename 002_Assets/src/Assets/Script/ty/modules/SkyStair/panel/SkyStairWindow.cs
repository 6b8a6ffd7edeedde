/*
 * Main SkyStair window with four tabbed panels. OnStart loads the module atlas. The load callback
 * stores the atlas, builds the tabs and panels, opens the first tab, and only then registers
 * SkyStairMediator, whose notifications call updateInfo or toStopMatch. Only one panel is active
 * at a time, tracked by curPanel and curSelBtn. destroy stops matching on the first panel, clears
 * the static atlas and instance, frees the atlas and removes the mediator.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using AssemblyCSharp;
public class SkyStairWindow : Window
{
	/// <summary>
	/// Static handle to the open window; it is set in OnStart and cleared in destroy.
	/// </summary>
	public static SkyStairWindow instance;
	private SkyStairBasePanel curPanel;
	private  List< CustomInlayButton >  lsTab = new List< CustomInlayButton >();
	private  List< SkyStairBasePanel >  lsPanels = new List< SkyStairBasePanel >();

	/// <summary>
	/// Stays at -1 until the first tab is opened.
	/// </summary>
	private  int curSelIndex = -1;

    private CustomInlayButton curSelBtn;
    protected override void OnStart()
	{
		instance = this;
        base.OnStart();
		setSize(1000,520);
		LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath("SkyStair", "").Replace("?", ""), loadAtlas, null, null, null, 2);
    }
	
	private  void loadAtlas ( LoadParam param )
	{
		SkyStairMgr.atlas = param.uiatlas;
		initUI();
		
		AppFacade.getInstance().RegisterMediator( new SkyStairMediator( this ) );
	}
	
	private void initUI()
	{
		GameObject goTabBox = UICreate.createGameObject(content, 0, 0, 0);
		goTabBox.transform.name = "TabContainer";
		for(int i=0; i < SkyStairConst.SKY_STAIR_MAIN_TAB_LANG_ID.Length; i++)
		{
			// Tabs sit 130 apart starting at x=75, so tab 0 is at 75 and tab 1 at 205; each is 125
			// wide, leaving a gap of 5. The button name is its index, which OnClickTab parses.
			CustomInlayButton cib = UICreate.createCustomInlayButton(goTabBox, i.ToString(), "window_bgBtn", "tab1_2", "window_bgBtn",   75 +i*130, 22 , OnClickTab, "MyUISettings",false);
			cib.setSize(125,53);
			cib.setText(LanUtil.getValue(SkyStairConst.SKY_STAIR_MAIN_TAB_LANG_ID[i]),false);
			cib.setTextlabelColor(new Color (70/255f, 80 / 255f, 90 / 255f, 1.0f));
			cib.labelEffect = UILabel.Effect.None;
			cib.setTextEffect(UILabel.Effect.None);	
			cib.setChargeFont(24);
			cib.SetAlpha(0.9f);
			cib.name = i.ToString();
			lsTab.Add(cib);
		}
		
		lsTab[0].initState = "click";
		
		UISprite board2 = UICreate.createUISprite(gameObject, "board2", 0, 0, null, null);
		
		board2.SetDimensions(960, 428);
		board2.transform.localPosition = new Vector3(500, -302);
		initPanel();

		
		// Opening tab 0 here sets curPanel before the mediator is registered and can call
		// updateInfo.
		OnClickTab(lsTab[0].gameObject);
	}
	
	private void initPanel()
	{
		
		// The order of these adds fixes each panel's index. OnClickTab picks the panel at the
		// tab's index, so tab i must match panel i. destroy and toStopMatch rely on index 0 being
		// the SkyStairAgainstPanel.
		lsPanels.Add(UICreate.create<SkyStairAgainstPanel>(gameObject, 0, 0, 0));
		lsPanels[0].depth = getParentDepth() + 1;
		lsPanels[0].initUI();
		
		lsPanels.Add(UICreate.create<SkyStairRewardPanel>(gameObject, 0, 0, 0));
		lsPanels[1].depth = getParentDepth() + 1;
		lsPanels[1].initUI();
		
		lsPanels.Add(UICreate.create<SkyStairGoalPanel>(gameObject, 0, 0, 0));
		lsPanels[2].depth = getParentDepth() + 1;
		lsPanels[2].initUI();
		
		lsPanels.Add(UICreate.create<SkyStairSeasonHundredPanel>(gameObject, 0, 0, 0));
		lsPanels[3].depth = getParentDepth() + 1;
		lsPanels[3].initUI();

		// All panels start hidden; OnClickTab turns one on.
		for(int i = 0; i < lsPanels.Count; i++ )
		{
			(lsPanels [i] ).gameObject.SetActive (false);


		}
		


    }
	

	
	private  void OnClickTab ( GameObject go )
	{
		curSelIndex = int.Parse( go.name );
		
		// Skipped only on the first click, when no panel or button has been selected yet.
		if( curPanel != null)
		{
			curPanel.gameObject.SetActive(false);
			curSelBtn.Selected = false;
			curSelBtn.setTextlabelColor(new Color (70 / 255f, 80 / 255f, 90 / 255f, 1.0f));
			curSelBtn.labelEffect = UILabel.Effect.None;
			curSelBtn.setTextEffect(UILabel.Effect.None);
		}
		
		curPanel = lsPanels[ curSelIndex ];
		curPanel.gameObject.SetActive(true);
		
		curSelBtn = lsTab[ curSelIndex ];
		curSelBtn.Selected = true;
		curSelBtn.setTextlabelColor(new Color (255 / 255f, 255 / 255f, 255 / 255f, 1.0f));
		curSelBtn.setTextlabelColor(new Color (130 / 255f, 70/ 255f, 10 / 255f, 1.0f));
		curSelBtn.labelEffect = UILabel.Effect.None;
		curSelBtn.setTextEffect(UILabel.Effect.None);
		
		if(curPanel != null)
		{
			curPanel.updateInfo();
		}

	}
	
	public override void destroy()
	{
		if (lsPanels.Count > 0)
		{
			(lsPanels [0] as SkyStairAgainstPanel).cancelMatching ();
			(lsPanels [0] as SkyStairAgainstPanel).cancelFrame ();
		}
		SkyStairMgr.atlas = null;
		instance = null;
		LoadManager.getInstance().removeResource(UrlManager.ModuleAtlasPath("SkyStair", "").Replace("?", ""));
		// Sends the match notification with body 1 as the window closes, after matching on the
		// first panel has been cancelled.
		AppFacade.getInstance ().SendNotification ("sSkyStartMatch", 1,null);
		AppFacade.getInstance().RemoveMediator( "SkyStairMediator" );
		base.destroy();
	}
	public void updateInfo()
	{
		if(curPanel != null)
		{
			curPanel.updateInfo();
		}
	}
	public void toStopMatch()
	{
		(lsPanels [0] as SkyStairAgainstPanel).stopMatch();
	}
}
