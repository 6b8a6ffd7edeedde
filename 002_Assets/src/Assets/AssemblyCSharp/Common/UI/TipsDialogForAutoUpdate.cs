/*
 * Shows one modal tip dialog with one or two buttons under the scene object named "Anchor". Show
 * destroys any earlier dialog, creates a new component and only stores the tip, labels, callbacks
 * and button count. Start, which Unity runs later on that object, builds the panel, background,
 * label and buttons from those fields. A click plays a sound, runs the callback matching the
 * button's name, resets the static style and destroys the dialog. The static instance field tracks
 * the dialog that IsOpen and destory act on.
 */
using System;
using UnityEngine;

public class TipsDialogForAutoUpdate : MonoBehaviour
{
    /// <summary>
    /// When 1, Start raises the label, adds a close sprite and stacks the buttons at 200x45. Every
    /// click resets it to 0, so it has to be set again before each Show that needs it.
    /// </summary>
    public static int style = 0;

	public const int WIN_UPDATE_RESOURCE_BG 	        = 1;    //自动下载资源
    public const int WIN_UPDATE_RESOURCE        		= 2;      //手动下载资源

	private const int DIALOG_W = 400; //dialog宽度
	private const int DIALOG_H = 250; //dialog高度
	/// <summary>
	/// Read only in Start. Show sets it to 2 when a second callback is given or 2 is requested;
	/// otherwise it stays 0 and only btn1 is built.
	/// </summary>
	private int btnNum = 0;
	/// <summary>
	/// Dialog created by the latest Show; destory clears it.
	/// </summary>
	private static TipsDialogForAutoUpdate instance;


    private UISprite dialogBg;
    private UILabel tipLbl;
    private Button btn1;
    private Button btn2;
    private VoidCallback btnCallBack1;
    private VoidCallback btnCallBack2;
	private string dialogTip;
	private string btnLabel1;
	private string btnLabel2;
	public static int type= 0;

    private UISprite btnClose;


	void Start ()
	{
		name = "TipsDialogForAutoUpdate";

		UIPanel panel = gameObject.AddComponent<UIPanel> ();
		
		panel.depth = 1500;
		panel.renderQueue = UIPanel.RenderQueue.StartAt;
        panel.startingRenderQueue = 4010;
		
		//dialog遮罩屏蔽点击后续事件
		BoxCollider boxCollider = gameObject.AddComponent<BoxCollider> ();
		boxCollider.size = new Vector3 (Screen.width, Screen.height, 1);
		
        dialogBg = UICreate.createUISprite(gameObject, "cellbg1", 0, 0, null, MyUISettings.atlasAutoUpdate);
        dialogBg.SetDimensions(DIALOG_W, DIALOG_H);
        dialogBg.depth = 0;

        tipLbl = UICreate.createBlackLabel(gameObject, dialogTip, 0, 0, 100, 30, 20);
        tipLbl.pivot = UIWidget.Pivot.Top;
        tipLbl.SetDimensions(380, DIALOG_H);
        tipLbl.overflowMethod = UILabel.Overflow.ResizeHeight;
        tipLbl.fontSize = 30;
        tipLbl.spacingY = 5;
        tipLbl.transform.localPosition = new Vector3(0, 60, 0);
        tipLbl.depth = 1;


       
       
       	// When the label has no bitmap font, the first Font object Unity has loaded becomes its
       	// dynamic font, so at least one Font must be loaded.
       	if (tipLbl.bitmapFont == null)
		{
			UnityEngine.Object[] allObjects;
            allObjects = Resources.FindObjectsOfTypeAll(typeof(Font));
			tipLbl.ambigiousFont = allObjects[0] as Font;
		}

        //dialog主体
		int leftOrRight = btnNum == 2 ? -70 : 0;
        btn1 = UICreate.createButton(gameObject, btnLabel1 , 0, 0, 104,  52, 28);
        btn1.name = "Button1";
		btn1.transform.localPosition = new Vector3(leftOrRight ,-70,0);
		btn1.setDepth(2);
        // Both buttons and the close sprite share OnButtonClick, which tells them apart by the
        // GameObject names set here.
        btn1.onClick = OnButtonClick;
        btn1.atlas = MyUISettings.atlasAutoUpdate;
		
		if (btnNum == 2){
            btn2 = UICreate.createButton(gameObject, btnLabel2, 0, 0, 104, 52, 28);
            btn2.onClick = OnButtonClick;
			btn2.name = "Button2";
			btn2.setDepth(2);
			btn2.transform.localPosition = new Vector3(-leftOrRight,-70,0);

            btn2.atlas = MyUISettings.atlasAutoUpdate;
		}

        if (style == 1)
        {
            tipLbl.transform.localPosition = new Vector3(0, 80, 0);
            btnClose = UICreate.createUISprite(gameObject, "close_press", 200, 125, OnButtonClick, MyUISettings.atlasAutoUpdate);
            btnClose.name = "close";
            btnClose.depth = 2;
            btn1.setLocation(0, -10, -10);
            btn1.setSize(200, 45);
            if (btn2 != null){
                btn2.setLocation(0,-80,-10);
                btn2.setSize(200, 45);
            }
        }

        // Looks the panel up again and sets its starting render queue to 3580, replacing the 4010
        // set when the panel was added.
        UIPanel p = gameObject.GetComponent<UIPanel>();
        if (p != null)
        {
            p.renderQueue = UIPanel.RenderQueue.StartAt;
            p.startingRenderQueue = 3580;
        }

		// Button labels may not be ready yet, so setFont is retried every 0.1 s until btn1 has a
		// label.
		InvokeRepeating("setFont", 0.1f, 0.1f);

	}

