/*
 * Shows a horizontally draggable strip of reward cards, one per QitianNode, and lets the player
 * claim the selected node's reward. OnStart loads the activity atlas and OnInitUI builds the fixed
 * widgets, the six award icons and the drag panel. Initdata then reads ActivityManager's
 * QitianList, picks a node range, builds cards with createImageBtn and selects one card. Card
 * clicks, arrow clicks and drag ends all lead to onTabChange, which recentres the panel, enlarges
 * the chosen card, hides distant models and fills the icons and claim button through ToInitdata.
 * lsImageBtns and UIEffects are parallel lists indexed by curindex, and isFourteen shifts that
 * index to node ids by 1 or 8.
 */
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;
using msg;

/// <summary>
/// 激酬
/// </summary>
public class SevendaysignPanel : BasePanel
{
    private DragList dragList;
    private UILabel Mes;
    private Button GetGradereward;
    private UISprite state;
    public UISprite Selected;
	public static SevendaysignPanel instance;
	/// <summary>
	/// Never assigned in the shown code; onAllClick and createImageBtn use their own locals of the
	/// same name.
	/// </summary>
	private QitianNode _QitianNode;

	private ToolVO itemVO;
	private Image bg2;
	public UIAtlas activityAtlas;
	public UISprite TitleName;
	GameObject objItemList;
	UIPanel dragPanel;
	/// <summary>
	/// Panel-local x of the card that was last centred; OnDragEnd compares the final clip x with it
	/// to find the drag direction.
	/// </summary>
	float lastPanelOffX;
	/// <summary>
	/// Index into lsImageBtns and UIEffects of the selected card, not a node id; node id is
	/// curindex + 1, or curindex + 8 when isFourteen.
	/// </summary>
	private int curindex = 0;
	List<UISprite> lsImageBtns;
	/// <summary>
	/// One model object per card, kept in the same order as lsImageBtns so the same index reaches a
	/// card and its model.
	/// </summary>
	List<GameObject> UIEffects;
	/// <summary>
	/// Set while a drag is running (and by Initdata); while true, Update re-checks which models lie
	/// near the clip centre every frame.
	/// </summary>
	bool ischange = false;
	private UISprite LeftBtn;
	private UISprite RightBtn;
	List<PackImage> iconlist;
	UILabel CurDaytxt;
	/// <summary>
	/// True when no node with id 7 or lower has state 0 or 1; the panel then lists only nodes with
	/// id above 7.
	/// </summary>
	private bool isFourteen = false; //判断是否是第7天
	/// <summary>
	/// Mode captured just before a claim request; Initdata rebuilds all cards when the mode has
	/// changed since then.
	/// </summary>
	private bool lastisFourteen = false; //判断是否是第7天
	/// <summary>
	/// True until the first Initdata that builds cards; later calls reuse or rebuild the existing
	/// cards instead.
	/// </summary>
	bool isfrist;
	public UISprite qtdl;

