/*
 * Equipment inheritance window: the player puts a source item in the left slot and a target item
 * in the right slot, ticks which attributes to transfer, and sends the request. Items arrive
 * through the mediator's SetImageData. The first fills slot 0 and builds a list of same-part,
 * same-career candidates that is broadcast to the equipment panel; the second fills slot 1.
 * UpdateMaterial recalculates the cost and resets the checkboxes after every slot change.
 * OnBtnClick validates and confirms, SendInheritMsg builds the request, and rInheritEquip reloads
 * both slots and plays an effect when the server answers.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

/// <summary>
/// 装备继承
/// </summary>
public class EquipInheritWindow : Window {

    /// <summary>
    /// Section "11" of the intensify config; it supplies cost_item, the cost_num table and the rule
    /// text.
    /// </summary>
    private Dictionary<string, object> configData;
    private LuaButtonList buttonList;            //页签按钮容器
    /// <summary>
    /// 装备界面
    /// </summary>
    public PlayerEquipPanel equipPanel;     //装备容器
    private UISprite bgSprite;
    private CustomInlayButton closeBtn;    //关闭按钮
    private List<CustomInlayButton> btnList;   //关闭按钮列表
    /// <summary>
    /// Reused as the loop variable in InitUI, so afterwards it points to slot 1, which is also held
    /// in equipList.
    /// </summary>
    private EquipImage baseImage;
    private List<EquipImage> equipList;      //装备出现的位置
    private UISprite rightArrow;
    private CheckBox checkBox;
    private UILabel materialText;           //需要材料
    private UILabel label;
    private Button inheritBtn;
    private CheckBox autoUseBox;
    private MoneyLabel moneylabel;           //金钱
    private List<CheckBox> checkList;
    private UILabel ruleLabel;
    /// <summary>
    /// Static, so the selected items outlive a single window instance; destroy sets both back to
    /// null.
    /// </summary>
    public static EquipVO baseVo;
    public static EquipVO inheritVo;
    /// <summary>
    /// Candidate items wrapped in EquipListData, built by FilterData or replaced through
    /// SetNewListData.
    /// </summary>
    private List<object> newListData;
    private int itemCost;
    /// <summary>
    /// Whether the bag holds the full material count; it is recomputed only while a target is
    /// placed.
    /// </summary>
    private bool isEnough;
    private string materialId;
    private UIEffect chenggongEffect;
    /// <summary>
    /// OnBtnClick refuses to send while this is false. The checkbox handlers can clear it, and
    /// UpdateCheckBox sets it back to true.
    /// </summary>
    private bool isCanHandle;
    private int operateType = 0;
    /// <summary>
    /// Set by OnBtnClick just before a send, so that the request asks for auto-buy when the player
    /// accepted paying gold for missing material.
    /// </summary>
    private bool ISUseGold = false;
    //生命周期函数
    protected override void OnStart()  //初始化
    {

        base.OnStart();
        configData = JsonUtil.getMiniObject(IntensifyConfig.getConfig(),"11") as Dictionary<string, object>;
        // Registered here so notifications reach this window; destroy removes it again.
        AppFacade.getInstance().RegisterMediator(new EquipInheritMediator(this));
        setSize(1000, 570);
        // The lists must exist before InitUI, which adds the slots, close buttons and checkboxes
        // to them.
        checkList = new List<CheckBox>();
        equipList = new List<EquipImage>();
        btnList = new List<CustomInlayButton>();
        InitUI();  
    }
    
    /// <summary>
    /// 初始化窗口
    /// </summary>
    private void InitUI()
    {
        GameObject go = new GameObject();    //页签初始化
        buttonList = go.AddComponent<LuaButtonList>();
        buttonList.name = "ButtonList";
        go.layer = content.layer;
        go.transform.parent = content.transform;
        buttonList.setType(4,"EquipInherit","ButtonSwitch");
       
        bgSprite = UICreate.createUISprite(imageContain.gameObject, "defaultBaseboard1", 350f, -335f, null, null);    //底板1初始化
        bgSprite.SetDimensions(615, 470);
        bgSprite.name = "bgSprite";
        bgSprite.depth = 0;

        // Builds two slots side by side at x = 200 + 300*i, giving 200 and 500. Index 0 is the
        // source and index 1 the target, and equipList and btnList share these indices.
        for (int i = 0; i < 2; i++)
        {
            go = new GameObject();
            baseImage = go.AddComponent<EquipImage>();
            go.name = "baseImage_" + i;
            go.layer = content.layer;
            go.transform.parent = content.transform;
            baseImage.setSize(PackUtil.packImageWidth, PackUtil.packImageHeight);
            baseImage.setLocation(200+300*i, -140, 0);
            baseImage.setPackImageDepth(3);
            baseImage.cellType = PackConfig.cellClickType.DEFAULT;
            baseImage.showItemCount = false;
            equipList.Add(baseImage);

            //关闭按钮
            CustomInlayButton btn = UICreate.createCustomInlayButton(baseImage.gameObject, "closeBtn_" + i, "closeBtn", "closeBtn", "", 40, 40, OnCloseClick, "commonEquip",
                false);
            // Buttons are named closeBtn_0 and closeBtn_1; OnCloseClick matches the clicked name
            // against them to learn which slot to clear. Each stays hidden until its slot is
            // filled.
            btn.setSize(40, 40);
            btn.setDepth(10);
            btn.gameObject.SetActive(false);
            btnList.Add(btn);
        }
        //箭头初始化
        rightArrow = UICreate.createUISprite(imageContain.gameObject, "rightArrow", 355f, -190f, null, null);
        rightArrow.SetDimensions(105, 60);
        rightArrow.name = "rightArrow";
        rightArrow.depth = 1;

        equipPanel = UICreate.create<PlayerEquipPanel>(content, 0, 0, 0);
        equipPanel.name = "PlayerequipPanel";
        equipPanel.showType = 3;
        equipPanel.selectIndex = 1;
        // This static type is also copied into every EquipListData by FilterData.
        PlayerEquipPanel.type = HandleType.Inherit;
        equipPanel.transform.parent = content.transform;
        equipPanel.transform.localPosition = new Vector3(680, -55, 0);
        
        label = UICreate.createLabel(content, LanUtil.getValue(107671), 0, 0, 100, 30, 20);
        label.name = "label";
        label.fontSize = 22;
        label.transform.localPosition = new Vector3(190, -235, 0);
        checkBox = UICreate.createCheckBox(content, "checkbox", 0, 0);       //装备等级容器
        // The names 1, 2 and 4 are the bit values that SendInheritMsg adds into operate. Their
        // order in checkList (0, 1, 2) is what IsCanHandle and UpdateCheckBox index by: intensify
        // level, washed attributes, luck.
        checkBox.name = "1";
        checkBox.setLocation(300, -235, 0);
        checkBox.setText(LanUtil.getValue(107672));
        checkBox.onClick += OnCheckBoxClick;
        checkBox.Selected = true;
        checkList.Add(checkBox);
        checkBox = UICreate.createCheckBox(content, "checkbox", 0, 0);       //洗练属性容器
        checkBox.name = "2";
        checkBox.setLocation(300, -285, 0);
        checkBox.onClick += OnCheckBoxClick;
        checkBox.setText(LanUtil.getValue(107673));
        checkBox.Selected = true;
        checkList.Add(checkBox);
        checkBox = UICreate.createCheckBox(content, "checkbox", 0, 0);       //幸运度容器
        checkBox.name = "4";
        checkBox.setLocation(300, -335, 0);
        checkBox.onClick += OnCheckBoxClick;
        checkBox.setText(LanUtil.getValue(107674));
        checkBox.Selected = true;
        checkList.Add(checkBox);
        materialText = UICreate.createLabel(content, "", 0, 0, 100, 30, 20);//需要的道具
        materialText.name = "materialText";
        materialText.fontSize = 22;
        materialText.pivot = UIWidget.Pivot.Center;
        materialText.transform.localPosition = new Vector3(355, -385, 0);
        
            

        inheritBtn = UICreate.createButton(content, "button", 0, 0, 154, 56, 28);     //继承按钮
        inheritBtn.setText(LanUtil.getValue("107670"));//我是设置按钮的名字
        inheritBtn.name = "inheritBtn";
        inheritBtn.setSize(154, 56);
        inheritBtn.setLocation(350, -440, -10);
        inheritBtn.setDepth(2);
        inheritBtn.onClick = OnBtnClick;

        autoUseBox = UICreate.createCheckBox(content, "checkbox", 0, 0);     //自动使用
        autoUseBox.name = "autoUseBox";
        autoUseBox.setLocation(85, -490, 0);
        autoUseBox.setText(LanUtil.getValue(100575));
        autoUseBox.onStateChange = OnAutoUseChange;
        
        moneylabel = UICreate.createMoneyLabel(content, 3, 310f, -490f, -0.01f);     //金钱图标的初始化
        
        moneylabel.setDepth(1);

        ruleLabel = UICreate.CreateUnderlineLabel(content, LanUtil.getValue(100582), 545, -490, OnLabelClick, 100,
            30, 20);     //规则初始化
        ruleLabel.depth = 3;
        ruleLabel.name = "ruleLabel";

        
    }

    /// <summary>
    /// Does nothing until a source is placed. When exactly one box is ticked and it is the clicked
    /// one, only that box counts: isCanHandle becomes false if the source lacks its attribute, but
    /// it is not set back to true here. Otherwise IsCanHandle re-evaluates all ticked boxes.
    /// </summary>
    private void OnCheckBoxClick(GameObject go)
    {

        if (baseVo == null) return;
        CheckBox checkbox = go.GetComponent<CheckBox>();
        if (GetSelectCount() == 1)
        {
            if (checkbox != null && checkbox.Selected)
            {
                if (go.name == "1" && baseVo.intensifyLevel <= 0)
                {
                    isCanHandle = false;
                }
                if (go.name == "2" && !baseVo.isWashed())
                {
                    isCanHandle = false;
                }
                if (go.name == "4" && baseVo.luckValue <= 0)
                {
                    isCanHandle = false;
                }
            }
        }
        else
        {
            IsCanHandle();
        }
    }

    private int GetSelectCount()
    {
        int count = 0;
        for (int i = 0; i < checkList.Count; i++)
        {
            if(checkList[i].Selected) count ++;
        }
        return count;
    }

    /// <summary>
    /// Each ticked box overwrites isCanHandle, and the loop returns at the first true, so the
    /// result is true when any ticked attribute exists on the source. Example: boxes 0 and 2
    /// ticked, intensifyLevel 0, luckValue 3; index 0 gives false, index 2 gives true and returns.
    /// With no box ticked the value stays unchanged.
    /// </summary>
    private void IsCanHandle()
    {
        for (int i = 0; i < checkList.Count; i++)
        {
            if (checkList[i].Selected)
            {
                if (i == 0)
                {
                    isCanHandle = baseVo.intensifyLevel >= 1; 
                }
                if (i == 1)
                {
                    isCanHandle = baseVo.isWashed();
                }
                if (i == 2)
                {
                    isCanHandle = baseVo.luckValue >= 1;
                }
                if (isCanHandle) return;
            }
        }
    }

    /// <summary>
    /// The first item becomes the source in slot 0 and builds the candidate list, and the second
    /// becomes the target in slot 1. Any later item is ignored until a slot is cleared.
    /// </summary>
    internal void SetImageData(object body)
    {
        EquipVO vo = body as EquipVO;
        if (baseVo == null)
        {
            baseVo = vo;
            equipList[0].Value = vo;
            btnList[0].gameObject.SetActive(true);
            RefreshEquipData(vo);
        }
        else
        {
            if (inheritVo != null) return;
            equipList[1].Value = vo;
            btnList[1].gameObject.SetActive(true);
            inheritVo = vo;
            // Rebroadcasts the candidate list without the target, so the same item cannot be
            // offered again.
            HandleInheritVoFromList(1);
        }
        materialText.gameObject.SetActive(inheritVo != null);
        UpdateMaterial();
    }

    /// <summary>
    /// Ticks each box exactly when the source has that attribute and sets isCanHandle to true,
    /// discarding the player's choices; it runs at the end of every UpdateMaterial. The if checks
    /// use Unity's object truth test on each checkbox.
    /// </summary>
    private void UpdateCheckBox()
    {
        if (baseVo == null) return;
        if (checkList[0]) checkList[0].Selected = baseVo.intensifyLevel > 0;
        if (checkList[1]) checkList[1].Selected = baseVo.isWashed();
        if (checkList[2]) checkList[2].Selected = baseVo.luckValue > 0;
        isCanHandle = true;
    }

    private void UpdateMaterial()
    {
        if (inheritVo != null)
        {
            // Below use_lvl 20 the count stays 0. Otherwise it is read from
            // cost_num.<color>.<band>, where band = (use_lvl - 20) / 10 in integer division; for
            // example, color 4 at use_lvl 45 reads cost_num.4.2.
            materialId = JsonUtil.getString(configData, "cost_item");
            int count = 0;
            if (inheritVo.use_lvl >= 20)
                count = JsonUtil.getInt(configData, "cost_num." + inheritVo.color + "." + ((inheritVo.use_lvl - 20)/10));
            ToolVO tool = PackListUtil.getInstance().getVoInBag(materialId);
            if (tool.counts >= count) isEnough = true; else isEnough = false;
            // The price of the whole count, not only the shortfall; it is shown in the money label
            // and in the shortage popup.
            itemCost = tool.goldPrice*count;
            materialText.text = LanUtil.getValue(100505) + ToolUtil.makeMaterialString(materialId, count, materialText, 2);
        } else itemCost = 0;

        materialText.gameObject.SetActive(inheritVo != null);
        moneylabel.setText(MoneyConfig.makeMoneyString(itemCost, 3));
        UpdateCheckBox();
    }

    /// <summary>
    /// Type 1 drops the current target from the candidate list; any other type (2 from
    /// OnCloseClick) sends the full list back. The result goes to the body or bag list according to
    /// the target's packType. Nothing happens without both a list and a target.
    /// </summary>
    private void HandleInheritVoFromList(int type)
    {
        if (newListData == null || inheritVo == null)
            return;
        List<object> tempList = new List<object>();
        for (int i = 0; i < newListData.Count; i++)
        {
            EquipListData listData = newListData[i] as EquipListData;
            if ((type == 1 && listData.equipVo == inheritVo)) continue;
            tempList.Add(listData);
        }
        if(inheritVo.packType == 1) AppFacade.getInstance().SendNotification("GET_EQUIP_ON_BODY", tempList);
        else if(inheritVo.packType == 2) AppFacade.getInstance().SendNotification("GET_EQUIP_ON_PACK", tempList);
    }

    /// <summary>
    /// Gathers candidates of the same part and career as the source. For packType 1 they come from
    /// the player's equipment table, for packType 2 from the bag; any other pack type produces no
    /// list.
    /// </summary>
    private void RefreshEquipData(EquipVO vo)
    {
        if (vo.packType == 1)
        {
            List<object> old = new List<object>();
            foreach (EquipVO equip in PlayerData.getInstance().data.equipList.Values)
            {
                if (isCanPut(vo, equip))
                    old.Add(equip);
            }
            FilterData(old, vo);
        }
        else if (vo.packType == 2)
        {
            FilterData(PackListUtil.getInstance().GetEquipOnPack(), vo);
        }
    }

    /// <summary>
    /// Replaces newListData with wrappers for the items that pass isCanPut, each tagged with the
    /// panel's handle type. The list is then broadcast to the list that matches the clicked item's
    /// packType.
    /// </summary>
    private void FilterData(List<object> oldList, EquipVO clickVo)
    {
        newListData = new List<object>();
        for (int i = 0, len = oldList.Count; i < len; i++)
        {
            EquipVO vo = oldList[i] as EquipVO;
            if (isCanPut(clickVo, vo))
            {
                EquipListData data = new EquipListData();
                data.equipVo = oldList[i] as EquipVO;
                data.type = PlayerEquipPanel.type;
                newListData.Add(data);
            }
        }
        if (clickVo.packType == 1) AppFacade.getInstance().SendNotification("GET_EQUIP_ON_BODY", newListData);
        else if (clickVo.packType == 2) AppFacade.getInstance().SendNotification("GET_EQUIP_ON_PACK", newListData);
    }

    /// <summary>
    /// An item qualifies only when it is a different item with the same part and career; the !=
    /// check keeps the clicked item out of its own candidate list.
    /// </summary>
    private bool isCanPut(EquipVO left, EquipVO right)
    {
        if (right != left)
        {
            if (right.part == left.part && right.career == left.career)
                return true;
        }
        return false;
    }

    /// <summary>
    /// Ignores the state argument and reads the checkbox directly. The flag stored under
    /// InheritEquip is the one OnBtnClick checks before showing the shortage popup, and the money
    /// label shows only while auto-use is ticked.
    /// </summary>
    private void OnAutoUseChange(bool state)
    {
        NoMoreTipsWindow.tipsDic2["InheritEquip"] = autoUseBox.Selected;
        moneylabel.gameObject.SetActive(autoUseBox.Selected);
    }

    /// <summary>
    /// Closing slot 0 clears both slots and refreshes the equipment panel; closing slot 1 clears
    /// only the target.
    /// </summary>
    private void OnCloseClick(GameObject go)
    {
        for (int i = 0; i < btnList.Count; i++)
        {
            if (go.name == btnList[i].name)
            {
                if (i == 0)
                {
                    equipList[0].Value = null;
                    baseVo = null;
                    equipList[1].Value = null;
                    inheritVo = null;
                    equipPanel.RefreshData();
                }
                else
                {
                    // Must run before inheritVo is cleared, because HandleInheritVoFromList
                    // returns early without a target. Type 2 puts the target back into the list.
                    HandleInheritVoFromList(2);
                    equipList[1].Value = null;
                    inheritVo = null;
                }
            }
            // Runs for every button, so each close button ends up visible exactly when its slot
            // holds an item.
            btnList[i].gameObject.SetActive(equipList[i].Value != null);
        }
        UpdateMaterial();
    }

    /// <summary>
    /// Checks in this order: both slots filled, then isCanHandle, then material. With auto-use off
    /// and too little material, it either asks to pay itemCost in gold or, when the stored
    /// InheritEquip flag is true, sends at once; both paths set ISUseGold. Otherwise, if the
    /// source's intensify level is nonzero but lower than the target's, a confirmation alert sends
    /// only on accept.
    /// </summary>
    private void OnBtnClick(GameObject go)
    {
        if (baseVo == null || inheritVo == null)
        {
            OperateAlert.getInstance().show(LanUtil.getValue(107675));
            return;
        }
        if (!isCanHandle)
        {
            OperateAlert.getInstance().show(LanUtil.getValue(107682));
            return;
        }
        if (!autoUseBox.Selected && !isEnough)     //条件不足
        {
            bool temp = true;
            if (!NoMoreTipsWindow.tipsDic2.TryGetValue("InheritEquip", out temp) || !temp)
            {
                ISUseGold = true;
                NoMoreTipsWindow.boxShow = false;
                NoMoreTipsWindow.showPopup("InheritEquip", string.Format(LanUtil.getValue("100521"), itemCost, MoneyConfig.MONEY_TYPE_ARR[3]), SendInheritMsg, null, LanUtil.getValue("100522"), LanUtil.getValue(105494));
            }
            else
            {
                ISUseGold = true;
                SendInheritMsg();
            }
            return;
        }
        if (baseVo.intensifyLevel < inheritVo.intensifyLevel && baseVo.intensifyLevel >= 1)    //强化等级低于被继承的装备
        {
            ISUseGold = false;
            MyAlert.getInstance().showWindow(
                LanUtil.getValue("107681"),
                SendInheritMsg
                , "");
            return;
        }
        ISUseGold = false;
        SendInheritMsg();
    }

    /// <summary>
    /// operate is the sum of the ticked boxes' names. All three ticked give 1 + 2 + 4 = 7; levels
    /// and luck only give 5. With nothing ticked, it shows an alert and sends nothing.
    /// </summary>
    private void SendInheritMsg()
    {
        operateType = 0;
        for (int i = 0; i < checkList.Count; i++)
        {
            operateType += checkList[i].Selected ? int.Parse(checkList[i].name) : 0;
        }
        if (operateType == 0)
        {
            //操作类型错误
            OperateAlert.getInstance().show(LanUtil.getValue(107676));
            return;
        }
        // The key names here must match the ones EquipInheritProxy reads. EquipVO ids are strings
        // and must parse as long, or building the items throws.
        Hashtable ht = new Hashtable();
        Proto.ProtoPackageItem item = new Proto.ProtoPackageItem();
        item.item_id = long.Parse(baseVo.id);
        item.item_index = baseVo.index;
        item.item_type = baseVo.packType;
        ht.Add("src_item", item);
        item = new Proto.ProtoPackageItem();
        item.item_id = long.Parse(inheritVo.id);
        item.item_index = inheritVo.index;
        item.item_type = inheritVo.packType;
        ht.Add("des_item", item);
        ht.Add("operate", operateType);
        // autoBuy is 1 when auto-use is ticked or the player accepted paying gold, and 0
        // otherwise.
        ht.Add("autoBuy", System.Convert.ToInt32(autoUseBox.Selected || ISUseGold));
        // EquipInheritCommand receives this and passes the Hashtable on to EquipInheritProxy.
        AppFacade.getInstance().SendNotification("sEquipInherit", ht);
    }

    private void OnLabelClick(GameObject go)
    {
        string message = JsonUtil.getString(configData, "rule");
        TipsPanel.getInstance().ShowWindow(message, LanUtil.getValue(107406), 425, 300, 20, 0, 0, true);
    }

    /// <summary>
    /// Releases the slot images and close buttons, removes the success effect and any pending timer
    /// for it, and resets the static selections so the next window starts empty. Removing the
    /// mediator stops notifications from reaching this window after it is gone.
    /// </summary>
    public override void destroy()
    {
        if (baseImage != null)
        {
            baseImage.Clean();
            baseImage = null;
        }
        if (equipList != null)
        {
            int len = equipList.Count;
            for (int i = 0; i < len; i++)
            {
                equipList[i].Clean();
                equipList[i] = null;
            }
            equipList.Clear();
            equipList = null;
        }
        if (closeBtn != null)
        {
            closeBtn.dispose();
            closeBtn = null;
        }
        if (btnList != null)
        {
            int len = btnList.Count;
            for (int i= 0;i<len;i++)
            {
                btnList[i].dispose();
                btnList[i] = null;
            }
            btnList.Clear();
            btnList = null;
        }
        RemoveEffect();
        FrameTimerManager.getInstance().remove(RemoveEffect);

        baseVo = null;
        inheritVo = null;
        LoadManager.getInstance().removeResource(UrlManager.ModelPath("commonEquip", "uiatlas"));
        AppFacade.getInstance().RemoveMediator("EquipInheritMediator");
        
        base.destroy();
    }

    /// <summary>
    /// p is the destination item id from the server reply. When it matches the current target, both
    /// slots are reloaded by index from the worn-equipment table (packType 1) or the bag, so they
    /// show post-inherit values. The success effect plays whether or not it matches.
    /// </summary>
    internal void rInheritEquip(long p)
    {
        if (inheritVo != null && inheritVo.id == p.ToString())
        {
            equipPanel.RefreshData();
            for (int i = 0; i < equipList.Count; i++)
            {
                if (equipList[i].Value.packType == 1)
                {
                    equipList[i].Value = PlayerInfoUtil.equipList[equipList[i].Value.index];
                }
                else
                {
                    equipList[i].Value = PackListUtil.getInstance().getData(equipList[i].Value.index);
                }
            }
        }
        RemoveEffect();
        chenggongEffect = UICreate.createEffect(content, UrlManager.ModelPath("GUI_jiCheng_chenggongZITI", "effects/equipEffect"), 357, -240, 0);
        // RemoveEffect has already run, so only one effect exists at a time; this schedules a
        // single later RemoveEffect call through the frame timer.
        FrameTimerManager.getInstance().add(110, 1, RemoveEffect);
    }

    private void RemoveEffect()
    {
        if (chenggongEffect != null)
        {
            UnityEngine.Object.Destroy(chenggongEffect.gameObject);
            chenggongEffect = null;
        }
    }

    /// <summary>
    /// Replaces the candidate list with the one carried by SendEquipList; a body of any other type
    /// leaves it null.
    /// </summary>
    internal void SetNewListData(object body)
    {
        newListData = body as List<object>;
    }
}
