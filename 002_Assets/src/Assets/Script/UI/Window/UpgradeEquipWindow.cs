/*
 * Drives the equipment tier-up screen: it builds the widgets, registers a mediator that asks for
 * upgrade info, and fills both sides of the comparison when an equipment item is chosen.
 * setEquipData checks eligibility, lists the current and next-tier stats, and calls
 * updateMaterial. updateMaterial reads the cost table for the item's level, colour and part, and
 * sets isEnough, resultBind and the price labels. The tier-up button sends the request, with a
 * confirmation first when bound gear would come out unbound. rUpgradeEquip takes the new id,
 * carries the old item's enhancements onto it, reloads the view and plays two short effects.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using AssemblyCSharp;
/// <summary>
/// 装备升阶窗口  
/// </summary>
public class UpgradeEquipWindow : Window
{

    private UpgradeEquipMediator mediator;                  //mediator
    /// <summary>
    /// Static section "2" of IntensifyConfig, filled in initUI; the static isCanUpgrade reads it,
    /// so it depends on a window having been built first.
    /// </summary>
    private static Dictionary<string, object> objData = null;    
    private EquipVO currEquip = null;
    private EquipVO tempVO = null;
    public PlayerEquipPanel equipPanel;                 //装备列表
    private EquipImage currentEquip;                    //当前穿戴的...

    private UILabel currProText;
    private UILabel nextProText;
    private EquipImage nextEquip;                       //下一阶的...

    private UILabel materialText;
    private UILabel materialText1;
    private UILabel getMaterial;
    private Button oneBtn;
    private CheckBox autoUseBox;
    
    /// <summary>
    /// Reset to true by each updateMaterial call and cleared when any material check fails.
    /// </summary>
    private bool isEnough = false;                          //合成材料是否足够                     

    private MoneyLabel moneyLabel;
    private MoneyLabel goldlabel;

    private UIEffect upGradeEffect;
    private UIEffect upgradeSuccessEffect;
    private UISprite bgSprite;
    private UISprite rightArrow;

    private List<string> materialIdList;
    private UILabel label;
    public static UpgradeEquipWindow instance;

    private LuaButtonList buttonList;
    /// <summary>
    /// Bind flag for the upgraded item: 1 by default, 0 once updateMaterial finds an unbound
    /// material. It is copied onto the preview and the result item.
    /// </summary>
    private int resultBind = 1;

    public UpgradeEquipWindow() :base()
    {
            // Static handle to the latest window built, set before OnStart runs.
            instance = this;
    }
    protected override void OnStart()
    {
        // Created before initUI because OnTipsClick and updateMaterial fill and read it.
        materialIdList = new List<string>();
        isHaveModel = true;
        // Widgets and objData must exist before the mediator is registered and the info request is
        // sent, because the reply may reach setEquipData or setMoney.
        initUI();
        mediator = new UpgradeEquipMediator(this);
        AppFacade.getInstance().RegisterMediator(mediator);
        AppFacade.getInstance().SendNotification("sGetUpgradeEquipInfo");
    }
    public override void destroy()
    {
        // Teardown also cancels the delayed checkNewBie, removes live effects with their pending
        // timer callback, unloads the upgrade atlas and unregisters the mediator before the base
        // class destroys the window.
        if (equipPanel != null) { 
            equipPanel.dispose();
            equipPanel = null;
        }
        this.CancelInvoke("checkNewBie");
        RemoveEffect();
        FrameTimerManager.getInstance().remove(RemoveEffect);	
        LoadManager.getInstance().removeResource(UrlManager.ModelPath("upgrade", "uiatlas"));
        LoadManager.UnloadUnusedAssets();
        AppFacade.getInstance().RemoveMediator(mediator.MediatorName);
        
        base.destroy();
    }
    protected void initUI()
    {
        setSize(1000,570);
        gameObject.name = "equipupgrade";
        // With no intensify config, nothing past this point is built, so every widget field stays
        // null.
        if (IntensifyConfig.getConfig() == null) return;
        objData = JsonUtil.getMiniObject(IntensifyConfig.getConfig(), "2") as Dictionary<string, object>;
        //添加背景
        bgSprite = UICreate.createUISprite(imageContain.gameObject, "defaultBaseboard1", 350, -335, null, null);
        bgSprite.SetDimensions(615, 470);
        bgSprite.name = "bgSprite";
        bgSprite.depth = 0;

        rightArrow = UICreate.createUISprite(imageContain.gameObject, "rightArrow", 360, -185, null, null);
        rightArrow.SetDimensions(105, 60);
        rightArrow.name = "rightArrow";

        rightArrow.depth = 1;
        //当前装备
        GameObject g = new GameObject();
        currentEquip = g.AddComponent<EquipImage>();
        g.name = "currentEquip";
        g.layer = content.layer;
        g.transform.parent = content.transform;
        currentEquip.setSize(PackUtil.packImageWidth, PackUtil.packImageHeight);
        currentEquip.setLocation(190, -137, 0);
        currentEquip.cellType = PackConfig.cellClickType.DEFAULT;
        currentEquip.setPackImageDepth(3);
        currentEquip.showItemCount = false;
        label=UICreate.createLabel(content, LanUtil.getValue(100571), 150, -190, 100, 30, 20);
        label.depth = 3;
        label.name = "currentLabel";
        currProText = UICreate.createLabel(content, "", 0, 0, 100, 30, 20);
        currProText.name = "currProText";
        currProText.spacingY = 5;
        currProText.pivot=UIWidget.Pivot.TopLeft;
        currProText.transform.localPosition = new Vector3(150, -210);
        currProText.depth = 2;
        label = UICreate.createLabel(content, LanUtil.getValue(100572), 460, -190, 100, 30, 20);
        label.depth = 3;
        label.name = "nextLabel";
        nextProText = UICreate.createLabel(content, "", 0, 0, 100, 30, 20);
        nextProText.name = "nextProText";
        nextProText.spacingY = 5;
        nextProText.alignment = NGUIText.Alignment.Left;
        nextProText.pivot=UIWidget.Pivot.TopLeft;
        nextProText.transform.localPosition = new Vector3(460, -210);
        nextProText.depth = 2;
        //下一阶装备
        g = new GameObject();
        nextEquip = g.AddComponent<EquipImage>();
        g.name = "nextEquip";
        g.layer = content.layer;
        g.transform.parent = content.transform;
        nextEquip.setSize(PackUtil.packImageWidth, PackUtil.packImageHeight);
        nextEquip.setLocation(500, -137, 0);
        nextEquip.setPackImageDepth(3);
        nextEquip.cellType = PackConfig.cellClickType.DEFAULT;
        nextEquip.showItemCount = false;
        //需要材料
        materialText = UICreate.createLabel(content, "", 0, 0, 100, 30, 20);
        materialText.name = "materialText";
        materialText.fontSize = 22;
        materialText.transform.localPosition = new Vector3(220, -315, 0);
        // Material, money and link widgets start hidden; updateMaterial shows them once an item is
        // selected.
        materialText.gameObject.SetActive(false);
        materialText1 = UICreate.createLabel(content, "", 0, 0, 100, 30, 20);
        materialText1.name = "materialText1";
        materialText1.fontSize = 22;
        materialText1.transform.localPosition = new Vector3(315, -345, 0);
        materialText1.gameObject.SetActive(false);
        getMaterial= UICreate.CreateUnderlineLabel(content, LanUtil.getValue(100574), 550, -490, OnTipsClick, 100, 30, 20);
        getMaterial.name = "getMaterial";
        getMaterial.depth = 3;
        getMaterial.gameObject.SetActive(false);

        moneyLabel = UICreate.createMoneyLabel(content, 1, 286, -375, -0.01f);
        moneyLabel.setDepth(1);
        moneyLabel.gameObject.SetActive(false);

        //升阶按钮
        oneBtn = UICreate.createButton(content, "button", 0, 0, 154, 56, 28);
        oneBtn.setText(LanUtil.getValue("100502"));
        oneBtn.name = "oneBtn";
        oneBtn.setSize(154, 56);
        oneBtn.setLocation(355, -430,-10);
        oneBtn.onClick = onOneBtnClick;
        oneBtn.setDepth(2);
        oneBtn.gameObject.SetActive(false);

        autoUseBox = UICreate.createCheckBox(content, "checkbox", 0, 0);
        autoUseBox.name = "autoUseBox";
        autoUseBox.setLocation(85,-490, 0);
        autoUseBox.setText(LanUtil.getValue("108153"));
        autoUseBox.onStateChange = onBoxChange;

        goldlabel = UICreate.createMoneyLabel(content, 3, 380, -490, -0.01f);
        goldlabel.setDepth(1);
        goldlabel.gameObject.SetActive(false);
        //顶部按钮
        g = new GameObject();
        buttonList = g.AddComponent<LuaButtonList>();
        g.name = "ButtonList";
        g.layer = content.layer;
        g.transform.parent = content.transform;
        buttonList.setType(4, "equipupgrade", "ButtonSwitch");
        g = new GameObject();
        equipPanel = g.AddComponent<PlayerEquipPanel>();
        g.name = "PlayerequipPanel";
        equipPanel.showType = 3;
        // The static panel type is set before selectIndex, because CheckIsHasCanHandle needs
        // objData, which was loaded above.
        PlayerEquipPanel.type = HandleType.Upgrade;
        equipPanel.selectIndex = CheckIsHasCanHandle();
        g.transform.parent = content.transform;
        equipPanel.transform.localPosition = new Vector3(680,-55,0);
        this.Invoke("checkNewBie", 0.5f);
    }

    private void onBoxChange(bool state)
    {
        // The gold shortfall label shows only while auto-buy is ticked; it starts hidden.
        goldlabel.gameObject.SetActive(autoUseBox.Selected);
    }

    private void checkNewBie() {
    }
    /// <summary>
    /// Scans worn slots 1 to 12 and returns 0 as soon as one item passes isCanUpgrade, otherwise 1;
    /// the result becomes the equipment panel's starting selectIndex.
    /// </summary>
    private int CheckIsHasCanHandle() {
        for (int i = 1; i <= 12; i++) {
            if (PlayerInfoUtil.equipList.ContainsKey(i) && isCanUpgrade(PlayerInfoUtil.equipList[i]))
                return 0;
        }
        return 1;
    }

    /// <summary>
    /// Needs use_lvl and color at or above the config thresholds, and use_lvl below 100. An item at
    /// level 100 is always rejected, whatever the config says.
    /// </summary>
    public static bool isCanUpgrade(EquipVO vo)
    {
        return vo.use_lvl >= JsonUtil.getInt(objData, "uprising_lvl") && vo.color >= JsonUtil.getInt(objData, "uprising_color")&&vo.use_lvl<100;
    }
    private void OnTipsClick(GameObject go)
    {
        // Builds the tip from the gain descriptions of every material now listed, drops duplicates
        // and joins them with newlines, with no trailing break. Two materials with the same
        // description give one line.
        string text="";
        List<string> list = new List<string>();
        for (int i = 0; i < materialIdList.Count; i++)
            list.Add(MoreUtil.getVoById(materialIdList[i]).gainDes);
        list= list.Distinct().ToList();
        for (int i = 0; i < list.Count; i++)
        {
            text += list[i];
            if(i<list.Count-1)
            text += "\n";
        }
        TipsPanel.getInstance().ShowWindow(text, "",170, 150,22,20,-40);
    }
    public void setMoney()
    {
        updateMaterial();
    }
    public void setEquipData(object body)
    {
        // An ineligible item only triggers an alert, and the displayed item is left as it was.
        if (!UpgradeEquipWindow.isCanUpgrade(body as EquipVO))
        {
            OperateAlert.getInstance().show(LanUtil.getValue("100519"));
            return;
        }
        currEquip = body as EquipVO;
        if (currEquip == null) return;
        oneBtn.gameObject.SetActive(true);
        // The next tier is looked up by adding 1 to the numeric id, so id 5 previews id 6. A null
        // lookup leaves the right-hand stats and image empty.
        EquipVO nextvo = MoreUtil.PackVo((long.Parse(currEquip.id) + 1).ToString()) as EquipVO;
        string proString = "";
        string nextString="";
        nextProText.text = "";
        // Each stat appears only when the current item has it above zero; the next-tier value is
        // wrapped in an NGUI colour tag for green.
        if (currEquip.defence > 0)
        {
            proString += IntensifyUtil.switchProStringToName("defence") + "：" + currEquip.defence + "\n";
            if (nextvo!=null)
            nextString += IntensifyUtil.switchProStringToName("defence") + "：[00ff00]" + nextvo.defence + "[-]\n";
        }
        if (currEquip.hp > 0)
        {
            proString += IntensifyUtil.switchProStringToName("health") + "：" + currEquip.hp + "\n";
            if (nextvo != null)
                nextString += IntensifyUtil.switchProStringToName("health") + "：[00ff00]" + nextvo.hp + "[-]\n";
        }
        if (currEquip.hit > 0)
        {
            proString += IntensifyUtil.switchProStringToName("hit") + "：" + currEquip.hit + "\n";
            if (nextvo != null)
                nextString += IntensifyUtil.switchProStringToName("hit") + "：[00ff00]" + nextvo.hit + "[-]\n";
        }
        if (currEquip.dodge > 0)
        {
            proString += IntensifyUtil.switchProStringToName("dodge") + "：" + currEquip.dodge + "\n";
            if (nextvo != null)
                nextString += IntensifyUtil.switchProStringToName("dodge") + "：[00ff00]" + nextvo.dodge + "[-]\n";
        }
        if (currEquip.crit > 0)
        {
            proString += IntensifyUtil.switchProStringToName("crit") + "：" + currEquip.crit + "\n";
            if (nextvo != null)
                nextString += IntensifyUtil.switchProStringToName("crit") + "：[00ff00]" + nextvo.crit + "[-]\n";
        }
        if (currEquip.toughness > 0)
        {
            proString += IntensifyUtil.switchProStringToName("toughness") + "：" + currEquip.toughness + "\n";
            if (nextvo != null)
                nextString += IntensifyUtil.switchProStringToName("toughness") + "：[00ff00]" + nextvo.toughness + "[-]\n";
        }
        // This runs before nextvo.bind is set, so the preview takes the resultBind worked out from
        // the materials.
        updateMaterial();
        if (nextvo != null)
        {
            nextProText.text = nextString;
            // The preview inherits the current item's enhancement level, wash info, jewels and
            // super info, so it shows what the upgraded item will keep.
            nextvo.intensifyLevel = currEquip.intensifyLevel;
            nextvo.bind = resultBind;
            nextvo.washInfo = currEquip.washInfo;
            nextvo.jewel_list = currEquip.jewel_list;
            nextvo.superInfo = currEquip.superInfo;
            nextEquip.Value = nextvo;
        }
        currProText.text = proString;
        currentEquip.Value = currEquip;
    }

    public void rUpgradeEquip(long newId)
    {
        currentEquip.Value=null;
        nextEquip.Value=null;
        // Builds the upgraded item from its new id and carries over position, bind state,
        // enhancement level, wash info and jewels from the item it replaces.
        tempVO = MoreUtil.PackVo(newId.ToString()) as EquipVO;
        OperateAlert.getInstance().show(LanUtil.getValue("100518") + tempVO.name);
        tempVO.packType = currEquip.packType;
        tempVO.index = currEquip.index;
        tempVO.bind = resultBind;
        tempVO.intensifyLevel = currEquip.intensifyLevel;
        tempVO.washInfo = currEquip.washInfo;
        tempVO.jewel_list = currEquip.jewel_list;
        // Super info is read from the live source: the worn slot for packType 1, the bag slot for
        // packType 2. For other pack types it stays as the new item was built.
        if (tempVO.packType == 1)
        {
            if (PlayerInfoUtil.equipList.ContainsKey(tempVO.index))
                tempVO.superInfo = PlayerInfoUtil.equipList[tempVO.index].superInfo;
        }
        else if (tempVO.packType == 2)
        {
            if (((PackListUtil.getInstance().getData(tempVO.index) as EquipVO) != null))
                tempVO.superInfo = (PackListUtil.getInstance().getData(tempVO.index) as EquipVO).superInfo;
        }
        currEquip = tempVO;
        // Level 100 is the cap, and isCanUpgrade would reject the item, so the view is cleared and
        // the controls hidden instead of reloading through setEquipData.
        if (currEquip.use_lvl == 100)
        {
            //屏蔽该功能
            if (PlayerEquipBase.selectCell != null)
            { 
               PlayerEquipBase.selectCell.selected(false);
               PlayerEquipBase.selectCell = null;
            }
            currProText.text = "";
            nextProText.text = "";
            materialText.gameObject.SetActive(false);
            materialText1.gameObject.SetActive(false);
            moneyLabel.gameObject.SetActive(false);
            oneBtn.gameObject.SetActive(false);
        }
        else
            setEquipData(currEquip);
        equipPanel.RefreshData();

        //升阶特效
        RemoveEffect();

        upgradeSuccessEffect = UICreate.createEffect(content, UrlManager.ModelPath("GUI_melverixJie", "effects/equipEffect"), 345, -140, 0, null, true);
        upgradeSuccessEffect.SetScale(0.9f, 1, 1);
        upGradeEffect = UICreate.createEffect(content, UrlManager.ModelPath("GUI_melverixJie_chenggongZITI", "effects/equipEffect"), 357, -240, 0, null, true);
        // Clears the effects through the frame timer once; destroy also unregisters this callback
        // in case the window closes first.
        FrameTimerManager.getInstance().add(110, 1, RemoveEffect);
    }
    private void RemoveEffect()
    {
        if (upGradeEffect != null) {
            Destroy(upGradeEffect.gameObject);
            upGradeEffect = null;
        }
        if (upgradeSuccessEffect != null) {
            Destroy(upgradeSuccessEffect.gameObject);
            upgradeSuccessEffect = null;
        }
    }

    public void updateMaterial()
    {
        // Nothing is shown until an item is selected, so setMoney before setEquipData does
        // nothing.
        if (currEquip == null) return;
        materialText.text = "";
        materialText1.text = "";
        string idStr="";
        materialText.gameObject.SetActive(true);
        materialText1.gameObject.SetActive(true);
        moneyLabel.gameObject.SetActive(true);
        getMaterial.gameObject.SetActive(true);
        materialIdList.Clear();
        // Each uprising_cost entry is keyed by equip_lvl and holds item and cost_money tables
        // indexed by colour minus 4, then part minus 1.
        List<object> arrayList = JsonUtil.getMiniObject(objData, "uprising_cost") as List<object>;
        isEnough = true;
        resultBind = 1;
        //材料1
        int count = arrayList.Count;
        materialText.text = LanUtil.getValue(100505);
        int color = currEquip.color;
        int money = 0;
        for (int i = 0; i < arrayList.Count; i++)
        {
            // Only the first entry whose equip_lvl equals the item's use_lvl is used. If none
            // matches, the labels keep their reset text and money stays 0.
            if (JsonUtil.getInt(arrayList, i + ".equip_lvl") == currEquip.use_lvl)
            {
                // Path example: colour 5 and part 3 read "item.1.2". Each element is a pair: index
                // 0 is the material id and index 1 the required count.
                List<object> list = JsonUtil.getMiniObject(arrayList, i + ".item." + (color - 4) + "." + (currEquip.part - 1)) as List<object>;
                idStr = JsonUtil.getInt(list[0], "0").ToString();
                materialIdList.Add(idStr);
                materialText.text += ToolUtil.makeMaterialString(idStr, JsonUtil.getInt(list[0], "1"), materialText, 2, true);
                // Any failed count check clears isEnough. An unbound copy of the material sets
                // resultBind to 0, otherwise it takes the item's own bind flag.
                for (int j = 0; j < list.Count; j++)
                {
                    //是否足够
                    if (!ToolUtil.isEnoughMaterial(idStr, JsonUtil.getInt(list[j], "1")))
                        isEnough = false;
                    //是否是非绑定物品  
                    if (ToolUtil.IsHasUnBindMaterial(idStr))
                        resultBind = 0;
                    else
                        resultBind = currEquip.bind;
                }
                // An optional second material goes on the second label; its loop overwrites
                // resultBind only while it is not already 0.
                if (list.Count > 1)
                {
                    idStr = JsonUtil.getInt(list[1], "0").ToString();
                    materialIdList.Add(idStr);
                    materialText1.text = ToolUtil.makeMaterialString(idStr, JsonUtil.getInt(list[1], "1"), materialText1, 2, true); 
                    for (int j = 0; j < list.Count; j++)
                    {
                        //是否足够
                        if (!ToolUtil.isEnoughMaterial(idStr, JsonUtil.getInt(list[j], "1")))
                            isEnough = false;
                        //是否是非绑定物品  
                        if (ToolUtil.IsHasUnBindMaterial(idStr))
                            resultBind = 0;
                        else if (resultBind != 0)
                            resultBind = currEquip.bind;
                    }
                }
                // The copper cost uses the same colour and part indexes as the materials.
                money = JsonUtil.getInt(arrayList, i + ".cost_money." + (color - 4) + "." + (currEquip.part - 1));
                moneyLabel.setText(MoneyConfig.makeMoneyString(money, 1, true));
                break;
            }
        }
        // Shows the gold needed to cover the shortfall for money; when no entry matched, that is
        // the shortfall for 0.
        goldlabel.setText(MoneyConfig.makeMoneyString(PackListUtil.GetLackCopperGold(money), 3, true));
    }
    private void onOneBtnClick(GameObject gameObject)
    {
        // Upgrading bound gear into an unbound result needs confirmation first; SendOneMsg is the
        // dialog's confirm callback.
        if (currEquip.bind == 1 && resultBind == 0)
        {
            MyAlert.getInstance().showWindow(LanUtil.getValue("108150"), SendOneMsg, "", null, 0, false, 24, 450, 250, 480);
        }
        else
            SendOneMsg();
    }
    private void SendOneMsg()
    {
        Hashtable body = new Hashtable();
        body.Add("id", currEquip.id);
        body.Add("packType", currEquip.packType);
        body.Add("index", currEquip.index);
        body.Add("uuid", currEquip.uuid);
        // The checkbox is sent as 1 when ticked and 0 when not.
        body.Add("autoBuy", System.Convert.ToInt32(autoUseBox.Selected));
        AppFacade.getInstance().SendNotification("sUpgradeEquip", body);
    }


}
