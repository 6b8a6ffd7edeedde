/*
 * Builds the window where the player picks equipment to feed to a soul and sends the chosen items
 * to the server. The same file holds SoulProxy, which talks to the soul RPC service. The window
 * fills a drag list from pack provider 1 and shows the experience the selected cells would give.
 * Whenever a dropdown or the checkbox changes, it rewrites the shared SoulManager.devourVO filter
 * and asks each cell to refresh its selection. The devour button turns the selected cells into a
 * SoulLevelUpVO and sends it as a notification. SoulProxy wires its RPC response handlers in its
 * constructor, sends requests, and pushes replies into SoulManager and out as notifications.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;
using PureMVC.Interfaces;

public class SoulDevourWindow:SubWindow
{
    private Dictionary<string,object> ItemData ;  /// 物品列表

    /// <summary>
    /// Grid of SoulDevourCell cells; every loop in this class casts its cells to SoulDevourCell,
    /// which matches the cell type given to setCell in InitUI.
    /// </summary>
    private DragList dragList;

    private PopupList colorpop;  /// 颜色下拉
    private PopupList rankpop;  /// 阶级下拉
    private UILabel addExp;
    private int color;
    private int rank=0;
    /// <summary>
    /// Soul index sent with the devour request; it starts at 1 and is replaced by SetOpenData.
    /// </summary>
    private int id = 1;

    protected override void OnStart()
    {
        z = -550;
        InitUI();

    }


    public override void destroy()
    {
        AssemblyCSharp.LoadManager.UnloadUnusedAssets();

        base.destroy();
    }

    private void InitUI()
    {
        setSize(600, 434);
        abt = LanUtil.getValue(264007);

        updateReaderQ(3500);
       
        // Resets the shared filter each time the window is built, so star starts at 0, matching
        // the checkbox, which starts unchecked.
        SoulManager.GetInstance().ResetDevourVO();
        

        Button okBtn = UICreate.createButton(content, LanUtil.getValue(264008),
             510, -323, 154, 56, 28);
        okBtn.name = "DevourBtn";
        okBtn.setDepth(2);
        okBtn.onClick = OnBtnClick;

        /* 设置按钮大小 */
        okBtn.setSize(150, 55);
        okBtn.styleName = "ButtonOrange";

        UISprite sprite0 = UICreate.createUISprite(content, "board2", 302, -120, null,null);
        sprite0.SetDimensions(565, 350);
        sprite0.depth = 0;

        UISprite sprite1 = UICreate.createUISprite(content, "board1", 302, -266, null, null);
        sprite1.SetDimensions(565, 60);
        
        // Total-experience label; UpdateDevourExp rewrites its text.
        addExp = UICreate.createLabelType(gameObject, "", 101022, 22, -398, 1, 1, 20);
        addExp.pivot = UIWidget.Pivot.Left;
        addExp.effectStyle = UILabel.Effect.None;

        List<object> itemlist = new List<object>();
        Hashtable dataProvides = PackListUtil.getInstance().getDataProvides(1);
        
        // Only pack entries that are ToolVO and pass SoulManager.IsCanDevour are listed, which
        // excludes wing, cuff and foot parts and anything with jewels.
        foreach (object o in dataProvides.Values)
        {
            if (o is ToolVO)
            {
                ToolVO toolVO = o as ToolVO;
                EquipVO equipVO = o as EquipVO;
                if (SoulManager.GetInstance().IsCanDevour(equipVO))
                {
                    itemlist.Add(toolVO);
                }
            }
        }

        // Pads the list with 0 placeholder entries. Under 18 items it fills up to 18, so 5 items
        // get 13 zeros. Otherwise it rounds up to a multiple of 6, so 20 items (remainder 2) get 4
        // zeros, making 24.
        if (itemlist.Count < 18)
        {
            int below = 18 - itemlist.Count;
            for (int i = 0; i < below; i++)
            {
                itemlist.Add(0);
            }
        }
        else
        {
            //超过18 ，添加空格补足6的倍数
            int remainder = itemlist.Count % 6;
            if (remainder != 0)
            {
                for (int i = 0; i < 6 - remainder; i++)
                {
                    itemlist.Add(0);
                }
            }
        }

        dragList = new DragList(content, new Vector4(212, -92, 555, 280), DragList.Horizontal, "dragList") ;
        // LoadComplete computes the first experience total once the list has finished loading.
        dragList.onComplete = LoadComplete;
        dragList.setCell<SoulDevourCell>(90, 90, 6, 6, 0, 0);
        dragList.setLocation(85, 2, 0);
        dragList.setBarVisible(false);
        // Static hook shared by every SoulDevourCell, so the window that assigned it most recently
        // receives all cell clicks.
        SoulDevourCell.onClickCell = OnClickCell;
        // The list sits 3 above the parent depth and the dropdowns 15 above, so an open dropdown
        // draws over the cells.
        int parentDepth = getParentDepth() + 3;
        dragList.depth = parentDepth;
        dragList.dragable(true);
        dragList.setListData(itemlist);

        // Order matters: TOSelect maps index 0 to quality -1 and indices 1, 2 and 3 to qualities
        // 3, 4 and 5, each with the at-or-below flag set.
        List<object> colorList = new List<object>();
        colorList.Add(LanUtil.getValue(310225));
		colorList.Add(LanUtil.getValue(310469));
        colorList.Add(LanUtil.getValue(310227));
        colorList.Add(LanUtil.getValue(310228));


        colorpop = UICreate.CreatePopupList(gameObject, colorList, 254, -335, 10);
        colorpop.SetDepth(parentDepth + 15);
        colorpop.name = "colorpop";
        colorpop.OnItemSelect += OnPopSelect;
        colorpop.SetSize(150, 35);
        colorpop.Index = 3;

        // Order matters: TOSelect maps index 0 to rank -1, index 1 to rank 100 at or below, index
        // 2 to exact rank 1, and index 3 to exact rank 2.
        List<object> rankList = new List<object>();
        rankList.Add(LanUtil.getValue(310225));
		rankList.Add(LanUtil.getValue(310229));
        rankList.Add(LanUtil.getValue(310230));
        rankList.Add(LanUtil.getValue(310231));
       
        rankpop = UICreate.CreatePopupList(gameObject, rankList, 86, -335, 10);
        rankpop.SetDepth(parentDepth + 15);
        rankpop.name = "rankpop";
        rankpop.OnItemSelect += OnPopSelect;
        rankpop.SetSize(150, 35);
        rankpop.Index = 3;

        CheckBox cbox = UICreate.createCheckBox(content, "[3c646e]" + LanUtil.getValue(264009),
                418, -264);
        cbox.Selected = false;
        cbox.onSelect = this.OnSelect;
        cbox.fontSize = 22;
    }

    private void LoadComplete(GameObject go)
    {
        UpdateDevourExp();
    }

    private void OnClickCell(SoulDevourCell cell)
    {
        UpdateDevourExp();
    }

    /// <summary>
    /// Checked sets star to 1 and unchecked to 0; TOSelect then refreshes the cells and the total.
    /// </summary>
    private void OnSelect(CheckBox go, bool state)
    {
        SoulManager.GetInstance().devourVO.star = state ? 1 : 0;
        TOSelect();
    }

    /// <summary>
    /// Both dropdowns share this handler and are told apart by the GameObject names set in InitUI;
    /// any other name is ignored.
    /// </summary>
    private void OnPopSelect(GameObject go)
    {
        switch (go.name)
        {
            case "colorpop":
                TOSelect();
                break;
            case "rankpop":
                TOSelect();
                break;
        }
    }

    /// <summary>
    /// Rebuilds the quality and rank filter from the dropdown indexes. Both flags are cleared
    /// first, so only the branches that set them give an at-or-below comparison in
    /// SoulManager.IsDevour; every other index compares for equality.
    /// </summary>
    private void TOSelect()
    {
        SoulDevourVO devourVO = SoulManager.GetInstance().devourVO;

        devourVO.isUnderQuality = false;
        devourVO.isUnderRank = false;

        // Index 0 stores -1 and leaves the flag off.
        if (colorpop.Index == 0)
        {
            devourVO.quality = -1;
        }

        if (rankpop.Index == 0)
        {
            devourVO.rank = -1;
        }

        if (colorpop.Index == 1)
        {
            devourVO.quality = 3;
            devourVO.isUnderQuality = true;
        }
        else if (colorpop.Index ==2)
        {
            devourVO.quality = 4;
            devourVO.isUnderQuality = true;
        }
        else if (colorpop.Index == 3)
        {
            devourVO.quality = 5;
            devourVO.isUnderQuality = true;
        }

        // Example: rank index 2 stores rank 1 with isUnderRank false, so only items whose id
        // digits at 6–7 equal 1 pass the rank check in IsDevour.
        if (rankpop.Index == 1)
        {
            devourVO.rank = 100;
            devourVO.isUnderRank = true;
        }
        else if (rankpop.Index == 2)
        {
            devourVO.rank = 1;
        }
        else if (rankpop.Index == 3)
        {
            devourVO.rank = 2;
        }

        SoulManager.GetInstance().devourVO = devourVO;

        // Only cells that hold an item are refreshed; padded cells are skipped.
        foreach (ListCell lc in dragList.getTileList.cellList)
        {
            SoulDevourCell cell = lc as SoulDevourCell;
            if (cell.itemVO != null)
            {
                cell.UpdateSelect();
            }
        }
        UpdateDevourExp();
    }

    private void OnBtnClick(GameObject go)
    {
        if (go.transform.name == "DevourBtn")
        {
            SoulLevelUpVO vo = new SoulLevelUpVO();

            // Each selected cell holding an item becomes one UseItemVO with count 1, keyed by its
            // uuid.
            foreach (ListCell lc in dragList.getTileList.cellList)
            {
                SoulDevourCell cell = lc as SoulDevourCell;
                if (cell.isSelect)
                {
                    if (cell.itemVO != null)
                    {

                        UseItemVO item = new UseItemVO();
                        item.uuid = cell.itemVO.uuid;
                        item.count = 1;
                        vo.items.Add(item);
                    }
                }
            }

            // If nothing is selected, it shows the floating hint and sends no request.
            if (vo.items.Count == 0)
            {
                FloatTextControl.addCenterMulti(LanUtil.getValue(264010));
                return ;
            }

            // id comes from SetOpenData, or stays 1 when no data was set.
            vo.id = id;
            AppFacade.getInstance().SendNotification("sSoulLevelUpEquip", vo);

            // After the request, sends menuOpen naming this window's own module.
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("SoulDevourWindow", 0, 2, null, null));
        }
    }
    /// <summary>
    /// 刷新经验加成
    /// </summary>
    public  void UpdateDevourExp()
    {
        // doubleCount is the number of items that earn double experience, read from entry 5 of the
        // grown-double table; it stays 0 when the table is null or lacks that key.
        int doubleCount = 0;

        GrownDoubleUnit equipDoubleUnit ;
        if(GrownDoubleManager.GetInstance().grownDoubleList != null 
            && GrownDoubleManager.GetInstance().grownDoubleList.TryGetValue(5,out equipDoubleUnit))
        {
            doubleCount = equipDoubleUnit.equipCount;
        }

        float devourExp = 0;
        // Cells are walked in list order, so the first doubleCount selected cells get the x2
        // multiplier. With doubleCount 2 and three selected cells, the first two count twice and
        // the third once.
        foreach (ListCell lc in dragList.getTileList.cellList)
        {
            SoulDevourCell cell = lc as SoulDevourCell;
            if (cell.isSelect)
            {
                 // The item id must have at least 8 characters. The character at index 5 is parsed
                 // as GC and the two at 6–7 as RANK, and both go to SoulUtil.GetDevourExp; a
                 // non-digit there makes int.Parse throw.
                 string tempid = cell.itemVO.id;
                    int GC = int.Parse( tempid.Substring(5,1));
                    int RANK = int.Parse(tempid.Substring(6,2));

                    int mul = 1;
                    if (doubleCount > 0)
                    {
                        doubleCount--;
                        mul = 2;
                    }
                    devourExp += (SoulUtil.GetDevourExp(RANK, GC))*mul;

            }
        }
        // {0:N0} shows no decimals and adds group separators for the current culture, so 12345
        // shows as 12,345 under an English culture.
        addExp.text = "[3c646e]" + LanUtil.getValue(295004) + "[-][007819]" + string.Format(" {0:N0}", devourExp);
    }

    /// <summary>
    /// Refills the list after the pack changes and recomputes the total. Unlike InitUI, it keeps
    /// any ToolVO whose id digit at index 5 is 3 or more and does not call IsCanDevour; padding
    /// works the same way.
    /// </summary>
    public void Retsetlistdata()
    {
        List<object> itemlist = new List<object>();
        Hashtable dataProvides = PackListUtil.getInstance().getDataProvides(1);
        
        foreach (object o in dataProvides.Values)
        {
            if (o is ToolVO)
            {
                ToolVO toolVO = o as ToolVO;
                int part = int.Parse(toolVO.id.Substring(5,1));
                if (part >= 3)
                {
                    itemlist.Add(toolVO);
                }
            }
        }

        if (itemlist.Count < 18)
        {
            int below = 18 - itemlist.Count;
            for (int i = 0; i < below; i++)
            {
                itemlist.Add(0);
            }
        }else
        {
            //超过18 ，添加空格补足6的倍数
            int remainder = itemlist.Count % 6;
            if (remainder != 0)
            {
                for (int i = 0; i < 6 - remainder; i++)
                {
                    itemlist.Add(0);
                }
            }
        }

        dragList.setListData(itemlist);
        UpdateDevourExp();
    }

    /// <summary>
    /// data must not be null, since ToString is called on it. If it does not parse as an int,
    /// int.TryParse sets id to 0, replacing the default 1.
    /// </summary>
    public override void SetOpenData(object data)
    {
        base.SetOpenData(data);
        int.TryParse(data.ToString(), out id);
    }

}

