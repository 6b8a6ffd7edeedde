/*
 * Runs the quenching screen: four input slots, a center image for the produced item, and a side
 * PlayerEquipPanel that lists candidate bag equipment. Items enter the slots through PutIntoLeft
 * or the one-key button. AddToLeft and RemoveFromLeft keep removeEquip in step with the slots and,
 * through FilterData, re-send GET_EQUIP_ON_PACK so the list only offers items of the same color
 * and level. The execute button sends sQuenchingItem with the slot contents, and rQuenchingItem
 * empties the slots and shows the result with effects. The static PlayerEquipPanel.isRefreshData
 * flag is switched off by AddToLeft and set back when the slots empty or in destroy.
 */
using AssemblyCSharp;
using Proto;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class QuenchingWindow : Window
{
    private LuaButtonList buttonList;
    /// <summary>
    /// Local x,y positions of the four input slots, one row per slot index; InitUI reads
    /// posArr[i,0] and posArr[i,1].
    /// </summary>
    private int[,] posArr = { { 165, -140 }, { 565, -140 }, { 165, -340 }, { 565, -340 } };
    public PlayerEquipPanel equipPanel;
    private UISprite bgSprite;
    private Button oneKeyBtn;    //一键淬炼
    private Button handleBtn;   //执行淬炼
    private UIEffect cuiLianEffect;
    private UIEffect chenggongEffect;
    private UILabel ruleLabel;
    private EquipImage baseImage;
    private List<EquipImage> equipList;
    private CustomInlayButton closeBtn;   //关闭按钮
    private List<CustomInlayButton> btnList;
    private UIAtlasSimpleBg connect;
    /// <summary>
    /// Items placed in slots that are hidden from the filtered bag list; AddToLeft stops adding at
    /// four, and FilterData excludes every entry.
    /// </summary>
    private List<EquipVO> removeEquip = new List<EquipVO>();
    private UILabel resultLabel;
    private List<object> newListData;

    protected override void OnStart()
    {
        base.OnStart();
        this.setSize(1000, 570);
        AppFacade.getInstance().RegisterMediator(new QuenchingMediator(this));
        // The lists are created before InitUI because its slot loop appends to equipList and
        // btnList.
        this.equipList = new List<EquipImage>();
        this.btnList = new List<CustomInlayButton>();
        this.InitUI();
    }

	private void InitUI()
	{
		GameObject gameObject = new GameObject();
		this.buttonList = gameObject.AddComponent<LuaButtonList>();
		gameObject.name = "ButtonList";
		gameObject.layer = this.content.layer;
		gameObject.transform.parent = this.content.transform;
		this.buttonList.setType(4, "EquipQuenching", "ButtonSwitch");
		this.bgSprite = UICreate.createUISprite(this.imageContain.gameObject, "defaultBaseboard1", 350, -335, null, null);
		this.bgSprite.SetDimensions(615, 470);
		this.bgSprite.name = "bgSprite";
		this.bgSprite.depth = 0;
		// Two connector images are drawn; the second reuses the connect field and is mirrored by
		// an x scale of -1, so only this second one is cleaned in destroy.
		this.connect = UICreate.createUIAtlasSimpleBg(base.gameObject, UrlManager.ModuleAtlasPath("commonEquip", "connect"), 267, -288, 155, 215, 0f);
		this.connect.setDepth(1);
		this.connect = UICreate.createUIAtlasSimpleBg(base.gameObject, UrlManager.ModuleAtlasPath("commonEquip", "connect"), 455, -288, 155, 215, 0f);
		this.connect.setDepth(1);
		this.connect.SetLocScale(-1f, 1f, 1f);
		// Builds the four input slots; each close button is named "closeBtn_" plus the slot index,
		// which OnCloseClick parses to find its slot, so the name format and list order must
		// match.
		for (int i = 0; i < 4; i++)
		{
			gameObject = new GameObject();
			// baseImage is reassigned for every slot here and only ends up as the center result
			// image after the loop.
			this.baseImage = gameObject.AddComponent<EquipImage>();
			gameObject.name = "equipImage_" + i;
			gameObject.layer = this.content.layer;
			gameObject.transform.parent = this.content.transform;
			this.baseImage.setSize(PackUtil.packImageWidth, PackUtil.packImageHeight);
			this.baseImage.setLocation(this.posArr[i, 0], this.posArr[i, 1], 0f);
			this.baseImage.setPackImageDepth(3);
			this.baseImage.cellType = PackConfig.cellClickType.DEFAULT;
			this.baseImage.showItemCount = false;
			this.equipList.Add(this.baseImage);
			this.closeBtn = UICreate.createCustomInlayButton(this.baseImage.gameObject, "closeBtn_" + i, "closeBtn", "closeBtn", "", 40, 40, new UIEventListener.VoidDelegate(this.OnCloseClick), "commonEquip", false);
			this.closeBtn.setSize(40, 40);
			this.closeBtn.setDepth(10);
			this.closeBtn.gameObject.SetActive(false);
			this.closeBtn.onClick = new UIEventListener.VoidDelegate(this.OnCloseClick);
			this.btnList.Add(this.closeBtn);
		}
		// The center image at (360,-240) shows the item returned by rQuenchingItem; resultLabel
		// sits at the same spot and is hidden when that result is shown.
		gameObject = new GameObject();
		this.baseImage = gameObject.AddComponent<EquipImage>();
		gameObject.name = "baseImage";
		gameObject.layer = this.content.layer;
		gameObject.transform.parent = this.content.transform;
		this.baseImage.setSize(PackUtil.packImageWidth, PackUtil.packImageHeight);
		this.baseImage.setLocation(360f, -240f, 0f);
		this.baseImage.setPackImageDepth(3);
		this.baseImage.cellType = PackConfig.cellClickType.DEFAULT;
		this.baseImage.showItemCount = false;
		this.resultLabel = UICreate.createLabel(this.content, "", 0, 0, 100, 30, 20);
		this.resultLabel.depth = 4;
		this.resultLabel.overflowMethod = UILabel.Overflow.ResizeHeight;
		this.resultLabel.SetDimensions(80, 20);
		this.resultLabel.pivot = UIWidget.Pivot.Center;
		this.resultLabel.name = "resultLabel";
		this.resultLabel.transform.localPosition = new Vector3(360f, -240f);
		this.equipPanel = UICreate.create<PlayerEquipPanel>(this.content, 0f, 0f, 0f);
		this.equipPanel.name = "PlayerequipPanel";
		this.equipPanel.showType = 2;
		this.equipPanel.selectIndex = 0;
		// The panel type is static, so it applies to every PlayerEquipPanel, and FilterData and
		// GetListData copy it into each list entry.
		PlayerEquipPanel.type = HandleType.Quenching;
		this.equipPanel.transform.parent = this.content.transform;
		this.equipPanel.transform.localPosition = new Vector3(680f, -55f, 0f);
		this.oneKeyBtn = UICreate.createButton(this.content, "button", 0, 0, 154, 56, 28);
		this.oneKeyBtn.setText(LanUtil.getValue("107553"));
		this.oneKeyBtn.name = "oneKeyBtn";
		this.oneKeyBtn.setSize(154, 56);
		this.oneKeyBtn.setLocation(205, -440, -10);
		this.oneKeyBtn.setDepth(2);
		// Both buttons share onBtnClick, which tells them apart by the GameObject names set just
		// above.
		this.oneKeyBtn.onClick = new UIEventListener.VoidDelegate(this.onBtnClick);
		this.handleBtn = UICreate.createButton(this.content, "button", 0, 0, 154, 56, 28);
		this.handleBtn.setText(LanUtil.getValue("107550"));
		this.handleBtn.name = "handleBtn";
		this.handleBtn.setSize(154, 56);
		this.handleBtn.setLocation(520, -440, -10);
		this.handleBtn.setDepth(2);
		this.handleBtn.onClick = new UIEventListener.VoidDelegate(this.onBtnClick);
		this.ruleLabel = UICreate.CreateUnderlineLabel(this.content, LanUtil.getValue(100582), 70, -490, new UIEventListener.VoidDelegate(this.OnLabelClick), 100, 30, 20);
		this.ruleLabel.depth = 3;
		this.ruleLabel.name = "ruleLabel";
		this.checkNewBie();
	}

    private void checkNewBie()
    {
    }

    private void OnCloseClick(GameObject go)
    {
        // For "closeBtn_2" the split gives "2", so slot 2 is cleared.
        int index = int.Parse(go.name.Split('_')[1]);
        // Only items registered in removeEquip go through RemoveFromLeft, which drops them from
        // removeEquip and re-filters the panel list so they show again.
        if (removeEquip.Contains(this.equipList[index].Value as EquipVO))
        {
            RemoveFromLeft(this.equipList[index].Value as EquipVO);
        }
        this.equipList[index].Value = null;
        this.btnList[index].gameObject.SetActive(false);
        // Both calls to IsHasData send the full eligible list when all slots are empty, restoring
        // the unfiltered panel and setting its refresh flag back to true.
        PlayerEquipPanel.isRefreshData = !IsHasData();
        this.resultLabel.gameObject.SetActive(IsHasData());
    }

    /// <summary>
    /// Counts filled slots; when none are filled it also sends GET_EQUIP_ON_PACK with every
    /// eligible bag item as a side effect before returning false.
    /// </summary>
    bool IsHasData()
    {
        int num = 0;
        for(int i = 0, len = equipList.Count; i < len; i++)
        {
            if (equipList[i].Value != null) { num++; }
        }
        if(num == 0)
        {
            AppFacade.getInstance().SendNotification("GET_EQUIP_ON_PACK", GetListData());
        }
        return num > 0;
    }

    private void onBtnClick(GameObject go)
    {
        switch (go.name)
        {
            case "oneKeyBtn":
                // One-key fill: empties all slots and removeEquip, then places up to four items
                // from the group that GetCanHandleList picks.
                int length = this.equipList.Count;
                for (int i = 0; i < length; i++)
                {
                    equipList[i].Value = null;
                    btnList[i].gameObject.SetActive(false);
                }
                removeEquip.Clear();
                List<EquipVO> canHandleList = GetCanHandleList();
                length = canHandleList.Count;
                // If the group has two items, i reaches 2, the check 2 > 1 breaks, and slots 2 and
                // 3 stay empty; a group larger than four only fills the first four slots.
                for (int i = 0; i < 4; i++)
                {
                    if (i > canHandleList.Count - 1)
                    {
                        break;
                    }
                    this.equipList[i].Value = canHandleList[i];
                    this.btnList[i].gameObject.SetActive(true);
                    // Each AddToLeft call re-filters the panel by this item's color and level,
                    // which all items in the group share.
                    AddToLeft(canHandleList[i]);
                }
                break;
            case "handleBtn":
                length = this.equipList.Count;
                // Execution needs every slot filled; one empty slot shows a message and stops.
                for (int i = 0; i < length;i++)
                {
                    if (this.equipList[i].Value == null)
                    {
                        OperateAlert.getInstance().show(LanUtil.getValue(107554));
                        return;
                    }
                }
                // Checks run in a fixed order: result level above the top level, then per item an
                // intensify level, a wash, or a luck value. The first hit shows a confirmation
                // with SendMsg as its callback and returns, so later warnings are not shown.
                for (int i = 0; i < length; i++)
                {
                    if(resultLvl > PlayerInfoUtil.GetTopLevel())
                    {
                        MyAlert.getInstance().showWindow(LanUtil.getValue("107561"), SendMsg);
                        return;
                    }
                    if ((this.equipList[i].Value as EquipVO).intensifyLevel > 0)
                    {
                        MyAlert.getInstance().showWindow(LanUtil.getValue("107558"), SendMsg);
                        return;
                    }
                    if((this.equipList[i].Value as EquipVO).isWashed())
                    {
                        MyAlert.getInstance().showWindow(LanUtil.getValue("107559"), SendMsg);
                        return;
                    }
                    if((this.equipList[i].Value as EquipVO).luckValue > 0)
                    {
                        MyAlert.getInstance().showWindow(LanUtil.getValue("107560"), SendMsg);
                        return;
                    }
                }
                SendMsg();
                break;
        }
    }

    void SendMsg()
    {
        // GetEquipColorAndLvl reads every slot, so SendMsg relies on all four being filled, which
        // the handleBtn check ensures before either path reaches it.
        AppFacade.getInstance().SendNotification("sQuenchingItem", GetEquipColorAndLvl());
    }

    /// <summary>
    /// Color and level come from slot 0 only; the list holds one ProtoPackageItem per slot with its
    /// id (through int.Parse), index and pack type.
    /// </summary>
    Hashtable GetEquipColorAndLvl()
    {
        Hashtable ht = new Hashtable();
        List<ProtoPackageItem> eIds = new List<ProtoPackageItem>();
        ht["color"] = (this.equipList[0].Value as EquipVO).color;
        ht["level"] = (this.equipList[0].Value as EquipVO).use_lvl;
        for(int i = 0, len = equipList.Count; i < len; i++)
        {
            EquipVO vo = equipList[i].Value as EquipVO;
            ProtoPackageItem proto = new ProtoPackageItem();
            proto.item_id = int.Parse(vo.id);
            proto.item_index = vo.index;
            proto.item_type = vo.packType;
            eIds.Add(proto);
        }
        ht["list"] = eIds;
        return ht;
    }

    /// <summary>
    /// 放入物品
    /// </summary>
    /// <param name="body"></param>
    internal void PutIntoLeft(object body)
    {
        // Ineligible items are rejected with a message before any slot changes.
        EquipVO bodyEquip = body as EquipVO;
        if (!isCanQuenching(bodyEquip))
        {
            OperateAlert.getInstance().show(LanUtil.getValue(107557));
            return;
        }
        // The item goes into the first empty slot; with all four filled, placed stays false and
        // nothing else happens.
        bool placed = false;
        for(int i=0, len=equipList.Count; i < len; i++)
        {
            if(equipList[i].Value == null)
            {
                equipList[i].Value = bodyEquip;
                btnList[i].gameObject.SetActive(true);
                placed = true;
                break;
            }
        }
        
        // Only items with packType 2 are registered and used to filter the panel; others take a
        // slot without changing removeEquip.
        if (placed && bodyEquip.packType == 2 && removeEquip.Count < 4)
        {
            AddToLeft(bodyEquip);
        }
    }

    /// <summary>
    /// 显示淬炼结果并筛选背包装备
    /// </summary>
    /// <param name="clickVo"></param>
    void AddToLeft(EquipVO clickVo)
    {
        this.resultLabel.gameObject.SetActive(true);
        // resultLvl is the produced level, so an item with use_lvl 30 gives 40; handleBtn compares
        // this value with PlayerInfoUtil.GetTopLevel.
        resultLvl = clickVo.use_lvl + 10;
        this.resultLabel.text = string.Format(LanUtil.getValue(107556), resultLvl, ToolUtil.colorStr[clickVo.color]);
        // Clearing baseImage hides any earlier result once a new item is added.
        this.baseImage.Value = null;
        List<object> data = PackListUtil.getInstance().GetEquipOnPack();
        PlayerEquipPanel.isRefreshData = false;
        if (removeEquip.Count < 4) removeEquip.Add(clickVo);
        // The clicked item is removed from the fetched list before filtering, whether or not
        // removeEquip had room for it.
        data.Remove(clickVo);
        FilterData(data, clickVo);
    }

    /// <summary>
    /// 移除物品
    /// </summary>
    /// <param name="closeVo"></param>
    void RemoveFromLeft(EquipVO closeVo)
    {
        // Filtering uses the removed item's color and level, so the panel keeps offering that
        // group even while other slots still hold items.
        List<object> data = PackListUtil.getInstance().GetEquipOnPack();
        removeEquip.Remove(closeVo);
        FilterData(data, closeVo);
    }

    /// <summary>
    /// 根据装备颜色和等级筛选数据
    /// </summary>
    void FilterData(List<object> oldList, EquipVO clickVo)
    {
        // Keeps bag items with the same color and use_lvl as clickVo that are not in removeEquip
        // and pass isCanQuenching; an empty result is still sent.
        newListData = new List<object>();
        for (int i = 0, len = oldList.Count; i < len; i++)
        {
            EquipVO vo = oldList[i] as EquipVO;
            if ((vo.color == clickVo.color) && (vo.use_lvl == clickVo.use_lvl) && (!removeEquip.Contains(vo)) && (isCanQuenching(vo)))
                {
                EquipListData data = new EquipListData();
                data.equipVo = oldList[i] as EquipVO;
                data.type = PlayerEquipPanel.type;
                newListData.Add(data);
            }
        }
        AppFacade.getInstance().SendNotification("GET_EQUIP_ON_PACK", newListData);
    }

    /// <summary>
    /// Wraps every eligible bag item for the panel, regardless of color or level.
    /// </summary>
    List<object> GetListData()
    {
        List<object> datas = new List<object>();
        List<object> bagEquipList = PackListUtil.getInstance().GetEquipOnPack();
        int length = bagEquipList.Count;
        for (int i = 0; i < length; i++)
        {
            if (!isCanQuenching(bagEquipList[i] as EquipVO)) { continue; }
            EquipVO UseData = bagEquipList[i] as EquipVO;
            EquipListData data = new EquipListData();
            data.equipVo = bagEquipList[i] as EquipVO;
            data.type = PlayerEquipPanel.type;
            datas.Add(data);
        }
        return datas;
    }

    /// <summary>
    /// Groups eligible bag items by color and then by use_lvl in the data field. It returns the
    /// first group found with at least four items, otherwise the largest group, and an empty list
    /// when no item is eligible.
    /// </summary>
    List<EquipVO> GetCanHandleList()
    {
        List<object> data = PackListUtil.getInstance().GetEquipOnPack();
        List<EquipVO> ret = new List<EquipVO>();
        // Seven color buckets; isCanQuenching rejects colors above 5, so every passing color from
        // 0 to 5 fits an index.
        this.data = new Dictionary<int, List<EquipVO>>[7];
        for (int i = 0; i < data.Count; i++)
        {
            if (!isCanQuenching(data[i] as EquipVO)){ continue; }
            Check(data[i] as EquipVO);
        }
        for (int i = 0; i < this.data.Length; i++)
        {
            if (this.data[i] == null) continue;
            foreach (List<EquipVO> list in this.data[i].Values)
            {
                if (list.Count >= 4)
                {
                    // The group list itself is returned, not a copy, and it may hold more than
                    // four items.
                    ret = list;
                    return ret;
                }
            }
        }
        if (ret.Count < 4)
        {
            int max = 0;
            for (int i = 0; i < this.data.Length; i++)
            {
                if (this.data[i] == null) continue;
                foreach (List<EquipVO> list in this.data[i].Values)
                {
                    // On a tie for the largest group the first one met is kept, since only a
                    // strictly larger count replaces ret.
                    if (list.Count > max)
                    {
                        max = list.Count;
                        ret = list;
                    }
                }
            }
        }
        return ret;
    }

    // 检查装备 如果没有数据集合就构造出一条数据 然后调用Add函数添加数据
    void Check(EquipVO vo)
    {
        // Creates the color bucket on first use, then appends to the level list or starts it with
        // this item; for example, two color-3, level-40 items end up together in data[3][40].
        if (this.data[vo.color] == null) this.data[vo.color] = new Dictionary<int, List<EquipVO>>();
        Dictionary<int, List<EquipVO>> _Dictionary = this.data[vo.color];
        List<EquipVO> list;
        if (_Dictionary.TryGetValue(vo.use_lvl, out list))
        {
            list.Add(vo);
        }
        else
        {
            _Dictionary[vo.use_lvl] = new List<EquipVO>() { vo };
        }
    }

    private Dictionary<int, List<EquipVO>>[] data;

    /// <summary>
    /// Handles the quenching reply, which is expected to be a Hashtable with the produced item's
    /// "id" and an optional "superInfo" list.
    /// </summary>
    internal void rQuenchingItem(object obj)
    {
        Hashtable info = obj as Hashtable;
        int length = equipList.Count;
        for(int i = 0; i < length; i++)
        {
            equipList[i].Value = null;
            btnList[i].gameObject.SetActive(false);
        }
        resultLabel.gameObject.SetActive(false);
        removeEquip.Clear();
        AppFacade.getInstance().SendNotification("GET_EQUIP_ON_PACK", GetListData());
        // The produced item is looked up in the bag by id, so the bag data must already hold it
        // for vo to be non-null.
        EquipVO vo = PackListUtil.getInstance().getVoInBag(info["id"].ToString()) as EquipVO;
        if(info["superInfo"] != null)
        {
            vo.superInfo = info["superInfo"] as List<EquipWashGroupVO>;
        }
        baseImage.Value = vo;
        // Old effects are destroyed before new ones are created, so repeated results do not pile
        // up effect objects.
        RemoveEffect();
        cuiLianEffect = UICreate.createEffect(content, UrlManager.ModelPath("GUI_CLxiShou", "effects/equipEffect"), 370, -240, 0, null, true);
        cuiLianEffect.SetScale(1.15f, 1, 1);
        chenggongEffect = UICreate.createEffect(content, UrlManager.ModelPath("GUI_cuiLian_chenggongZITI", "effects/equipEffect"), 357, -240, 0, null, true);
    }

    /// <summary>
    /// Destroys each effect GameObject that exists and nulls its field, so a second call does
    /// nothing.
    /// </summary>
    void RemoveEffect()
    {
        if (cuiLianEffect != null)
        {
            UnityEngine.GameObject.Destroy(cuiLianEffect.gameObject);
            cuiLianEffect = null;
        }
        if (chenggongEffect != null)
        {
            UnityEngine.GameObject.Destroy(chenggongEffect.gameObject);
            chenggongEffect = null;
        }
    }

    private void OnLabelClick(GameObject go)
    {
        var table = IntensifyConfig.getConfig();
        // The rule text is read from the intensify config under the "12.rule" path and shown in a
        // tips panel.
        string rule = JsonUtil.getString(table, "12.rule");
        TipsPanel.getInstance().ShowWindow(rule, LanUtil.getValue(107406), 350, 230, 20, 0, 0, true);
    }

    bool isCanQuenching(EquipVO vo)
    {
        bool _bool = true;
        // Eligible items have a color of at most 5 and a use_lvl from 20 to 99; for example, level
        // 100 or color 6 is rejected.
        if (vo.color > 5 || vo.use_lvl >= 100 || vo.use_lvl < 20) _bool = false;
        return _bool;
    }

    private int resultLvl;

    #region Override
    /// <summary>
    /// Releases the panel, images, buttons, connector and effects, and clears removeEquip. It then
    /// sets isRefreshData back to true for the shared panel, unloads the commonEquip atlas and
    /// removes the mediator before calling base.destroy.
    /// </summary>
    public override void destroy()
    {
        if (this.equipPanel != null)
        {
            this.equipPanel.dispose();
            this.equipPanel = null;
        }
        if (this.baseImage != null)
        {
            baseImage.Clean();
            baseImage = null;
        }
        int length;
        if (this.equipList != null)
        {
            length = this.equipList.Count;
            for (int i = 0; i < length; i++)
            {
                this.equipList[i].Clean();
                this.equipList[i] = null;
            }
            this.equipList.Clear();
            this.equipList = null;
        }
        if (this.closeBtn != null)
        {
            this.closeBtn.dispose();
            this.closeBtn = null;
        }
        if (this.btnList != null)
        {
            length = this.btnList.Count;
            for (int i = 0; i < length; i++)
            {
                this.btnList[i].dispose();
                this.btnList[i] = null;
            }
            this.btnList.Clear();
            this.btnList = null;
        }
        if (this.connect != null)
        {
            this.connect.Clean();
            this.connect = null;
        }
        if (removeEquip != null)
        {
            length = this.removeEquip.Count;
            for (int i = 0; i < length; i++)
            {
                removeEquip[i] = null;
            }
            removeEquip.Clear();
            removeEquip = null;
        }
        if(resultLabel != null)
        {
            resultLabel.text = "";
            resultLabel = null;
        }
        RemoveEffect();
        PlayerEquipPanel.isRefreshData = true;
        LoadManager.getInstance().removeResource(UrlManager.ModelPath("commonEquip", "uiatlas"));
        AppFacade.getInstance().RemoveMediator("QuenchingMediator");
        base.destroy();
    }
    #endregion
}
