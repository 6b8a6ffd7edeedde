/*
 * Shows the level-up panel for one god soul, looked up in GodSoulManager by the uuid passed to
 * SetOpenData. UpdateData fills in the name, the icon, rows comparing current values with the next
 * level and with the max level, and the exp cost. Below max level the button either sends a
 * level-up notification or, when exp is short, opens an item detail and flashes the cost. At max
 * level the second block is hidden and the button is greyed. A mediator is registered on start and
 * removed by name on destroy, and LevelUpSuccess plays an effect and then redraws.
 */
using UnityEngine;
using AssemblyCSharp;

public class GodSoulLevelUpWindow : SubWindow
{
    private GodSoulLevelUpMediator godsoulMediator;
    /// <summary>
    /// Set by SetOpenData and used for every lookup; when the lookup returns null, UpdateData and
    /// OnBtnClick do nothing.
    /// </summary>
    private string uuid;
    private GodSoulItem item;
    private UILabel labName;
    private UILabel labCost;
    /// <summary>
    /// The proItem rows compare the current level with the next one, and the proTItem rows compare
    /// it with the max level; the proTItem rows sit in proContainer2, which is hidden at max level.
    /// </summary>
    private Property proItem1;
    private Property proItem2;
    private Property proTItem1;
    private Property proTItem2;

    private GameObject proContainer2;
    private UILabel labLevelUp;
    private UILabel labMaxLevel;
    private UILabel labCostDesc;
    private UILabel labMaxTips;
    private Button btnLevelUp;


    protected override void OnStart()
    {
        base.OnStart();
        InitUI();

        // Registered only after InitUI has built the widgets; destroy unregisters it by a literal
        // name string, not through this reference.
        godsoulMediator = new GodSoulLevelUpMediator(this);
        AppFacade.getInstance().RegisterMediator(godsoulMediator);
    }
    public void InitUI()
    {
        setSize(625, 465);
        abt = LanUtil.getValue(LanUtil.getValue(310481));
        updateReaderQ(3400);

        UISprite bg = UICreate.createUISprite(content, "board2", 311, -120);
        bg.SetDimensions(590, 376);
        bg.depth = -1;

        labName = UICreate.createLabelType(content, "", 107024, 314, 45, 1, 1, 20);
        labName.effectStyle = UILabel.Effect.None;
        item = UICreate.create<GodSoulItem>(content, 313, -21, -8);
        item.defaultClick = false;

        labMaxTips = UICreate.createLabelType(content, "", 107, 245, -225, 1, 1, 20);


        GameObject proContainer = UICreate.createGameObject(content, 185, -97);
        labLevelUp = UICreate.createLabelType(proContainer, LanUtil.getValue(LanUtil.getValue(310482)), 107024, 0, 0,250,30,20);
        labLevelUp.effectStyle = UILabel.Effect.None;
        proItem1 = UICreate.create<Property>(proContainer, 0, -30);
        // SetIscolor has to run before the Property's Start, because the colour choice is read
        // only when its labels are built.
        proItem1.SetIscolor(false);
        proItem2 = UICreate.create<Property>(proContainer, 0, -30 - 23);
        proItem2.SetIscolor(false);


        proContainer2 = UICreate.createGameObject(content, 185, -97-113);
        labMaxLevel = UICreate.createLabelType(proContainer2, LanUtil.getValue(LanUtil.getValue(310483)), 127024, 0, 0, 250, 30, 20);
        labMaxLevel.effectStyle = UILabel.Effect.None;
        proTItem1 = UICreate.create<Property>(proContainer2, 0, -30);
        proTItem1.SetIscolor(true);
        proTItem2 = UICreate.create<Property>(proContainer2, 0, -30 - 23);
        proTItem2.SetIscolor(true);

        GameObject costContainer = UICreate.createGameObject(content, 26, -133-215);
        
        labCostDesc = UICreate.createLabelType(costContainer, LanUtil.getValue(LanUtil.getValue(310484)), 107024, 51, 0, 1, 1, 20);
        labCostDesc.effectStyle = UILabel.Effect.None;
        UIAtlasImage atlas = UICreate.createUIAtlasImage(costContainer, UrlManager.ModuleAtlasPath("godSoul", "money1"), 273, 0, 34, 34);
        labCost = UICreate.createLabelType(costContainer, "", 107024,110, 0, 200,30,20);
        labCost.effectStyle = UILabel.Effect.None;

        btnLevelUp = UICreate.createButton(content, "[82460a]"+ LanUtil.getValue(LanUtil.getValue(310485)), 532, -350, 154, 56, 28);
        btnLevelUp.effectStyle(UILabel.Effect.None, Color.white);
        btnLevelUp.name = "BtnLevelUp";
        btnLevelUp.setDepth(2);
        // Default handler; ShowLevelUpData replaces it with OnBtnClickPoor when exp is short and
        // restores it when exp is enough.
        btnLevelUp.onClick = OnBtnClick;

        // The first fill happens while the UI is built, so the uuid from SetOpenData has to be set
        // already.
        UpdateData();
    }

