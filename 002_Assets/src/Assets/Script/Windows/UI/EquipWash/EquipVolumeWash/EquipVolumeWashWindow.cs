/*
 * Builds and runs the batch equipment-wash window. initUI lays out four attribute columns with
 * lock toggles, eight result rows with check boxes, a luck bar, a material line and three buttons.
 * setData stores the equipment and the server results and, if the window is showing, schedules
 * setUI, which fills the labels and then schedules refreshLock and SetLockEnable a little later.
 * Lock state is shared through EquipWashConfig.lockStatus and washNum, and every lock change
 * recomputes material needs in updateMaterial. Wash and save requests leave as "sEquipWash" and
 * "sEquipWashSave" notifications carrying the equipment id, pack slot and the 1-based lockList.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using MiniJSON;
using Proto;
using AssemblyCSharp;

/*
 * 装备洗练
 */

public class EquipVolumeWashWindow : Window
{
    /// <summary>
    /// Number of result rows per batch; updateMaterial also multiplies each per-wash material count
    /// by it, so one batch costs eight washes' worth of items.
    /// </summary>
    private const int pageNum = 8;

    /// <summary>
    /// Assigned only by getInstance, which creates it lazily.
    /// </summary>
    public static EquipVolumeWashWindow instance;

    /// <summary>
    /// Section "5" of the intensify config; updateMaterial reads "cost_item.&lt;n&gt;" and
    /// "cost_lock" from it.
    /// </summary>
    Dictionary<string, object> objData;

    /// <summary>
    /// The Hashtable last passed to setData; setUI reads its "washPro" list.
    /// </summary>
    Hashtable currData;

    private UISprite          bgSprite;

    private Button             volumeWashBtn;
    private Button             saveBtn;
    private Button             cancelBtn;

    private ProgressBar        expBar;
    private CheckBox           autoUseBox;
    private MoneyLabel         moneylabel;
    private UILabel            materialText;

    private List<UISprite>     cellBgList;

    private CustomInlayButton      lockBtn;

    /// <summary>
    /// 1-based indexes of locked columns, rebuilt from the lock buttons by onLockCheck and
    /// refreshLock and sent with wash and save requests. Locking the first and third columns gives
    /// [1, 3].
    /// </summary>
    private List<int> lockList = new List<int>();

    private List<CustomInlayButton> lockArr  = null;
    private List<UILabel>         currProArr = null;
    private List<UILabel>         washProArr = null;
    /// <summary>
    /// One list of four labels per result row, addressed as washListArr[row][column].
    /// </summary>
    private List<List<UILabel>> washListArr = null;

    private List<CheckBox>     selectArr  = null;

    private EquipVO            currentVo;

    /// <summary>
    /// True only when the pack holds enough of every needed material; written by updateMaterial and
    /// read by checkMaterial.
    /// </summary>
    private bool isEnough = false;
    /// <summary>
    /// Set when the wash is sent from the shortage popup, so sendWashNoti asks for auto-buy even
    /// with the box unchecked.
    /// </summary>
    private bool isClickNoMore = false;
    
    private UISprite selectProBg;
    private List<UISprite> selectProList;

    private List<UISprite> proBgLis;

    /// <summary>
    /// Progress toward EquipWashConfig.batchValue; at or above it, setUI disables the wash button.
    /// </summary>
    private int luckValue;

    /// <summary>
    /// itemRest is the shortfall of the material being checked; itemCost sums the gold price of all
    /// shortfalls.
    /// </summary>
    private int itemRest;
    private int itemCost;

    /// <summary>
    /// Cancels the delayed setUI, refreshLock and SetLockEnable calls that setData and setUI may
    /// have scheduled, then releases the commonEquip atlas before the base cleanup.
    /// </summary>
    public override void destroy()
    {
        DestoryUtil.disposeCustomButton(lockArr);
        DestoryUtil.disposeUISprite(cellBgList);

        CancelInvoke("setUI");
        CancelInvoke("refreshLock");
        CancelInvoke("SetLockEnable");

        LoadManager.getInstance().removeResource(UrlManager.ModelPath("commonEquip", "uiatlas"));

        base.destroy();
    }

