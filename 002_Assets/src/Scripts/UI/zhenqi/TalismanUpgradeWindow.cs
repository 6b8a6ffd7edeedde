/*
 * Builds and drives a talisman upgrade window. OnStart creates every widget once, registers a
 * mediator and requests upgrade info. The public methods SetListData, SetData, UpdateData,
 * ActivityTalisman and ChangeBtnState take data back in. SetData reads config keyed by talisman
 * id, rank grade and rank level to fill the attribute, skill and button state. It starts a model
 * load only when the model source changes, and LoadModel then chains a second load for an effect
 * attached to a node of that model. Button clicks are routed by the clicked GameObject's name,
 * which SetData and ChangeBtnState rewrite, and destroy releases widgets, shared TalismanData
 * state, the mediator and atlases.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using AssemblyCSharp;

/// <summary>
/// One window instance owns the talisman being shown in data, and every setter re-renders from that
/// object.
/// </summary>
public class TalismanUpgradeWindow : Window
{
    /// <summary>
    /// Registered in OnStart and removed by its MediatorName in destroy.
    /// </summary>
    private TalismanUpgradeMediator mediator;
    private LuaButtonList buttonList;
    private SimpleBg bgSprite;
    private DragList dragList;
    private UILabel tipLabel;
    private UILabel emptyLabel;
    private GameObject modelParent;
    /// <summary>
    /// Each object is destroyed before its replacement is instantiated, so at most one model and
    /// one effect exist at a time; modelEffect is parented under a node inside model.
    /// </summary>
    private GameObject model, modelEffect;
    private Button activityBtn;
    private GameObject proObj;
    private UIAtlasSimpleBg talismanName, fightSprite;
    private UILabel fightLb;
    private UISprite titleBg;
    private UILabel titleLb, currProLb;
    /// <summary>
    /// Holds four arrows, one per attribute row; SetData indexes it by attribute position, so the
    /// rank config can hold at most four attributes.
    /// </summary>
    private List<UISprite> arrowList;
    private UILabel nextProLb, skillLvlLabel;
    private UIAtlasSimpleBg skillIcon, skillBg;
    private UILabel skillDes;
    private GameObject unActivityObj;
    private UILabel needMaterial;
    private UILabel materialLabel;
    private Button promoteBtn;
    private UILabel topLvlLabel;
    private TalismanPromotePanel promotePanel;

    /// <summary>
    /// The rankInfo section of the current talisman's config, refreshed on every SetData.
    /// </summary>
    private Dictionary<string, object> rankConfig;
    private TalismanVo data;
    /// <summary>
    /// Uniform scale applied to modelParent in LoadModel, read from the talisman's scale config.
    /// </summary>
    private int modelScale;
    private Vector3 modelPos;
    /// <summary>
    /// Source id of the last requested model; SetData starts a new load only when data.srcId
    /// differs, so re-showing the same talisman and grade keeps the loaded model.
    /// </summary>
    private string lastModel;
    /// <summary>
    /// Highest rank level index: the length of the first attribute's value list minus one.
    /// </summary>
    private int maxLevel;

    /// <summary>
    /// InitUI runs before the info request goes out, so every widget the setters write to already
    /// exists.
    /// </summary>
    protected override void OnStart()
    {
        base.OnStart();
        setSize(1000, 570);
        this.name = "TalismanUpgrade";
        mediator = new TalismanUpgradeMediator(this);
        AppFacade.getInstance().RegisterMediator(mediator);
        InitUI();
        AppFacade.getInstance().SendNotification("sGetTalismanUpgradeInfo");
    }

    /// <summary>
    /// Widgets are placed at fixed coordinates inside content. Those under proObj hide together
    /// when the promote panel opens, and those under unActivityObj only show for a talisman that is
    /// not activated.
    /// </summary>
    private void InitUI()
    {
        //标签按钮列表
        var goButtonList = new GameObject();
        buttonList = goButtonList.AddComponent<LuaButtonList>();
        goButtonList.name = "ButtonList";
        goButtonList.layer = content.layer;
        goButtonList.transform.parent = content.transform;
        buttonList.setType(14, "TalismanUpgrade", "ButtonSwitch");
        //设置背景图片
        bgSprite = UICreate.createSimpleBg(content, UrlManager.GetImagesPath("talisman/upgradeBg.png"), 500, -277, 0, 0);
        bgSprite.name = "bgSprite";
        bgSprite.depth = 0;
        //DragList
        dragList = new DragList(content, new Vector4(32, -181, 330, 456), DragList.Horizontal);
        dragList.setCell<TalismanItem>(90, 250, 1, 1, 0f);
        //加载坐标和间距需要根据实际情况根据调试得出
        dragList.setLocation(165, -100);
        dragList.isHorizontalPage = false;
        dragList.setBarVisible(false);
        dragList.depth = PopupUtil.getNewDepth();
        emptyLabel = UICreate.createLabel(content, "", 0, 0, 100, 30, 20);
        emptyLabel.pivot = UIWidget.Pivot.Center;
        emptyLabel.transform.localPosition = new Vector3(535, -260, -10);
        // The empty label serves as an invisible 300 by 300 click area around the model position,
        // opening the model view through OnModelClick.
        var col = emptyLabel.gameObject.AddComponent<BoxCollider>();
        col.center = Vector3.zero; col.size = new Vector3(300, 300);
        var l = emptyLabel.gameObject.AddComponent<UIEventListener>();
        l.onClick = OnModelClick;

        modelParent = UICreate.createGameObject(content);
        modelParent.name = "modelParent";
        tipLabel = UICreate.createColorLabel(content, LanUtil.getValue("108407"), 368, -495, 100, 30, 20);
        tipLabel.name = "tipLabel";
        tipLabel.effectStyle = UILabel.Effect.Outline;

        tipLabel.depth = 1;
        activityBtn = UICreate.createButton(content, LanUtil.getValue("108409"), 510, -450, 154, 56, 28);
        activityBtn.name = "activityBtn";
        activityBtn.setDepth(2);
        activityBtn.onClick = OnActivityClick;
        activityBtn.gameObject.SetActive(false);

        proObj = UICreate.createGameObject(content);
        proObj.name = "proObj";
        talismanName = UICreate.createUIAtlasSimpleBg(proObj, "", 850, -70, 198, 37, 0);
        talismanName.depth = 1;
        fightSprite = UICreate.createUIAtlasSimpleBg(proObj, UrlManager.ModuleAtlasPath("talisman", "fight"), 790, -110, 70, 30, 0);
        fightSprite.depth = 1;
        fightLb = UICreate.createLabel(proObj, "", 830, -113, 100, 30, 20);
        fightLb.fontSize = 28;
        fightLb.spacingX = 2;
        fightLb.applyGradient = true;
        fightLb.gradientTop = new Color32(240, 232, 85, 255);
        fightLb.gradientBottom = new Color32(218, 141, 30, 255);
        fightLb.name = "fightLb";
        fightLb.depth = 1;

        // titleBg and titleLb are reused for three headers, so after InitUI the fields hold only
        // the last pair, titleBg3 and activityTitle.
        titleBg = UICreate.createUISprite(proObj, "titleBg2", 0, 0, null, null);
        titleBg.transform.localPosition = new Vector3(830, -150, 0);
        titleBg.SetDimensions(190, 35);
        titleBg.depth = 1;
        titleBg.name = "titleBg1";

        titleLb = UICreate.createColorLabel(proObj, LanUtil.getValue("108402"), 0, 0, 100, 30, 20);
        titleLb.pivot = UIWidget.Pivot.Center;
        titleLb.name = "proTitle";
        titleLb.fontSize = 22;
        titleLb.effectStyle = UILabel.Effect.Outline;
        titleLb.transform.localPosition = new Vector3(830, -150);
        titleLb.depth = 2;

        currProLb = UICreate.createLabel(proObj, "", 0, 0, 100, 30, 20);
        currProLb.name = "currProLb";
        currProLb.spacingY = 2;
        currProLb.pivot = UIWidget.Pivot.TopLeft;
        currProLb.transform.localPosition = new Vector3(725, -175);
        currProLb.depth = 1;

        arrowList = new List<UISprite>();
        for (int i = 0; i < 4; i++)
        {
            UISprite arrow_0;
            arrow_0 = UICreate.createUISprite(proObj, "up_arrow", 0, 0, null, null);
            // Arrows sit 22 units apart, from y -182 for i = 0 down to -248 for i = 3, one beside
            // each line of the attribute labels.
            arrow_0.transform.localPosition = new Vector3(890, -182 - i * 22, 0);
            arrow_0.SetDimensions(20, 22);
            arrow_0.depth = 3; arrow_0.name = "arrow_" + (i + 1);
            arrow_0.gameObject.SetActive(false);
            arrowList.Add(arrow_0);
        }

        nextProLb = UICreate.createLabel(proObj, "", 0, 0, 100, 30, 20);
        nextProLb.name = "nextProLb";
        nextProLb.spacingY = 2;
        nextProLb.pivot = UIWidget.Pivot.TopLeft;
        nextProLb.transform.localPosition = new Vector3(900, -175);
        nextProLb.depth = 1;

        titleBg = UICreate.createUISprite(proObj, "titleBg2", 0, 0, null, null);
        titleBg.transform.localPosition = new Vector3(830, -280, 0);
        titleBg.SetDimensions(190, 35);
        titleBg.depth = 1;
        titleBg.name = "titleBg2";

        titleLb = UICreate.createColorLabel(proObj, LanUtil.getValue("108403"), 0, 0, 100, 30, 20);
        titleLb.pivot = UIWidget.Pivot.Center;
        titleLb.name = "skillTitle";
        titleLb.fontSize = 22;
        titleLb.effectStyle = UILabel.Effect.Outline;
        titleLb.transform.localPosition = new Vector3(830, -280);
        titleLb.depth = 2;

        skillBg = UICreate.createUIAtlasSimpleBg(proObj,
            UrlManager.ModuleAtlasPath("skill", "itemBg"), 735, -345, 85, 85, 0);
        skillBg.setDepth(1);
        skillIcon = UICreate.createUIAtlasSimpleBg(proObj, "", 735, -345, 70, 70, 0);
        skillIcon.setDepth(2);

        skillLvlLabel = UICreate.createLabel(proObj, "", 720, -370, 100, 30, 20);
        skillLvlLabel.name = "skillLvlLabel";
        skillLvlLabel.depth = 3;

        skillDes = UICreate.createLabel(proObj, "", 0, 0, 100, 30, 20);
        skillDes.pivot = UIWidget.Pivot.TopLeft;
        skillDes.transform.localPosition = new Vector3(780, -305);
        skillDes.name = "skillDes";
        skillDes.overflowMethod = UILabel.Overflow.ShrinkContent;
        skillDes.SetDimensions(185, 90);
        skillDes.depth = 1;
        //未激活显示物品
        unActivityObj = UICreate.createGameObject(content);
        unActivityObj.name = "unActivityObj";
        unActivityObj.gameObject.SetActive(false);
        titleBg = UICreate.createUISprite(unActivityObj, "titleBg2", 0, 0, null, null);
        titleBg.transform.localPosition = new Vector3(830, -420, 0);
        titleBg.SetDimensions(190, 35);
        titleBg.depth = 1;
        titleBg.name = "titleBg3";

        titleLb = UICreate.createColorLabel(unActivityObj, LanUtil.getValue("108413"), 0, 0, 100, 30, 20);
        titleLb.pivot = UIWidget.Pivot.Center;
        titleLb.name = "activityTitle";
        titleLb.fontSize = 22;
        titleLb.effectStyle = UILabel.Effect.Outline;
        titleLb.transform.localPosition = new Vector3(830, -420);
        titleLb.depth = 2;
        needMaterial = UICreate.createLabel(unActivityObj, LanUtil.getValue("108414"), 710, -455, 100, 30, 20);
        needMaterial.name = "needMaterial";
        needMaterial.depth = 1;

        materialLabel = UICreate.createLabel(unActivityObj, "", 0, 0, 100, 30, 20);
        materialLabel.pivot = UIWidget.Pivot.Center;
        materialLabel.name = "materialLabel";
        materialLabel.effectStyle = UILabel.Effect.None;
        materialLabel.transform.localPosition = new Vector3(845, -485);
        materialLabel.depth = 1;
        // The collider makes the material name clickable; SetData stores the item id in the
        // label's name for OnMaterialClick to read.
        col = materialLabel.gameObject.AddComponent<BoxCollider>();
        col.center = Vector3.zero; col.size = new Vector3(180, 40);
        l = materialLabel.gameObject.AddComponent<UIEventListener>();
        l.onClick = OnMaterialClick;
        //升阶按钮
        promoteBtn = UICreate.createButton(proObj, LanUtil.getValue("108406"), 845, -450, 154, 56, 28);
        promoteBtn.name = "promoteBtn";
        promoteBtn.setDepth(2);
        promoteBtn.gameObject.SetActive(false);
        promoteBtn.onClick = OnPromoteClick;
        topLvlLabel = UICreate.createLabel(proObj, LanUtil.getValue("108415"), 800, -450, 100, 30, 20);
        topLvlLabel.name = "topLvlLabel";
        topLvlLabel.depth = 1;
        topLvlLabel.fontSize = 22;
        topLvlLabel.color = Color.red;
        topLvlLabel.gameObject.SetActive(false);

        // The panel gets proObj so it can manage the attribute block, which OnPromoteClick hides
        // before showing the panel.
        promotePanel = UICreate.create<TalismanPromotePanel>(content, 1275, 0, -100);
        promotePanel.proObj = proObj;
        promotePanel.isUpgrade = true;
    }

    /// <summary>
    /// A null argument clears data and returns without touching the widgets. Otherwise it reads the
    /// skill id, scale, model source and model location from config paths built from data.id and
    /// data.rankGrade, writing skillId and srcId back into data.
    /// </summary>
    public void SetData(TalismanVo obj)
    {
        data = obj;
        if (data == null) return;
        // Both labels are built by appending in the loop below, so they must start empty.
        currProLb.text = nextProLb.text = "";
        data.skillId = JsonUtil.getInt(TalismanData.getConfig(), data.id + ".skillId");
        modelScale = JsonUtil.getInt(TalismanData.getConfig(), data.id + ".scale");
        data.srcId = JsonUtil.getString(TalismanData.getConfig(), data.id + ".srcId" + "." + data.rankGrade);
        var loc = JsonUtil.getMiniObject(TalismanData.getConfig(), data.id + ".location" + "." + data.rankGrade) as List<object>;
        // The location entry is a three-element list read as x, y and z.
        modelPos = new Vector3(JsonUtil.getInt(loc, "0"), JsonUtil.getInt(loc, "1"), JsonUtil.getInt(loc, "2"));

        if (lastModel != data.srcId)
        {
            lastModel = data.srcId;
            // LoadModel runs when the bundle arrives, with srcId passed as the custom parameter
            // and used as the asset name.
            LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath(data.srcId, "roles"), LoadModel, data.srcId);
        }
        //按钮显示
        activityBtn.gameObject.SetActive(true);
        //等级对应的属性
        rankConfig = JsonUtil.getMiniObject(TalismanData.getConfig(), data.id + ".rankInfo") as Dictionary<string, object>;
        // pro maps each attribute key to a list of values indexed by rank level.
        var upConfig = JsonUtil.getMiniObject(rankConfig, "pro") as Dictionary<string, object>;
        //更新属性之前先把箭头隐藏
        for (int i = 0; i < arrowList.Count; i++)
        {
            arrowList[i].gameObject.SetActive(false);
        }
        // Only the first attribute's list length is used, so every attribute list is expected to
        // have the same length; a list of 11 values gives maxLevel 10.
        maxLevel = (JsonUtil.getMiniObject(upConfig, upConfig.Keys.ToArray()[0]) as List<object>).Count - 1;
        for (int i = 0; i < upConfig.Count; i++)
        {
            // Keys are re-enumerated by index, so the current line, next line and arrow for one
            // attribute all share position i.
            int curr = JsonUtil.getInt(upConfig, upConfig.Keys.ToArray()[i] + "." + data.rankLvl);
            currProLb.text += LanUtil.StringProfile(new string[] {
                HtmlUtil.Color((IntensifyUtil.switchProStringToName(upConfig.Keys.ToArray()[i])) + "：", "00ff00"),
                "+", curr.ToString() }) + "\n";
            // For an activated talisman below max rank, the next line shows the gain, not the
            // total: a current value of 120 at level 3 and 150 at level 4 shows +30.
            if (data.activityState == 1 && data.rankLvl < maxLevel)
            {
                int next = JsonUtil.getInt(upConfig, upConfig.Keys.ToArray()[i] + "." + (data.rankLvl + 1));
                arrowList[i].gameObject.SetActive(true);
                nextProLb.text += HtmlUtil.Color(LanUtil.StringProfile(new string[] { "+", (next - curr).ToString() }) + "\n", "00ff00");
            }
        }
        //属性更新完毕
        //技能
        int percent = 0;
        int value = 0;
        if (data.skillLvl == 0)
        {
            skillLvlLabel.text = "";
            percent = Mathf.Abs(JsonUtil.getInt(TalismanData.SkillConfig(), data.skillId + ".detail." + data.skillLvl + ".effect.0" + ".percent"));
            value = Mathf.Abs(JsonUtil.getInt(TalismanData.SkillConfig(), data.skillId + ".detail." + data.skillLvl + ".effect.0" + ".value"));
        }
        else
        {
            skillLvlLabel.text = "Lv" + data.skillLvl;
            percent = Mathf.Abs(JsonUtil.getInt(TalismanData.SkillConfig(), data.skillId + ".detail." + (data.skillLvl - 1) + ".effect.0" + ".percent"));
            value = Mathf.Abs(JsonUtil.getInt(TalismanData.SkillConfig(), data.skillId + ".detail." + (data.skillLvl - 1) + ".effect.0" + ".value"));
        }
        string skillDesc = JsonUtil.getString(TalismanData.SkillConfig(), data.skillId + ".reMark");
        // The reMark string is a format template whose first placeholder takes the percent and
        // whose second takes the flat value, both wrapped in green color tags.
        skillDes.text = string.Format(skillDesc, "[00FF00]" + percent + "%[-]", "[00FF00]" + value + "[-]");

        //获取本名图片
        skillIcon.Url = UrlManager.ModuleAtlasPath("skill", data.skillId + "");
        talismanName.Url = UrlManager.ModuleAtlasPath("talisman", "name_" + data.id + "");
        fightLb.text = "[b]" + TalismanData.GetForceWithTalisman(data) + "[-]";

        // The activity button's name decides what OnActivityClick sends. An activated talisman
        // that is the player's equipped one gets the putOut name, and any other activated talisman
        // gets putOn.
        if (data.activityState == 1)
        {//已经激活
            unActivityObj.SetActive(false);
            promoteBtn.gameObject.SetActive(true);
            if (data.id == PlayerData.getInstance().data.talismanId)
            {
                activityBtn.setText(LanUtil.getValue("108405"));
                activityBtn.name = "putOut";
            }
            else
            {
                activityBtn.setText(LanUtil.getValue("108404"));
                activityBtn.name = "putOn";
            }
            currProLb.transform.localPosition = new Vector3(725, -175);
            promoteBtn.gameObject.SetActive(true);
            skillIcon.setGray(false);

        }
        else
        {//未激活
            // An inactive talisman shows its first activation material. The attribute lines move
            // right to x 785 because nextProLb stays empty for it.
            unActivityObj.SetActive(true);
            promoteBtn.gameObject.SetActive(false);
            activityBtn.name = "activityBtn";
            activityBtn.setText(LanUtil.getValue("108409"));
            currProLb.transform.localPosition = new Vector3(785, -175);
            // The first entry of the first activityNeed element is the required item's id.
            var itemid = JsonUtil.getString(TalismanData.getConfig(), data.id + ".activityNeed.0" + ".0");
            materialLabel.text = "[u]" + ToolUtil.getItemNameWithColor(MoreUtil.getVoById(itemid)) + "[-]";
            materialLabel.name = itemid;
            skillIcon.setGray(false);
        }
        // This check runs after the activity branch, so at max rank it overrides that branch and
        // hides the promote button for an activated talisman too.
        if (data.rankLvl >= maxLevel)
        {//满阶隐藏 升阶按钮
            promoteBtn.gameObject.SetActive(false);
            topLvlLabel.gameObject.SetActive(true);
            currProLb.transform.localPosition = new Vector3(785, -175);
        }
        else
        {
            topLvlLabel.gameObject.SetActive(false);
        }
        if (promotePanel != null)
        {
            // The promote panel gets the same talisman and list, so it can reflect rank changes on
            // both.
            promotePanel.setData(data, dragList);
        }
    }
    public void SetListData(List<object> list)
    {
        // Scrolling is enabled only with more than five entries; with five or fewer the panel is
        // disabled.
        dragList.setListData(list);
        if (dragList.uiDPanel) dragList.uiDPanel.enabled = list.Count > 5;
    }

    public void UpdateData(object obj)
    {
        // Expects a Hashtable holding the id and four rank fields as boxed ints; the unboxing
        // casts need exactly int values.
        Hashtable table = obj as Hashtable;
        // Updates for any talisman other than the one shown are ignored.
        if (data.id == (int)table["id"])
        {
            this.data.rankLvl = (int)table["rankLvl"];
            this.data.rankGrade = (int)table["rankGrade"];
            this.data.rankStar = (int)table["rankStar"];
            this.data.rankValue = (int)table["rankValue"];
            // Re-renders the detail side from the updated object, then refreshes only the first
            // list cell with the same id.
            SetData(this.data);
            for (int i = 0; i < dragList.getTileList.cellList.Count; i++)
            {
                if ((dragList.getTileList.cellList[i].data as TalismanVo).id == this.data.id)
                {
                    dragList.getTileList.cellList[i].setValue(data);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Callback for the model bundle; scale and position come from the values SetData last stored,
    /// not from the time of the request.
    /// </summary>
    private void LoadModel(LoadParam param)
    {
        modelParent.transform.localScale = Vector3.one * modelScale;
        modelParent.transform.localPosition = modelPos;
        if (model != null)
        {
            GameObject.Destroy(model.gameObject);
            model = null;
        }
        // The custom parameter is the srcId, which names both the asset inside the bundle and the
        // resource path released below.
        model = GameObject.Instantiate(param.assetbundle.Load(param.customParam.ToString(), typeof(GameObject))) as GameObject;
        model.transform.parent = modelParent.transform;
        model.transform.localScale = Vector3.one;
        model.transform.localPosition = Vector3.zero;
        EffectUtil.resetShader(model.transform);
        //打底
        string effPath = "GUI_" + JsonUtil.getString(TalismanData.getConfig(), data.id + ".effect." + data.rankGrade + ".1") + "_B";
        LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath(effPath, "effects/talismanEffect"), InitModelEffectComplete, effPath);
        string roleRes = UrlManager.ModelPath(param.customParam.ToString(), "roles");
        // The role bundle is released once its model is instantiated.
        LoadManager.getInstance().removeResource(roleRes);
    }
    private void InitModelEffectComplete(LoadParam param)
    {
        if (modelEffect != null)
        {
            GameObject.Destroy(modelEffect.gameObject);
            modelEffect = null;
        }
        // Index 0 of the same effect entry names the child node of the model that the effect is
        // bound to.
        string bindNode = JsonUtil.getString(TalismanData.getConfig(), data.id + ".effect." + data.rankGrade + ".0");
        modelEffect = GameObject.Instantiate(param.assetbundle.Load(param.customParam.ToString(), typeof(GameObject))) as GameObject;
        // FindChild searches only direct children of the model, so the bind node must be an
        // immediate child.
        modelEffect.transform.parent = model.transform.FindChild(bindNode);
        modelEffect.transform.localScale = Vector3.one;
        modelEffect.transform.localEulerAngles = Vector3.zero;
        modelEffect.transform.localPosition = Vector3.zero;
        EffectUtil.resetShader(modelEffect.transform);
        // As with the model, the effect bundle is released right after instantiation.
        string talismanRes = UrlManager.ModelPath(param.customParam.ToString(), "effects/talismanEffect");
        LoadManager.getInstance().removeResource(talismanRes);
    }

    /// <summary>
    /// Routed by button name: activityBtn requests activation, while putOn and putOut send
    /// sChangeTalisman with isPut true or false.
    /// </summary>
    private void OnActivityClick(GameObject go)
    {
        switch (go.name)
        {
            case "activityBtn":
                AppFacade.getInstance().SendNotification("sActivityTalismanUpgrade", data.id);
                break;
            case "putOn":
                Hashtable table = new Hashtable();
                table["id"] = data.id;
                table["isPut"] = true;
                AppFacade.getInstance().SendNotification("sChangeTalisman", table);
                break;
            case "putOut":
                table = new Hashtable();
                table["id"] = data.id;
                table["isPut"] = false;
                AppFacade.getInstance().SendNotification("sChangeTalisman", table);
                break;

            default:
                break;
        }
    }

    /// <summary>
    /// Re-renders the detail side for the given talisman, then refreshes the first list cell with
    /// its id so the list shows the new state.
    /// </summary>
    public void ActivityTalisman(TalismanVo vo)
    {
        SetData(vo);
        for (int i = 0; i < dragList.getTileList.cellList.Count; i++)
        {
            if ((dragList.getTileList.cellList[i].data as TalismanVo).id == vo.id)
            {
                dragList.getTileList.cellList[i].setValue(vo);
                break;
            }
        }
    }

    /// <summary>
    /// Hands the model object to the view panel and hides it in this window; nothing in this window
    /// reactivates it.
    /// </summary>
    private void OnModelClick(GameObject go)
    {
        if (model != null)
        {
            TalismanViewPanel.GetInstance().ShowPanel(data.id, model);
            model.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// The clicked label's name is the item id that SetData stored in the inactive branch.
    /// </summary>
    void OnMaterialClick(GameObject go)
    {
        AudioUtil.playClickBtnSound();
        ToolVO vo = MoreUtil.getVoById(go.name);
        ItemDetailUtil.openDetail(PackConfig.cellClickType.DEFAULT, vo);
    }

    /// <summary>
    /// Hides the whole attribute block, including the promote button, while the promote panel is
    /// shown.
    /// </summary>
    void OnPromoteClick(GameObject go)
    {
        if (promotePanel != null)
        {
            proObj.gameObject.SetActive(false);
            promotePanel.ShowPanel(true);
        }
    }

    /// <summary>
    /// True gives the same text and putOut name as SetData's equipped branch, and false gives the
    /// putOn pair.
    /// </summary>
    internal void ChangeBtnState(bool p)
    {
        if (p)
        {
            activityBtn.setText(LanUtil.getValue("108405"));
            activityBtn.name = "putOut";
        }
        else
        {
            activityBtn.setText(LanUtil.getValue("108404"));
            activityBtn.name = "putOn";
        }
    }

    /// <summary>
    /// The base window is torn down first, then each loaded widget is released and its field
    /// nulled.
    /// </summary>
    public override void destroy()
    {
        base.destroy();
        if (bgSprite != null)
        {
            bgSprite.Unload();
            bgSprite = null;
        }
        if (dragList != null)
        {
            dragList.dispose();
            dragList = null;
        }
        if (talismanName != null)
        {
            talismanName.Clean();
            talismanName = null;
        }
        if (fightSprite != null)
        {
            fightSprite.Clean();
            fightSprite = null;
        }
        if (skillIcon != null)
        {
            skillIcon.Clean();
            skillIcon = null;
        }
        if (skillBg != null)
        {
            skillBg.Clean();
            skillBg = null;
        }
        if (promotePanel != null)
        {
            promotePanel.dispose();
            promotePanel = null;
        }
        // Shared TalismanData state is reset here, so the next opening starts with no selected
        // item and both star trackers at -1.
        if (TalismanData.selectItem)
        {
            TalismanData.selectItem.clean();
            TalismanData.selectItem = null;
        }
        TalismanData.lastRankStar = TalismanData.lastQualityStar = -1;
        // Removes the mediator by name, then releases the talisman and skill atlases used by the
        // icons.
        AppFacade.getInstance().RemoveMediator(mediator.MediatorName);
        LoadManager.getInstance().removeResource(UrlManager.ModelPath("talisman", "uiatlas"));
        LoadManager.getInstance().removeResource(UrlManager.ModelPath("skill", "uiatlas"));
    }

}
