/*
 * Shows one wing in a tabbed window: a locked view with activation requirements when the wing's
 * level is 0, or an activated view with segment progress, properties, upgrade cost and an equip or
 * hide button. Start builds two hidden containers. CreateChildren fills them with widgets. SetData
 * then reads the WingInfo and the wing's WingConfig entry, picks a layout through SetIsActivity
 * and fills every text. Button clicks become AppFacade notifications, sometimes after a
 * confirmation popup when materials are short. When SetData sees that WingVO.lastLvl has just
 * crossed a threshold, it loads effects on demand; loadEffectComplete shows each one, and timed
 * removeEffect calls destroy it and start the next effect in the chain. Each loaded url and effect
 * instance is recorded so that dispose can release it.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using AssemblyCSharp;

/// <summary>
/// Subclasses extend the panel through the virtual members OnStart, SetData, rChangeWing, init,
/// dispose, isCreated, getTitle and getEnglishTitle.
/// </summary>
public class WingPanel : MonoBehaviour, ITabbed {
    /// <summary>
    /// Created once in CreateChildren and rebuilt through updateModel with a UsData built from
    /// PlayerData; dispose destroys it.
    /// </summary>
    protected RotationPlayer rotationPlayer;
    private UISprite leftBg;
    /// <summary>
    /// Three row backgrounds at x 691, stacked 34 units apart from y -76 downward (-76, -110,
    /// -144).
    /// </summary>
    private List<UISprite> baseFrame;
    private UISprite rightTitle;
    /// <summary>
    /// The wing currently shown. A wingLvl of 0 means the wing is not yet activated. Button
    /// handlers, effect placement and removeEffect read it, so SetData must have run before any of
    /// them.
    /// </summary>
    public WingInfo data;
    private UISprite playerBg;
    private UISprite currentBg;
    private UILabel currentLabel;
    private UISprite rightBg;
    private UISprite frameBg;
    private UILabel tipsLabel;
    private UILabel skillName;

    private UISprite cutOff;
    private UIAtlasSimpleBg skillBg;
    private UISprite gouSprite;
    private UILabel skillDes;
    private UILabel describeLabel;
    protected Button activityBtn;
    /// <summary>
    /// Holds the widgets of the locked layout, while activityObj holds those of the activated
    /// layout; SetIsActivity always shows exactly one of the two.
    /// </summary>
    private GameObject unActivityObj;
    private UIAtlasSimpleBg wingBg;
    /// <summary>
    /// The three filled sprites are the three progress segments, split at jieList[1] and
    /// jieList[2]; SetData turns on the segments reached so far and sets the fill of the current
    /// one.
    /// </summary>
    private UIAtlasSimpleBg progress1;
    private UIAtlasSimpleBg progress2;
    private UIAtlasSimpleBg progress3;


    protected Button hideBtn;

    private UISprite titleBg;
    private UILabel title;
    private UISprite proBg;
    private UILabel proTitle;
    private UILabel currentProLabel;
    private UILabel nextProLabel;
    private UILabel skillDes1;
    private ProgressBar bar;
    private UILabel itemCostLabel;
    private MoneyLabel moneyLabel;
    private MoneyLabel moneyLabel2;
    private CheckBox autoBuyBox;
    protected Button lvlUpBtn;
    private GameObject activityObj;
    /// <summary>
    /// Three (x, y) local positions, one row per item image; the same rows also place the xiShou
    /// and huoDe effects, so changing a row moves both the image and its effect.
    /// </summary>
    private float[,] itemPos = new float[3, 2] { { 236f, -72f }, { 365f, -293f }, { 117f, -288f } };

    private ToolImage itemImage;
    /// <summary>
    /// Three ToolImage cells indexed in parallel with itemPos rows and with jieList entries, so the
    /// gray state of cell i follows threshold jieList[i].
    /// </summary>
    private List<ToolImage> imageArr;

    /// <summary>
    /// This wing's entry in WingConfig, looked up by the wingId string in SetData.
    /// </summary>
    protected Dictionary<string, object> configData;
    /// <summary>
    /// Cost table from cost_item. Entry 0 is the activation cost and entry n is the cost of
    /// upgrading from level n. Paths such as "n.0.0" give the item id, "n.0.1" the item count and
    /// "n.1.1" the money price.
    /// </summary>
    private List<object> costItem;

    /// <summary>
    /// Set by SetData for the next upgrade's item, before itemCount is turned into a shortfall;
    /// OnBtnClick reads it to decide whether to show the popup.
    /// </summary>
    private bool IsMaterialEnough;
    private string itemName;
    /// <summary>
    /// After SetData, holds how many upgrade items are missing (needed minus owned, never below 0);
    /// OnBtnClick prices the popup with it.
    /// </summary>
    private Int32 itemCount;
    /// <summary>
    /// Set when a confirmation popup is shown, so that confirming sends autoBuy as 1 even though
    /// the checkbox is off; cleared on the direct-send path.
    /// </summary>
    private bool isClickNoMore = false;

    /// <summary>
    /// The next upgrade item; its goldPrice and color feed the popup text and moneyLabel2.
    /// </summary>
    private ToolVO itemVo;

    /// <summary>
    /// Each effect load appends its url here and its instance to effectList. Entries are not
    /// removed when removeEffect destroys an effect, which is why dispose null-checks each
    /// instance.
    /// </summary>
    private List<string> urlList;
    private List<GameObject> effectList;

    /// <summary>
    /// Each effect slot holds at most one instance: loading the same kind again destroys the
    /// previous one first.
    /// </summary>
    private GameObject activeEffect;
    private GameObject xiShouEffect;
    private GameObject rotationEffect;
    private GameObject getWingEffect;
    private GameObject wingEffect;
    private GameObject skillLvlUpEffect;

    /// <summary>
    /// The UI root camera's Anchor, moved to x 5000 while the activation effect plays and reset to
    /// zero by removeEffect.
    /// </summary>
    private Transform uiAnchor;

    /// <summary>
    /// Level thresholds from the config's "level" list. Indices 0, 1 and 2 are read, and the gray
    /// loops index imageArr by position, so the list must have at least three and at most three
    /// usable entries.
    /// </summary>
    private List<object> jieList;
    /// <summary>
    /// Entry 0 is the skill asset key; entries from index 1 on are the wing levels at which the
    /// skill steps up.
    /// </summary>
    private List<object> activeSkill;

    /// <summary>
    /// Temporary model shown with the activation effect; created in loadEffectComplete and
    /// destroyed in removeEffect.
    /// </summary>
    private ModelPlayer playerModel;

    /// <summary>
    /// True from CreateChildren until the first delayed SetGray. While true, SetIsActivity rebuilds
    /// the activated model and SetGray regrays the item cells; later refreshes leave both to the
    /// level-up paths.
    /// </summary>
    private bool isFirstOpen = true;
    /// <summary>
    /// The equipped wing id captured at each click, before any change arrives; the activation
    /// effect's showcase model starts with this wing.
    /// </summary>
    private int lastId = 0;
    /// <summary>
    /// The collections must exist before CreateChildren adds images to imageArr and before any
    /// effect is recorded, so they are set up here ahead of OnStart. Both containers start hidden
    /// until SetIsActivity picks one.
    /// </summary>
    void Start() {
        urlList = new List<string>();
        effectList = new List<GameObject>();
        imageArr = new List<ToolImage>();
        jieList = new List<object>();
        activeSkill = new List<object>();
        costItem = new List<object>();
        unActivityObj = UICreate.createGameObject(gameObject, 0, 0, 0);
        unActivityObj.name = "unActivityObj";
        activityObj = UICreate.createGameObject(gameObject, 0, 0, 0);
        activityObj.name = "activityObj";
        unActivityObj.gameObject.SetActive(false);
        unActivityObj.transform.localPosition = new Vector3(93, -15);
        activityObj.gameObject.SetActive(false);
        gameObject.transform.localScale = Vector3.one;

        OnStart();
    }

    /// <summary>
    /// Hook run at the end of Start, after the collections and both containers exist.
    /// </summary>
    protected virtual void OnStart() {

    }

    /// <summary>
    /// 创建子对象
    /// </summary>
    protected void CreateChildren() {
        // Every widget block below is guarded by a null check, so calling this again only
        // recreates what is missing, while this flag and the auto-buy reset run on every call.
        isFirstOpen = true;
        if (currentBg == null) {
            currentBg = UICreate.createUISprite(unActivityObj, "titleBg2", 141, -360);
            currentBg.SetDimensions(385, 40);
            currentBg.depth = 2;
        }
        if (currentLabel == null) {
            currentLabel = UICreate.createLabel(unActivityObj, "", 10, -360, 100, 30, 20);
            currentLabel.name = "CurrentLabel";
            currentLabel.fontSize = 20;
            currentLabel.depth = 2;
        }
        if (tipsLabel == null) {
            // The first label is a fixed caption; the field is then reassigned to the second
            // label, which is the one SetData fills with the property text.
            tipsLabel = UICreate.createBlackLabel(unActivityObj, LanUtil.getValue(106501), 436, -42, 100, 30, 20);
            tipsLabel.name = "tipsLabel1";
            tipsLabel.fontSize = 20;
            tipsLabel.depth = 2;

            tipsLabel = UICreate.createLabel(unActivityObj, "", 436, -73, 100, 30, 20);
            tipsLabel.name = "tipsLabel2";
            tipsLabel.fontSize = 20;
            tipsLabel.depth = 2;
        }
        if (cutOff == null) {
            cutOff = UICreate.createUISprite(unActivityObj, "cutoffRule", 597, -125);
            cutOff.type = UISprite.Type.Sliced;
            cutOff.SetDimensions(322, 4);
            cutOff.depth = 2;
            cutOff.name = "cutOff";
        }
        if (skillDes == null) {
            skillDes = UICreate.createBlackLabel(unActivityObj, "", 534, -151, 100, 30, 20);
            skillDes.name = "skillDes";
            skillDes.pivot = UIWidget.Pivot.TopLeft;
            skillDes.overflowMethod =UILabel.Overflow.ShrinkContent;
            skillDes.SetDimensions(210, 20);
            skillDes.fontSize = 20;
            skillDes.depth = 2;
        }
        if (describeLabel == null) {
            describeLabel = UICreate.createLabel(unActivityObj, "", 411, -264, 100, 30, 20);
            describeLabel.name = "describeLabel";
            describeLabel.fontSize = 20;
            describeLabel.pivot = UIWidget.Pivot.TopLeft;
            describeLabel.spacingY = 5;
            describeLabel.depth = 2;
        }
        if (activityBtn == null) {
            activityBtn = UICreate.createButton(unActivityObj, LanUtil.getValue(106503), 706, -336, 154, 56);
            activityBtn.name = "activityBtn";
            activityBtn.onClick = OnBtnClick;
            activityBtn.setDepth(2);
        }
        if (rotationPlayer == null) {
            rotationPlayer = new RotationPlayer(gameObject, "", null, null, null);
            // The y offset depends on career: career 3 sits at -392, others at -382.
            rotationPlayer.setLocation(226, PlayerData.getInstance().data.career == 3 ? -392 : -382, -150);
        }
        if (playerBg == null) {
            playerBg = UICreate.createUISprite(gameObject, "playerBg", 230, -323);
            playerBg.SetDimensions(187, 62);
            playerBg.depth = 3;
            playerBg.name = "PlayerBg";
        }
        if (leftBg == null) {
            leftBg = UICreate.createUISprite(gameObject, "defaultBaseboard1", 231, -219);
            leftBg.SetDimensions(456, 400);
            leftBg.depth = 1;
            leftBg.name = "leftBg";
        }
        if (rightBg == null) {
            rightBg = UICreate.createUISprite(gameObject, "defaultBaseboard3", 691, -291);
            rightBg.type = UISprite.Type.Sliced;
            rightBg.SetDimensions(448, 254);
            rightBg.depth = 0;
            rightBg.name = "rightBg";
        }
        if (frameBg == null) {
            frameBg = UICreate.createUISprite(unActivityObj, "defaultBaseboard5", 600, -128);
            frameBg.type = UISprite.Type.Sliced;
            frameBg.SetDimensions(424, 226);
            frameBg.depth = 1;
            frameBg.name = "frameBg";
        }
        if (skillName == null) {
            skillName = UICreate.createLabel(gameObject, "", 581, -189, 100, 30, 20);
            skillName.name = "skillName";
            skillName.fontSize = 20;
            skillName.color = Color.yellow;
            skillName.depth = 2;
        }
        if (skillBg == null) {
            skillBg = UICreate.createUIAtlasSimpleBg(gameObject, "", 523, -222, 85, 85);
            skillBg.setDepth(2);
        }

        if (wingBg == null) {
            // Progress background for the activated layout; the three filled segment sprites are
            // drawn over it.
            wingBg = UICreate.createUIAtlasSimpleBg(activityObj, UrlManager.ModuleAtlasPath("wing", "progressBg"), 237, -215, 300, 300);
            wingBg.setDepth(2);
        }
        if (progress1 == null) {
            // Segment 1 fills vertically with invert on, segment 2 horizontally with invert on,
            // and segment 3 vertically without invert; all stay hidden until SetData reveals them
            // by level.
            progress1 = UICreate.createUIAtlasSimpleBg(activityObj, UrlManager.ModuleAtlasPath("wing", "progress"), 333, -166, 125, 208);
            progress1.type = UISprite.Type.Filled;
            progress1.fillDirection = UISprite.FillDirection.Vertical;
            progress1.invert = true;
            progress1.setDepth(2);
            progress1.gameObject.SetActive(false);
        }
        if (progress2 == null) {
            progress2 = UICreate.createUIAtlasSimpleBg(activityObj, UrlManager.ModuleAtlasPath("wing", "progress2"), 228, -341, 204, 58);
            progress2.type = UISprite.Type.Filled;
            progress2.fillDirection = UISprite.FillDirection.Horizontal;
            progress2.invert = true;
            progress2.setDepth(2);
            progress2.gameObject.SetActive(false);
        }
        if (progress3 == null) {
            progress3 = UICreate.createUIAtlasSimpleBg(activityObj, UrlManager.ModuleAtlasPath("wing", "progress3"), 142, -167, 122, 216);
            progress3.type = UISprite.Type.Filled;
            progress3.fillDirection = UISprite.FillDirection.Vertical;
            progress3.invert = false;
            progress3.setDepth(2);
            progress3.gameObject.SetActive(false);
        }
        if (hideBtn == null) {
            hideBtn = UICreate.createButton(activityObj, LanUtil.getValue(106504), 70, -375, 154, 56);
            hideBtn.name = "hideBtn";
            hideBtn.setSize(109, 52);
            hideBtn.onClick = OnBtnClick;
            hideBtn.setDepth(2);
        }
        if (itemImage == null) {
            // Builds three cells at the itemPos rows; itemImage ends up pointing to the last cell,
            // and its non-null value keeps the loop from running again.
            for (int i = 0; i < 3; i++) {
                itemImage = UICreate.create<ToolImage>(activityObj, 0, 0);
                itemImage.setSize(PackUtil.packImageWidth, PackUtil.packImageHeight);
                itemImage.cellType = PackConfig.cellClickType.DEFAULT;
                itemImage.name = "ItemImage_" + i;
                // Depth is taken from NGUITools.CalculateNextDepth so each cell draws above the
                // widgets already on the panel.
                itemImage.setPackImageDepth(NGUITools.CalculateNextDepth(gameObject));
                itemImage.transform.localPosition = new Vector3(itemPos[i, 0], itemPos[i, 1], 0);
                imageArr.Add(itemImage);
            }
        }
        if (baseFrame == null) {
            baseFrame = new List<UISprite>();
            for (int i = 0; i < 3; i++) {
                // The row y is -76 - i * 34: -76, -110 and -144 for i = 0, 1 and 2.
                baseFrame.Add(UICreate.createUISprite(activityObj, "CheckBox_defaultImage", 691, -76 - i * 34));
                baseFrame[i].name = "baseFrame" + i;
                baseFrame[i].SetDimensions(444, 26);
            }
        }
        if (rightTitle == null) {
            rightTitle = UICreate.createUISprite(activityObj, "titleBg3", 693, -36);
            rightTitle.SetDimensions(336, 36);
        }

        if (titleBg == null) {
            titleBg = UICreate.createUISprite(activityObj, "titleBg4", 568, -35);
            titleBg.type = UISprite.Type.Sliced;
            titleBg.SetDimensions(340, 35);
            titleBg.depth = 1;
            titleBg.name = "titleBg";
            titleBg.gameObject.SetActive(false);
        }
        if (title == null) {
            title = UICreate.createColorLabel(activityObj, "", 688, -36, 100, 30, 20);
            title.name = "title";
            title.pivot = UIWidget.Pivot.Center;
            title.effectStyle = UILabel.Effect.None;
            title.fontSize = 24;
            title.depth = 2;
            title.gradientBottom = Color.white;
        }
        if (proBg == null) {
            proBg = UICreate.createUISprite(activityObj, "defaultBaseboard6", 568, -100);
            proBg.type = UISprite.Type.Sliced;
            proBg.SetDimensions(340, 85);
            proBg.depth = 1;
            proBg.name = "proBg";
            proBg.gameObject.SetActive(false);
        }
        if (proTitle == null) {
            proTitle = UICreate.createLabel(activityObj, LanUtil.getValue(106506), 484, -77, 100, 30, 20);
            proTitle.name = "proTitle";
            proTitle.effectStyle = UILabel.Effect.None;
            proTitle.pivot = UIWidget.Pivot.Right;
            proTitle.fontSize = 20;
            proTitle.depth = 2;
        }
        if (currentProLabel == null) {
            currentProLabel = UICreate.createBlackLabel(activityObj, "", 483, -136, 100, 30, 20);
            currentProLabel.name = "currentProLabel";
            currentProLabel.fontSize = 20;
            currentProLabel.depth = 2;
            currentProLabel.color = Color.white;
            currentProLabel.spacingY = 15;
        }
        if (nextProLabel == null) {
            nextProLabel = UICreate.createBlackLabel(activityObj, "", 835, -136, 100, 30, 20);
            nextProLabel.name = "nextProLabel";
            nextProLabel.fontSize = 20;
            nextProLabel.depth = 2;
            nextProLabel.color = Color.white;
            nextProLabel.spacingY = 15;
        }
        if (gouSprite == null) {
            gouSprite = UICreate.createUISprite(activityObj, "CheckBox_selectedImage", 490, -230);
            gouSprite.SetDimensions(34, 34);
            gouSprite.depth = 3;
            gouSprite.name = "gouSprite";
            gouSprite.gameObject.SetActive(false);
        }
        if (skillDes1 == null) {
            skillDes1 = UICreate.createLabel(activityObj, "", 580, -215, 100, 30, 20);
            skillDes1.name = "skillDes1";
            skillDes1.pivot = UIWidget.Pivot.TopLeft;
            skillDes1.overflowMethod = UILabel.Overflow.ShrinkContent;
            skillDes1.SetDimensions(210, 20);
            skillDes1.effectStyle = UILabel.Effect.None;
            skillDes1.fontSize = 20;
            skillDes1.depth = 2;
        }
        if (bar == null) {
            bar = UICreate.createProgressBar(activityObj);
            bar.name = "bar";
            bar.setLocation(510, -291);
            bar.setSize(370, 25);
            bar.setDepth(2);
            bar.styleName = "ProgressBarGreen";
        }
        if (itemCostLabel == null) {
            itemCostLabel = UICreate.createLabel(activityObj, "", 507, -328, 100, 30, 20);
            itemCostLabel.name = "itemCostLabel";
            itemCostLabel.fontSize = 20;
            itemCostLabel.depth = 2;
        }
        if (moneyLabel == null) {
            moneyLabel = UICreate.createMoneyLabel(activityObj, 0, 696, -328);
            moneyLabel.setDepth(2);
        }
        if (moneyLabel2 == null) {
            moneyLabel2 = UICreate.createMoneyLabel(activityObj, 3, 563, -397);
            moneyLabel2.setDepth(2);
            moneyLabel2.gameObject.SetActive(false);
        }
        // Hides the gold-cost label on every call, not only when it was just created, because the
        // auto-buy box is cleared just below.
        if (moneyLabel2 != null) {
            moneyLabel2.gameObject.SetActive(false);
        }
        if (autoBuyBox == null) {
            autoBuyBox = UICreate.createCheckBox(activityObj, LanUtil.getValue(106507), 513, -365);
            autoBuyBox.name = "autoBuyBox";
            autoBuyBox.onStateChange = OnClickAutoBuy;
        }
        if (autoBuyBox != null) {
            // Resets the shared "WingLvlUp" entry together with the checkbox, so each time the
            // panel is rebuilt it starts with auto-buy off and the popup enabled.
            NoMoreTipsWindow.tipsDic2["WingLvlUp"] = false;
            autoBuyBox.Selected = false;
        }
        if (lvlUpBtn == null) {
            lvlUpBtn = UICreate.createButton(activityObj, LanUtil.getValue(106508), 844, -378, 154, 56);
            lvlUpBtn.name = "lvlUpBtn";
            lvlUpBtn.onClick = OnBtnClick;
            lvlUpBtn.setDepth(2);
        }
        // Loads the rotation effect asynchronously; loadRotationEffect receives the bundle when it
        // is ready.
        LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("GUI_xianYu_rotation", "effects/wingEffect"), loadRotationEffect);
    }

    /// <summary>
    /// Replaces any earlier rotation effect with a hidden clone parented to the panel; removeEffect
    /// later shows it after the xiShou effect ends. The url and instance are recorded before the
    /// resource is released, so dispose can still clean both up.
    /// </summary>
    private void loadRotationEffect(LoadParam param) {
        if (rotationEffect != null) {
            UnityEngine.Object.Destroy(rotationEffect);
            rotationEffect = null;
        }
        rotationEffect = UnityEngine.Object.Instantiate(param.assetbundle.Load("GUI_xianYu_rotation", typeof(GameObject))) as GameObject;
        rotationEffect.gameObject.SetActive(false);
        rotationEffect.name = "rotationEffect";
        rotationEffect.transform.parent = gameObject.transform;
        rotationEffect.transform.localPosition = new Vector3(180, -180, -200);
        rotationEffect.transform.localScale = Vector3.one;
        effectList.Add(rotationEffect);
        urlList.Add(param.url);
        EffectUtil.resetShader(rotationEffect.transform);
        LoadManager.getInstance().removeResource(param.url);
    }
    /// <summary>
    /// Copies the checkbox state into the shared "WingLvlUp" entry that OnBtnClick reads, and shows
    /// the gold-cost label only while auto-buy is on.
    /// </summary>
    private void OnClickAutoBuy(bool state) {
        NoMoreTipsWindow.tipsDic2["WingLvlUp"] = autoBuyBox.Selected;
        moneyLabel2.gameObject.SetActive(autoBuyBox.Selected);
    }
    /// <summary>
    /// true selects the activated layout and false the locked one; both branches build a UsData
    /// from the player's current look with this wing attached.
    /// </summary>
    private void SetIsActivity(bool b) {
        if (b) {
            UsData mask = new UsData();
            mask.cid = PlayerData.getInstance().data.cid;
            mask.srcCid = PlayerData.getInstance().data.srcCid;
            mask.category = PlayerData.getInstance().data.category;
            mask.nickname = "";
            mask.hp = 1;
            mask.kind = AnKind.USER;
            mask.fashionList = PlayerData.getInstance().data.fashionList;
            mask.equipList = PlayerData.getInstance().data.equipList;
            mask.wingId = data.wingId;
            mask.wingLvl = data.wingLvl;

            rotationPlayer.setLocation(233, PlayerData.getInstance().data.career == 3 ? -392 : -382, -200);
            // The activated model uses the wing's real level and is rebuilt only on first open;
            // later level changes refresh it through the IsWingLvlUp path in SetData.
            if(isFirstOpen) rotationPlayer.updateModel(mask);
            playerBg.transform.localPosition = new Vector3(237, -386);

            skillName.transform.localPosition = new Vector3(581, -189);
            skillBg.setLocation(524, -221, 0);
            skillBg.setSize(80, 80);

            rightBg.transform.localPosition = new Vector3(691, -291);
            rightBg.SetDimensions(448, 254);
        } else {
            UsData mask = new UsData();
            mask.cid = PlayerData.getInstance().data.cid;
            mask.srcCid = PlayerData.getInstance().data.srcCid;
            mask.category = PlayerData.getInstance().data.category;
            mask.nickname = "";
            mask.hp = 1;
            mask.kind = AnKind.USER;
            mask.fashionList = PlayerData.getInstance().data.fashionList;
            mask.equipList = PlayerData.getInstance().data.equipList;
            mask.wingId = data.wingId;
            // The locked view previews the wing at WingVO.maxLvl and rebuilds the model on every
            // call.
            mask.wingLvl = WingVO.maxLvl;
            rotationPlayer.setLocation(226, PlayerData.getInstance().data.career == 3 ? -330 : -320, -200);
            rotationPlayer.updateModel(mask);
            playerBg.transform.localPosition = new Vector3(223, -320);

            skillName.transform.localPosition = new Vector3(530, -119);
            skillBg.setLocation(575, -189, 0);
            skillBg.setSize(85, 85);

            rightBg.transform.localPosition = new Vector3(691, -218);
            rightBg.SetDimensions(448, 400);
        }
        // The skill icon is grayed in the locked layout; the activated path regrays it at the end
        // of SetData by skill threshold.
        skillBg.setGray(!b);
        unActivityObj.gameObject.SetActive(!b);
        activityObj.gameObject.SetActive(b);
    }
    /// <summary>
    /// Dispatches on the clicked object's name. hideBtn is renamed between "hideBtn" and "equipBtn"
    /// by SetData and rChangeWing, so one button can either hide or equip.
    /// </summary>
    private void OnBtnClick(GameObject go) {
        // Captured before any request is sent, so the activation effect can show the wing that was
        // equipped before the click.
        lastId = WingVO.currentWingId;
        switch (go.name) {
            case "activityBtn":
            case "lvlUpBtn":
                string costId = JsonUtil.getString(costItem, "0.0.0");
                // First case: the wing is locked, fewer activation items are owned than needed,
                // and auto-buy is off. The second case covers activated wings using the values
                // SetData prepared. Otherwise the request is sent at once.
                if (PackListUtil.getInstance().getDragInfoVO(costId, true).counts < JsonUtil.getInt(costItem, "0.0.1") && !autoBuyBox.Selected && data.wingLvl == 0) {
                    bool isClick = false;
                    // The popup is shown only when the "WingLvlUp" entry is missing or false.
                    if(!NoMoreTipsWindow.tipsDic2.TryGetValue("WingLvlUp", out isClick) || !isClick) {
                        // Marks the request as auto-buy, so confirming the popup pays for the
                        // missing items.
                        isClickNoMore = true;
                        ToolVO itemVo = MoreUtil.PackVo(costId);
                        // Shortfall times unit gold price; for example, needing 5, owning 2 and a
                        // goldPrice of 10 gives counts 3 and price 30.
                        int counts = JsonUtil.getInt(costItem, "0.0.1") - (Int32)PackListUtil.getInstance().getDragInfoVO(costId, true).counts;
                        int price = counts * itemVo.goldPrice;
                        NoMoreTipsWindow.boxShow = false;
                        string value4 = LanUtil.getValue("100525");
                        string s = string.Format(value4, new object[]
                        {
					    price,
					    MoneyConfig.MONEY_TYPE_ARR[3],
					    counts,
					    FontConfig.makeColorStr(itemVo.name, ToolUtil.QuasInt[itemVo.color])
                        });
                        // The request is sent only from the confirm callback; dismissing the popup
                        // sends nothing.
                        NoMoreTipsWindow.showPopup("WingLvlUp", s, delegate
                        {
                            sendLvlUpNotic();
                        }, null, null,itemVo.name+LanUtil.getValue(21));

                    }
                } else if (!IsMaterialEnough && !autoBuyBox.Selected && data.wingLvl != 0) {
                    // Activated-wing case: reuses IsMaterialEnough, itemCount and itemVo from the
                    // last SetData, so the popup reflects the state at the last refresh.
                    bool isClick = false;
                    if (!NoMoreTipsWindow.tipsDic2.TryGetValue("WingLvlUp", out isClick) || !isClick) {
                        isClickNoMore = true;
                        // For example, a shortfall itemCount of 4 at a goldPrice of 20 gives 80.
                        int price = itemCount * itemVo.goldPrice;
                        NoMoreTipsWindow.boxShow = false;
                        string value4 = LanUtil.getValue("100525");
                        string s = string.Format(value4, new object[]
                        {
                        price,
                        MoneyConfig.MONEY_TYPE_ARR[3],
                        itemCount,
                        FontConfig.makeColorStr(itemName, ToolUtil.QuasInt[itemVo.color])
                        });
                        NoMoreTipsWindow.showPopup("WingLvlUp", s, delegate {
                            sendLvlUpNotic();
                        }, null, null, itemName + LanUtil.getValue(21));
                    }
                } else {
                    // Enough materials or auto-buy is checked: the flag is cleared so that autoBuy
                    // follows the checkbox alone.
                    isClickNoMore = false;
                    sendLvlUpNotic();
                }

                break;
            case "hideBtn":
                // Id 0 asks to hide the equipped wing, while "equipBtn" sends this wing's id.
                AppFacade.getInstance().SendNotification("S_ChangeWing", 0);
                break;
            case "equipBtn":
                AppFacade.getInstance().SendNotification("S_ChangeWing", data.wingId);
                break;
        }
    }
    /// <summary>
    /// Builds the upgrade request: the wing id, autoBuy as 1 or 0 (Convert.ToInt32 on the bool),
    /// and the level before the upgrade.
    /// </summary>
    private void sendLvlUpNotic() {
        System.Collections.Hashtable hash = new System.Collections.Hashtable();
        hash["id"] = data.wingId;
        // autoBuy is 1 if the checkbox is on or the request came from a confirmed popup.
        hash["autoBuy"] = Convert.ToInt32(autoBuyBox.Selected || isClickNoMore);
        hash["wingLevel"] = data.wingLvl;
        AppFacade.getInstance().SendNotification("S_LvlUpWing", hash);
    }
    /// <summary>
    /// Fills the panel for info. The locked branch shows activation text and requirements. The
    /// activated branch fills progress, properties, next-level cost, button role and check mark,
    /// and starts threshold effects by comparing WingVO.lastLvl with the new level.
    /// </summary>
    public virtual void SetData(WingInfo info) {
        data = info;
        // lvlUpBtn is the last widget CreateChildren builds, so a null value means the widgets are
        // not ready yet; the method asks for wing info and leaves data stored without touching the
        // UI.
        if (lvlUpBtn == null) {
            AppFacade.getInstance().SendNotification("S_GetWingInfo");
            return;
        }
        autoBuyBox.gameObject.SetActive(true);
        moneyLabel.gameObject.SetActive(true);
        // Cost widgets are shown again here because the max-level branch hides them.
        moneyLabel2.gameObject.SetActive(autoBuyBox.Selected);
        // The layout is chosen before any text is filled, so the position changes in SetIsActivity
        // apply before the labels update.
        SetIsActivity(data.wingLvl != 0);

        // Entries 0 and 1 of the config's property list become the two property names used in both
        // layouts.
        configData = JsonUtil.getMiniObject(WingConfig.getConfig(), data.wingId.ToString()) as Dictionary<string, object>;
        string name = JsonUtil.getString(configData, "name");
        string proType1 = IntensifyUtil.switchProStringToName(JsonUtil.getString(configData["property"], "0"));
        string proType2 = IntensifyUtil.switchProStringToName(JsonUtil.getString(configData["property"], "1"));
        costItem = JsonUtil.getMiniObject(configData, "cost_item") as List<object>;

        // The skill asset key and the level thresholds come from active_skill.
        activeSkill = JsonUtil.getMiniObject(configData, "active_skill") as List<object>;
        string activeSkillAssets = JsonUtil.getString(activeSkill, "0");
        string activeSkillName = JsonUtil.getString(SkillConfig.getPlayerConfig(), activeSkillAssets + ".name");
        int activeSkillLength = activeSkill.Count;
        // Picks the skill caption from the thresholds. With activeSkill = [key, 10, 20, 30]: level
        // 5 shows 10 with text 106509; level 15 falls to i = 2 and shows 20; level 20 matches i =
        // 2 exactly and shows the next value, 30; level 30 matches the last entry and uses text
        // 106511.
        for (int i = 1; i < activeSkillLength; i++) {
            if (data.wingLvl < Convert.ToInt32(activeSkill[1])) {
                skillName.text = string.Format(LanUtil.getValue(106509), activeSkill[i], activeSkillName);
                break;
            } else if (data.wingLvl < Convert.ToInt32(activeSkill[i])) {
                string strLvl = activeSkill[i].ToString();
                skillName.text = string.Format(LanUtil.getValue(106510), strLvl, activeSkillName);
                break;
            } else if (data.wingLvl == Convert.ToInt32(activeSkill[i]) && i + 1 < activeSkillLength) {
                string strLvl = activeSkill[i + 1].ToString();
                skillName.text = string.Format(LanUtil.getValue(106510), strLvl, activeSkillName);
                break;
            } else if (data.wingLvl == Convert.ToInt32(activeSkill[activeSkillLength - 1])) {
                skillName.text = string.Format(LanUtil.getValue(106511), activeSkillName);
                break;
            }
        }
        // The icon url is built from the same asset key used for the skill name lookup.
        skillBg.Url = UrlManager.ModuleAtlasPath("skill", activeSkillAssets);
        if (data.wingLvl == 0) {
            currentLabel.text = string.Format(LanUtil.getValue(106512), name, name);
            tipsLabel.text = string.Format(LanUtil.getValue(106502), proType1, proType2);
            skillDes.text = JsonUtil.getString(configData, "skillDes");
            describeLabel.text = "";
            describeLabel.text += LanUtil.getValue(106513);
            string costId = JsonUtil.getString(costItem, "0.0.0");
            Int32 costBagCount = (Int32)PackListUtil.getInstance().getDragInfoVO(costId, true).counts;

            // If active_wing_level is non-empty, activation needs another wing (entry 0) at a
            // level (entry 1) plus the material; otherwise only the material is listed.
            List<object> activeItemList = JsonUtil.getMiniObject(configData, "active_wing_level") as List<object>;
            if (activeItemList.Count > 0) {
                string wingId = JsonUtil.getString(configData, "active_wing_level.0");
                string wingName = JsonUtil.getString(WingConfig.getConfig(), wingId + ".name");
                describeLabel.text += LanUtil.StringProfile("\n1.", string.Format(LanUtil.getValue(106514), wingName, JsonUtil.getString(configData, "active_wing_level.1")));
                describeLabel.text += LanUtil.StringProfile("\n2.", LanUtil.getValue(106515), ToolUtil.makeMaterialString(costId, JsonUtil.getInt(costItem, "0.0.1"), describeLabel, 2, true));
            } else {
                describeLabel.text += LanUtil.StringProfile("\n1. ", LanUtil.getValue(106515), ToolUtil.makeMaterialString(costId, JsonUtil.getInt(costItem, "0.0.1"), describeLabel, 2, true));
            }
        } else {
            // Each wingItem id fills one cell; imageArr holds three cells, so wingItem must not
            // list more than three.
            List<object> costItems = JsonUtil.getMiniObject(configData, "wingItem") as List<object>;
            jieList = JsonUtil.getMiniObject(configData, "level") as List<object>;
            int wingListCount = WingVO.wingInfoList.Count;
            for (int i = 0; i < costItems.Count; i++) {
                ToolVO itemvo = MoreUtil.getVoById(costItems[i].ToString());
                itemvo.counts = 0;
                imageArr[i].Value = itemvo;
                // Reapplies the cell's current gray state after its Value changes; the per-level
                // gray state is set by SetGray or by the IsWingLvlUp path.
                imageArr[i].setToGray(imageArr[i].isGray);
            }

            List<object> lvlCondiction = JsonUtil.getMiniObject(configData, "lvlCondiction") as List<object>;
            title.text = LanUtil.StringProfile(name, " ", string.Format(LanUtil.getValue(102800), data.wingLvl.ToString()));
            // Segment choice with jieList = [1, 10, 20] and maxLvl 30: level 6 fills segment 1 to
            // 6/10 = 0.6; level 15 fills segment 2 to (15-10)/(20-10) = 0.5; level 25 fills
            // segment 3 to (25-20)/(30-20) = 0.5.
            if (data.wingLvl <= Convert.ToInt32(jieList[1])) {
                progress1.gameObject.SetActive(true);
                progress2.gameObject.SetActive(false);
                progress3.gameObject.SetActive(false);
                progress1.fillAmount = data.wingLvl * 1.0f / Convert.ToInt32(jieList[1]);
            } else if (data.wingLvl > Convert.ToInt32(jieList[1]) && data.wingLvl <= Convert.ToInt32(jieList[2])) {
                progress1.gameObject.SetActive(true);
                progress2.gameObject.SetActive(true);
                progress3.gameObject.SetActive(false);
                int tempLvl = data.wingLvl - Convert.ToInt32(jieList[1]);
                int maxLvl = Convert.ToInt32(jieList[2]) - Convert.ToInt32(jieList[1]);
                progress2.fillAmount = tempLvl * 1.0f / maxLvl;
            } else if (data.wingLvl > Convert.ToInt32(jieList[2])) {
                progress1.gameObject.SetActive(true);
                progress2.gameObject.SetActive(true);
                progress3.gameObject.SetActive(true);
                int tempLvl = data.wingLvl - Convert.ToInt32(jieList[2]);
                int maxLvl = WingVO.maxLvl - Convert.ToInt32(jieList[2]);
                progress3.fillAmount = tempLvl * 1.0f / maxLvl;
            }

            // lvlCondiction holds one entry per level, starting with level 1 at index 0, so the
            // current level's values are at wingLvl - 1; this branch only runs when wingLvl is at
            // least 1.
            currentProLabel.text = LanUtil.StringProfile(proType1, "：", JsonUtil.getString(lvlCondiction[data.wingLvl - 1], "pro.0") + "\n" + proType2 + "：" + JsonUtil.getString(lvlCondiction[data.wingLvl - 1], "pro.1"));

            // The next level's entry sits at index wingLvl. Past the last entry, a fixed text is
            // shown instead.
            if (data.wingLvl < lvlCondiction.Count) {
                Dictionary<string, object> nextProLvlInfo = JsonUtil.getMiniObject(lvlCondiction, data.wingLvl.ToString()) as Dictionary<string, object>;
                nextProLabel.text = LanUtil.StringProfile(JsonUtil.getString(nextProLvlInfo, "pro.0") + "\n" + JsonUtil.getString(nextProLvlInfo, "pro.1"));

            } else {
                nextProLabel.text = LanUtil.getValue(106516);
            }

            skillDes1.text = JsonUtil.getString(lvlCondiction[data.wingLvl - 1], "content");
            int maxProcess = JsonUtil.getInt(lvlCondiction[data.wingLvl - 1], "process");
            // A next cost exists only while wingLvl is below costItem.Count, since entry 0 is used
            // for activation.
            if (data.wingLvl < costItem.Count) {
                string itemId = JsonUtil.getString(costItem, data.wingLvl + ".0.0");
                 itemVo = MoreUtil.PackVo(itemId);
                 itemName = itemVo.name;
                 itemCount = JsonUtil.getInt(costItem, data.wingLvl + ".0.1");
                int copperMoney = JsonUtil.getInt(costItem, data.wingLvl + ".1.0");
                int price = JsonUtil.getInt(costItem, data.wingLvl + ".1.1");
                itemCostLabel.text = LanUtil.StringProfile(LanUtil.getValue(106515), ToolUtil.makeMaterialString(itemId, itemCount, itemCostLabel, 2, true));
                moneyLabel.setText(MoneyConfig.makeMoneyString(price, 1, true));
                // Checked before itemCount is reused as the shortfall just below.
                IsMaterialEnough = ToolUtil.isMaterialEnough(itemId, itemCount);
                // Converts the needed count into a shortfall: needing 8 and owning 3 gives 5;
                // owning 10 gives -2, which is clamped to 0.
                itemCount -= (Int32)PackListUtil.getInstance().getDragInfoVO(itemId, true).counts;
                itemCount = Mathf.Max(itemCount, 0);
                double copper = PlayerData.getInstance().data.moneyData.copper;
                // Missing copper is converted with a ceiling division by 1000: price 5500 with
                // 2000 copper gives 3.5, which rounds up to 4; enough copper gives 0.
                double money = price > copper ? Mathf.CeilToInt((price - (float)copper) / 1000f) : 0;
                int count1 = (Int32)PackListUtil.getInstance().getDragInfoVO(itemId, true).counts;
                int count2 = itemCount;
                // The auto-buy cost is the missing items times goldPrice plus the converted
                // copper, wrapped in a green color tag.
                moneyLabel2.setText("[00ff00]" + MoneyConfig.makeMoneyString(count2 * itemVo.goldPrice + money, 3, false) + "[-]");
                // The bar shows the stored progress out of the current level's "process" maximum.
                bar.setValue(data.wingProcess);
                bar.setText(data.wingProcess.ToString() + "/" + maxProcess.ToString());
                bar.setMax(maxProcess);
            } else {
                // No next cost means the top level: the cost widgets are hidden, the upgrade
                // button is disabled and the bar is shown full.
                moneyLabel2.gameObject.SetActive(false);
                itemCostLabel.text = LanUtil.getValue(106517);
                autoBuyBox.gameObject.SetActive(false);
                moneyLabel.gameObject.SetActive(false);
                lvlUpBtn.enable = false;
                bar.setValue(maxProcess);
                bar.setText(maxProcess.ToString() + "/" + maxProcess.ToString());
                bar.setMax(maxProcess);
            }

            // The button name decides the OnBtnClick branch: on the equipped wing it hides, and on
            // any other wing it equips.
            if (WingVO.currentWingId == data.wingId) {
                hideBtn.name = "hideBtn";
                hideBtn.setText(LanUtil.getValue(106505));
            } else if (WingVO.currentWingId == 0 || WingVO.currentWingId != data.wingId) {
                hideBtn.name = "equipBtn";
                hideBtn.setText(LanUtil.getValue(106504));
            }
            // With a wing skill set, the check mark shows only if this wing's skill asset matches
            // it. Without one, on the player's own wing, it shows once the first skill threshold
            // is reached. In any other case it keeps its previous state.
            if (WingVO.wingSkillId != 0)
                gouSprite.gameObject.SetActive(activeSkillAssets == WingVO.wingSkillId.ToString());
            else if (WingVO.wingSkillId == 0 && data.wingId == PlayerData.getInstance().data.wingId)
                gouSprite.gameObject.SetActive(data.wingLvl >= Convert.ToInt32(activeSkill[1]));

            // The delay lets SetGray run after this refresh; it grays the cells only on first
            // open.
            Invoke("SetGray", 0.25f);

            // Activation: lastLvl one below jieList[0] while the level equals it, for example 0
            // then 1. lastLvl is updated first so the animation loads once.
            if (WingVO.lastLvl == Convert.ToInt32(jieList[0]) - 1 && data.wingLvl == Convert.ToInt32(jieList[0])) {
                WingVO.lastLvl = data.wingLvl;
                LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("wingAnimationGRP", "effects/newbie"), loadEffectComplete);
            }

            // Crossing jieList[1] or jieList[2] regrays the cells, shows the model at the new
            // level and starts the xiShou, huoDe, wing effect chain.
            if (IsWingLvlUp()) {
                int itemCount = jieList.Count;
                for (int i = 0; i < itemCount; i++) {
                    imageArr[i].setToGray(data.wingLvl < Convert.ToInt32(jieList[i]));
                }
                // Recording the level prevents the same transition from firing again on the next
                // SetData.
                WingVO.lastLvl = data.wingLvl;
                UsData mask = new UsData();
                mask.cid = PlayerData.getInstance().data.cid;
                mask.srcCid = PlayerData.getInstance().data.srcCid;
                mask.category = PlayerData.getInstance().data.category;
                mask.nickname = "";
                mask.hp = 1;
                mask.kind = AnKind.USER;
                mask.fashionList = PlayerData.getInstance().data.fashionList;
                mask.equipList = PlayerData.getInstance().data.equipList;
                mask.wingId = data.wingId;
                mask.wingLvl = data.wingLvl;
                mask.IsUI = true;
                rotationPlayer.updateModel(mask);

                LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("GUI_xianYu_xiShou", "effects/wingEffect"), loadEffectComplete);
            }
            // Crossing a skill threshold plays the skill effect over the icon at (524, -221).
            if (IsSkillLvlUp()) {
                WingVO.lastLvl = data.wingLvl;
                LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("GUI_xianYu_skill", "effects/wingEffect"), loadEffectComplete);
            }
            // The icon stays gray until the first skill threshold is reached.
            skillBg.setGray(data.wingLvl < Convert.ToInt32(activeSkill[1]));
        }
    }
    /// <summary>
    /// Runs once after open: cell i is gray while the level is below jieList[i]. With [1, 10, 20]
    /// at level 12, cells 0 and 1 are lit and cell 2 is gray. The flag is cleared either way.
    /// </summary>
    private void SetGray() {
        if (isFirstOpen) {
            int itemCount = jieList.Count;
            for (int i = 0; i < itemCount; i++) {
                imageArr[i].setToGray(data.wingLvl < Convert.ToInt32(jieList[i]));
            }
        }
        isFirstOpen = false;
    }
    /// <summary>
    /// Routes each finished load by a name in its url. IndexOf &gt; 0 requires the name to appear
    /// after the start of the path. Each branch replaces the previous instance of its kind, records
    /// the url and instance, releases the resource and schedules removeEffect.
    /// </summary>
    private void loadEffectComplete(LoadParam param) {
        if (param.url.IndexOf("wingAnimationGRP") > 0) {
            if (activeEffect != null) {
                UnityEngine.Object.Destroy(activeEffect);
                activeEffect = null;
            }
            // The UI anchor is moved to x 5000 while the activation scene plays at the root;
            // removeEffect moves it back.
            uiAnchor = DataUtils.getUIRootCamera.transform.Find("Anchor");

            uiAnchor.localPosition = new Vector3(5000, 0);
            activeEffect = UnityEngine.Object.Instantiate(param.assetbundle.Load("wingAnimationGRP", typeof(GameObject))) as GameObject;
            activeEffect.name = "activeEffect";
            // The effect has no parent, so it sits at the world root with z -8000 rather than
            // inside the panel.
            activeEffect.transform.parent = null;
            activeEffect.transform.localPosition = new Vector3(5000, 0, -8000);
            activeEffect.transform.localScale = Vector3.one;
            Transform tempCamera = activeEffect.transform.Find("cameraGRP/Main Camera");
            // The effect carries its own camera; its AudioListener is removed because Unity
            // expects only one active listener in a scene.
            UnityEngine.Object.Destroy(tempCamera.GetComponent<AudioListener>());
            EffectUtil.resetShader(activeEffect.transform);
            // The activation effect is scheduled with 200, while the other effects use 50.
            FrameTimerManager.getInstance().add(200, 0, removeEffect);

            UsData mask = new UsData();
            mask.cid = PlayerData.getInstance().data.cid;
            mask.srcCid = PlayerData.getInstance().data.srcCid;
            mask.category = PlayerData.getInstance().data.category;
            mask.occCareer = PlayerData.getInstance().data.career;
            mask.nickname = "";
            mask.hp = 1;
            mask.kind = AnKind.USER;
            mask.fashionList = PlayerData.getInstance().data.fashionList;
            mask.equipList = PlayerData.getInstance().data.equipList;
            // The showcase model starts with the wing equipped before the click; UpdateModel
            // switches it to this wing after 3.5 seconds.
            mask.wingId = lastId;
            mask.wingLvl = WingVO.maxLvl;
            mask.IsUI = true;

            playerModel = new ModelPlayer();
            // The model is attached under the UI root.
            playerModel.init(DataUtils.getUIRootGo, new Vector3(0, -150, -200), new Vector3(0, 170, 0), mask, null, 1.5f);

            Invoke("UpdateModel", 3.5f);
            effectList.Add(activeEffect);
            urlList.Add(param.url);
            LoadManager.getInstance().removeResource(param.url);

        } else if (param.url.IndexOf("GUI_xianYu_xiShou") > 0) {
            // The xiShou effect is placed by threshold: at jieList[1] it uses itemPos row 0, at
            // jieList[2] row 1, and otherwise row 2.
            if (xiShouEffect != null) {
                UnityEngine.Object.Destroy(xiShouEffect);
                xiShouEffect = null;
            }
            xiShouEffect = UnityEngine.Object.Instantiate(param.assetbundle.Load("GUI_xianYu_xiShou", typeof(GameObject))) as GameObject;
            xiShouEffect.name = "xiShouEffect";
            xiShouEffect.transform.parent = gameObject.transform;

            if (data.wingLvl == Convert.ToInt32(jieList[1])) xiShouEffect.transform.localPosition = new Vector3(itemPos[0, 0], itemPos[0, 1], -10);
            else if (data.wingLvl == Convert.ToInt32(jieList[2])) xiShouEffect.transform.localPosition = new Vector3(itemPos[1, 0], itemPos[1, 1], -10);
            else xiShouEffect.transform.localPosition = new Vector3(itemPos[2, 0], itemPos[2, 1], -10);
            xiShouEffect.transform.localScale = Vector3.one;

            EffectUtil.resetShader(xiShouEffect.transform);
            effectList.Add(xiShouEffect);
            urlList.Add(param.url);
            LoadManager.getInstance().removeResource(param.url);
            FrameTimerManager.getInstance().add(50, 0, removeEffect);
        } else if (param.url.IndexOf("GUI_xianYu_huoDe") > 0) {
            if (getWingEffect != null) {
                UnityEngine.Object.Destroy(getWingEffect);
                getWingEffect = null;
            }
            if (rotationEffect != null)
                rotationEffect.gameObject.SetActive(false);
            getWingEffect = UnityEngine.Object.Instantiate(param.assetbundle.Load("GUI_xianYu_huoDe", typeof(GameObject))) as GameObject;
            getWingEffect.name = "getWingEffect";
            getWingEffect.transform.parent = gameObject.transform;
            if (data.wingLvl == Convert.ToInt32(jieList[1])) {
                getWingEffect.transform.localPosition = new Vector3(itemPos[1, 0], itemPos[1, 1], -10);
                getWingEffect.transform.localEulerAngles = new Vector3(0, 0, 240);
            } else if (data.wingLvl == Convert.ToInt32(jieList[2])) {
                getWingEffect.transform.localPosition = new Vector3(itemPos[2, 0], itemPos[2, 1], -10);
                getWingEffect.transform.localEulerAngles = new Vector3(0, 0, 120);
            } else {
                getWingEffect.transform.localPosition = new Vector3(itemPos[0, 0], itemPos[0, 1], -10);
                getWingEffect.transform.localEulerAngles = new Vector3(0, 0, 0);
            }
            getWingEffect.transform.localScale = Vector3.one;

            EffectUtil.resetShader(getWingEffect.transform);
            FrameTimerManager.getInstance().add(50, 0, removeEffect);
            effectList.Add(getWingEffect);
            urlList.Add(param.url);
            LoadManager.getInstance().removeResource(param.url);
        } else if (param.url.IndexOf("GUI_xianYu_wing") > 0) {
            if (wingEffect != null) {
                UnityEngine.Object.Destroy(wingEffect);
                wingEffect = null;
            }
            wingEffect = UnityEngine.Object.Instantiate(param.assetbundle.Load("GUI_xianYu_wing", typeof(GameObject))) as GameObject;
            wingEffect.name = "wingEffect";
            wingEffect.transform.parent = gameObject.transform;
            wingEffect.transform.localPosition = new Vector3(237, -156, -200);
            wingEffect.transform.localScale = Vector3.one;
            EffectUtil.resetShader(wingEffect.transform);
            effectList.Add(wingEffect);
            urlList.Add(param.url);
            LoadManager.getInstance().removeResource(param.url);
            FrameTimerManager.getInstance().add(50, 0, removeEffect);
        } else if (param.url.IndexOf("GUI_xianYu_skill") > 0) {
            if (skillLvlUpEffect != null) {
                UnityEngine.Object.Destroy(skillLvlUpEffect);
                skillLvlUpEffect = null;
            }
            skillLvlUpEffect = UnityEngine.Object.Instantiate(param.assetbundle.Load("GUI_xianYu_skill", typeof(GameObject))) as GameObject;
            skillLvlUpEffect.name = "skillLvlUpEffect";
            skillLvlUpEffect.transform.parent = gameObject.transform;
            skillLvlUpEffect.transform.localPosition = new Vector3(524, -221, -10);
            skillLvlUpEffect.transform.localScale = Vector3.one;
            EffectUtil.resetShader(skillLvlUpEffect.transform);
            effectList.Add(skillLvlUpEffect);
            urlList.Add(param.url);
            LoadManager.getInstance().removeResource(param.url);
            FrameTimerManager.getInstance().add(50, 0, removeEffect);
        }
    }

    /// <summary>
    /// Runs 3.5 seconds after the activation effect is created and moves the showcase model from
    /// the previous wing to this one at max level.
    /// </summary>
    private void UpdateModel() {
        UsData mask = new UsData();
        mask.cid = PlayerData.getInstance().data.cid;
        mask.srcCid = PlayerData.getInstance().data.srcCid;
        mask.category = PlayerData.getInstance().data.category;
        mask.occCareer = PlayerData.getInstance().data.occCareer;
        mask.nickname = "";
        mask.hp = 1;
        mask.kind = AnKind.USER;
        mask.fashionList = PlayerData.getInstance().data.fashionList;
        mask.equipList = PlayerData.getInstance().data.equipList;
        mask.wingId = data.wingId;
        mask.wingLvl = WingVO.maxLvl;
        mask.IsUI = true;
        playerModel.updateBody(mask);
    }
    /// <summary>
    /// Timer callback that ends whatever effects are present. Ending xiShou shows the rotation
    /// effect and loads huoDe; ending huoDe loads the wing effect. The callback then unregisters
    /// itself, so each scheduling fires once.
    /// </summary>
    private void removeEffect() {
        if (activeEffect != null) {
            UnityEngine.Object.Destroy(activeEffect);
            activeEffect = null;
        }
        // Removes the activation showcase model along with the activation effect.
        if (playerModel != null) {
            UnityEngine.Object.Destroy(playerModel.Avatar);
            playerModel = null;
        }
        if (xiShouEffect != null) {
            UnityEngine.Object.Destroy(xiShouEffect);
            xiShouEffect = null;
            if (rotationEffect != null) {
                rotationEffect.transform.localPosition = new Vector3(238, -215, -200);
                rotationEffect.gameObject.SetActive(true);
                // Rotation angle by threshold: 0° at jieList[1], 240° at jieList[2], and 120°
                // otherwise.
                if (data.wingLvl == Convert.ToInt32(jieList[1])) rotationEffect.transform.localEulerAngles = new Vector3(0, 0, 0);
                else if(data.wingLvl == Convert.ToInt32(jieList[2])) rotationEffect.transform.localEulerAngles = new Vector3(0, 0, 240);
                else rotationEffect.transform.localEulerAngles = new Vector3(0, 0, 120);
            }

            LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("GUI_xianYu_huoDe", "effects/wingEffect"), loadEffectComplete);
        }

        if (getWingEffect != null) {
            UnityEngine.Object.Destroy(getWingEffect);
            getWingEffect = null;
            LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("GUI_xianYu_wing", "effects/wingEffect"), loadEffectComplete);
        }
        // The wing effect is last in the chain, so nothing else is loaded here.
        if (wingEffect != null) {
            UnityEngine.Object.Destroy(wingEffect);
            wingEffect = null;
        }
        // Puts the UI back after the activation scene moved it off to x 5000.
        if (uiAnchor != null)  uiAnchor.localPosition = Vector3.zero;
        if (skillLvlUpEffect != null) {
            UnityEngine.Object.Destroy(skillLvlUpEffect);
            skillLvlUpEffect = null;
        }
        FrameTimerManager.getInstance().remove(removeEffect);
    }
    /// <summary>
    /// Called after the equipped wing changes. It resets the button role and check mark for an
    /// activated wing, then rebuilds the model from the player's equipped wing and level rather
    /// than from data.
    /// </summary>
    public virtual void rChangeWing() {
        if (data.wingLvl != 0) {
            if (WingVO.currentWingId == data.wingId) {
                hideBtn.name = "hideBtn";
                hideBtn.setText(LanUtil.getValue(106505));
                gouSprite.gameObject.SetActive(data.wingLvl >= Convert.ToInt32(activeSkill[1]));
            } else if (WingVO.currentWingId == 0 || WingVO.currentWingId != data.wingId) {
                hideBtn.name = "equipBtn";
                hideBtn.setText(LanUtil.getValue(106504));
            }
        }
        if (rotationPlayer != null) {
            UsData mask = new UsData();
            mask.cid = PlayerData.getInstance().data.cid;
            mask.srcCid = PlayerData.getInstance().data.srcCid;
            mask.category = PlayerData.getInstance().data.category;
            mask.nickname = "";
            mask.hp = 1;
            mask.kind = AnKind.USER;
            mask.fashionList = PlayerData.getInstance().data.fashionList;
            mask.equipList = PlayerData.getInstance().data.equipList;
            mask.wingId = PlayerData.getInstance().data.wingId;
            mask.wingLvl = PlayerData.getInstance().data.wingLvl;
            rotationPlayer.updateModel(mask);
        }
    }
    /// <summary>
    /// Empty hook; subclasses override it.
    /// </summary>
    public virtual void init() {

    }

    /// <summary>
    /// 释放资源
    /// </summary>
    public virtual void dispose() {
        // Releases in order: atlas backgrounds, item cells, recorded resources, effect instances,
        // the rotation model, the pending timer, and finally the two atlas resources. Fields are
        // nulled, so CreateChildren would need the collections again before it could rebuild.
        if (wingBg != null) {
            wingBg.Clean();
            wingBg = null;
        }

        if (skillBg != null) {
            skillBg.Clean();
            skillBg = null;
        }
        if (progress1 != null) {
            progress1.Clean();
            progress1 = null;
        }
        if (progress2 != null) {
            progress2.Clean();
            progress2 = null;
        }
        if (progress3 != null) {
            progress3.Clean();
            progress3 = null;
        }
        if (itemImage != null) {
            itemImage.Clean();
            itemImage = null;
        }

        // Each cell's GameObject is destroyed after Clean, since the cells were created under
        // activityObj.
        if (imageArr != null && imageArr.Count > 0) {
            int itemCount = imageArr.Count;
            for (int i = 0; i < itemCount; i++) {
                ToolImage item = imageArr[i];
                item.Clean();
                UnityEngine.Object.Destroy(item.gameObject);
            }
            imageArr.Clear();
            imageArr = null;
        }

        if (urlList != null && urlList.Count > 0) {
            int itemCount = urlList.Count;
            for (int i = 0; i < itemCount; i++) {
                LoadManager.getInstance().removeResource(urlList[i]);
            }
            urlList.Clear();
            urlList = null;
        }
        if (effectList != null && effectList.Count > 0) {
            int Count = effectList.Count;
            for (int i = 0; i < Count; i++) {
                // The null check skips instances that removeEffect already destroyed; Unity's
                // overloaded == reports destroyed objects as null.
                if (effectList[i] != null) {
                    UnityEngine.Object.Destroy(effectList[i].gameObject);
                    effectList[i] = null;
                }
            }
            effectList.Clear();
            effectList = null;
        }
        if (rotationPlayer != null) {
            rotationPlayer.destroy();
            rotationPlayer = null;
        }
        // Prevents a pending removeEffect from touching destroyed fields after dispose.
        FrameTimerManager.getInstance().remove(removeEffect);
        LoadManager.getInstance().removeResource(UrlManager.ModelPath("wing", "uiatlas"));
        LoadManager.getInstance().removeResource(UrlManager.ModelPath("daoju6", "uiatlas"));
    }

    /// <summary>
    /// 是否构建完毕
    /// </summary>
    /// <returns></returns>
    public virtual bool isCreated() {
        // Always reports the panel as built.
        return true;      
    }

    /// <summary>
    /// 返回标题
    /// </summary>
    /// <returns></returns>
    public virtual string getTitle() {
        // Empty title; subclasses override it.
        return "";
    }
    /// <summary>
    /// 返回标题（英语）
    /// </summary>
    /// <returns></returns>
    public virtual string getEnglishTitle() {
        return "";
    }

    /// <summary>
    /// True when the level has just reached a skill threshold from one below it, for example
    /// thresholds [key, 10, 20] with lastLvl 19 and level 20. A jump of more than one level does
    /// not count.
    /// </summary>
    private bool IsSkillLvlUp() {
        int itemCount = activeSkill.Count;
        for (int i = 1; i < itemCount; i++) {
            if (WingVO.lastLvl == Convert.ToInt32(activeSkill[i]) - 1 && data.wingLvl == Convert.ToInt32(activeSkill[i])) {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Same test for the segment thresholds jieList[1] and jieList[2]: with jieList[1] = 10,
    /// lastLvl 9 and level 10 gives true.
    /// </summary>
    private bool IsWingLvlUp() {
        if ((WingVO.lastLvl == Convert.ToInt32(jieList[1]) - 1 && data.wingLvl == Convert.ToInt32(jieList[1]))
        || (WingVO.lastLvl == Convert.ToInt32(jieList[2]) - 1 && data.wingLvl == Convert.ToInt32(jieList[2])))
            return true;
        else
            return false;
    }
}
