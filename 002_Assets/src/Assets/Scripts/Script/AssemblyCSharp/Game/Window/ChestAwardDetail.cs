/*
 * Popup panel that lists the rewards configured in FuBenZhanyaoWindow.configData under
 * "star_award.<chapter>.<key>", with a claim button that may be grayed. The key is 4*type+8, so
 * type 0, 1 and 2 give 8, 12 and 16, and it is used for both the title and the config path.
 * showWindow can run before Start builds the UI, so type, chapter, gray and the title are kept in
 * fields for initUI and updateLabel to apply later. Claiming sends "sGetZhanyaoAward" with chapter
 * and the key, then "sFubenZhanyao" with chapter, and disposes the panel.
 */
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;

/// <summary>
/// 宝箱奖励
/// </summary>
public class ChestAwardDetail : BasePanel
{
	private static ChestAwardDetail instance;
	
	private string titleStr;

	private UILabel lblTitle;

	private UISprite bg;
	private UISprite titleBg;
	private UISprite fillBg;
	
	private Button btnGetAward;
	private Button btnClose;

	List<ToolImage> imageList = new List<ToolImage>();

	private bool gray = false;
	
	public int type;

	public int chapter;
	
	void Start () 
	{
		initUI();
	}
	
	void initUI()
	{
		name = "LevelDetail";
		
		bg = UICreate.createUISprite(gameObject, "cellbg1", 0, 0);
		bg.depth = -1;
		bg.name = "Background";
		bg.pivot = UIWidget.Pivot.Top;
		bg.transform.localPosition = new Vector3 (0,100);
		bg.SetDimensions (431, 258);
		
		lblTitle = UICreate.createLabel (gameObject, "", -54, 60, 100, 30, 20);
		lblTitle.name = "lblTitle";
		lblTitle.effectStyle = UILabel.Effect.None;
		lblTitle.depth = 2;

		
		titleBg = UICreate.createUISprite(gameObject, "titleBg4", 0, 60);
		titleBg.SetDimensions (300, 33);
		titleBg.depth = 1;
		fillBg = UICreate.createUISprite(gameObject, "defaultBaseboard2", 0, 0);
		fillBg.SetDimensions (406, 169);

		btnGetAward = UICreate.createButton (gameObject, LanUtil.getValue(102501), -7, -116);
		btnGetAward.setSize (105, 50);
		btnGetAward.onClick = getAward;
		// gray holds whatever an earlier showWindow set; the false default leaves the button as
		// created.
		if (gray)
			btnGetAward.SetBtnGray(gray);
		
		
		btnClose = UICreate.createButton (gameObject, "", 204, 95);
		btnClose.name = "closeButton";
		btnClose.setSize (73,72);
		btnClose.isClickSound = false;
		btnClose.styleName = "closeButton";
		btnClose.setDepth (2);
		
		UIEventListener event_forTU = UIEventListener.Get (btnClose.gameObject);
		event_forTU.onClick = delegate(GameObject go) {
			dispose ();
		};
		
		
		updateLabel ();
	}
	
	void getAward(GameObject go)
	{
		// type*4+8 must match the key showWindow used for the title and the config path.
		AppFacade.getInstance().SendNotification("sGetZhanyaoAward", new List<int>(){chapter,type*4+8});
		AppFacade.getInstance().SendNotification("sFubenZhanyao",chapter);
		dispose();
	}
	
	void updateLabel ()
	{
		if (lblTitle != null) {
			lblTitle.text = titleStr;
		}

	}
	
	/// <summary>
	/// gray defaults to true when the caller omits it. It is applied now if the button exists, and
	/// otherwise later by initUI.
	/// </summary>
	public void showWindow (int type,int chapter,bool gray = true)
	{
		this.type = type;
		this.chapter = chapter;
		this.gray = gray;
		if (btnGetAward != null)
			btnGetAward.SetBtnGray (gray);

		titleStr = string.Format(LanUtil.getValue(108029), (4*type+8));

		// The path must resolve to a List<object>. Otherwise the as-cast yields null and
		// list.Count throws.
		List<object> list = JsonUtil.getMiniObject(FuBenZhanyaoWindow.configData,"star_award."+chapter+"."+(4*type+8)) as List<object>;
		foreach (ToolImage img in imageList) {
			GameObject.Destroy(img.gameObject);
		}
		imageList.Clear ();
		for (int i = 0; i < list.Count; i++) {
			// Each entry must hold at least three values: the id passed to getVoById, then counts,
			// then bind.
			List<object> tempBiao = list[i]as List<object>;
			ToolVO vo = MoreUtil.getVoById(System.Convert.ToString(tempBiao[0]));
			vo.counts = System.Convert.ToInt32(tempBiao[1]);
			vo.bind = System.Convert.ToInt32(tempBiao[2]);
			ToolImage image = UICreate.create<ToolImage>(gameObject,0,0,0);
			image.name = "image"+i;
			image.setSize(PackUtil.packImageWidth,PackUtil.packImageHeight);
			// Cells step 100 units to the right from -150, giving x -150, -50, 50 and so on, on a
			// single row.
			image.setLocation(-150 + i * 100, -20, 0);
			image.setPackImageDepth(3);
			image.cellType = PackConfig.cellClickType.DEFAULT;
			image.Value = vo;
			
			imageList.Add(image);



		}

		updateLabel ();
	}
	
	public override void dispose ()
	{
		if(this!=null)
			GameObject.Destroy(gameObject);
		foreach (ToolImage img in imageList) {
			GameObject.Destroy(img.gameObject);
		}
		imageList.Clear ();
		base.dispose ();
	}
	
	public static ChestAwardDetail getInstance()
	{
		if (instance == null) {
			instance = UICreate.create<ChestAwardDetail>(DataUtils.getWindowUIGo,0,0,0);
			instance.name = "LevelDetail";
			// The panel is placed at a fixed offset of (301, -43) from the window root.
			instance.transform.localPosition = new Vector3(301,-43);
			UIPanel panel = instance.gameObject.AddComponent<UIPanel>();
			panel.depth = PopupUtil.getNewDepth();
		}
		return instance;
	}
}