namespace AssemblyCSharp
{
    /// <summary>
    /// Proxy registered under NAME that sends soul requests and handles their replies and server
    /// pushes.
    /// </summary>
    internal class SoulProxy : PureMVC.Patterns.Proxy
    {
        public static string NAME = "SoulProxy";

        private idlrpc.RPCC2UYuanShen RPCC2UYuanShen;
        private idlrpc.RPCU2CYuanShen RPCU2CYuanShen;

        /// <summary>
        /// Both RPC objects must already be registered under these names; otherwise the as-casts
        /// give null and the handler assignments throw.
        /// </summary>
        public SoulProxy()
            : base(NAME)
        {
            RPCC2UYuanShen = rpc.ObjectMgr.getRegisterBy("C2UYuanShen") as idlrpc.RPCC2UYuanShen;
            RPCU2CYuanShen = rpc.ObjectMgr.getRegisterBy("U2CYuanShen") as idlrpc.RPCU2CYuanShen;

            RPCC2UYuanShen.getYuanShenInfo_response = rGetYuanShenInfo;
            RPCC2UYuanShen.useYuanShenItem_response = rUseYuanShenItem;
            RPCC2UYuanShen.yuanShenEatItem_response = rYuanShenEatItem;
            RPCC2UYuanShen.openYuanShen_response = rOpenYuanShen;
            RPCC2UYuanShen.yuanShenAutoEatItem_response = rYuanShenAutoEatItem_response;
            RPCU2CYuanShen.updateYuanShen = rUpdateYuanShen;
        }