    protected override void OnStart()
    {
        // The config section is loaded before the UI is built; updateMaterial depends on it.
        objData = JsonUtil.getMiniObject(IntensifyConfig.getConfig(), "5") as Dictionary<string, object>;

        cellBgList = new List<UISprite>();

        initUI();
    }

    protected override void OnLaterStart()
    {
        base.OnLaterStart();

        updateReaderQ(3410);
    }

    /**
     * 初始化UI
     */
    private void initUI()
    {
        // Row and column positions below are fixed offsets: columns step 210 units on x, rows step
        // 30 units down on y.
        setSize(1000, 570);

        bgSprite = UICreate.createUISprite(imageContain.gameObject, "defaultBaseboard6", 500, -327, null);
        bgSprite.SetDimensions(935, 470);
        bgSprite.name = "bgSprite";
        bgSprite.depth = 0;

        selectProList = new List<UISprite>();
        // One hidden highlight bar per result row; OnCheckClick shows the bar of the checked row.
        // Row k sits at y = -105 - 30k, so the last row (k = 7) is at -315.
        for (int k = 0; k < pageNum; k++)
        {
            selectProBg = UICreate.createUISprite(content, "frame_xuanzhong", 520, -105 + (k * (-30)), null);
            selectProBg.SetDimensions(820, 33);
            selectProBg.name = "selectProBg";
            selectProBg.gameObject.SetActive(false);
            selectProBg.depth = 2;
            selectProList.Add(selectProBg);
        }

        UISprite cellBg;
        // Four column backgrounds starting at x 205; onLockCheck and refreshLock switch their
        // sprite to "itemSelect" to mark a locked column.
        for (int i = 0; i < 4; i++)
        {
            cellBg = UICreate.createUISprite(imageContain.gameObject, "defaultBaseboard6", 205 + (i * 210), -245, null);
            cellBg.SetDimensions(190, 288);
            cellBg.name = "cellBg_" + i;
            cellBg.depth = 1;
            cellBgList.Add(cellBg);
        }

        proBgLis = new List<UISprite>();
        UISprite proBg;
        for (int l = 0; l < 4; l++)
        {
            proBg = UICreate.createUISprite(imageContain.gameObject, "CheckBox_defaultImage", 220 + (l * 210), -125, null);
            proBg.SetDimensions(140, 33);
            proBg.name = "ProBg_" + l;
            proBg.depth = 2;
            proBgLis.Add(proBg);
        }

        lockArr = new List<CustomInlayButton>();

        // One lock toggle per attribute column, named lockbtn1 to lockbtn4; setUI hides those at
        // or beyond washNum.
        for (int i = 0; i < 4; i++)
        { 
            lockBtn = UICreate.createCustomInlayButton(content, "lockbtn" + (i + 1), "unlock", "lock", "", 0, 0, null, "commonEquip");
            lockBtn.setLocation((135 + (i * 210)), -72, -10);
            lockBtn.setSize(31, 30);
            lockBtn.isChangeState = true;
            lockBtn.onClick = onLockCheck;
            lockBtn.onPress = OnLockPress;
            lockBtn.setDepth(2);
            lockArr.Add(lockBtn);
        }

        UILabel currProText;
        currProArr = new List<UILabel>();
        for (int j = 0; j < 4; j++)
        {
            currProText = UICreate.createLabel(content, "", 0, 0, 100, 30, 20);
            currProText.name = "currProText" + (j + 1);
            currProText.depth = 3;
            currProText.pivot = UIWidget.Pivot.TopLeft;
            currProText.transform.localPosition = new Vector3(155 + (j * 210), -65, 0);
            currProArr.Add(currProText);
        }

        CheckBox selectBox;
        selectArr  = new List<CheckBox>();
        washProArr = new List<UILabel>();
        washListArr = new List<List<UILabel>>();       
        // Each row gets a check box in one shared group and four labels aligned with the columns:
        // row s, column j sits at (155 + 210j, -95 - 30s).
        for (int s = 0; s < pageNum; s++)
        {
            string i = (s + 1).ToString();
            selectBox = UICreate.createCheckBox(content, "checkbox", 0, 0);
            selectBox.setLocation(70, -105 + (s * (-30)), 0);
            selectBox.name = LanUtil.StringProfile(new string[] { "selectBox", i });
            selectBox.onStateChange += OnCheckClick;
            selectBox.setText("");
            selectBox.groupName = "EquipVolumeWashWindow"+"selectBox";
            selectArr.Add(selectBox);

            // A new list is made for each row, so after the loop washProArr holds only the last
            // row's labels.
            washProArr = new List<UILabel>();
            for (int j = 0; j < 4; j++)
            {
                currProText = UICreate.createLabel(content, "", 0, 0, 100, 30, 20);
                currProText.name = LanUtil.StringProfile(new string[] { "washProText", i, "-", (j + 1).ToString() });
                currProText.pivot = UIWidget.Pivot.TopLeft;
                currProText.depth = 2;
                currProText.transform.localPosition = new Vector3(155 + (j * 210), -95 + (s * (-30)), 0);
                washProArr.Add(currProText);
            }
            washListArr.Add(washProArr);
        }

        expBar = UICreate.createProgressBar(content);
        expBar.name = "expBar";
        expBar.setSize(640, 30);
        expBar.setLocation(200, -365);
        expBar.styleName = "ProgressBarGreen";
        expBar.setDepth(2);

        materialText = UICreate.createLabel(content, "", 0, 0, 100, 30, 20);
        materialText.name = "materialText";
        materialText.fontSize = 22;
        materialText.pivot = UIWidget.Pivot.Center;
        materialText.transform.localPosition = new Vector3(500, -400, 0);

        // The auto-buy box; onBoxState stores its state under "volumeWashEquip" in
        // NoMoreTipsWindow.tipsDic2 and shows or hides the gold cost.
        autoUseBox = UICreate.createCheckBox(content, "checkbox", 0, 0);
        autoUseBox.name = "autoUseBox";
        autoUseBox.setLocation(60, -490, 0);
        autoUseBox.setText(LanUtil.getValue("100575"));
        autoUseBox.onStateChange = onBoxState;

        // Hidden until auto-buy is checked; its text is itemCost from updateMaterial.
        moneylabel = UICreate.createMoneyLabel(content, 3, 65, -455, -0.01f);
        moneylabel.setDepth(1);
        moneylabel.gameObject.SetActive(false);

        volumeWashBtn = UICreate.createButton(content, "button", 0, 0, 154, 56, 28);
        volumeWashBtn.setText(LanUtil.getValue("100536"));
        volumeWashBtn.name = "volumeWashBtn";
        volumeWashBtn.setSize(154, 56);
        volumeWashBtn.setLocation(325, -450, -10);
        volumeWashBtn.onClick = onVolumeClick;

        saveBtn = UICreate.createButton(content, "button", 0, 0, 154, 56, 28);
        saveBtn.setText(LanUtil.getValue("100535"));
        saveBtn.name = "saveBtn";
        saveBtn.setSize(154, 56);
        saveBtn.setLocation(500, -450, -10);
        saveBtn.onClick = onSaveClick;

        cancelBtn = UICreate.createButton(content, "button", 0, 0, 154, 56, 28);
        cancelBtn.setText(LanUtil.getValue("100541"));
        cancelBtn.name = "washBtn";
        cancelBtn.setSize(154, 56);
        cancelBtn.setLocation(675, -450, -10);
        cancelBtn.onClick = onCancelBtnClick;
    }

