/*
 * Base window for the compound screens. InitUI is not called by this class; when a derived window
 * calls it, it sizes the window and builds left and right panels, the background art with a
 * looping effect, and two orange buttons. Both buttons send clicks to onClickHandler, where they
 * can be told apart by their names "CompoundBtn" and "allCompoundBtn". The other virtual hooks are
 * empty here and do nothing unless overridden.
 */
using UnityEngine;
using ProtoBuf;
using Proto;
using AssemblyCSharp;

public class BaseCompoundWindow : Window
{

	
	
	protected Button adb;
	protected Button allCompoundBtn;
	
	protected GameObject LeftPanel;
	protected GameObject RightPanel;
	
	protected UIAtlasSimpleBg basebg;
	protected UIAtlasImage roundBG;


	protected override void OnStart()
	{
		z = -550;
		
	}
	public override void destroy()
	{
		// Asks the loader to unload unused assets, then runs the base teardown.
		LoadManager.UnloadUnusedAssets();
		base.destroy();
	}








    protected void InitUI()
    {

        setSize(1000, 530);
        // Both panels sit at the same offset (0,8) inside content, and their children are placed
        // by their own coordinates.
        LeftPanel = UICreate.createGameObject(content, 0, 8);
        LeftPanel.name = "LeftPanel";


        RightPanel = UICreate.createGameObject(content, 0, 8);
        RightPanel.name = "RightPanel";


        UISprite bg = UICreate.createUISprite(content, "board2", 500, -228);
        bg.SetDimensions(960, 436);


        //middle
        UISprite middle = UICreate.createUISprite(bg.gameObject, "window_jiange", -275, 0);
        middle.SetDimensions(40, 436);
        // One step above the background, so the divider draws on top of it.
        middle.depth = bg.depth + 1;
        //RightPanel
        basebg = UICreate.createUIAtlasSimpleBg(RightPanel, UrlManager.ModuleAtlasPath("compound", "hc_bg1"), 613, -237, 734, 436, 0);

        roundBG = UICreate.createUIAtlasImage(basebg.gameObject, UrlManager.ModuleAtlasPath("compound", "hc_bg2"), 0, 10, 356, 356);
        roundBG.setDepth(1);
        UICreate.createEffect(roundBG.gameObject, UrlManager.ModelPath("GUI_qianghualiuti", "effects/mainUI"));


        //adbBtn
		adb = UICreate.createButton(content, LanUtil.getValue (262001), 903, -480, 154, 56, 28);
        adb.name= "CompoundBtn";
		adb.styleName = "ButtonOrange";
        adb.setDepth(2);
		// Both buttons share this handler, so the name set on each is what tells the two apart.
		adb.onClick = onClickHandler;
		
		
		allCompoundBtn = UICreate.createButton(content, LanUtil.getValue (262002), 730, -480, 154, 56, 28);
        allCompoundBtn.name = "allCompoundBtn";
		allCompoundBtn.styleName = "ButtonOrange";
        allCompoundBtn.setDepth(2);
		allCompoundBtn.onClick = onClickHandler;
	}

    public virtual void InitShowdata()
    {
    }

    public virtual void Initsueshow()
    {
    }

    public  virtual void OnChangeMainType(object  obj)
    {
    }
    public  virtual void Initdata()
    {
    }


    public virtual void PlayEffe() {
		
	}
	
	protected virtual void OnDragComplete(GameObject go) {
	}
	
	protected virtual void onClickHandler(GameObject go) {
	} 

}