        /// <summary>
        /// On code 0 it stores the new count and exp on SoulManager and queues the auto-eat tip;
        /// other codes are ignored.
        /// </summary>
        void rYuanShenAutoEatItem_response(msg.YuanShenAutoEatResult msg)
        {
            if (msg.code == 0)
            {
                SoulManager.GetInstance().count = msg.count;
                SoulManager.GetInstance().exp = msg.exp;
                QuilkTipsPanel.GetInstance().Add(new QuilkTipsVO(QuilkTipsType.AUTOEATSOUL, null));
            }
        }

        /// <summary>
        /// data must be a List&lt;msg.DelItemByUuid&gt;; any other type leaves itemList null
        /// because of the as-cast.
        /// </summary>
        public void SendAutoEatSoul(object data)
        {
            msg.EatItemList req = new msg.EatItemList();
            req.itemList = data as List<msg.DelItemByUuid>;
            RPCC2UYuanShen.yuanShenAutoEatItem_async(req, 10);
        }

        /// <summary>
        /// Server push: AddSoulVO replaces any stored SoulVO with the same id. SoulUpdateInfo then
        /// carries the id, which SoulMediator passes to SoulWindow.UpdateInfo.
        /// </summary>
        void rUpdateYuanShen(rpc.Context cont, msg.YuanShenInfo msg)
        {
            SoulVO vo = CreateSoulVO(msg);
            SoulManager.GetInstance().AddSoulVO(vo);
            AppFacade.getInstance().SendNotification("SoulUpdateInfo", vo.id);
        }

