/*
 * Faction hall panel. It shows the faction icon, a level progress bar fed from PlayerData's
 * factionVo, and a grid of activity icons built from FactionUtil.config's activitys list.
 * createChildren builds everything, sets isInitOver and fills the bar through setData. Salary
 * state can arrive through rSalary before the icons exist; it is then kept in _hasSalary and
 * replayed at the end of createChildren. When a salary is available, an effect prefab is loaded
 * asynchronously and attached in freeLoad. The static instance points at the last panel whose
 * createChildren ran.
 */
using System;
using System.Collections.Generic;
using AssemblyCSharp;
using PureMVC.Patterns;
using UnityEngine;

public class HallPanel : FactionBasePanel
{
	private UIAtlasSimpleBg iconImage;
    private UILabel lvlTipsLabel;
    private ProgressBar bar;
    private UIPanel bgcontain;
    private UIPanel contain;
    private List<FactionIconItem> iconList;
    private UILabel roleTipsText;
    private UISprite containerBg;
    private UISprite exptitle;
    /// <summary>
    /// -1 means no pending salary state. Otherwise it holds the value to replay once the icons
    /// exist.
    /// </summary>
    private int _hasSalary=-1;
    /// <summary>
    /// Last value passed to rSalary, readable from anywhere.
    /// </summary>
    public static int has=-1;
	public static HallPanel instance;
	/// <summary>
	/// Cleared after the first effect load request, so this panel requests the effect at most once.
	/// </summary>
	private bool is_first = true;
    protected override void createChildren()
    {
        base.createChildren();
        iconList = new List<FactionIconItem>();
		instance = this;
        if( containerBg == null)
        {
            containerBg = UICreate.createUISprite(gameObject, "defaultBaseboard3", 337.14f, -261.85f);
            containerBg.SetDimensions(632, 320);
        }
        if (exptitle == null)
        {
            exptitle = UICreate.createUISprite(gameObject, "titleBg2", 367, -30);
            exptitle.SetDimensions(450, 34);
        }

        if (iconImage == null)
        {
			string src = UrlManager.ModuleAtlasPath ("faction", "faction_icon");
			iconImage =  UICreate.createUIAtlasSimpleBg(gameObject,src, 60, -54,80,80);
			iconImage.setLocation(60, -54, 0);
        }

        if (lvlTipsLabel == null)
        {
            lvlTipsLabel = UICreate.createLabel(gameObject, "label", 0, 0, 100, 30, 20);
            lvlTipsLabel.depth = NGUITools.CalculateNextDepth(this.gameObject);
            lvlTipsLabel.name = "lvlTipsLabel";
            lvlTipsLabel.transform.localPosition = new Vector3(158, -30, 0);
            lvlTipsLabel.SetDimensions(400, 40);
            lvlTipsLabel.effectStyle = UILabel.Effect.None;
            lvlTipsLabel.fontSize = 20;
        }
        if (bar == null)
        {
            bar = UICreate.createProgressBar(gameObject);//Vector3
            bar.setSize(425, 30);
            bar.setLocation(128, -70);
            bar.setMax(100);
            // Placeholder values until setData below loads the real experience figures.
            bar.setValue(1);
            bar.setText("1/100");
            bar.styleName = "ProgressBarGreen";
        }
		roleTipsText = UICreate.createHyLabel(gameObject, LanUtil.getValue(100685), 617, -69, onClickIntroduceHandler);

		Dictionary<string, object> item = null;
		var list = FactionUtil.config["activitys"] as List<object>;
		// Icons are laid out four per row, 150 apart horizontally and 135 vertically. For example,
		// i=5 gives column 1 and row 1, so the icon sits at x=210, y=-275.
		for(int i = 0; i < list.Count; i++)
		{
			item = list[i] as Dictionary<string,object>;
			
			FactionIconItem button = null;
			
			var go = new GameObject ();
			button = go.AddComponent<FactionIconItem> ();
			// The GameObject takes the config's res value as its name, and getIconByName finds
			// icons by that name.
			go.name = item ["res"].ToString ();
			go.layer = this.gameObject.layer;
			go.transform.parent = this.gameObject.transform;
			button.setLocation (60 + i % 4 * 150, -140 - i / 4 * 135, 0);
			button.setValue (item);
			iconList.Add (button);
		}

        // Must be set before setData, which returns early while isInitOver is false.
        isInitOver = true;
        setData();
		// Replays a salary state that arrived before the salary icon existed.
		if (_hasSalary != -1) {
			rSalary(_hasSalary);
		}
    }

    void onClickIntroduceHandler(GameObject go)
    {
        IntroduceWindow.getInstance(FactionUtil.config["factionTips"].ToString(),-1).show();
    }