	protected override void OnStart()
    {
		// Set before the atlas load, so other code can reach the panel through instance before
		// OnInitUI has run.
		instance = this;
		base.OnStart();
        this.name = "SevendaysignPanel";
        // OnInitUI runs only after the atlas load finishes, so every widget field stays null until
        // then.
        LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath("activity").Replace("?", ""), OnInitUI);
    }

    /// <summary>
    /// Builds the fixed widgets and ends with Initdata, which needs lsImageBtns, UIEffects and
    /// dragPanel to exist first.
    /// </summary>
    void OnInitUI(LoadParam param)
    {
		activityAtlas = param.uiatlas;
		// The full-size half-transparent backdrop is named CloseBtn, so clicking outside the
		// content closes the panel through OnBtnClick.
		UISprite bg = UICreate.createUISprite(gameObject, "black_bg", 500, -200, OnBtnClick);
		bg.name = "CloseBtn";
		bg.SetDimensions(1500, 1500);
		bg.alpha = 0.5f ;
		bg.depth = 0;

		UISprite bg2 = UICreate.createUISprite(gameObject, "VIP_bg8_close", 925, -40, OnBtnClick);
		bg2.depth = 2;
		
		UISprite bg1 = UICreate.createUISprite(gameObject, "qtdl_bg4", 500, -230, OnBtnClick,activityAtlas);
		bg1.SetDimensions(860, 390);
		bg1.depth = 1;

		UISprite bg3 = UICreate.createUISprite(gameObject, "qtdl_bg3",252,-449, OnBtnClick,activityAtlas);
		bg3.depth = 6;

		UISprite bg4 = UICreate.createUISprite(gameObject, "qtdl_bg3",751,-449, OnBtnClick,activityAtlas);
		bg4.depth = 1;
		bg4.transform.localEulerAngles = new Vector3(0,180,0);
		
		TitleName = UICreate.createUISprite(gameObject, "qtdl_txt2", 500, -12, OnBtnClick,activityAtlas);
		TitleName.depth = 1;

		

		LeftBtn = UICreate.createUISprite(gameObject, "board10", 189, -228, OnLRBtnClick);
		LeftBtn.SetDimensions(216, 338);
		LeftBtn.name = "LeftBtn";
		LeftBtn.depth = depth + 3;

		qtdl = UICreate.createUISprite(LeftBtn.gameObject, "qtdl_txt0", 0, 0, null, activityAtlas);
		qtdl.depth = depth + 4;

		RightBtn = UICreate.createUISprite(gameObject, "board10", 809, -228, OnLRBtnClick);
		RightBtn.SetDimensions(216, 338);
		RightBtn.name = "RightBtn";
		RightBtn.depth = depth + 3;

		UISprite RightBtntext = UICreate.createUISprite(RightBtn.gameObject, "qtdl_txt1", 0, 0, null, activityAtlas);
		RightBtntext.depth = depth + 4;


		// The arrow sprites stay hidden until onTabChange shows one of them for the first or
		// seventh card.
		LeftBtn.gameObject.SetActive(false);
		RightBtn.gameObject.SetActive(false);
		//创建头像
		iconlist = new List<PackImage>();
		// Six icons at 95-pixel steps from x 240; ToInitdata fills one icon per award entry, so a
		// node's award list must not exceed six entries.
		for (var i = 0; i < 6; i++)
		{
			PackImage image = UICreate.createGameObject(gameObject, 240 + i * 95, -470, 10).AddComponent<PackImage>();
			image.setPackImageDepth(10);
			image.gameObject.SetActive(true);
			image.onClick = onTipClick;
			iconlist.Add(image);
		}
		CurDaytxt = UICreate.createLabelType(gameObject, "", 101022, 138, -450, 1, 1, 20);
		CurDaytxt.pivot = UIWidget.Pivot.Top;
		CurDaytxt.effectStyle = UILabel.Effect.Outline;
		CurDaytxt.name = "CurDaytxt";
		CurDaytxt.spacingY = 10;
		CurDaytxt.depth = 10;

		GetGradereward = UICreate.createButton(gameObject, LanUtil.getValue(LanUtil.getValue(310132)), 840, -465, 154, 56, 28);
		GetGradereward.name = "GetGradereward";
		GetGradereward.setDepth(10);
		GetGradereward.onClick = onAllClick;
		GetGradereward.styleName = "ButtonOrange";
		GetGradereward.setSize(150,50);
		GetGradereward.isHaveGetEffect = true;
		//从此往下开始借用替换图库的列表

		UIAtlasImage LeftBtnxz = UICreate.createUIAtlasImage(gameObject, UrlManager.ModuleAtlasPath("gameCopy", "xz"),950, -230,36, 60);
		LeftBtnxz.setDepth(1);
		LeftBtnxz.name = "LeftBtn";
		LeftBtnxz.onClick = OnLRBtnClick;

		UIAtlasImage RightBtnxz = UICreate.createUIAtlasImage(gameObject, UrlManager.ModuleAtlasPath("gameCopy", "xz"),45, -230,36, 60);
		RightBtnxz.transform.localEulerAngles = new Vector3(0,180,0);
		RightBtnxz.setDepth(1);
		RightBtnxz.name = "RightBtn";
		RightBtnxz.onClick = OnLRBtnClick;

		// The drag panel is 860 by 360 and placed at x 500, so content at panel-local x 0 sits in
		// the middle of the 1000-pixel-wide layout.
		objItemList = initDragPanel(gameObject.transform, "", 860, 360, ActivityWindow.instance.getParentDepth(), false, OnDragEnd, OnDragStart);
		objItemList.transform.localPosition = new Vector3(500, -81);
		dragPanel = objItemList.GetComponent<UIPanel>();
		lsImageBtns = new List<UISprite>();
		UIEffects = new List<GameObject>();
		
		state = UICreate.createUISprite(gameObject, "icon-yilingqu", 825, -465, null, null);
		state.gameObject.SetActive(false);
		state.depth = 10;
		// Reset before Initdata so the first call creates the cards.
		isfrist = true;
		Initdata();
	}

	/// <summary>
	/// The icon's GameObject name holds the item id, written by ToInitdata, and is turned back into
	/// an item here.
	/// </summary>
	public void onTipClick(GameObject go)
	{
		ToolVO _vo = MoreUtil.getVoById(go.name);
		ItemDetailUtil.openDetail(PackConfig.cellClickType.GETURL, _vo);
	}

	/// <summary>
	/// An object named LeftBtn advances to the next card and any other object goes back one; both
	/// stop at the list ends. For example, with 7 cards and curindex 6, LeftBtn leaves it at 6.
	/// </summary>
	void OnLRBtnClick(GameObject go)
	{
		// Shrinks every card first so the previously enlarged card returns to its small form
		// before another is enlarged.
		SetlsImageBtnssize();

		if (go.name == "LeftBtn")
		{
			curindex = curindex >= lsImageBtns.Count - 1 ? lsImageBtns.Count - 1 : curindex + 1;
		}
		else
		{
			curindex = curindex <= 0 ? 0 : curindex - 1;
		}
		onTabChange(lsImageBtns[curindex].gameObject);
	}



	void OnBtnClick(GameObject go)
	{
		if (go.name == "CloseBtn" || go.name == "VIP_bg8_close" )
		{
			AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("activity", -1));
		}
	}

	/// <summary>
	/// Card names are their list index, so the parsed name is the new curindex; clicking the card
	/// already selected does nothing.
	/// </summary>
	void ToonTabChange(GameObject go)
	{
		if (curindex == int.Parse(go.name))
			return;
		curindex = int.Parse(go.name);
		onTabChange(go);
	}



	/// <summary>
	/// Card n sits at x = n * 300 in the panel, so for card 2 the panel moves to 500 - 600 = -100
	/// and the clip region centres on x 600, putting that card in the middle.
	/// </summary>
	void onTabChange(GameObject go)
	{
		SetlsImageBtnssize();
		dragPanel.transform.localPosition = new Vector3(500 - (int)go.transform.localPosition.x, dragPanel.transform.localPosition.y);
		lastPanelOffX = (int)go.transform.localPosition.x;
		dragPanel.baseClipRegion = new Vector4(lastPanelOffX, -152, 860, 360);
		SetlsImageBtnssize(int.Parse(go.name));

		// The full reset above hid both side boards, so at most one is shown again: the left one
		// on the first card, the right one on card index 6.
		if (curindex == 0)
		{
			LeftBtn.gameObject.SetActive(true);
		}
		else if (curindex == 6)
		{
			RightBtn.gameObject.SetActive(true);
		}
		// Runs after repositioning so model visibility follows the new clip centre before the
		// icons and button refresh.
		SetEffectshow();
		ToInitdata(curindex);
	}
	/// <summary>
	/// With the default -1 every card is reset to its small sprite, small text and small model
	/// placement, and both side boards are hidden; with an index only that card is enlarged to 380
	/// by 355 and shows its large text and model.
	/// </summary>
	public void SetlsImageBtnssize(int index = -1)
	{
		if (index == -1)
		{
			for (int i = 0; i < lsImageBtns.Count; i++)
			{
				lsImageBtns[i].spriteName = "qtdl_bg2";
				lsImageBtns[i].SetDimensions(220, 329);
				lsImageBtns[i].transform.FindChild("smallshow").gameObject.SetActive(true);
				lsImageBtns[i].transform.FindChild("bigshow").gameObject.SetActive(false);
				LeftBtn.gameObject.SetActive(false);
				RightBtn.gameObject.SetActive(false);
				// UIEffects[i] must exist for each card, so every card built by createImageBtn
				// needs a model entry.
				Setmodelsizep(UIEffects[i].gameObject, 0);
			}
		}
		else
		{
			for (int i = 0; i < lsImageBtns.Count; i++)
			{
				if (i == index)
				{
					lsImageBtns[i].spriteName = "qtdl_bg1";
					lsImageBtns[i].SetDimensions(380, 355);
					lsImageBtns[i].transform.FindChild("smallshow").gameObject.SetActive(false);
					lsImageBtns[i].transform.FindChild("bigshow").gameObject.SetActive(true);
					Setmodelsizep(UIEffects[i].gameObject, 1);
				}
			}
		}

	}
	/// <summary>
	/// Type 1 reads ModelP and ModelS for the enlarged card, any other type reads ModelSP and
	/// ModelSS for the small card. The config key is the model's parent name, which createImageBtn
	/// sets to the node id.
	/// </summary>
	void Setmodelsizep(GameObject go, int type)
	{
		List<object> tmodel;
		List<object> tmodelsize;
		if (type == 1)
		{
			tmodel = JsonUtil.getMiniObject(ActivityManager.GetInstance().GetActivityconfig(), "100000004.Sevendaysign." + go.transform.parent.name + ".ModelP") as List<object>;
			tmodelsize = JsonUtil.getMiniObject(ActivityManager.GetInstance().GetActivityconfig(), "100000004.Sevendaysign." + go.transform.parent.name + ".ModelS") as List<object>;
		}
		else
		{ 
			tmodel = JsonUtil.getMiniObject(ActivityManager.GetInstance().GetActivityconfig(), "100000004.Sevendaysign." + go.transform.parent.name + ".ModelSP") as List<object>;
			tmodelsize = JsonUtil.getMiniObject(ActivityManager.GetInstance().GetActivityconfig(), "100000004.Sevendaysign." + go.transform.parent.name + ".ModelSS") as List<object>;
		}
		
		if (tmodel !=   null)
		{
			// Config arrays hold one entry per career, so career 1 reads the first entry; the
			// second array is read at the same index and is not checked for null.
			List<object> mPos = tmodel[PlayerData.getInstance().data.career - 1] as List<object>;
			List<object> mSize = tmodelsize[PlayerData.getInstance().data.career - 1] as List<object>;
			go.transform.localPosition = new Vector3(int.Parse(mPos[0].ToString()), int.Parse(mPos[1].ToString()), int.Parse(mPos[2].ToString()));
			go.transform.localScale = new Vector3(float.Parse(mSize[0].ToString()), float.Parse(mSize[1].ToString()), float.Parse(mSize[2].ToString()));
		}
	}
	/// <summary>
	/// Builds one card at x = index * 300, where index is id - 1, or id - 8 when isFourteen; for
	/// example id 10 in that mode becomes card 2 at x 600.
	/// </summary>
	void createImageBtn(QitianNode _QitianNode)
	{
		//创建每个按钮

		int index = _QitianNode.id - 1;
		if (isFourteen)
		{
			index = _QitianNode.id - 8;
		}

		UISprite sprite = UICreate.createUISprite(dragPanel.gameObject, "qtdl_bg2", index * 300, -155, ToonTabChange, activityAtlas);
		// Lets a drag that starts on the card move the surrounding panel instead of only firing
		// the card's click.
		sprite.gameObject.AddComponent<UIDragPanelContents>().draggablePanel = objItemList.GetComponent<UIDraggablePanel>();
		// ToonTabChange and onTabChange parse this name back into the card index.
		sprite.name = (index) + "";
		sprite.depth = -1;

		GameObject bgobj = UICreate.createGameObject(sprite.gameObject, 0, 0, 0);
		bgobj.name = "bigshow";

		// Modelid, ModelSP, ModelSS and ModelR are per-career arrays for this node; only Modelid
		// is null-checked, so the other three must exist when it does.
		List<object> tmodel = JsonUtil.getMiniObject(ActivityManager.GetInstance().GetActivityconfig(), "100000004.Sevendaysign." + _QitianNode.id + ".Modelid") as List<object>;
        List<object> tmodelpos = JsonUtil.getMiniObject(ActivityManager.GetInstance().GetActivityconfig(), "100000004.Sevendaysign." + _QitianNode.id + ".ModelSP") as List<object>;
        List<object> tmodelsize = JsonUtil.getMiniObject(ActivityManager.GetInstance().GetActivityconfig(), "100000004.Sevendaysign." + _QitianNode.id + ".ModelSS") as List<object>;
        List<object> tmodelrotation = JsonUtil.getMiniObject(ActivityManager.GetInstance().GetActivityconfig(), "100000004.Sevendaysign." + _QitianNode.id + ".ModelR") as List<object>;

		if (tmodel != null)
		{
			List<object> mPos = tmodel[PlayerData.getInstance().data.career - 1] as List<object>;
			List<object> mSize = tmodelpos[PlayerData.getInstance().data.career - 1] as List<object>;
			List<object> mSizess = tmodelsize[PlayerData.getInstance().data.career - 1] as List<object>;
			List<object> mRotation = tmodelrotation[PlayerData.getInstance().data.career - 1] as List<object>;




			GameObject uiobj1 = UICreate.createGameObject(sprite.gameObject, 0, 0, 0);
			// Named with the node id so Setmodelsizep can read this node's config through the
			// model's parent name.
			uiobj1.name = _QitianNode.id+"";
			UIEffect Model = null;

             // An artifactattack entry loads that model plus an extra effect child; a fashion
             // entry builds a character model through initBody; anything else loads one model. The
             // first two cases then set position, scale and rotation from config.
             if (mPos[0].ToString()== "artifactattack")
             {
                 Model = UICreate.createEffect(uiobj1, UrlManager.ModelPath(mPos[0].ToString(), mPos[1].ToString()), 0f, -90, -100, LoadFinish, true);

                 UIEffect ModelIN = UICreate.createEffect(Model.gameObject, UrlManager.ModelPath("GUI_qilingbi", "effects/mainUI"), 32, 175, 0, LoadFinish, true);
                 ModelIN.transform.localEulerAngles = new Vector3(-18, 110, -4);
                      
                 
                 Model.transform.localPosition = new Vector3(int.Parse(mSize[0].ToString()), int.Parse(mSize[1].ToString()), int.Parse(mSize[2].ToString()));
                 Model.transform.localScale = new Vector3(float.Parse(mSizess[0].ToString()), float.Parse(mSizess[1].ToString()), float.Parse(mSizess[2].ToString()));
                 Model.transform.localEulerAngles = new Vector3(int.Parse(mRotation[0].ToString()), int.Parse(mRotation[1].ToString()), int.Parse(mRotation[2].ToString()));
             }
             else
             {
                 if (mPos[1].ToString() == "fashion")
                 {
                      GameObject models=initBody(mPos[0].ToString(), uiobj1);
                      // The fashion branch adds its model here, and the check below skips that
                      // branch so it is not added twice.
                      UIEffects.Add(models);
                 }
                 else
                 {
                     Model = UICreate.createEffect(uiobj1, UrlManager.ModelPath(mPos[0].ToString(), mPos[1].ToString()), 0, -90, -100, LoadFinish, true);
                     Model.transform.localPosition = new Vector3(int.Parse(mSize[0].ToString()), int.Parse(mSize[1].ToString()), int.Parse(mSize[2].ToString()));
                     Model.transform.localScale = new Vector3(float.Parse(mSizess[0].ToString()), float.Parse(mSizess[1].ToString()), float.Parse(mSizess[2].ToString()));
                     Model.transform.localEulerAngles = new Vector3(int.Parse(mRotation[0].ToString()), int.Parse(mRotation[1].ToString()), int.Parse(mRotation[2].ToString()));
                 }
             }

             if (mPos[1].ToString() != "fashion") if (Model != null) UIEffects.Add(Model.gameObject);
		}

		//大的
		UnityEngine.GameObject prompt = bgobj;

		UICreate.createUISprite(prompt, "qtdl_txt4", -130, 120, null, activityAtlas);

		UISprite titleSprite = null;
		titleSprite = UICreate.createUISprite(prompt, "qtdl_zi1", -140, -135, null, activityAtlas);
		titleSprite.transform.localEulerAngles = new Vector3(0, 0, 20);

		// Below id 11 the title uses sprite qtdl_zi(id + 1), so id 3 gives qtdl_zi4; from 11 it
		// adds qtdl_zi11 and then qtdl_zi(id - 9), so id 13 gives qtdl_zi4 after it.
		if (_QitianNode.id < 11)
		{
			titleSprite = UICreate.createUISprite(prompt, "qtdl_zi" + (_QitianNode.id + 1), -90, -109, null, activityAtlas);
			titleSprite.transform.localEulerAngles = new Vector3(0, 0, 20);

			titleSprite = UICreate.createUISprite(prompt, "qtdl_zi12", -36, -85, null, activityAtlas);
			titleSprite.transform.localEulerAngles = new Vector3(0, 0, 20);
		}
		else
		{
			titleSprite = UICreate.createUISprite(prompt, "qtdl_zi11", -90, -109, null, activityAtlas);
			titleSprite.transform.localEulerAngles = new Vector3(0, 0, 20);

			titleSprite = UICreate.createUISprite(prompt, "qtdl_zi" + (_QitianNode.id + 1 - 10), -40, -86, null, activityAtlas);
			titleSprite.transform.localEulerAngles = new Vector3(0, 0, 20);

			titleSprite = UICreate.createUISprite(prompt, "qtdl_zi12", 13, -66, null, activityAtlas);
			titleSprite.transform.localEulerAngles = new Vector3(0, 0, 20);
		}

        if (_QitianNode.id == 3)
        {
            UISprite newImg = UICreate.createUISprite(prompt, "qtdl_6", 128, -130, null, activityAtlas);
            newImg.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
        }
        else if (_QitianNode.id == 4)
        {
            UISprite newImg = UICreate.createUISprite(prompt, "qtdl_5", 128, -130, null, activityAtlas);
            newImg.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
        }


		UILabel txt = UICreate.createLabelType(prompt, "", 10, 155, 142, 1, 1, 20);
		txt.effectDistance = new Vector2(1.5f, 1.5f);
		txt.pivot = UIWidget.Pivot.Right;
		txt.depth = 5;
		txt.text = JsonUtil.getString(ActivityManager.GetInstance().GetActivityconfig(), "100000004.Sevendaysign." + _QitianNode.id + ".BigMes");
		// The large content starts hidden; SetlsImageBtnssize switches between it and the small
		// content below when the card is selected.
		prompt.SetActive(false);

		//小的


		GameObject promptsmall = UICreate.createGameObject(sprite.gameObject, 0, 0, 0);
		promptsmall.name = "smallshow";

		UISprite smallImg = UICreate.createUISprite(promptsmall, "qtdl_txt4", -58, -93, null, activityAtlas);
		smallImg.transform.localScale = new UnityEngine.Vector3(0.6f, 0.6f, 1);

		UILabel smalltxt = UICreate.createLabelType(promptsmall, "", 101, -10, -98, 1, 1, 20);
		smalltxt.pivot = UIWidget.Pivot.TopLeft;
		smalltxt.depth = 5;
		smalltxt.spacingY = 10;
		smalltxt.effectStyle = UILabel.Effect.Outline;
		smalltxt.text = JsonUtil.getString(ActivityManager.GetInstance().GetActivityconfig(), "100000004.Sevendaysign." + _QitianNode.id + ".SmallMes");

		UILabel smalltxt2 = UICreate.createLabelType(promptsmall, "", 101022, 0, 135, 1, 1, 20);
		smalltxt2.effectStyle = UILabel.Effect.Outline;
		smalltxt2.text = string.Format(LanUtil.getValue(LanUtil.getValue(310133)), _QitianNode.id);

		// Added last, so lsImageBtns keeps the order of the list passed from Initdata, matching
		// the order models were added to UIEffects.
		lsImageBtns.Add(sprite);

	}

	/// <summary>
	/// Turns the card index into a config key: index + 1, or index + 8 when isFourteen, so card 2
	/// in that mode reads node 10's award list.
	/// </summary>
	public void ToInitdata(int index)
	{
		//设置数据
		for (int i = 0; i < iconlist.Count; i++)
		{
			// All icons are hidden first so icons left over from a node with more awards do not
			// stay visible.
			iconlist[i].gameObject.SetActive(false);
		}

		if (isFourteen)
		{
			index = index + 7;
		}
		
		var data = JsonUtil.getMiniObject(ActivityManager.GetInstance().GetActivityconfig(), "100000004.Sevendaysign." + (index + 1) + ".award") as List<object>;

		if (data != null)
		{

		    List<object> qitianAward = data[PlayerData.getInstance().data.career - 1] as List<object>;
		    if (qitianAward != null)
		    {
		        for (int i = 0; i < qitianAward.Count; i++)
		        {
		            var _qitianAward = qitianAward[i] as List<object>;

		            iconlist[i].Value = MoreUtil.getVoById(_qitianAward[0].ToString());
		            iconlist[i].counts = int.Parse(_qitianAward[1].ToString());
		            iconlist[i].name = _qitianAward[0].ToString();
		            iconlist[i].gameObject.SetActive(true);
		            iconlist[i].SetHotActive(true, 0.8f, "tab_bq1", "외형", -11, 11, -2, 25);
		            iconlist[i].setHoteffActive(true, LoadFinish, 1);
		        }
		    }
		}

        CurDaytxt.text = string.Format(LanUtil.getValue(LanUtil.getValue(310134)), index + 1);

		// Looks up the node from curindex rather than the index argument, so callers are expected
		// to pass curindex.
		QitianNode _qi = GetQitianNodebyindex(curindex);
		// State 2 shows the stamp sprite in place of the claim button; the button's enabled state
		// then follows setButtonstate.
		state.gameObject.SetActive(_qi.state == 2);
		GetGradereward.gameObject.SetActive(_qi.state != 2);

		if (_qi.state != 2)
		{
			GetGradereward.addGetEffect();
		}
		else
		{
			GetGradereward.delectGetEffect();
		}

		setButtonstate(_qi);
	}

	/// <summary>
	/// Callback for every model and icon effect so they draw at a fixed render queue and are
	/// clipped by the drag panel.
	/// </summary>
	void LoadFinish(GameObject go)
	{
		EffectUtil.SetRenderQueue(go.transform, 3450);
		EffectUtil.SetClip(go);
	}



    //UIDraggablePanel的监听事件，开始拖动
	void OnDragStart()
	{
		// Cards shrink as soon as a drag starts, and OnDragEnd reads ischange to tell a real drag
		// from a plain release.
		ischange = true;
		SetlsImageBtnssize();
	}

	public void Update()
	{

		//用于还原最长与最宽
		if (ischange)
		{
			SetEffectshow();
		}

	}

	/// <summary>
	/// Shows a model only when its card lies within 360 of the clip centre. With the centre at 600,
	/// cards at 300, 600 and 900 stay visible while cards at 0 and 1200 (600 away) are hidden.
	/// </summary>
	void SetEffectshow()
	{
		if (lsImageBtns != null && UIEffects != null)
		{
			for (int i = 0; i < lsImageBtns.Count; i++)
			{
				var dx = dragPanel.baseClipRegion.x - lsImageBtns[i].transform.localPosition.x;
				if (dx > 360 || dx < -360)
				{
					UIEffects[i].gameObject.SetActive(false);
				}
				else
				{
					UIEffects[i].gameObject.SetActive(true);
				}
			}
		}
	}

    //拖動結束
	void OnDragEnd()
	{
		// Without a recorded drag start the release only recentres the current card.
		if (ischange == false)
		{
			onTabChange(lsImageBtns[curindex].gameObject);
			return;
		}
		ischange = false;
		// A positive value means the clip region ended right of the last centred card, which
		// advances curindex by one; otherwise it goes back one, clamped to the list ends.
		float endX = dragPanel.finalClipRegion.x - lastPanelOffX;
		if (endX > 0) //判斷是往左拉還是往右拉
		{
			curindex = curindex >= lsImageBtns.Count - 1 ? lsImageBtns.Count - 1 : curindex + 1;
		}
		else
		{
			curindex = curindex <= 0 ? 0 : curindex - 1;
		}
		onTabChange(lsImageBtns[curindex].gameObject);
	}

	//初始化拖動面板
	public GameObject initDragPanel(Transform parent, string name, float sizeX, float sizeY, int depth, bool isRestrict = true, UIDraggablePanel.OnDragFinished onDragEnd = null, UIDraggablePanel.OnDragStart onDragStart = null)
	{
		GameObject m_dragPanel = new GameObject();
		m_dragPanel.name = "DragPanel";
		m_dragPanel.transform.parent = parent;
		m_dragPanel.transform.localPosition = new Vector3(0, 0, 0);
		m_dragPanel.transform.localScale = Vector3.one;

		UIDraggablePanel panel = m_dragPanel.AddComponent<UIDraggablePanel>();
		UIPanel clipPanel = m_dragPanel.GetComponent<UIPanel>();
		panel.restrictWithinPanel = false;
		clipPanel.clipping = UIDrawCall.Clipping.SoftClip;
		clipPanel.clipOffset = new Vector2(0, 0);
		clipPanel.clipSoftness = new Vector2(4, 4);
		clipPanel.baseClipRegion = new Vector4(0, -152, sizeX, sizeY);
		clipPanel.depth = depth + 2;
		// Only horizontal drag moves the content, and with no momentum or drag effect the panel
		// stops where released, so OnDragEnd can snap it to a card.
		panel.scale = new Vector3(1, 0, 0);
		panel.momentumAmount = 0;
		panel.dragEffect = UIDraggablePanel.DragEffect.None;
		panel.disableDragIfFits = true;
		panel.restrictWithinPanel = isRestrict;
		panel.onDragFinished = onDragEnd;
		panel.onDragStart = onDragStart;
		return m_dragPanel;
	}

	/**
     * clickItem物品回调
     */
	void onClickHandler(GameObject go)
	{
		// A second click on an already selected cell opens the item detail; otherwise the cell
		// stored in ActivityManager is deselected and cleared before this one is marked.
		if (Selected.gameObject.activeSelf)
		{
			ItemDetailUtil.openDetail(PackConfig.cellClickType.DEFAULT, itemVO);
            
		}
		else
		{
			
			if (ActivityManager.GetInstance()._SevendaysignCell != null)
			{
				ActivityManager.GetInstance()._SevendaysignCell.Selected.gameObject.SetActive(false);
			}
			ActivityManager.GetInstance()._SevendaysignCell = null;
			Selected.gameObject.SetActive(true);
		}
	}


	public void onAllClick(GameObject go)
	{
		// State 2 shows a fixed message, state 0 shows a message built from the nearest reached
		// node, and any other state sends S_getQitianAward with the node id.
		QitianNode _QitianNode = GetQitianNodebyindex(curindex);
        switch (_QitianNode.state) 
        {
			case 2:
				FloatTextControl.addCenterMulti(LanUtil.getValue(266101));
				break;
			case 0:
				
	            int maxnum = 0;
	            // maxnum ends as the id of the last node in list order whose state is 1 or 2. For
	            // example, isFourteen with curindex 3 and maxnum 9 gives node 11 and a gap of 2.
	            for (int i = 0; i < ActivityManager.GetInstance().QitianList.nodeList.Count; i++)
		        {
			            var QitianNode = ActivityManager.GetInstance().QitianList.nodeList[i];
						if (QitianNode.state == 1 || QitianNode.state == 2)
						{
							maxnum = QitianNode.id;
						}
					
		        }
	            FloatTextControl.addCenterMulti(string.Format(LanUtil.getValue(LanUtil.getValue(310135)), isFourteen ? curindex + 8 : curindex + 1, isFourteen ? curindex + 8 - maxnum : curindex + 1 - maxnum));
				break;
			default:
				// Recorded before the request so the next Initdata can tell whether the claim
				// switched the node range.
				lastisFourteen = isFourteen;
				AppFacade.getInstance().SendNotification("S_getQitianAward", _QitianNode.id);

				break;
        }
	}

	


	//设定按钮状态
	public void setButtonstate(QitianNode QitianNode)
	{
		// Only state 1 enables the button and shows its effect; every other state greys it out.
		if (QitianNode.state == 1)
		{
			GetGradereward.enable = true;
			GetGradereward.addGetEffect();  //添加领取伸特效
			GetGradereward.SetBtnGray(false);
		}
		else
		{
			GetGradereward.enable = false;
			GetGradereward.delectGetEffect();  
			GetGradereward.SetBtnGray(true);
		}
	}

	/// <summary>
	/// Returns without effect until both the node list and the card list exist. It picks the node
	/// range, chooses the starting card, builds or rebuilds cards, and selects one through
	/// onTabChange.
	/// </summary>
	public void Initdata()
	{
		if (ActivityManager.GetInstance().QitianList != null && lsImageBtns != null)
		{
			List<QitianNode> list = new List<QitianNode>();

			//判断列表里面的可领奖励有没有7-14 ，有就说明要用新处理，没有就16天循序处理，
			isFourteen = true;

			// Any node with id 7 or lower in state 0 or 1 keeps the first range; only when all of
			// them are in other states do ids above 7 take over.
			foreach (var item in ActivityManager.GetInstance().QitianList.nodeList)
			{

				if (item.id <= 7)
				{
					if (item.state == 1 || item.state == 0)
					{
						isFourteen = false;
					}
				}
			}

			//修复取1-16的时候，多取7-16的判定。
			curindex = 0;
			// curindex becomes the card of the last state-1 node in the chosen range, or stays 0
			// when none is in state 1; for example node 10 in state 1 with isFourteen gives
			// curindex 2.
			for (int i = 0; i < ActivityManager.GetInstance().QitianList.nodeList.Count; i++)
			{
				var QitianNode = ActivityManager.GetInstance().QitianList.nodeList[i];
				if (isFourteen)
				{
					if (QitianNode.id > 7)
					{
						if (QitianNode.state == 1)
						{
							curindex = QitianNode.id - 8;
						}
						list.Add(QitianNode);
					}
				}
				else
				{
					if (QitianNode.id < 8)
					{
						if (QitianNode.state == 1)
						{
							curindex = QitianNode.id - 1;
						}
						list.Add(QitianNode);
					}
				}
			}

			//定位处理
			for (int i = 0; i < ActivityManager.GetInstance().QitianList.nodeList.Count; i++)
			{
				var QitianNode = ActivityManager.GetInstance().QitianList.nodeList[i];
				//判断是否是7-16，自动滚动到16
				if (isFourteen)
				{
					//特殊判定,已完成终极奖励时不触犯判定.
					if(curindex == 0 && ActivityManager.GetInstance().QitianList.nodeList[7].state == 2)
					{
						if (QitianNode.id > 7)
						{
							if (QitianNode.state == 0)
							{
								curindex = QitianNode.id - 8;
								break;
							}
						}
					}
				}
				else
				{
					// Same rule for the first range: when the first entry is in state 2, the first
					// node in state 0 with id below 8 is selected.
					if (curindex == 0 && ActivityManager.GetInstance().QitianList.nodeList[0].state == 2)
					{
						//修复取1-16的时候，多取7-16的判定。
						if (QitianNode.id < 8)
						{
							if (QitianNode.state == 0)
							{
								curindex = QitianNode.id - 1;
								break;
							}
						}
					}
				}
			}

			// Title and left-board text sprites follow the chosen range.
			TitleName.spriteName = isFourteen ? "qtdl_txt3" : "qtdl_txt2";
			qtdl.spriteName = isFourteen ? "qtdl_txt5" : "qtdl_txt0";

			if (isfrist)
			{
				isfrist = false;
				for (int i = 0; i < list.Count; i++)
				{
					createImageBtn(list[i]);
				}
			}
			else
			{
				// Cards are rebuilt only when the range changed since the last claim; otherwise
				// the existing cards are just reset to small.
				if (lastisFourteen != isFourteen)
				{
					for (int i = 0; i < lsImageBtns.Count; i++)
					{
						Destroy(lsImageBtns[i].gameObject);
						Destroy(UIEffects[i].gameObject);
					}

					lsImageBtns.Clear();
					UIEffects.Clear();

					for (int i = 0; i < list.Count; i++)
					{
						createImageBtn(list[i]);
					}
				}
				else
				{
					SetlsImageBtnssize();
				}
            }

			//刷新按钮位置、状态

			ischange = true;

			// Needs at least one card; curindex comes from node ids and must be below the number
			// of cards built.
			onTabChange(lsImageBtns[curindex].gameObject);

		}
	}

	/// <summary>
	/// Converts a card index to a node id in the same way as ToInitdata and returns the matching
	/// node, or a new empty QitianNode when no id matches.
	/// </summary>
	private QitianNode GetQitianNodebyindex(int index)
	{
		index = isFourteen ? index + 8 : index + 1;
        QitianNode QitianNode = new QitianNode();
        for (int i = 0; i < ActivityManager.GetInstance().QitianList.nodeList.Count; i++)
        {
            var item = ActivityManager.GetInstance().QitianList.nodeList[i];
            if (item.id == index)
            {
                QitianNode = item;
            }
        }
        return QitianNode;
    }


	/// <summary>
	/// Clears the static instance so later lookups do not reach a destroyed panel, then releases
	/// the atlas resource before the base cleanup.
	/// </summary>
	public override void dispose()
	{
		instance = null;
		LoadManager.getInstance().removeResource(UrlManager.ModelPath("activityAtlas", "uiatlas"));
		base.dispose();
	}


	public void OnDestroy()
	{
		dispose();
	}

	/// <summary>
	/// Builds a UI character from the player's current data, with the fashion list for itemId, on a
	/// new child of go. That child, not the character object, is what createImageBtn stores in
	/// UIEffects.
	/// </summary>
	private GameObject initBody(string itemId, GameObject go)
	{
		UsData _UsData = new UsData();
		_UsData.fashionList = FashionManager.GetInstance().GetFashionList(itemId, 1);
		_UsData.occCareer = PlayerData.getInstance().data.occCareer;
		_UsData.srcCid = PlayerData.getInstance().data.srcCid;
		_UsData.category = PlayerData.getInstance().data.category;
		_UsData.nickname = "";
		_UsData.hp = 1;
		_UsData.isShowFahion = true;
        _UsData.talismanId = PlayerData.getInstance().data.talismanId;
        _UsData.talismanGrade = PlayerData.getInstance().data.talismanGrade;
        _UsData.IsUI = true;
		_UsData.dir = 0;
		GameObject modol = UICreate.createGameObject(go, 0, 0, 0);
		RotationPlayer fa = new RotationPlayer(modol.gameObject, "", _UsData);
		fa.setColliderSize(0, 0);

		return modol;
	}
}