        /// <summary>
        /// On success it opens SoulOpenWindow and sends SoulOpen with the index, which SoulMediator
        /// turns into PlayOpenEffect.
        /// </summary>
        void rOpenYuanShen(msg.YuanShenOpenInfo msg)
        {
            if (msg.code == 0)
            {
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("SoulOpenWindow", 0, 2, null, null));
                AppFacade.getInstance().SendNotification("SoulOpen", msg.index);
            }
        }

        /// <summary>
        /// Plays an effect only when the eat succeeded and reported a nonzero crit; crit 2 loads
        /// the model GUI_crit2.
        /// </summary>
        void rYuanShenEatItem(msg.YuanShenResult msg)
        {
            if (msg.code != 0) return;
            if (msg.crit == 0) return;
            PlayCritEffect(msg.crit);
        }

        /// <summary>
        /// Only error code 40006 leads to buyItem; success and every other code do nothing.
        /// </summary>
        void rUseYuanShenItem(msg.YuanShenResult msg)
        {
            if (msg.code != 0)
                if (msg.code == 40006)
                {
                    buyItem();
                }
        }

        void PlayCritEffect(int critType)
        {
            EffectUtil.PlayEffect(UrlManager.ModelPath("GUI_crit" + critType, "effects/mainUI"), 0, 0, 0);
        }

