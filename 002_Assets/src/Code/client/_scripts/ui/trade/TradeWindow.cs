/*
 * A two-sided trade panel. It has a 10-cell grid for the other player's offer, a 10-cell grid for
 * this player's offer, lock and trade buttons, and a pack container. OnStart snapshots the pack
 * into TradeUtil.packClone, marks the trade active, builds the UI, registers a TradeMediator for
 * this window and clears isLock. destroy undoes this: it sends a cancel, removes the mediator,
 * clears inTrade and disposes the pack container. tradeOperate redraws a grid and, for this
 * player's changes, rebuilds the clone with offered amounts taken out. lockTrade, oppositeLock and
 * ativateTradeButton switch the lock indicators and buttons.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using AssemblyCSharp;

/// <summary>
/// 交易窗口：双方交易面板
///
/// 左侧上方为对方报价物品格子（10 个），左侧下方为本方报价物品格子（10 个），
/// 底部为提示、锁定、交易按钮，右侧为背包容器。
/// </summary>
public class TradeWindow : Window {

    // ==================== UI 组件 ====================

    private UISprite leftBg;
    private UISprite nameBg1;
    private UISprite nameBg2;
    private UILabel lblName1;
    private UILabel lblName2;
    private UILabel lblTips;
    private Button btnLock;
    private Button btnTrade;
    private UISprite lockFrame;      // 对方已锁定的提示框
    private UISprite lockFrame1;     // 自己已锁定的提示框
    /// <summary>
    /// Disposed and nulled in destroy, so the methods that use it must not be called once the
    /// window is destroyed.
    /// </summary>
    private PackListContainerClone packContainer;

    private List<PackImage> oppositeTradeItemList = new List<PackImage>();  // 对方报价物品格子列表
    private List<PackImage> myTradeItemList = new List<PackImage>();        // 本方报价物品格子列表
    /// <summary>
    /// Click type handed to the pack container both when the UI is built and on every sortPack
    /// reload.
    /// </summary>
    private PackConfig.cellClickType PACK = PackConfig.cellClickType.PACK_IN_TRADE;

    protected override void OnStart() {
        // 初始化交易状态
        TradeUtil.packClone = PackListUtil.getInstance().getDataProvides(0);
        TradeUtil.inTrade = true;

        // 先构建UI
        initUI();

        // 再注册Mediator
        AppFacade.getInstance().RegisterMediator(new TradeMediator(this));
        // Reset on every open, so a lock left from an earlier trade does not carry over.
        TradeUtil.isLock = false;
    }

    private void initUI() {
        setSize(1000, 570);

        // ==========================================
        // 上半区：对方报价区
        // ==========================================
        leftBg = UICreate.createUISprite(content, "defaultBaseboard2", 263, -255);
        leftBg.SetDimensions(460, 430);

        // 对方名称标签
        nameBg1 = UICreate.createUISprite(content, "titleBg4", 268, -62);
        nameBg1.SetDimensions(300, 34);
        nameBg1.depth = 1;

        // The partner's name is read from TradeUtil.traderName only once, when this label is
        // built.
        lblName1 = UICreate.createLabel(nameBg1.gameObject, string.Format(LanUtil.getValue(110100), TradeUtil.traderName), 0, 0, 100, 30, 20);
        lblName1.pivot = UIWidget.Pivot.Center;
        lblName1.transform.localPosition = Vector3.zero;
        lblName1.name = "lblName1";
        lblName1.effectStyle = UILabel.Effect.None;
        lblName1.depth = 2;

        // ==========================================
        // 下半区：本方报价区
        // ==========================================
        nameBg2 = UICreate.createUISprite(content, "titleBg4", 268, -274);
        nameBg2.SetDimensions(300, 34);
        nameBg2.depth = 1;

        lblName2 = UICreate.createLabel(nameBg2.gameObject, LanUtil.getValue(110101), 0, 0, 100, 30, 20);
        lblName2.pivot = UIWidget.Pivot.Center;
        lblName2.transform.localPosition = Vector3.zero;
        lblName2.name = "lblName2";
        lblName2.effectStyle = UILabel.Effect.None;
        lblName2.depth = 2;

        // 对方报价物品格子（10 个）
        GameObject itemGroup1 = UICreate.createGameObject(content, 85, -124, 0);
        itemGroup1.name = "inviteeItems";
        for (int i = 0; i < 10; i++) {
            // Cells are laid out five per row, 90 units apart. Cell 7 lands at x = (7 % 5) * 90 =
            // 180 and y = (7 / 5) * -90 = -90, which is the third column of the second row.
            PackImage item = UICreate.create<PackImage>(itemGroup1, (i % 5) * 90, (i / 5) * -90);
            item.name = "cell" + i;
            item.setSize(PackUtil.packImageWidth, PackUtil.packImageHeight);
            item.setPackImageDepth(1);
            item.cellType = PackConfig.cellClickType.DEFAULT;
            oppositeTradeItemList.Add(item);
        }

        // 本方报价物品格子（10 个）
        GameObject itemGroup2 = UICreate.createGameObject(content, 85, -334, 0);
        itemGroup2.name = "gridGroup2";
        for (int i = 0; i < 10; i++) {
            PackImage item = UICreate.create<PackImage>(itemGroup2, (i % 5) * 90, (i / 5) * -90);
            item.name = "cell" + i;
            item.setSize(PackUtil.packImageWidth, PackUtil.packImageHeight);
            item.setPackImageDepth(1);
            // Own cells use the TRADE click type and the other side's cells use DEFAULT; apart
            // from position, this is the only difference between the two grids.
            item.cellType = PackConfig.cellClickType.TRADE;
            myTradeItemList.Add(item);
        }

        // 交易提示
        lblTips = UICreate.createLabel(content, LanUtil.getValue(110102), 38, -503, 100, 30, 20);
        lblTips.overflowMethod = UILabel.Overflow.ClampContent;
        lblTips.SetDimensions(202, 48);
        lblTips.effectStyle = UILabel.Effect.None;
        lblTips.name = "lblTips";
        lblTips.spacingY = 3;

        // 锁定按钮
        btnLock = UICreate.createButton(content, LanUtil.getValue(110103), 311, -502, 154, 56, 28);
        btnLock.setSize(106, 52);
        // Only sends the request; the button is disabled and the own lock frame shown later, in
        // lockTrade.
        btnLock.onClick = (go) => {
            AppFacade.getInstance().SendNotification("sLockTrade");
        };

        // 交易（申请最终交易）按钮
        btnTrade = UICreate.createButton(content, LanUtil.getValue(110104), 440, -502, 154, 56, 28);
        btnTrade.setSize(106, 52);
        // Starts disabled. ativateTradeButton enables it, and a click disables it again right
        // after sending, so each enable allows one apply.
        btnTrade.enable = false;
        btnTrade.onClick = (go) => {
            AppFacade.getInstance().SendNotification("sApplyTrade");
            btnTrade.enable = false;
        };

        // ==========================================
        // 右侧：背包容器
        // ==========================================
        GameObject packContainerObj = new GameObject();
        packContainer = packContainerObj.AddComponent<PackListContainerClone>();
        packContainerObj.name = "packContainer";
        packContainerObj.layer = content.layer;
        packContainerObj.transform.parent = content.transform;
        packContainer.transform.localPosition = new Vector3(552, -103, 0);
        packContainer.StartPositionX = -2f;
        packContainer.EndPositionX = 1.3f;
        packContainer.setDepth(getParentDepth() + 2);
        packContainer.setPackItemsData(PACK, 0);
        packContainer.setIsAllSale(false, false);
        packContainer.setPackBg(new Vector4(180, -144, 460, 417));
        packContainer.setName();

        // ==========================================
        // 锁定状态指示框
        // ==========================================
        lockFrame = UICreate.createUISprite(content, "frame_xuanzhong", 265, -169);
        lockFrame.SetDimensions(454, 184);
        lockFrame.depth = 5;
        lockFrame.gameObject.SetActive(false);

        lockFrame1 = UICreate.createUISprite(content, "frame_xuanzhong", 265, -379);
        lockFrame1.SetDimensions(454, 184);
        lockFrame1.depth = 5;
        lockFrame1.gameObject.SetActive(false);

    }

    public override void destroy() {
        // 关闭窗口 = 取消交易
        AppFacade.getInstance().SendNotification("sCancelTrade");
        AppFacade.getInstance().RemoveMediator("TradeMediator");
        TradeUtil.inTrade = false;
        // The null check and reset let destroy run more than once without disposing the container
        // twice.
        if (packContainer != null) {
            packContainer.dispose();
            packContainer = null;
        }
        base.destroy();
    }

    /// <summary>
    /// 背包数据加载完成回调
    /// </summary>
    internal void PackInitFinsh() {
        packContainer.listItemInitOver();
    }

    /// <summary>
    /// 整理背包
    /// </summary>
    internal void sortPack() {
        // tradeOperate fills own cells from index 0 without gaps, so an empty first cell means
        // nothing is offered. Only then is the clone re-read from the pack; otherwise the clone
        // keeps the offered amounts removed.
        if (myTradeItemList[0].Value == null)
            TradeUtil.packClone = PackListUtil.getInstance().getDataProvides(0);
        // Reloads the current page rather than going back to the first.
        packContainer.setPackItemsData(PACK, packContainer.currPage, 0);
    }

    /// <summary>
    /// 更新背包物品
    /// </summary>
    internal void updateItems(UpdateVO vo) {
        packContainer.updateItems(vo);
    }

    /// <summary>
    /// 处理交易物品操作（服务器回调后）
    /// </summary>
    /// <param name="list">物品列表</param>
    /// <param name="isMyOperation">true=本方操作，false=对方操作</param>
    internal void tradeOperate(List<ToolVO> list, bool isMyOperation) {
        // 本方操作时更新背包的交易状态
        if (isMyOperation) packContainer.setTrade(list.Count == 0);

        // 刷新对应的物品栏
        for (int i = 0; i < 10; i++) {
            if (isMyOperation) {
                if (i < list.Count)
                    myTradeItemList[i].Value = list[i];
                else
                    myTradeItemList[i].Value = null;
            } else {
                if (i < list.Count)
                    oppositeTradeItemList[i].Value = list[i];
                else
                    oppositeTradeItemList[i].Value = null;
            }
        }

        // 本方操作后刷新克隆背包数据
        if (isMyOperation) {
            // The clone is rebuilt from the pack, then each offered amount is taken off the slot
            // given by the item's index. A slot holding 20 with 5 offered drops to 15; offering
            // all 20 brings it to 0, and the slot is set to null.
            TradeUtil.packClone = PackListUtil.getInstance().getDataProvides(0);
            for (int i = 0; i < list.Count; i++) {
                // Each offered index must hold a ToolVO in the clone, otherwise the as-cast gives
                // null.
                ToolVO vo = TradeUtil.packClone[list[i].index] as ToolVO;
                vo.counts -= list[i].counts;
                if (vo.counts == 0) TradeUtil.packClone[list[i].index] = null;
            }
            AppFacade.getInstance().SendNotification("sGetPackInfo", 2);
        }
    }

    /// <summary>
    /// 激活交易按钮（双方都已锁定时）
    /// </summary>
    internal void ativateTradeButton() {
        btnTrade.enable = true;
    }

    /// <summary>
    /// 自己已锁定报价
    /// </summary>
    internal void lockTrade() {
        btnLock.enable = false;
        lockFrame1.gameObject.SetActive(true);
    }

    /// <summary>
    /// 对方已锁定报价
    /// </summary>
    internal void oppositeLock() {
        lockFrame.gameObject.SetActive(true);
    }
}