    /// <summary>
    /// The state argument is not used; every row's highlight bar is re-synced with its own check
    /// box.
    /// </summary>
    private void OnCheckClick(bool state)
    {
        for (int i = 0; i < pageNum; i++)
        {
            selectProList[i].gameObject.SetActive(selectArr[i].Selected);
        }
    }

    /**
    * 资源锁选择
    */
    private void onLockCheck(GameObject gameObject)
    {
        // Locks are capped at washNum - 1, which leaves at least one active column unlocked. When
        // the cap is already reached, the clicked button is forced back to unselected, with an
        // alert only if the click had just selected it. With washNum 4 and three columns locked, a
        // fourth lock is undone.
        if (lockList.Count >= (EquipWashConfig.washNum - 1))
        {
            CustomInlayButton btn = gameObject.GetComponent<CustomInlayButton>();
            if (btn.Selected)
            {
                OperateAlert.getInstance().show(string.Format(LanUtil.getValue("100540"), (EquipWashConfig.washNum - 1)));
            }

            btn.showNormalState();
            btn.Selected = false;
        }

        // Rebuilds lockList and EquipWashConfig.lockStatus from all four buttons; lockStatus must
        // already hold at least four entries, because it is written by index.
        lockList = new List<int>();
        for (int i = 0; i < lockArr.Count; i++)
        {
            EquipWashConfig.lockStatus[i] = lockArr[i].Selected;
            if (lockArr[i].Selected)
            {
                lockList.Add(i + 1);
                cellBgList[i].spriteName = "itemSelect";
            }
            else
            {
                cellBgList[i].spriteName = "defaultBaseboard6";
            }
        }

        // Locks add material cost, so the totals are recomputed before "washlockNoti" is sent.
        updateMaterial();

        AppFacade.getInstance().SendNotification("washlockNoti");
    }