    public void setData()
    {
        // Calls made before createChildren are ignored.
        if (!isInitOver)
            return;
        if (PlayerData.getInstance().data.factionVo.lvl < Convert.ToInt32(FactionUtil.config["factionMaxLv"]))
        {
            // Below the max level, the text shows the remaining experience and the next level. For
            // example, lvl 3, totalExp 500 and currentExp 320 give 180 and 4. At the max level,
            // another text shows only the level.
            lvlTipsLabel.text = string.Format(LanUtil.getValue("100622"), PlayerData.getInstance().data.factionVo.lvl, (PlayerData.getInstance().data.factionVo.totalExp - PlayerData.getInstance().data.factionVo.currentExp), PlayerData.getInstance().data.factionVo.lvl + 1);
        }
        else
        {
            lvlTipsLabel.text = string.Format(LanUtil.getValue("100713"), PlayerData.getInstance().data.factionVo.lvl);
        }
        bar.setMax(PlayerData.getInstance().data.factionVo.totalExp);
        bar.setValue(PlayerData.getInstance().data.factionVo.currentExp);
        bar.setText(PlayerData.getInstance().data.factionVo.currentExp + "/" + PlayerData.getInstance().data.factionVo.totalExp);
    }

	public void ShowSalary(bool b)
	{
		// Only toggles visibility. It does nothing until freeLoad has created the effect.
		if (currentItemEffect != null)currentItemEffect.gameObject.SetActive(b);
	}

	public  void rSalary( int hasSalary){
		has = hasSalary;
		if(hasSalary == 1){

			// Loading starts only when no effect exists and no load has been requested yet by this
			// panel.
			if (currentItemEffect == null)
			if (is_first) {
				LoadManager.getInstance ().LoadSceneUnity3d (UrlManager.ModelPath ("GUI_zhanbu_select", "effects"), freeLoad, null, null, null, 2);
				is_first  = false;
			}
		}else{

			if(currentItemEffect!=null){
				// Any other value removes the effect object.
				UnityEngine.Object.Destroy(currentItemEffect);
				currentItemEffect = null;
			}
		}
		FactionIconItem b = getIconByName ("factionSalary");
		if (b != null) {
			b.showSalaryTip(hasSalary);
		} else {
			// The state is stored only when the salary icon is missing, for replay in
			// createChildren.
			_hasSalary = hasSalary;
		}
	}
	private GameObject currentItemEffect;
	public void freeLoad(LoadParam param){
		// The instance is created from the bundle before the resource is released at the end of
		// this method.
		currentItemEffect = UnityEngine.Object.Instantiate(param.assetbundle.Load("GUI_zhanbu_select")) as GameObject;
		currentItemEffect.transform.parent = this.gameObject.transform;
		currentItemEffect.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
		currentItemEffect.transform.localPosition = new Vector3(111, -178, 1);
		currentItemEffect.name = "currentItemEffect";
		// Shaders on the instantiated effect are reset before it is shown.
		EffectUtil.resetShader(currentItemEffect.transform, false, true);
		// The loaded bundle entry is released once the prefab has been instantiated.
		LoadManager.getInstance().removeResource(param.url);
	}

	/// <summary>
	/// Linear search by GameObject name. Returns the first match, or null if the list is null or
	/// nothing matches.
	/// </summary>
	private FactionIconItem getIconByName(string btnName) {
		
		FactionIconItem b = null;
		if (iconList == null) return null;
		var list = iconList;
		
		FactionIconItem ic;
		int len = list.Count;
		for (int i = 0; i < len; i++) {
			ic = list [i];
			
			if (ic.name == btnName) {
				
				b = ic;
				break;
			}
		}
		return b;
	}
    public override void init()
    {
        // The content is built in createChildren, so init only hides the faction menu.
        AppFacade.getInstance().SendNotification("rHideFactionMenu");
    }

    public override void dispose()
    {

    }

    public bool isCreated()
    {
        return true;
    }
    public override string getTitle()
    {
        return LanUtil.getValue("100624");
    }
    public override string getEnglishTitle()
    {
        return "HallPanel";
    }
    public override void clean()
    {
        // The background sprites are destroyed directly, while the labels go back to UIPool.
        if (containerBg != null)
        {
            UnityEngine.Object.Destroy(containerBg.gameObject);
            containerBg = null;
        }
        if (exptitle != null)
        {
            UnityEngine.Object.Destroy(exptitle.gameObject);
            exptitle = null;
        }

        if (iconImage != null) {
            iconImage.Clean();
            iconImage = null;
        }

        // Each icon cleans itself before the list is dropped.
        if (iconList != null) {

            FactionIconItem ic;
            int len = iconList.Count;
            for (int i = 0; i < len; i++) {
                ic = iconList[i];

                ic.clean();
            }
            iconList.Clear();
            iconList = null;
        }
        UIPool.retrunUILabel(lvlTipsLabel);
        lvlTipsLabel = null;
        UIPool.retrunUILabel(roleTipsText);
    }
}