        /// <summary>
        /// Opens QuickBuyWindow for SoulManager.chooseId when the mall item is usable and the VIP
        /// level reaches vipLimit. Items with shop_type 1 and left_num 0 are skipped.
        /// </summary>
        private void buyItem()
        {
            string uuid = SoulManager.GetInstance().chooseId;
            bool isCanUse = MallConfig.GetMallItemState(uuid);
            MallItemVO itemVo = MallConfig.GetMallItemData(uuid);
            if (isCanUse && VipInfoVO.getInstance().vipLevel >= itemVo.vipLimit)
            {
				if (itemVo.shop_type == 1 && itemVo.left_num == 0) {
					return;
				}
                string itemName = uuid;
                ModuleParam param = LuaUtil.getModuleParam("QuickBuyWindow", 0, 0, null, itemName);
                LuaUtil.senEvent("menuOpen", param);
            }
        }

        /// <summary>
        /// Each entry goes through AddSoulVO, so any soul already held with the same id is
        /// replaced.
        /// </summary>
        void rGetYuanShenInfo(msg.YuanShenPanelInfo msg)
        {
            List<msg.YuanShenInfo> infos = msg.list;
            for (int i = 0; i < infos.Count; i++)
            {
                SoulVO svo = CreateSoulVO(infos[i]);
                SoulManager.GetInstance().AddSoulVO(svo);
            }
        }

        public void sGetSoulInfo()
        {
            RPCC2UYuanShen.getYuanShenInfo_async(10);
        }

        public void sLevelUpItem(SoulLevelUpVO vo)
        {
            msg.YuanShenUse item = new msg.YuanShenUse();
            item.index = vo.id;
            item.itemType = vo.itemType;
            RPCC2UYuanShen.useYuanShenItem_async(item, 10);
        }

        /// <summary>
        /// Copies every UseItemVO into a DelItemByUuid with the same uuid and count; the soul index
        /// comes from vo.id.
        /// </summary>
        public void sLevelUpEquip(SoulLevelUpVO vo)
        {
            msg.YuanShenEatItemList item = new msg.YuanShenEatItemList();
            item.itemList = new List<msg.DelItemByUuid>();
            item.index = vo.id;

            for (int i = 0; i < vo.items.Count; i++)
            {
                UseItemVO uv = vo.items[i];
                msg.DelItemByUuid duv = new msg.DelItemByUuid();
                duv.count = uv.count;
                duv.uuid = uv.uuid;
                item.itemList.Add(duv);
            }
            RPCC2UYuanShen.yuanShenEatItem_async(item, 10);
        }

        public void sOpenSoul(int index)
        {
            msg.Int item = new msg.Int();
            item.val = index;
            RPCC2UYuanShen.openYuanShen_async(item, 10);
        }

        /*
         * msg.YuanShenInfo.curExp > 850,000,000 时会超出 int32范围
         * 这里直接转换为double使用
         * */
        private SoulVO CreateSoulVO(msg.YuanShenInfo yuanshen)
        {
            int i = yuanshen.index;

            SoulVO vo = SoulUtil.CreateSoulVO(i);
            vo.isOpen = yuanshen.isUnlock == 1;
            vo.level = yuanshen.level;
            vo.canUnlock = yuanshen.canUnlock == 1;
            vo.curExp = yuanshen.exp;

            // Runs after level and curExp are assigned, so it works from the server values.
            SoulUtil.FillSoulVOLevel(vo);

            return vo;
        }
    }
}