    private void OnLockPress(GameObject go, bool state)
    {
        CustomInlayButton btn = go.GetComponent<CustomInlayButton>();

        btn.Selected = btn.Selected;
    }

    /// <summary>
    /// Stores the auto-buy preference and shows the gold cost only while the box is checked.
    /// </summary>
    private void onBoxState(bool state)
    {
        NoMoreTipsWindow.tipsDic2["volumeWashEquip"] = autoUseBox.Selected;
        if (autoUseBox.Selected)
        {
            moneylabel.gameObject.SetActive(true);
        }
        else
        {
            moneylabel.gameObject.SetActive(false);
        }
    }

    public void showWindow()
    {
        show();
    }

    /// <summary>
    /// Expects "item" as an EquipVO and "luckValue" as a boxed int (the cast throws otherwise);
    /// setUI later reads "washPro". The labels are refreshed only if the window is already showing.
    /// </summary>
    public void setData(Hashtable data)
    {
        currData = data;
        currentVo = data["item"] as EquipVO;
        luckValue = (int)data["luckValue"];

        // The column count follows equipment color: color 5 gives four active columns, and color 3
        // gives two.
        EquipWashConfig.washNum = currentVo.color - 1;
        
        if (isShow)
        {
            Invoke("setUI", 0.1f);
        }
    }

