/*
 * Builds the layout shared by the artifact panels: a rotating model, an exp bar, two titles, three
 * item slots with a selection frame, add-exp buttons and a pulsing double-bonus badge. Subclasses
 * set type and redPointNames before calling OnStart, then call UpdateData. UpdateData routes to
 * SealData or BreakSealData, and both end in UpdateBaseData, which refreshes the model, the bar
 * and the item counts and reselects an item. The selected item id lives in sprSelected's object
 * name: OnClickItem writes it and OnClickAddExp parses it back. Button clicks become notifications
 * whose names ArtifactCommand switches on.
 */
using UnityEngine;
using AssemblyCSharp;
using msg;
using System.Collections.Generic;


public class ArtifactBasePanel : BasePanel
{
	protected StyleProgressBar progressBar;
	protected RotationModel ratationModel;

	protected UILabel labExpDesc;
	protected UILabel labTitle1;
	protected UILabel labTitle2;

	protected ToolImage[] toolItems;

	protected UILabel labItemDesc;

	protected Button btnAutoAddExp;
	protected Button btnAddExp;
	protected UISprite sprSelected;

	private GameObject modelContainer;
	private UIEffect effSuo;
	protected UIEffect effModel;
	private List<UIEffect> effExpList;

	/// <summary>
	/// This is the last VO shown. Subclass UpdateData reads its exp and grade before replacing it,
	/// to detect changes.
	/// </summary>
	protected ArtifactVO curVO;

	protected string itemid;

	protected string[] bgName = new string[] { "bg_artifactHP", "bg_artifactAttack", "bg_artifactCrit" };
	protected Vector3[] effRotations = new Vector3[] { new Vector3(0,0,0), new Vector3(0,0,0), new Vector3(0,0,0) };

	protected string[] redPointNames;

	/// <summary>
	/// Set by the model's load callback. After that, PlayModelEffect calls LoadFinishModel again.
	/// </summary>
	protected bool loadedFinishModel = false;

	/// <summary>
	/// Subclasses set this: 1 for HP, 2 for attack, 3 for crit. It is sent as the type in every
	/// request.
	/// </summary>
	protected uint type = 1;
	/// <summary>
	/// Index of the selected slot, or -1 for none. OnClickItem compares it with the clicked slot to
	/// detect a second click.
	/// </summary>
	protected int itemIndex = -1;

	/// <summary>
	/// Subclass UpdateData returns early until this is true, because the widgets it touches do not
	/// exist yet.
	/// </summary>
	protected bool isCreated = false;

