/*
 * Popup panel that shows one stage's title, a formatted description with time text, and two reward
 * cells, all built from a dictionary of stage data. getInstance creates the single panel under the
 * window root with its own UIPanel. showWindow stores the data, formats the strings and rebuilds
 * the reward cells. updateLabel copies the strings into the labels once they exist, because Start
 * may run after showWindow. Enter either shows a notice for a stage already passed or stores
 * chapter and level in FuBenUtil and sends "sExchallengeFuben". Enter and the close button both
 * end by disposing the panel.
 */
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;

/// <summary>
/// 关卡副本详细信息
/// </summary>
public class LevelDetail : BasePanel
{
	private static LevelDetail instance;

	private string titleStr;
	private string explainStr;
	private string awardStr;

	private UILabel lblTitle;
	private UILabel lblExplain;
	private UILabel lblAward;

	private UISprite bg;
	private UISprite titleBg;
	private UISprite fillBg;
	private UISprite frame;

	private Button btnEnter;
	private Button btnClose;

	List<ToolImage> imageList = new List<ToolImage>();

	Dictionary<string,object> currChapterData;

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
		bg.SetDimensions (390, 333);

		lblTitle = UICreate.createLabel (gameObject, "", -54, 131, 100, 30, 20);
		lblTitle.name = "lblTitle";
		lblTitle.effectStyle = UILabel.Effect.None;
		lblTitle.depth = 2;

		lblExplain = UICreate.createLabel (gameObject, "", -165, 47, 100, 30, 20);
		lblExplain.effectStyle = UILabel.Effect.None;
		lblExplain.spacingY = 2;
		lblExplain.depth = 2;
		lblAward = UICreate.createLabel (gameObject, "", -165, -42, 100, 30, 20);
		lblAward.effectStyle = UILabel.Effect.None;
		lblAward.color = Color.black;
		lblAward.depth = 2;

		titleBg = UICreate.createUISprite(gameObject, "titleBg4", 0, 131);
		titleBg.SetDimensions (300, 33);
		titleBg.depth = 1;
		fillBg = UICreate.createUISprite(gameObject, "defaultBaseboard2", 0, 0);
		fillBg.SetDimensions (366, 306);
		frame = UICreate.createUISprite(gameObject, "defaultBaseboard6", 0, 47);
		frame.SetDimensions (348, 114);

		btnEnter = UICreate.createButton (gameObject, LanUtil.getValue(107813), 114, -104);
		btnEnter.setSize (105, 50);
		btnEnter.onClick = enter;


		btnClose = UICreate.createButton (gameObject, "", 189, 162);
		btnClose.name = "closeButton";
		btnClose.setSize (73,72);
		btnClose.isClickSound = false;
		btnClose.styleName = "closeButton";
		btnClose.setDepth (2);

		UIEventListener event_forTU = UIEventListener.Get (btnClose.gameObject);
		event_forTU.onClick = delegate(GameObject go) {
			dispose ();
		};
		
		
		// Strings filled by an earlier showWindow are applied here, because the labels did not
		// exist when it ran.
		updateLabel ();
	}

	void enter(GameObject go)
	{
        //章节已打开 判断是否已通关
        if ((int)currChapterData["is_passed"] == 1)
        {
            //已通关
            OperateAlert.getInstance().show(LanUtil.getValue("102349"));
            dispose();
        }
        else
        {
            // The list that is sent is the fixed 20300 followed by chapter and level, the same two
            // values just stored in FuBenUtil.
            FuBenUtil.chapter = (int)currChapterData["chapter"];
            FuBenUtil.piece = (int)currChapterData["level"];
            AppFacade.getInstance().SendNotification("sExchallengeFuben", new List<int> { 20300, (int)currChapterData["chapter"], (int)currChapterData["level"] });
            dispose();
        }
	}

	void updateLabel ()
	{
		if (lblTitle != null) {
			lblTitle.text = titleStr;
		}
		if (lblExplain != null) {
			lblExplain.text = explainStr;
		}
		if (lblAward != null) {
			lblAward.text = awardStr;
		}
	}

	public void showWindow (GameObject p,Dictionary<string,object> _currChapterData)
	{
		currChapterData = _currChapterData;
		// The dictionary must hold "guanka" as a string and "is_passed" as a boxed int. These are
		// direct casts, unlike the Convert calls used for "lvl", "bind0" and "bind1".
		titleStr = (string)_currChapterData["guanka"];

		int bestTick = 0;
        string color = "{0}";
        // When the player's level is below the stage's "lvl", that value is wrapped in NGUI color
        // markup and renders red.
        if (PlayerData.getInstance().data.lvl < System.Convert.ToInt32(_currChapterData["lvl"])) color = "[ff0000]{0}[-]";
		// "best_tick" is optional; when it is missing, bestTick stays 0 and the second text is
		// used.
		if (_currChapterData.ContainsKey("best_tick"))
			bestTick = System.Convert.ToInt32 (_currChapterData["best_tick"]);

		// Because + binds tighter than ?:, the "0" prefix belongs only to the last branch. Seconds
		// become minutes:seconds with the seconds zero-padded, so 125 gives "02:05".
		string tick = (int)_currChapterData["is_passed"] == 0 ? LanUtil.getValue(108030) :
					  bestTick == 0 ? LanUtil.getValue("102351") : "0" 
					  + bestTick / 60 + ":"
					  + ((bestTick % 60 > 9) ? ""+bestTick % 60 : "0" + bestTick % 60);

		explainStr = string.Format(LanUtil.getValue(108025),
                                        _currChapterData["battle"],
                                        string.Format(color, _currChapterData["lvl"]),
				                       	tick);
        awardStr = LanUtil.getValue(108026) + LanUtil.getValue(108027);

		// Old reward cells are destroyed before new ones are made, so reopening the panel with
		// other data does not stack images.
		foreach (ToolImage img in imageList) {
			GameObject.Destroy(img.gameObject);
		}
		imageList.Clear ();
		
		// Exactly two rewards are read, from award0/bind0 and award1/bind1; a missing key makes
		// the dictionary indexer throw.
		for (int i=0;i<2;i++) {
			ToolVO vo = MoreUtil.getVoById((string)currChapterData["award"+i]);
			vo.bind= System.Convert.ToInt32(currChapterData["bind"+i]);
			
			ToolImage image = UICreate.create<ToolImage>(gameObject,0,0,0);
			image.name = "image"+i;
			image.isCountLabelShow = false;
			image.setSize(PackUtil.packImageWidth,PackUtil.packImageHeight);
			// This places the two cells at x -127 and -3.
			image.setLocation(-127 + i * 124, -101, 0);
			image.setPackImageDepth(3);
			image.cellType = PackConfig.cellClickType.DEFAULT;
			image.Value = vo;
			
			imageList.Add(image);
		}

        updateLabel();
	}

	public override void dispose ()
	{
		// On a MonoBehaviour, this!=null uses Unity's overloaded comparison, which is false once
		// the object is destroyed, so a second Destroy is skipped.
		if(this!=null)
			GameObject.Destroy(gameObject);
		base.dispose ();
	}

	public static LevelDetail getInstance()
	{
		if (instance == null) {
			instance = UICreate.create<LevelDetail>(DataUtils.getWindowUIGo,0,0,0);
			instance.name = "LevelDetail";
			UIPanel panel = instance.gameObject.AddComponent<UIPanel>();
			// The panel sits ten above the depth that PopupUtil.getNewDepth returns, so it draws
			// over panels given that depth.
			panel.depth = PopupUtil.getNewDepth() + 10;
		}
		return instance;
	}
}