    private void setUI()
    {
        int i;

        // Shows the widgets of the first washNum columns and hides the rest; with washNum 2,
        // columns 0 and 1 stay visible.
        for (i = 0; i < lockArr.Count; i++)
        {
            lockArr[i].gameObject.SetActive(i < EquipWashConfig.washNum);
            currProArr[i].gameObject.SetActive(i < EquipWashConfig.washNum);
            washProArr[i].gameObject.SetActive(i < EquipWashConfig.washNum);
            cellBgList[i].gameObject.SetActive(i < EquipWashConfig.washNum);
            proBgLis[i].gameObject.SetActive(i < EquipWashConfig.washNum);
        }

        int len;

        // For each current attribute, entries beyond washNum - 1 are skipped, and a column keeps
        // an empty label when its currPro is zero or less.
        if (currentVo.washInfo != null)
        {
            len = currentVo.washInfo.currWashInfo.Count;
            for (i = 0; i < len; i++)
            {
                if (i > EquipWashConfig.washNum - 1)
                {
                    continue;
                }

                currProArr[i].text = "";
                if (currentVo.washInfo.currWashInfo[i].currPro > 0)
                {
                    currProArr[i].color = ToolUtil.getPropsColor(currentVo.washInfo.currWashInfo[i].color);
                    currProArr[i].text = IntensifyUtil.switchProStringToName(currentVo.washInfo.currWashInfo[i].attribute_type) 
                                            + ": +" + currentVo.washInfo.currWashInfo[i].currPro;
                }
            }
        }

        // The row choice and all result labels are cleared before refilling, so results from an
        // earlier batch do not remain.
        resetSelected();

        for (int i1 = 0; i1 < washListArr.Count; i1++)
        {
            List<UILabel> lis = washListArr[i1];
            for (int i2 = 0; i2 < lis.Count; i2++)
            {
                lis[i2].text = "";
            }
        }

        // Each server struct fills one row, and attributes at index washNum or above are skipped;
        // arr may hold at most eight entries, the number of rows in washListArr.
        List<ProtoEquipPolishStruct> arr = currData["washPro"] as List<ProtoEquipPolishStruct>;
        if (arr != null)
        {
            for (i = 0; i < arr.Count; i++)
            {
                ProtoEquipPolishStruct currStruct = arr[i];

                for (int k = 0; k < currStruct.equip_polish_info.Count; k++)
                {
                    if (k > EquipWashConfig.washNum - 1)
                    {
                        continue;
                    }
                    washListArr[i][k].color = ToolUtil.getPropsColor(currStruct.equip_polish_info[k].color);
                    washListArr[i][k].text = IntensifyUtil.switchProStringToName(currStruct.equip_polish_info[k].attr_type) + 
                                                ": +" + currStruct.equip_polish_info[k].cur_value;
                }
            }
        }

        // refreshLock runs at 0.2 s and SetLockEnable at 0.25 s, so the disabled look is applied
        // after refreshLock has set the button states.
        Invoke("refreshLock", 0.2f);
        Invoke("SetLockEnable", 0.25f);

        bool b = true;
        if (!NoMoreTipsWindow.tipsDic2.TryGetValue("volumeWashEquip", out b))
        {
            autoUseBox.Selected = b;
        }

        // With luckValue 2500 and batchValue 10000 the bar reads "2500/10000"; at 10000 or more an
        // alert is shown and the wash button is disabled.
        expBar.setMax(EquipWashConfig.batchValue);
        expBar.setValue(luckValue);
        expBar.setText(luckValue + "/" + EquipWashConfig.batchValue);
        expBar.gameObject.SetActive(true);

        if (luckValue >= EquipWashConfig.batchValue)
        {
            OperateAlert.getInstance().show(LanUtil.getValue("100538"));
            volumeWashBtn.enable = false;
        }
        else
        {
            volumeWashBtn.enable = true;
        }

        updateMaterial();
    }

    /// <summary>
    /// Only for equipment that is not yet washed, the first washNum lock buttons get their disabled
    /// look; washed equipment is left unchanged.
    /// </summary>
    private void SetLockEnable()
    {
        for (int i = 0; i < EquipWashConfig.washNum; ++i)
        {
            if (!currentVo.isWashed())            
                lockArr[i].showDisableState();
        }
    }