	/// <summary>
	/// Gives each button label that has no bitmap font the first loaded Font. Polling stops on the
	/// pass that finds btn1's label, so btn2 is handled only up to and including that pass.
	/// </summary>
	void setFont()
	{
		if (btn1 != null && btn1.label != null) {
			if (btn1.label.bitmapFont == null)
			{
				UnityEngine.Object[] allObjects;
				allObjects = Resources.FindObjectsOfTypeAll( typeof(Font) );
				btn1.label.ambigiousFont = allObjects[0] as Font;
			}
			CancelInvoke("setFont");
		}
        if (btn2 != null && btn2.label != null)
        {
					if (btn2.label.bitmapFont == null)
					{
						UnityEngine.Object[] allObjects;
        				allObjects = Resources.FindObjectsOfTypeAll( typeof(Font) );
						btn2.label.ambigiousFont = allObjects[0] as Font;
					}
		}
	
	}
    private void OnButtonClick(GameObject go)
    {
		AudioUtil.playClickBtnSound();
        string name = go.name;
        // The close sprite is named "close" and matches neither case, so it closes the dialog
        // without running a callback.
        switch (name)
        {
            case "Button1":
                if (btnCallBack1 != null) btnCallBack1();
                break;
            case "Button2":
				if (btnCallBack2 != null) btnCallBack2();
                break;
        }
		TipsDialogForAutoUpdate.style = 0;
        // If this dialog is still the current instance, the static reference is cleared as well.
        // An older dialog only destroys its own object.
        if (instance == this) destory();
        else Destroy(gameObject);
    }
	
	/// <summary>
	/// Only stores settings; the widgets are built later in Start. Example: Show(tip, ok, cancel)
	/// gives two buttons because btnCallBack2 is non-null, and both labels are empty unless btnLbl1
	/// and btnLbl2 are passed.
	/// </summary>
	public static void Show(string tip, VoidCallback btnCallBack1, VoidCallback btnCallBack2 = null, string btnLbl1 = "", string btnLbl2 = "",int btnNum = 0,int t = 0)
	{
        ActivityIndicatorPrefab.Hide();
        destory();

        // Parents the dialog under the object named "Anchor"; the next line places it at z=-320.
        instance = UICreate.create<TipsDialogForAutoUpdate>(GameObject.Find("Anchor"), 0, 0, 0);


        instance.gameObject.transform.localPosition = new Vector3(0, 0, -320);


        instance.dialogTip = tip;
		instance.btnLabel1 = btnLbl1;
		instance.btnLabel2 = btnLbl2;
		instance.btnCallBack1 = btnCallBack1;
		instance.btnCallBack2 = btnCallBack2;

		TipsDialogForAutoUpdate.type = t;


		if (btnCallBack2!=null || btnNum == 2) instance.btnNum = 2;
	}

    public static bool IsOpen()
    {
        return instance != null;
    }

    /// <summary>
    /// Does nothing when no dialog is open. Otherwise it destroys the dialog's GameObject and
    /// clears instance, so IsOpen returns false.
    /// </summary>
    public static void destory()
    {
        if (instance != null)
        {
            Destroy(instance.gameObject);
            instance = null;
        }
    }
}