	protected override void OnStart()
	{
		base.OnStart();

		effExpList = new List<UIEffect>();

		UISprite board = UICreate.createUISprite(this.gameObject, "board2", 435, -230);
		board.SetDimensions(840, 440);
		board.depth = 0;

		Image picModelBg = UICreate.createImage(this.gameObject, UrlManager.GetImagesPath("bg/bgdb_4.png"), 358, -175, 400, 300);
		picModelBg.setDepth(-2);
		picModelBg.setEnable(false);

		UISprite sprLongXian = UICreate.createUISprite(this.gameObject, "window_jiange", 515, -230);
		sprLongXian.SetDimensions(40, 440);
		sprLongXian.depth = 0;

		Image img = UICreate.createImage(this.gameObject, UrlManager.GetImagesPath("bg/bgdb_3.png"), 365, -346, 292, 73);
		img.enable = false;

		modelContainer = UICreate.createGameObject(this.gameObject, 375, -360, 0);
		ratationModel = UICreate.createRotationModel(modelContainer, "", 0, 0, 0);
		ratationModel.SetLocation(0f, 0f, -130f);
		ratationModel.setColliderSize(0f, 0f, 0f);
		// The model starts with an empty path. UpdateBaseData loads the real model, and this
		// callback runs when it finishes.
		ratationModel.loadFinishCallback = this.LoadFinishModel;

		GameObject progressParent = UICreate.createGameObject(this.gameObject, 355, -407);

		progressBar = UICreate.create<StyleProgressBar>(progressParent);
		progressBar.styleName = "ProgressBarInfoExp";
		progressBar.setDepth(NGUITools.CalculateNextDepth(this.gameObject));
		progressBar.setBgSize(316, 26);
        progressBar.setFgSize(314, 19);
		progressBar.setFgPosition(-156, 0);

		progressBar.setValue(1);

		labExpDesc = UICreate.createLabelType(progressParent, "", 107024, -166, 0, 1, 1, 20);
		labExpDesc.effectStyle = UILabel.Effect.None;
		labExpDesc.pivot = UIWidget.Pivot.Right;

		//右面基础数据

		GameObject right = UICreate.createGameObject(this.gameObject, 675, -15);

		labTitle1 = createTitle(right, "", 25, -42);
		labTitle2 = createTitle(right, "", 25, -210);

		GameObject downParent = UICreate.createGameObject(right, -80, -290);

		// Three slots. UpdateBaseData indexes them by curVO.items, so the VO must list at most
		// three items.
		toolItems = new ToolImage[3];

		for (int i = 0; i < toolItems.Length; i++)
		{
			ToolImage toolItem = UICreate.create<ToolImage>(downParent, 100 * i);
			toolItem.setSize(PackUtil.packImageWidth, PackUtil.packImageHeight);
			toolItem.onClick = OnClickItem;
			// The slot index is stored as the object name so OnClickItem can parse it back into
			// itemIndex.
			toolItem.transform.name = i.ToString();
			toolItems[i] = toolItem;
		}

		labItemDesc = UICreate.createLabel(downParent, "", -41, -70, 100, 30);
		labItemDesc.fontSize = 24;

		// The frame is parked far off-screen until OnClickItem reparents it onto a slot.
		sprSelected = UICreate.createUISprite(this.gameObject, "frame_xuanzhong", 9999, 9999);
		sprSelected.SetDimensions(98, 98);
		sprSelected.depth = 10;

		btnAddExp = UICreate.createButton(this.gameObject, "", 775, -482, 154, 56);
		btnAddExp.onClick = OnClickAddExp;
		btnAddExp.effectStyle(UILabel.Effect.None, Color.white);
		btnAddExp.FontSize = 24;

		btnAutoAddExp = UICreate.createButton(this.gameObject, "[82460a]" + LanUtil.getValue( LanUtil.getValue(310182)), 613, -482, 154, 56);
		btnAutoAddExp.onClick = OnClickAutoAddExp;
		// Hidden at start. UpdateData shows it once the grade reaches 1.
		btnAutoAddExp.gameObject.SetActive(false);
		btnAutoAddExp.effectStyle(UILabel.Effect.None, Color.white);
		btnAutoAddExp.FontSize = 24;

		isCreated = true;
        // The double-bonus badge starts hidden. SetDoubleBonusState decides whether to show it.
        parent = UICreate.createGameObject(this.gameObject, 900, -350);
        doubleBonusBG = UICreate.createUISprite(parent, "z-xuanz5", 0, 0);
        doubleBonusBG.transform.localEulerAngles = new Vector3(0, -180, -90);
        doubleBonusBG.SetDimensions(220, 170);
        doubleBonusBG.depth = 1;
        parent.gameObject.SetActive(false);

        UILabel doubleBonusBGItem = UICreate.createLabel(parent, LanUtil.getValue("295015"), -53, 65, 100, 30, 18);
        doubleBonusBGItem.applyGradient = true;
        doubleBonusBGItem.gradientBottom = new Color(1, 225f / 255, 55f / 255);
        doubleBonusBGItem.gradientTop =  new Color(1,240f  / 255, 215f  / 255);
        doubleBonusBGItem.depth = doubleBonusBG.depth + 1;
        doubleBonusBGItem.spacingY = 5;

        useCount = UICreate.createLabel(parent, "", -50, 8, 100, 30, 15);
        useCount.depth = doubleBonusBG.depth + 1;
        useCount.overflowMethod = UILabel.Overflow.ResizeHeight;
        useCount.width = 130;
        useCount.spacingY = 5;
        UILabel useCountTips = UICreate.createLabel(parent, LanUtil.getValue("295023"), -50, -55, 100, 30, 15);
        useCountTips.overflowMethod = UILabel.Overflow.ResizeHeight;
        useCountTips.depth = doubleBonusBG.depth + 1;
        useCountTips.width = 120;
        // This must run after useCount exists, because subclass overrides write into it.
        SetDoubleBonusState();
        useCountTips.spacingY = 3;
       
	}
    /// <summary>
    /// Shows the badge only when the manager's state is on and entry 1 of grownDoubleList has a
    /// nonzero state. It returns whether the badge is shown so overrides know to fill the counts.
    /// The ping-pong tween between x 900 and 910 is created once and only re-enabled on later
    /// calls.
    /// </summary>
    public virtual bool SetDoubleBonusState() 
    {
        douleData = GrownDoubleManager.GetInstance();
        if (douleData.state == false || douleData.grownDoubleList[1].state == 0)
        {
            parent.gameObject.SetActive(false);
            return false;
        }
        else
        {
            parent.gameObject.SetActive(true);
            if (tweenPosition == null)
            {
                tweenPosition = parent.AddComponent<TweenPosition>();
                tweenPosition.from = new Vector3(900, -350);
                tweenPosition.to = new Vector3(910, -350);
                tweenPosition.style = UITweener.Style.PingPong;
            }
            else
                tweenPosition.enabled = true;
        }
        return true;

    }

