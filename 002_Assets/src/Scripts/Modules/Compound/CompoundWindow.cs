/*
 * Runs the crafting window. The left side holds one category button per id in IntensifyConfig
 * entry "4". The middle shows the chosen recipe's result and its material slots, and the right
 * side holds a drag list of recipes. Sending sGetCompoundInfo requests a category, and
 * rGetCompoundInfo turns the reply into CompoundData entries, each with how many times it can be
 * crafted. UpdateItems shows one entry in 2, 3 or 4 slots. The craft buttons send sCompoundItem,
 * and rCompoundItem refreshes counts and red dots and plays effects that a frame timer removes.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using System;
using System.Linq;
using AssemblyCSharp;

public class CompoundWindow : Window
{
    public static int openLevel = 30;
    /// <summary>
    /// Index into typeList for the category loaded on open; destroy resets it to 0.
    /// </summary>
    public static int defaultType = 0;
    private LuaButtonList buttonList;
    private UISprite bgSprite;
    private UISprite middleBg;
    private UISprite rightBg;
    private CustomInlayButton btn;
    private List<CustomInlayButton> btnList;
    private ToolImage previewImage;
    private Dictionary<string, object> config;
    private CustomInlayButton lastTypeBtn;
    private UIAtlasSimpleBg itemsBg;
    private UILabel previewLabel;
    private UILabel nameLabel;
    private UILabel materialLabel;
    private Button compoundBtn;
    private Button oneKeyBtn;
    private DragList dragList;
    private List<object> listData;
    private List<object> canHandleList;
    private CheckBox checkBox;
    /// <summary>
    /// Static and shared; it is cleared whenever the list contents change on a category click or a
    /// checkbox toggle.
    /// </summary>
    public static CompoundItemCell selectCell;
    private ToolImage needImage;
    /// <summary>
    /// Four material slots that every layout in UpdateItems reuses and repositions.
    /// </summary>
    private List<ToolImage> needList;
    /// <summary>
    /// Id of the current category. rCompoundItem refreshes the list only when the reply's type
    /// matches it.
    /// </summary>
    private int type;
    /// <summary>
    /// Recipe currently shown; both craft buttons do nothing until UpdateItems sets it.
    /// </summary>
    private CompoundData clickData;
    private UIEffect compEffect;
    private UIEffect chenggongEffect;
    private List<object> typeList;
    private List<string> showTipsList;
    private UILabel goForge;
    /// <summary>
    /// Set by the last UpdateItems layout, it chooses which craft effect rCompoundItem plays and
    /// how that effect is placed.
    /// </summary>
    private string effectName;
    /// <summary>
    /// Slot positions as (x, y) rows: posArray1 for four slots, posArray2 for three, posArray3 for
    /// two.
    /// </summary>
    private int[,] posArray1 = new int[,] { { 318, -345 }, { 318, -118 }, { 570, -118 }, { 570, -345 } };
    private int[,] posArray2 = new int[,] { { 327, -345 }, { 440, -105 }, { 562, -345 } };
    private int[,] posArray3 = new int[,] { { 280, -245 }, { 600, -245 } };
    /// <summary>
    /// config and typeList have to be loaded before InitUI, because the category buttons and red
    /// dots are built from them. The mediator is registered before the first request goes out.
    /// </summary>
    protected override void OnStart()
    {
        base.OnStart();
        config = JsonUtil.getMiniObject(IntensifyConfig.getConfig(), "4") as Dictionary<string, object>;
        typeList = JsonUtil.getMiniObject(config, "type") as List<object>;
        type = JsonUtil.getInt(config, defaultType + ".type");
        setSize(1000, 570);
        btnList = new List<CustomInlayButton>();
        listData = new List<object>();
        needList = new List<ToolImage>();
        canHandleList = new List<object>();
        InitUI();
        AppFacade.getInstance().RegisterMediator(new CompoundWindowMediator(this));
        AppFacade.getInstance().SendNotification("sGetCompoundInfo", Convert.ToInt32(typeList[defaultType]));
    }

    private void InitUI()
    {
        GameObject go = new GameObject();
        buttonList = go.AddComponent<LuaButtonList>();
        go.name = "ButtonList";
        go.layer = content.layer;
        go.transform.parent = content.transform;
        buttonList.setType(17, "CompoundWindow", "ButtonSwitch");

        bgSprite = UICreate.createUISprite(content, "defaultBaseboard2", 583, -280);
        bgSprite.SetDimensions(780, 470);
        bgSprite.name = "bgSprite";
        bgSprite.depth = 0;
        middleBg = UICreate.createUISprite(content, "defaultBaseboard1", 435, -280);
        middleBg.SetDimensions(455, 450);
        middleBg.name = "middleBg";
        middleBg.depth = 1;
        rightBg = UICreate.createUISprite(content, "defaultBaseboard6", 820, -280);
        rightBg.SetDimensions(290, 450);
        rightBg.name = "rightBg";
        rightBg.depth = 1;
        // Each button is named with its category id so OnTypeBtnClick can parse it back. Buttons
        // sit 70 apart from y = -80, so the third one is at -220.
        int len = typeList.Count;
        for (int i = 0; i < len; i++)
        {
            int id = Convert.ToInt32(typeList[i]);
            btn = UICreate.createCustomInlayButton(content, id.ToString(), "btnNormal", "btnSelect", "", 105, -80 - 70 * i, OnTypeBtnClick, "compound");
            btn.fontSize = 24;
            btn.setText(JsonUtil.getString(config, id + ".name"), false);
            btn.setSize(155, 60);
            btn.setDepth(5);
            btn.setTextlabelColor(Color.white);
            btn.isChangeState = true;
            btn.setTextlabelPosition(new Vector3(-1, -1));
            btnList.Add(btn);
        }
        goForge = UICreate.createLabel(content, LanUtil.getValue(107409), 0, 0, 100, 30, 20);
        goForge.name = "goForge";
        goForge.pivot = UIWidget.Pivot.Center;
        goForge.effectStyle = UILabel.Effect.Outline;
        goForge.transform.localPosition = new Vector3(80, -510);
        goForge.gameObject.AddComponent<HreflLabel>();
        goForge.depth = 3;
        
        // All four slots start at the four-slot positions; UpdateItems moves them for the other
        // layouts.
        for (int i = 0; i < 4; i++) {
            go = new GameObject();
            needImage = go.AddComponent<ToolImage>();
            go.name = "need_" + i;
            go.transform.parent = content.transform;
            needImage.setSize(PackUtil.packImageWidth, PackUtil.packImageHeight);
            needImage.setPackImageDepth(4);
            needImage.isCountLabelShow = false;
			needImage.cellType = PackConfig.cellClickType.DEFAULT;
            needImage.setLocation(posArray1[i,0],posArray1[i,1],0);
            needList.Add(needImage);
        }
        itemsBg = UICreate.createUIAtlasSimpleBg(content, UrlManager.ModuleAtlasPath("compound", "itemsBg"), 440, -235, 300, 300);
        itemsBg.setDepth(2);
        previewLabel = UICreate.createLabel(content, LanUtil.getValue(100504), 415, -195, 100, 30, 20);
        previewLabel.depth = 3;
        previewLabel.fontSize = 24;
        previewLabel.name = "previewLabel";

        go = new GameObject();
        previewImage = go.AddComponent<ToolImage>();
        go.name = "toolImage";
		go.transform.parent = content.transform;
        previewImage.setSize(PackUtil.packImageWidth, PackUtil.packImageHeight);
        previewImage.setLocation(440, -245,0);
        previewImage.setPackImageDepth(4);
		previewImage.cellType = PackConfig.cellClickType.DEFAULT;
        previewImage.showItemCount = false;

        nameLabel = UICreate.createLabel(content, "", 0, 0, 100, 30, 20);
        nameLabel.depth = 3;
        nameLabel.pivot = UIWidget.Pivot.Center;
        nameLabel.name = "nameLabel";
        nameLabel.fontSize = 22;
        nameLabel.transform.localPosition = new Vector3(440, -305);

        materialLabel = UICreate.createLabel(content, "", 0, 0, 100, 30, 20);
        materialLabel.depth = 3;
        materialLabel.fontSize = 22;
        materialLabel.pivot = UIWidget.Pivot.Center;
        materialLabel.name = "materialLabel";
        materialLabel.transform.localPosition = new Vector3(440, -412);
        

        compoundBtn = UICreate.createButton(content, LanUtil.getValue(107400), 340, -465, 120, 60, 28);
        compoundBtn.setDepth(3);
        compoundBtn.name = "compoundBtn";
        compoundBtn.onClick = OnCompoundClick;

        oneKeyBtn = UICreate.createButton(content, LanUtil.getValue(107408), 555, -465, 120, 60, 28);
        oneKeyBtn.setDepth(3);
        oneKeyBtn.name = "oneKeyBtn";
        // Both craft buttons share one handler, and OnCompoundClick tells them apart by GameObject
        // name.
        oneKeyBtn.onClick = OnCompoundClick;

        dragList = new DragList(content, new Vector4(81, -153, 280, 404), DragList.Horizontal, "dragList");
        dragList.setCell<CompoundItemCell>(100, 275, 1, 1, 83, 0);
        dragList.setLocation(737, -108, 0);
        dragList.setBarVisible(false);
        dragList.depth = getParentDepth() + 1;

        checkBox = UICreate.createCheckBox(content, LanUtil.getValue(107405), 695, -480);
        checkBox.name = "checkBox";
        checkBox.onStateChange += onBoxChange;
        SetTypeTips();

    }

    /// <summary>
    /// Clears the shared selection, then shows only the craftable recipes when the box is checked,
    /// or every recipe when it is not.
    /// </summary>
    private void onBoxChange(bool state)
    {
        selectCell = null;
        dragList.setListData(new List<object>());
        if (state)
        {
            dragList.setListData(GetCanHandleList());
        }
        else
        {
            dragList.setListData(listData);
        }
    }

    /// <summary>
    /// The one-key button asks for clickData.count, the number of crafts the bag allows. The other
    /// button asks for 1. A count of 0 is raised to 1, so a request always asks for at least one
    /// craft.
    /// </summary>
    private void OnCompoundClick(GameObject go)
    {
        if (clickData == null) return;
        Hashtable sendData = new Hashtable();
        sendData["type"] = clickData.type;
        sendData["id"] = clickData.id;
        sendData["payType"] = 2;
        if (go.name == "oneKeyBtn")
            sendData["amount"] = clickData.count;
        else
            sendData["amount"] = 1;
		if (Convert.ToInt32(sendData["amount"]) < 1) sendData["amount"] = 1;
        AppFacade.getInstance().SendNotification("sCompoundItem", sendData);
    }

    /// <summary>
    /// A click on the already selected button is ignored. Otherwise the highlight moves to the new
    /// button, and its name is parsed as the category id and requested.
    /// </summary>
    private void OnTypeBtnClick(GameObject go)
    {
        if (go.GetComponent<CustomInlayButton>() != null && lastTypeBtn == go.GetComponent<CustomInlayButton>())
            return;
        selectCell = null;
        if (lastTypeBtn != null)
        {
            lastTypeBtn.showNormalState();
        }
        if (go.GetComponent<CustomInlayButton>() != null)
        {
            go.GetComponent<CustomInlayButton>().showClickState();
            lastTypeBtn = go.GetComponent<CustomInlayButton>();
        }
        type = int.Parse(go.name);
        AppFacade.getInstance().SendNotification("sGetCompoundInfo", type);
    }

    /// <summary>
    /// Schedules defalutClick for 0.15 s later and clears the slots, labels and list. It then
    /// builds one CompoundData per reply item with id, bind status, the reply's shop_type, the
    /// material pairs and the craftable count. The result is shown either filtered or in full,
    /// following the checkbox.
    /// </summary>
    internal void rGetCompoundInfo(Proto.Proto51401601 msg)
    {
        Invoke("defalutClick", 0.15f);
        listData.Clear();
        for (int i = 0; i < needList.Count; i++)
        {
            needList[i].Value = null;
        }
        previewImage.Value = null;
        materialLabel.text = "";
        nameLabel.text = "";
        dragList.setListData(new List<object>());
        for (int i = 0; i < msg.item_list.Count; i++)
        {
            CompoundData cpData = new CompoundData();
            cpData.id = msg.item_list[i].item_id;
            cpData.bind = msg.item_list[i].bind_status;
            cpData.type = msg.shop_type;
            for (int j = 0; j < msg.item_list[i].need_item.Count; j++) {
                Proto.ProtoPairObj pair = msg.item_list[i].need_item[j];
                cpData.needItem.Add(pair);
            }
            cpData.count = GetCompoundCounts(cpData.needItem);
            listData.Add(cpData);
        }
        if (checkBox.Selected)
        {
            dragList.setListData(GetCanHandleList());
        }
        else
        {
            dragList.setListData(listData);
        }
    }

    /// <summary>
    /// Recomputes count on every listData entry in place and keeps those above zero. The returned
    /// list is the shared canHandleList, so the next call clears what an earlier call returned.
    /// </summary>
    private List<object> GetCanHandleList() {
        canHandleList.Clear();
        for (int i = 0; i < listData.Count; i++) {
            CompoundData cpData = listData[i] as CompoundData;
            cpData.count = GetCompoundCounts(cpData.needItem);
            if (cpData.count > 0)
                canHandleList.Add(cpData);
        }
        return canHandleList;
    }

    /// <summary>
    /// Runs only while no button has been clicked. It highlights btnList[defaultType] and sets type
    /// from its name without sending a request.
    /// </summary>
    private void defalutClick()
    {
        if (lastTypeBtn == null)
        {
            lastTypeBtn = btnList[defaultType];
            type = int.Parse(lastTypeBtn.name);
            lastTypeBtn.showClickState();
        }
    }

    /// <summary>
    /// A null body clears the display. Otherwise the result item and material text are rebuilt from
    /// the given CompoundData, and only the slots the matching layout needs are shown.
    /// </summary>
    internal void UpdateItems(object body) {
        if (body == null)
        {
            for (int i = 0; i < needList.Count; i++)
            {
                needList[i].Value = null;
            }
            previewImage.Value = null;
            materialLabel.text = "";
            nameLabel.text = "";
        }
        else
        {
            for (int i = 0; i < needList.Count; i++)
            {
                needList[i].gameObject.SetActive(false);
            }
            materialLabel.text = "";
            clickData = body as CompoundData;

            ToolVO vo = MoreUtil.getVoById(clickData.id.ToString());
            vo.bind = clickData.bind;
            previewImage.Value = vo;
            nameLabel.text = ToolUtil.getItemNameWithColor(vo);
            int len = clickData.needItem.Count;
            materialLabel.text += LanUtil.getValue(107407);
            for (int i = 0; i < len; i++)
            {
                int count = 0;
                // count is the bag amount, and the single-material layout below uses it up one
                // slot at a time.
                ToolVO temp = PackListUtil.getInstance().getVoInBag(clickData.needItem[i].obj_id.ToString());
                count = (int)temp.counts;
                // A single material is split evenly across several slots, each needing
                // obj_value/n. Amounts divisible by 3 use three slots, other multiples of 4 use
                // four, and 2 uses two. Example: 6 gives three slots needing 2 each, 8 gives four
                // needing 2, and 12 gives three needing 4. Amounts such as 1 or 5 match no branch,
                // so every slot stays hidden.
                if (len == 1)
                {
                    for (int k = 0; k < clickData.needItem[i].obj_value; k++)
                    {
                        if (((clickData.needItem[i].obj_value)%4 != 0 && clickData.needItem[i].obj_value == 3) || ((clickData.needItem[i].obj_value) % 3 == 0 && clickData.needItem[i].obj_value != 2)) {
                            needList[k % 3].setLocation(posArray2[k%3,0],posArray2[k%3,1],0);
                            needList[k % 3].Value = temp;
                            // Example for need 6 with 4 in the bag: slot 0 shows 4/2 and count
                            // drops to 2; slot 1 shows 4/2 and count drops to 0; slot 2 shows 0/2.
                            if (count < clickData.needItem[i].obj_value / 3)
                                needList[k % 3].SetNeedCount(count, clickData.needItem[i].obj_value / 3);
                            else
                            {
                                needList[k % 3].SetNeedCount((int)temp.counts, clickData.needItem[i].obj_value / 3);
                                count -= clickData.needItem[i].obj_value / 3;
                            }
                            effectName = "GUI_comp_3pic";
                            needList[k].gameObject.SetActive(true);
                            // The break after slot n-1 keeps k below n, so needList[k] is the same
                            // slot as needList[k % n].
                            if (k >= 2) {
                                break;
                            }
                        }else  if (((clickData.needItem[i].obj_value )%4 == 0 && clickData.needItem[i].obj_value != 2) || clickData.needItem[i].obj_value == 4) {
                            needList[k%4].setLocation(posArray1[k%4,0],posArray1[k%4,1],0);
                            needList[k % 4].Value = temp;
                            if (count < clickData.needItem[i].obj_value / 4)
                                needList[k % 4].SetNeedCount(count, clickData.needItem[i].obj_value / 4);
                            else
                            {
                                needList[k % 4].SetNeedCount((int)temp.counts, clickData.needItem[i].obj_value / 4);
                                count -= clickData.needItem[i].obj_value / 4;
                            }
                            effectName = "GUI_comp";
                            needList[k].gameObject.SetActive(true);
                            if (k >= 3) {
                                break;
                            }
                        }else if (clickData.needItem[i].obj_value == 2)
                        {
                            needList[k % 2].setLocation(posArray3[k%2, 0], posArray3[k%2, 1], 0);
                            needList[k % 2].Value = temp;
                            if (count < clickData.needItem[i].obj_value / 2)
                                needList[k % 2].SetNeedCount(count, clickData.needItem[i].obj_value / 2);
                            else
                            {
                                needList[k % 2].SetNeedCount((int)temp.counts, clickData.needItem[i].obj_value / 2);
                                count -= clickData.needItem[i].obj_value / 2;
                            }
                            effectName = "GUI_comp_2pic";
                            needList[k].gameObject.SetActive(true);
                            if (k >= 1)
                            {
                                break;
                            }
                        }
                    }
                }else if(len == 3){
                    effectName = "GUI_comp_3pic";
                    needList[i].setLocation(posArray2[i,0],posArray2[i,1],0);
                    needList[i].Value = temp;
                    needList[i].SetNeedCount((int)temp.counts, clickData.needItem[i].obj_value);
                    needList[i].gameObject.SetActive(true);
                }else if(len == 4){
                    effectName = "GUI_comp";
                    needList[i].setLocation(posArray1[i,0],posArray1[i,1],0);
                    needList[i].Value = temp;
                    needList[i].SetNeedCount((int)temp.counts, clickData.needItem[i].obj_value);
                    needList[i].gameObject.SetActive(true);
                }
                // Each material adds "name x amount" to the text, with a line break after the
                // second material.
                materialLabel.text += LanUtil.StringProfile(new string[] { ToolUtil.getItemNameWithColor(temp), "x", clickData.needItem[i].obj_value.ToString(), "  " });
                if (i == 1)
                    materialLabel.text += "\n";
            }

        }
    }

    internal void rCompoundItem(object body)
    {
        Hashtable param = body as Hashtable;
        // Counts are refreshed only when the reply belongs to the category on screen.
        if (type == Convert.ToInt32(param["type"]))
        {
            if (checkBox.Selected)
            {
                dragList.setListData(GetCanHandleList());
                // When no recipe can be crafted any longer, the middle display is cleared.
                if (GetCanHandleList().Count <= 0)
                    UpdateItems(null);
            }
            else
            {
                // Cell i is updated with listData[i], which relies on the drag list cells
                // following listData's order.
                for (int i = 0; i < listData.Count; i++)
                {
                    CompoundData cpData = listData[i] as CompoundData;
                    cpData.count = GetCompoundCounts(cpData.needItem);
                    dragList.getTileList.cellList[i].setValue(cpData);
                }
            }
        }
        // Category red dots are refreshed for every reply. Old effects are removed before new ones
        // are created, so at most one pair exists at a time.
        SetTypeTips();
        RemoveEffect();
        // effectName stays empty until some recipe has been shown. Each layout then gets its own
        // position and scale for the effect.
        if (!string.IsNullOrEmpty(effectName)) {
            compEffect = UICreate.createEffect(content, UrlManager.ModelPath(effectName, "effects/equipEffect"), 445, -235, 0, null, true);
            if (effectName == "GUI_comp_2pic") {
                compEffect.transform.localPosition = new Vector3(440, -247);
                compEffect.transform.localScale = new Vector3(1.1f, 1.0f, 1.0f);
            }else if(effectName == "GUI_comp_3pic"){
                compEffect.transform.localPosition = new Vector3(442,-238);
                compEffect.transform.localScale = new Vector3(0.92f, 0.97f, 1.0f);
            }else{
                compEffect.transform.localPosition = new Vector3(445, -247);
                compEffect.transform.localScale = Vector3.one;
            }
        }
        chenggongEffect = UICreate.createEffect(content, UrlManager.ModelPath("GUI_heCheng_chenggongZITI", "effects/equipEffect"), 440, -240, 0, null, true);
        // RemoveEffect is scheduled through the frame timer, and destroy removes that timer entry.
        FrameTimerManager.getInstance().add(125, 1, RemoveEffect);
    }

    /// <summary>
    /// Destroys whichever effect objects exist and nulls their fields, so calling it again does
    /// nothing more.
    /// </summary>
    private void RemoveEffect()
    {
        if (compEffect != null)
        {
            GameObject.Destroy(compEffect.gameObject);
            compEffect = null;
        }
        if (chenggongEffect != null)
        {
            GameObject.Destroy(chenggongEffect.gameObject);
            chenggongEffect = null;
        }
    }

    /// <summary>
    /// Returns the minimum over all materials of bag count divided by required amount, cast to int.
    /// Example: 7 held of 3 needed gives 2, and 5 held of 1 needed gives 5, so the result is 2. An
    /// empty list returns 999999.
    /// </summary>
    private int GetCompoundCounts(List<Proto.ProtoPairObj> needItem)
    {
        int count = 999999;
        int len = needItem.Count;
        for (int i = 0; i < len; i++)
        {
            int result = (int)(PackListUtil.getInstance().getDragInfoVO(needItem[i].obj_id.ToString(), true).counts / needItem[i].obj_value);
            if (result < count)
                count = result;
        }
        return count;
    }

    /// <summary>
    /// For each category, every config key other than "name" counts as a recipe, and only the first
    /// [id, amount] pair (".0") of each recipe is read. A category gets a red dot when any one of
    /// those pairs has enough in the bag. Buttons are matched by their name, which is the category
    /// id.
    /// </summary>
    private void SetTypeTips()
    {
        showTipsList = new List<string>();
        Dictionary<string, object> dict;
        List<Proto.ProtoPairObj> pair;
        for (int i = 0; i < typeList.Count; i++)
        {
            pair = new List<Proto.ProtoPairObj>();
            dict = JsonUtil.getMiniObject(config, typeList[i].ToString()) as Dictionary<string, object>;
            for (int j = 0; j < dict.Count; j++)
            {
                if (dict.Keys.ToArray()[j] == "name")
                    continue;
                List<object> item = JsonUtil.getMiniObject(dict, dict.Keys.ToArray()[j] + ".0") as List<object>;
                Proto.ProtoPairObj p = new Proto.ProtoPairObj();
                p.obj_id = Convert.ToInt32(item[0]);
                p.obj_value = Convert.ToInt32(item[1]);
                pair.Add(p);
            }
            if (IsHasCanHandle(pair))
                showTipsList.Add(typeList[i].ToString());

        }
        for (int i = 0; i < btnList.Count; i++)
        {
            btnList[i].ShowTips(showTipsList.Contains(btnList[i].name));
        }
    }

    /// <summary>
    /// Returns true as soon as one pair's bag count covers its amount at least once; an empty list
    /// gives false.
    /// </summary>
    private bool IsHasCanHandle(List<Proto.ProtoPairObj> needItem)
    {
        for (int i = 0; i < needItem.Count; i++)
        {
            int result = (int)(PackListUtil.getInstance().getDragInfoVO(needItem[i].obj_id.ToString(), true).counts / needItem[i].obj_value);
            if (result > 0)
                return true;
        }
        return false;
    }

    /// <summary>
    /// Resets defaultType so the next open starts on the first category. It disposes buttons,
    /// slots, the list and the static selectCell, and stops the effect timer and removes live
    /// effects before base.destroy. Afterwards it releases the compound atlas and removes the
    /// mediator.
    /// </summary>
    public override void destroy()
    {
        defaultType = 0;
        if (btn != null)
        {
            btn.dispose();
            btn = null;
        }
        if (btnList != null)
        {
            int len = btnList.Count;
            for (int i = 0; i < len; i++)
            {
                btnList[i].dispose();
                btnList[i] = null;
            }
            btnList.Clear();
            btnList = null;
        }
        if (previewImage != null)
        {
            previewImage.Clean();
            previewImage = null;
        }
        if (lastTypeBtn)
        {
            lastTypeBtn.dispose();
            lastTypeBtn = null;
        }
        if (itemsBg != null)
        {
            itemsBg.Clean();
            itemsBg = null;
        }
        if (dragList != null)
        {
            dragList.dispose();
            dragList = null;
        }
        if (selectCell != null)
        {
            selectCell.clean();
            selectCell = null;
        }
        if (needImage != null)
        {
            needImage.Clean();
            needImage = null;
        }
        if (needList != null)
        {
            int len = needList.Count;
            for (int i = 0; i < len; i++)
            {
                needList[i].Clean();
                needList[i] = null;
            }
            needList.Clear();
            needList = null;
        }
        FrameTimerManager.getInstance().remove(RemoveEffect);
        CancelInvoke("AutoSelect");
        RemoveEffect();
        base.destroy();
        LoadManager.getInstance().removeResource(UrlManager.ModelPath("compound", "uiatlas"));
        AppFacade.getInstance().RemoveMediator("Mediator");
    }
}
