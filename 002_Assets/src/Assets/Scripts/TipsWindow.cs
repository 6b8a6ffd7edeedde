/*
 * Builds a tip popup's frame under its own GameObject. It has an empty Content child for
 * subclasses to fill, and a BaseContain child that holds the background, close button, gradient
 * line and title label. Start creates these children and then runs the OnStart and OnLaterStart
 * hooks. Update lays them out again from w and h whenever abm is set, then forwards to OnUpdate.
 * Closing goes through destroy, which also tells MainWinUtil to close the window by name.
 */
using AssemblyCSharp;
using UnityEngine;

/// <summary>
/// 提示框
/// </summary>
public class TipsWindow : Popup
{  
    private CustomInlayButton btnClose;
    private UISprite bg;
    private UISprite line;
    protected UILabel labTitle;
    protected GameObject content;
    private GameObject baseContain;
    
    private void Start()
    {
        MainWinUtil.startTime = Time.realtimeSinceStartup;
        isModel = false;
        resetReaderQ();

        createChildren();

        OnStart();
        OnLaterStart();
    }

    /// <summary>
    /// Positions come from w and h: with w=400 and h=300 the close button sits at (190,140), the
    /// line at y=125 and the title at y=115. BaseContain's z of 0.3 keeps these frame parts on a
    /// different z than Content.
    /// </summary>
    private void createChildren()
    {
        gameObject.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
        content = UICreate.createGameObject(gameObject, 0, 0, 0);
        content.transform.name = "Content";
        baseContain = UICreate.createGameObject(gameObject, 0, 0, 0);
        baseContain.name = "BaseContain";
        baseContain.transform.localPosition = new Vector3(0, 0, 0.3f);
        baseContain.transform.localScale = Vector3.one;
        btnClose = UICreate.createCustomInlayButton(baseContain, "BtnClose", "btn_close", "click_Mask", "", w / 2 - 10, h / 2 - 10, OnClose, "MyUISettings", false);
        btnClose.setDepth(-2);
        bg = UICreate.createUISprite(baseContain, "tips", 0, 0);
        // Depth -3 keeps the background under the close button, which is at -2.
        bg.depth = -3;
        line = UICreate.createUISprite(baseContain, "tips_jianbian", 0, h/2-25);

        labTitle = UICreate.createLabelType(baseContain, "", 139, 0, h/2-35, 1, 1, 24);
    }

    protected virtual void OnStart()
    { }

	protected virtual void OnUpdate()
	{}

    public override void show()
    {
        base.show();
    }

    private void changSize()
    {
        btnClose.transform.localPosition = new Vector3(w / 2 - 10, h / 2 - 10, 0);
		bg.SetDimensions(w, h);
        labTitle.transform.localPosition = new Vector3(0, h / 2 - 35, 0);
        line.transform.localPosition = new Vector3(0, h/2-25, 0);
        line.SetDimensions(w, 60);
        abm = false;
    }
    /// <summary>
    /// Only stores the size; the layout moves only when changSize runs, which Update does while abm
    /// is true.
    /// </summary>
    protected void setSize(int w, int h)
    {
        this.w = w;
        this.h = h;
    }
	
	public override void destroy ()
	{
        // Returns early when not shown, so a second destroy call does not run closeWin or the base
        // destroy again.
        if (!isShow)
            return;
        
        MainWinUtil.closeWin(this.gameObject.name);
		base.destroy ();
        if (btnClose != null)
            btnClose.gameObject.SetActive(false);
        if(bg != null)
		    bg.gameObject.SetActive(false);
	}
         public virtual void OnClose(GameObject gameobject)
    {
        destroy();
        AudioUtil.playClickBtnSound();

    }

	public virtual void Update () 
	{
		if(abm)
            changSize();
		
		OnUpdate();
	}
}