    public void updateMaterial()
    {
        // Returns early until setData has supplied the equipment.
        if (currentVo == null) return;
        materialText.text = "";
        int countNum = 0;
        itemCost = 0;

        string materialId = "";

        materialText.text += LanUtil.getValue(100661) + "：";

        // The wash item for this tier comes from cost_item.<currentVo.color -
        // EquipWashConfig.color> as [id, count]. For example, a count of 2 means 16 are needed;
        // with 10 in the pack the shortfall is 6, and itemCost becomes 6 times the item's gold
        // price.
        List<object> arr = JsonUtil.getMiniObject(objData, "cost_item." + (currentVo.color - EquipWashConfig.color)) as List<object>;

        materialId = JsonUtil.getInt(arr, "0") + "";
        countNum = JsonUtil.getInt(arr, "1") * pageNum;

        PackInfoVO volumeWashObj = PackListUtil.getInstance().getDragInfoVO(materialId, true);
        if (volumeWashObj.counts >= countNum)
        {
            isEnough = true;
            itemRest = 0;
        }
        else
        {
            isEnough = false;
            itemRest = countNum - (int)volumeWashObj.counts;
        }

        itemCost += itemRest * MoreUtil.getVoById(materialId).goldPrice;
        materialText.text += ToolUtil.makeMaterialString(materialId, countNum, materialText, 2, true) + "  ";

        // Lock items are needed only when something is locked: two locks need 2 × 8 = 16. A
        // shortfall here also sets isEnough to false and adds to itemCost.
        if (lockList.Count > 0)
        {
            countNum = 0;
            materialId = JsonUtil.getInt(objData, "cost_lock") + "";
            PackInfoVO volumeLockObj = PackListUtil.getInstance().getDragInfoVO(materialId, true);
            countNum += lockList.Count * pageNum;
            if (volumeLockObj.counts >= countNum)
            {
                itemRest = 0;
            }
            else
            {
                isEnough = false;
                itemRest = countNum - (int)volumeLockObj.counts;
            }
            itemCost += itemRest * MoreUtil.getVoById(materialId).goldPrice;
            materialText.text += ToolUtil.makeMaterialString(materialId, countNum, materialText);
        }

        moneylabel.setText(MoneyConfig.makeMoneyString(itemCost));
    }

    private void checkMaterial()
    {
        // Auto-buy off with a shortage opens a popup, but only when tipsDic2 has no
        // "volumeWashEquip" entry or it is false. The popup's confirm callback is sendWashNoti
        // with isClickNoMore set. If the entry is true, no request is sent on this path.
        if (!autoUseBox.Selected && !isEnough)
        {
            bool isShow = true;

            if (!NoMoreTipsWindow.tipsDic2.TryGetValue("volumeWashEquip", out isShow) || !isShow)
            {
                isClickNoMore = true;
                NoMoreTipsWindow.boxShow = true;

                // The message is formatted with itemCost and the money type name at index 3 of
                // MONEY_TYPE_ARR.
                string str = string.Format(LanUtil.getValue("100521"), itemCost, MoneyConfig.MONEY_TYPE_ARR[3]);
                NoMoreTipsWindow.showPopup("volumeWashEquip", str, sendWashNoti, null, LanUtil.getValue("100522"), "");
            }
        }
        else
        {
            isClickNoMore = false;
            sendWashNoti();
        }
    }

    /**
    * 刷新资源锁状态
    */
    public void refreshLock()
    {
        // Works in the opposite direction from onLockCheck: EquipWashConfig.lockStatus is pushed
        // into the buttons, which rebuilds lockList and the column sprites before the material
        // totals are recomputed.
        lockList = new List<int>();
        for (int i = 0; i < lockArr.Count; i++)
        {
            lockArr[i].Selected = EquipWashConfig.lockStatus[i];
            if (lockArr[i].Selected)
            {
                lockList.Add(i + 1);

                lockArr[i].showClickState();
                cellBgList[i].spriteName = "itemSelect";
            }
            else
            {
                lockArr[i].showNormalState();
                cellBgList[i].spriteName = "defaultBaseboard6";
            }
        }

        updateMaterial();
    }