    public void LevelUpSuccess()
    {
        // The effect plays first, then UpdateData reads the soul again so the new level, values
        // and cost appear.
        PlaySuccessEffect();
        UpdateData();
    }

    public void PlaySuccessEffect()
    {
        EffectUtil.PlayEffect(UrlManager.ModelPath("GUI_neidan_shengji", "effects/mainUI"), 0, 0, 0);
        EffectUtil.PlayCostLableEffect(labCost.gameObject);
    }


    /// <summary>
    /// Example: at level 3 of max 10, the first block shows the level 3 and level 4 values and the
    /// second shows the level 3 and level 10 values. A second row appears only when the current
    /// level has two entries, and then the next and max arrays are indexed at 1 too.
    /// </summary>
    private void ShowLevelUpData(GodSoulVO vo)
    {
        proContainer2.SetActive(true);
        labCostDesc.text = LanUtil.getValue(LanUtil.getValue(310484));
        GodSoulPropertyVO[] curPropertys = GodSoulUtil.GetProperty(vo.id, vo.level);
        GodSoulPropertyVO[] nextPropertys = GodSoulUtil.GetProperty(vo.id, vo.level + 1);

        
        proItem1.SetText(curPropertys[0].name, "+" + curPropertys[0].valueP, "+" + nextPropertys[0].valueP);
        GodSoulPropertyVO[] maxPropertys = GodSoulUtil.GetProperty(vo.id, vo.maxLevel);
        proTItem1.SetText(curPropertys[0].name, "+" + curPropertys[0].valueP, "+" + maxPropertys[0].valueP);

        if (curPropertys.Length == 2)
        {
            proItem2.gameObject.SetActive(true);
            proItem2.SetText(curPropertys[1].name, "+" + curPropertys[1].valueP, "+" + nextPropertys[1].valueP);
            proTItem2.gameObject.SetActive(true);
            proTItem2.SetText(curPropertys[1].name, "+" + curPropertys[1].valueP, "+" + maxPropertys[1].valueP);
        }
        else
        {
            proItem2.gameObject.SetActive(false);
            proTItem2.gameObject.SetActive(false);
        }

        // Colour tag for the cost text, replaced when held exp is below the cost. Example: with
        // exp 120 and cost 200 the text is "120/200" in the shortage tag and the button is greyed
        // and routed to OnBtnClickPoor; with exp 200 it stays enabled.
        string exp = "[e6e6e6]";
        if (GodSoulManager.GetInstance().exp < vo.exp)
        {
            exp = "[ff1400]";
            btnLevelUp.SetBtnGray(true);
            btnLevelUp.onClick = OnBtnClickPoor;
        }
        else
        {
            btnLevelUp.SetBtnGray(false);
            btnLevelUp.onClick = OnBtnClick;
        }

        labMaxTips.text = "";
        labCost.text = exp + GodSoulManager.GetInstance().exp + "/" + vo.exp;
    }

    
    private void ShowMaxLevelData(GodSoulVO vo)
    {
        // At max level only current values are shown. SetText gets no next value, so each row's
        // arrow is hidden. The cost label shows held exp with no target, and the button is greyed
        // while keeping whichever click handler it last had.
        proContainer2.SetActive(false);
        labCost.text = GodSoulManager.GetInstance().exp.ToString();
        labCostDesc.text = LanUtil.getValue(LanUtil.getValue(310486));
        labLevelUp.text = string.Format(LanUtil.getValue(LanUtil.getValue(310487)), vo.maxLevel);

        GodSoulPropertyVO[] curPropertys = GodSoulUtil.GetProperty(vo.id, vo.level);

        proItem1.SetText(curPropertys[0].name, "+" + curPropertys[0].valueP);
        proTItem1.SetText(curPropertys[0].name, "+" + curPropertys[0].valueP);

        if (curPropertys.Length == 2)
        {
            proItem2.gameObject.SetActive(true);
            proItem2.SetText(curPropertys[1].name, "+" + curPropertys[1].valueP);
            proTItem2.gameObject.SetActive(true);
            proTItem2.SetText(curPropertys[0].name, "+" + curPropertys[0].valueP);
        }
        else
        {
            proItem2.gameObject.SetActive(false);
            proTItem2.gameObject.SetActive(false);
        }

        labMaxTips.text = LanUtil.getValue(LanUtil.getValue(310488));
        btnLevelUp.SetBtnGray(true);
    }