	void OnClickAutoAddExp(GameObject go)
	{
		AppFacade.getInstance().SendNotification(CommandName.sArtifactAddExpAuto, (int)type);
	}

	/// <summary>
	/// Called by the model loader with the loaded object. It shows the child named by
	/// curVO.neweffname only when the grade is not 0. A null argument only sets the flag.
	/// </summary>
	private void LoadFinishModel(GameObject go)
	{
		loadedFinishModel = true;

		if (go == null)
			return;

		Transform t = go.transform;

		Transform effModelBottom = t.FindChild(curVO.neweffname);

		if (effModelBottom != null)
		{
			effModelBottom.gameObject.SetActive(curVO.grade != 0);
		}
	}

	/// <summary>
	/// Runs each time the panel is enabled and destroys any exp fly effects still alive. The list
	/// is null until OnStart runs.
	/// </summary>
	public void OnEnable()
	{
		if (effExpList == null)
			return;

		for (int i = 0; i < effExpList.Count; i++)
		{
			Destroy(effExpList[i].gameObject);
		}

		effExpList.Clear();
	}

	protected virtual void OnClickAddExp(GameObject go)
	{
		addShenbingExp data = new addShenbingExp();
		// This needs a selected item, so the frame name holds a numeric id. Otherwise double.Parse
		// throws.
		data.itemId = double.Parse(sprSelected.transform.name);
		ArtifactManager.GetInstance().sprSelectedItemId = sprSelected.transform.name;
		data.type = type;

		// For crit (type 3) without isBuyBox, the counts of all items are summed. If the sum is
		// zero, the charge window opens instead of sending the request.
		if(type == 3 && ChargeData.getInstance().isBuyBox == false)
		{
			int itemNum = 0;
			for(int i=0; i<curVO.items.Length; i++)
			{
				itemNum+=(int)(PackListUtil.getInstance().getDragInfoVO(curVO.items[i]).counts);
			}
			if(itemNum == 0)
			{
				AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("ChargeWindow", 0,0,null,1));
				return;
			}
		}
		AppFacade.getInstance().SendNotification(CommandName.sArtifactAddExp, data);
	}

	protected virtual void OnClickBreakSeal(GameObject go)
	{
		Int data = new Int();
		data.val = (int)type;
		AppFacade.getInstance().SendNotification(CommandName.sArtifactOpen, data);
	}

	/// <summary>
	/// Shows the item's name, moves the frame onto the slot and records the item id on the frame
	/// and in ArtifactManager. Clicking the same slot twice in a row opens the item detail.
	/// </summary>
	protected void OnClickItem(GameObject go)
	{
		ToolImage tool = go.GetComponent<ToolImage>();

		ToolVO toolVO = tool.Value as ToolVO;

		labItemDesc.text = LanUtil.getValue( 113001) + ToolUtil.getItemNameWithColor(toolVO);
		labItemDesc.effectStyle = UILabel.Effect.None;

		sprSelected.transform.parent = go.transform;
		sprSelected.transform.localPosition = Vector3.zero;

		itemid = tool.Value.id;

		sprSelected.transform.name = itemid;

		ArtifactManager.GetInstance().sprSelectedItemId = itemid;

		int lastIndex = itemIndex;
		itemIndex = int.Parse(go.transform.name);

		if(lastIndex == itemIndex)
		{
			AudioUtil.playClickBtnSound();
			ItemDetailUtil.openDetail(PackConfig.cellClickType.DEFAULT, toolVO);
		}
	}

	/// <summary>
	/// UpdateBaseData resets the selection and then selects every slot with a positive count, so
	/// the last owned slot ends up selected. For example, counts 0, 3, 5 leave slot 2 selected. If
	/// nothing is owned, slot 0 is selected here.
	/// </summary>
	public virtual void UpdateData()
	{
        if (itemIndex == -1) OnClickItem(toolItems[0].gameObject);
		btnAutoAddExp.gameObject.SetActive(curVO.grade >= 1);
	}

	/// <summary>
	/// Shown while the grade is 0. When exp reaches totalExp, the button switches from adding exp
	/// to the break-seal request.
	/// </summary>
	protected virtual void SealData()
	{
		labExpDesc.text = LanUtil.getValue( 113002);
		labTitle1.text = LanUtil.getValue( 113003);
		labTitle2.text = LanUtil.getValue( 113004);

		if(curVO.exp >= curVO.totalExp && curVO.grade == 0)
		{
			btnAddExp.onClick = OnClickBreakSeal;
		}
		else
		{
			btnAddExp.onClick = OnClickAddExp;
		}
		btnAddExp.setText(LanUtil.getValue( 113005));

		UpdateBaseData();
	}

	/// <summary>
	/// Reloads the model and passes whether the grade is 0 to its color state. It then sets the
	/// bar, fills each slot with its item and owned count, and reselects owned slots.
	/// </summary>
	protected virtual void UpdateBaseData()
	{
		string resUrl = UrlManager.ModelMountsPath(curVO.resName);

		ratationModel.ChangeModel(resUrl);
		ratationModel.SetColorState(curVO.grade == 0);
		ratationModel.transform.localEulerAngles = curVO.modelRolation;

		progressBar.setValue(curVO.exp);
		progressBar.setMax(curVO.totalExp);
		progressBar.setText(curVO.exp + "/" + curVO.totalExp);

		// Reset so the OnClickItem calls below never count as a second click on the same slot.
		itemIndex = -1;

		for (int i = 0; i < curVO.items.Length; i++)
		{
			ToolVO toolTable = MoreUtil.PackVo(curVO.items[i]);

			toolItems[i].Value = toolTable;

			int count = (int)PackListUtil.getInstance().getDragInfoVO(curVO.items[i]).counts;

			toolItems[i].SetNeedCount(count, 1);
			if (count > 0) OnClickItem(toolItems[i].gameObject);
		}
	}

    /// <summary>
    /// Refreshes only the owned counts. It leaves the selection and the model unchanged.
    /// </summary>
    public virtual void UpdateItems()
    {
        for (int i = 0; i < curVO.items.Length; i++)
        {
            int count = (int)PackListUtil.getInstance().getDragInfoVO(curVO.items[i]).counts;

            toolItems[i].SetNeedCount(count, 1);
        }
    }

	/// <summary>
	/// Unsealed texts. The button always sends add-exp requests here.
	/// </summary>
	protected virtual void BreakSealData()
	{
		labExpDesc.text =LanUtil.getValue( 113006);
		labTitle1.text = LanUtil.getValue( 113007);
		labTitle2.text = LanUtil.getValue( 113008);
		btnAddExp.setText(LanUtil.getValue( 113009));
		btnAddExp.onClick = OnClickAddExp;
		UpdateBaseData();
	}

	protected virtual void PlayExpAddEffect()
	{
		// The effect name uses the 1-based slot, so slot 0 plays godweaponfly1.
		UIEffect eff = UICreate.createEffect(this.gameObject, UrlManager.ModelPath("godweaponfly" + (itemIndex + 1), "effects/mainUI"));

		eff.transform.position = Vector3.zero;

		Vector3 v = eff.transform.localPosition;

		// The effect is placed at the world origin and then pulled 400 units toward the camera on
		// local z.
		eff.transform.localPosition = v + new Vector3(0, 0, -400);

		effExpList.Add(eff);
	}

	protected virtual void PlayBreakSealEffect()
	{

	}

	void HideEffect()
	{

	}

	/// <summary>
	/// The model effect is created once per panel, hidden, at curVO.effectPos. Later calls reuse
	/// it.
	/// </summary>
	protected void PlayModelEffect()
	{

		if (effModel == null)
		{
			string resModel = curVO.modelEffectName;

			effModel = UICreate.createEffect(this.gameObject, UrlManager.ModelPath(resModel, "effects/mainUI"), curVO.effectPos.x, curVO.effectPos.y, curVO.effectPos.z);
            effModel.name = "ModelEffectName";
			effModel.gameObject.SetActive(false);
		}

		if (loadedFinishModel)
		{
			LoadFinishModel(null);
		}
	}

	/// <summary>
	/// Makes a titled board at the given offset and returns its label. The title is set later by
	/// SealData or BreakSealData.
	/// </summary>
	private UILabel createTitle(GameObject parent, string title, float x = 0, float y = 0)
	{
		GameObject content = UICreate.createGameObject(parent, x, y);
		content.name = "di";
		UISprite img = UICreate.createUISprite(content, "board2", 0, 0, null, MyUISettings.atlas4);
		img.depth = 1;
		UILabel labTitle = UICreate.createLabelType(content, title,109024, 0,0,1,1,20);
		img.SetDimensions(216, 50);

		return labTitle;
	}

    private GameObject parent;
    protected UILabel useCount;

    private UISprite doubleBonusBG;
    private TweenPosition tweenPosition;

    /// <summary>
    /// Refetched from GrownDoubleManager on each SetDoubleBonusState call.
    /// </summary>
    protected GrownDoubleManager douleData;
	/// <summary>
	/// One property row: text, current value, and an arrow with the next value.
	/// </summary>
	protected class PropertyCeil
	{
		public UILabel labText;
		public UILabel labValue;
		public UILabel labNextValue;
		public UISprite sprJian;
		public GameObject content;

		public PropertyCeil(GameObject parent, int x, int y)
		{
			content = UICreate.createGameObject(parent, x, y);

			labText = UICreate.createLabelType(content, "", 109, -137, 0, 200, 30, 22);
			labValue = UICreate.createLabelType(content, "", 109, -35, 0, 200, 30, 22);
			labNextValue = UICreate.createLabelType(content, "", 108, 75, 0, 200, 30, 22);
			labNextValue.effectStyle = UILabel.Effect.None;
			sprJian = UICreate.createUISprite(content, "jiantou", 57, 0);
			sprJian.SetDimensions(30, 30);
			sprJian.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
			sprJian.gameObject.SetActive(false);

		}

		/// <summary>
		/// A nextValue of 0 hides the arrow and clears the next label. For example, ("X", 120, 0)
		/// shows only "X :" and 120.
		/// </summary>
		public void SetValue(string text, int value, int nextValue)
		{
			labText.text = text + " :";
			labValue.text = value.ToString();

			if (nextValue == 0)
			{
				sprJian.gameObject.SetActive(false);
				labNextValue.text = "";
			}
			else
			{
				sprJian.gameObject.SetActive(true);
				labNextValue.text = nextValue.ToString();
			}
		}

		public void SetValue(string text, double value, double nextValue)
		{
			labText.text = text + " :";
			// Formats as a percentage with two decimals, so 0.125 shows as 12.50%.
			labValue.text = string.Format("{0:0.00%}", value);

			if (nextValue == 0)
			{
				sprJian.gameObject.SetActive(false);
				labNextValue.text = "";
			}
			else
			{
				sprJian.gameObject.SetActive(true);
				labNextValue.text = string.Format("{0:0.00%}", nextValue);
			}
		}
	}
}