    /**
    * 属性选择清空
    */
    public void resetSelected()
    {
        // Unchecks every row, so a save needs a new choice after each refresh.
        for (int i = 0; i < selectArr.Count; i++)
        {
            selectArr[i].Selected = false;
        }
    }



    #region 功能按钮点击处理
    /**
    * 开始跑纯属性洗练
    */
    private void onVolumeClick(GameObject gameObject)
    {
        // The wash request goes through the material check rather than straight to sendWashNoti.
        checkMaterial();
    }

    /**
    * 纯属性保存按钮点击
    */
    private void onSaveClick(GameObject gameObject)
    {
        // Before saving, each unlocked active column's current attribute is checked. If any has
        // color above 3, a confirm dialog is shown with sendSaveMsg as its callback and the method
        // returns. Columns with no lockStatus or currWashInfo entry are skipped.
        if (currentVo.washInfo != null)
        {
            for (int i = 0; i < EquipWashConfig.washNum; i++)
            {
                if (i > EquipWashConfig.lockStatus.Count - 1 || i > currentVo.washInfo.currWashInfo.Count - 1)
                {
                    continue;
                }
                if (!EquipWashConfig.lockStatus[i])
                {
                    if (currentVo.washInfo.currWashInfo[i].color > 3)
                    {
                        MyAlert.getInstance().showWindow(LanUtil.getValue(100596), sendSaveMsg);
                        return;
                    }
                }
            }
        }

        sendSaveMsg();
    }

    /// <summary>
    /// "index" is the 0-based row of the first checked box; with no row checked, an alert is shown
    /// and no save is sent.
    /// </summary>
    private void sendSaveMsg()
    {
        Hashtable obj = new Hashtable();
        obj.Add("id", int.Parse(currentVo.id));
        obj.Add("packIndex", currentVo.index);
        obj.Add("type", currentVo.packType);
        obj.Add("is_batch", 1);
        obj.Add("lockList", lockList);

        bool select = false;
        for (int i = 0; i < selectArr.Count; i++)
        {
            if (selectArr[i].Selected)
            {
                obj.Add("index", i);
                select = true;
                break;
            }
        }

        if (select)
        {
            AppFacade.getInstance().SendNotification("sEquipWashSave", obj);
        }
        else
        {
            OperateAlert.getInstance().show(LanUtil.getValue("100542"));
        }
    }

    /**
    * 取消洗练
    */
    private void onCancelBtnClick(GameObject gameObject)
    {
        // Cancel just closes the window through destroy.
        destroy();
    }
    #endregion

    /// <summary>
    /// Sends a batch, non-special wash. is_auto_buy is 1 when the auto-buy box is checked or the
    /// wash came from the shortage popup. Afterwards the box is re-synced with the preference
    /// stored in tipsDic2.
    /// </summary>
    private void sendWashNoti()
    {
        Hashtable obj = new Hashtable();
        obj.Add("id", int.Parse(currentVo.id));
        obj.Add("type", currentVo.packType);
        obj.Add("index", currentVo.index);
        obj.Add("is_special", 0);
        obj.Add("is_batch", 1);
        obj.Add("is_auto_buy", System.Convert.ToInt32(autoUseBox.Selected || isClickNoMore));
        obj.Add("lockList", lockList);

        AppFacade.getInstance().SendNotification("sEquipWash", obj);

        bool b = true;
        if (NoMoreTipsWindow.tipsDic2.TryGetValue("volumeWashEquip", out b))
        {
            autoUseBox.Selected = b;
        }
    }

    /// <summary>
    /// Creates the window on a new GameObject on the first call; later calls return the same
    /// component while instance is set.
    /// </summary>
    public static EquipVolumeWashWindow getInstance()
    {
        if (instance == null)
        {
            GameObject gameObject = new GameObject();
            instance = gameObject.AddComponent<EquipVolumeWashWindow>();
            gameObject.name = "EquipVolumeWashWindow";
        }
        return instance;
    }
}