    private void OnBtnClickPoor(GameObject go)
    {
        // The greyed-button path opens the detail view of a fixed pack item with the GETURL click
        // type, then flashes the cost label.
        ItemDetailUtil.openDetail(PackConfig.cellClickType.GETURL, MoreUtil.PackVo("3990040000011"));
        EffectUtil.PlayCostLableEffect(labCost.gameObject);
    }

    public void UpdateData()
    {
        // Reads the soul fresh on every call. The red point name is keyed by the soul's index, and
        // IsMaxLevel decides which of the two layouts is drawn.
        GodSoulVO vo = GodSoulManager.GetInstance().GetGodSoulCell(uuid);
        if (vo == null) return;

        btnLevelUp.SetRedPointName("GodSoulCell" + vo.index);
        labName.text = GodSoulUtil.GetNameLevelNocolor(vo);
        item.SetGodSoul(vo);

        if (vo.IsMaxLevel()) ShowMaxLevelData(vo);
        else ShowLevelUpData(vo);
    }

    private void OnBtnClick(GameObject go)
    {
        GodSoulVO vo = GodSoulManager.GetInstance().GetGodSoulCell(uuid);
        if (vo == null)return;

        // Matches the name given to the button in InitUI; if that name changes, nothing is sent.
        if(go.name == "BtnLevelUp")
        {
            // The notification carries the soul's index, not its uuid.
            AppFacade.getInstance().SendNotification("sGodSoulLevelUp", vo.index);
        }
    }

    public override void SetOpenData(object data)
    {
        base.SetOpenData(data);
        // Null data leaves the previous uuid in place.
        if (data != null) uuid = data.ToString();
    }

    public override void destroy()
    {
        AppFacade.getInstance().RemoveMediator("GodSoulLevelUpMediator");
        // Releases the god soul atlas resource and unloads unused assets before the base teardown.
        LoadManager.getInstance().removeResource(UrlManager.ModelPath("godSoul", "uiatlas"));
        LoadManager.UnloadUnusedAssets();
        base.destroy();
    }

    // 属性
    class Property:MonoBehaviour
    {
        /// <summary>
        /// Texts are stored so SetText can run before Start: Start builds the labels from them, and
        /// later calls write to the labels directly.
        /// </summary>
        private string name;
        private string cur;
        private string next;

        private UILabel labName;
        private UILabel labCur;
        private UILabel labNext;
        private UISprite arrow;


        private bool iscolor = false;

        /// <summary>
        /// Stays false until Start has built the labels, so SetText only stores values before that.
        /// </summary>
        private bool isCreated = false;

        public void Start()
        {
            labName = UICreate.createLabelType(gameObject, name, iscolor == false ? 107024 : 127024, 0, 0,100,30,20);
            labName.effectStyle = UILabel.Effect.None;
            labCur = UICreate.createLabelType(gameObject, cur, iscolor == false ? 107024 : 127024, 90, 0, 100, 30, 20);
            labCur.effectStyle = UILabel.Effect.None;
            // The next-value label gets its own style only when iscolor is false; when iscolor is
            // true, all three labels share one style.
            labNext = UICreate.createLabelType(gameObject, next, iscolor == false ? 129024 : 127024, 210, 0, 100, 30, 20);
            labNext.effectStyle = UILabel.Effect.None;
            iscolor = true;
            
            arrow = UICreate.createUISprite(gameObject, "jiantou", 185, 0);
            arrow.SetDimensions(26, 18);

            // The arrow between the current and next columns shows only when a next value exists.
            arrow.gameObject.SetActive(!string.IsNullOrEmpty(next));

            isCreated = true;
        }

        public void SetIscolor(bool isorno)
        {
            iscolor = isorno;
        }


        public void SetText(string name,string cur,string next = "")
        {
            this.name = name;
            this.cur = cur;
            this.next = next;
            if (!isCreated) return;

            labName.text = name;
            labCur.text = cur;
            labNext.text = next;
            arrow.gameObject.SetActive(!string.IsNullOrEmpty(next));
        }
    }


}
