/*
 * Holds the consumption-reward activity in a lazily created singleton and shows it in
 * ConsumeGiftPanel. ConsumeGiftData keeps the activity's base info and a list of ConsumDataVO
 * rows, each with a target, the amount reached, a claim state, an index and awards. The panel sets
 * a static instance on start, which ConsumeGiftCell reads for endTime. It rebuilds one cell per
 * row with claimable rows first, then unclaimed, then claimed, each group in ascending index.
 * UpdateConsumProfitState and GetComsumBonusBack both rebuild the list and refresh the window's
 * red point.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using msg;
public class ConsumeGiftData
{
    public msg.ActivityBase baseInfo;
    public List<ConsumDataVO> bonusList;

    private static ConsumeGiftData instance;
    private ConsumeGiftData()
    {
    }


    public static ConsumeGiftData getinstance()
    {
        if (instance == null)
        {
            instance = new ConsumeGiftData();
        }

        return instance;
    }

    /// <summary>
    /// Returns true as soon as any row has state 1. bonusList must be non-null, and an empty list
    /// gives false.
    /// </summary>
    internal bool CheckRedPoint()
    {
        for (int i = 0; i < bonusList.Count;i++ )
        {
            if (bonusList[i].state == 1)
            {
                return true;
            }
        }
        return false;
    }
}
public class ConsumDataVO
{
    public int index;
    public int conditionMoney;//目标人民币
    public int state;//0 未领取 1.可领取 2已领取
public List<ActivityAward> awardList;
/// <summary>
/// ConsumeGiftCell shows this amount against conditionMoney, as comsumGold/conditionMoney.
/// </summary>
public int comsumGold;
}

public class ConsumeGiftPanel : HoliDayBasePanel
{
    private GameObject currentBG;

    public ConsumeGiftData consumeGiftData;
	private List<ConsumeGiftCell> cellList = new List<ConsumeGiftCell>();

    public static ConsumeGiftPanel instance;
    private UIGrid grid;

    /// <summary>
    /// instance is set before anything else so cells can reach this panel. consumeGiftData is
    /// fetched before InitUI because InitUI reads its baseInfo.
    /// </summary>
    protected override void OnStart()
    {
        instance = this;
        type = HoliDayActivity_Enum.ConsumeGift;
        base.OnStart();
        this.consumeGiftData = ConsumeGiftData.getinstance();
        InitUI();
    }

    public void InitUI()
    {

		currentBG = UICreate.createGameObject(this.gameObject, 615, -267);
        simpleMsg.gameObject.SetActive(false);

        if (msgBtn != null)
        {
			msgBtn.setLocation(965f,-90,-10);
            msgBtn.depth = 5;
        }
        UpdateActivityTime(consumeGiftData.baseInfo);

        ahk.transform.localPosition = new Vector2(20f, -473);
        ahk.effectStyle = UILabel.Effect.None;
        ahk.fontSize = 24;

        UIScrollView scoll = UICreate.create<UIScrollView>(currentBG.gameObject, 0f, 0f, 0f);
        scoll.panel.baseClipRegion = new Vector4(0f, 41, 734, 426);
        scoll.panel.depth = PopupUtil.getNewDepth();
        scoll.panel.clipping = UIDrawCall.Clipping.SoftClip;
        scoll.movement = UIScrollView.Movement.Vertical;
        // With one cell per line and cells 158 tall, a cell height of 163 leaves 5 units between
        // rows.
        grid = UICreate.create<UIGrid>(scoll.gameObject, 0f, 167f, 0f);
        grid._maxPerLine = 1;
        grid.cellHeight = 163;

        updatecell();
    }

    private void updatecell()
    {
        consumeGiftData = ConsumeGiftData.getinstance();
        // Object.Destroy takes effect later in the frame, so childCount does not change during the
        // loop and every old cell is visited.
        if (grid.transform.childCount > 0)
        {
            for (int i = 0; i < grid.transform.childCount; i++)
            {
                UnityEngine.Object.Destroy(grid.transform.GetChild(i).gameObject);
            }
        }

        // Rows are split by state: 2 goes to complete, 1 goes to highlight, and every other value
        // goes to normal.
        List<ConsumDataVO> complete = new List<ConsumDataVO>();
        List<ConsumDataVO> normal = new List<ConsumDataVO>();
        List<ConsumDataVO> highlight = new List<ConsumDataVO>();
        foreach (ConsumDataVO data in consumeGiftData.bonusList)
        {
            if (data.state == 2)
            {
                complete.Add(data);
            }
            else
            {
                if (data.state == 1)
                {
                    highlight.Add(data);
                }
                else
                {
                    normal.Add(data);
                }
            }
        }
        highlight.Sort(idSort);
        complete.Sort(idSort);
        normal.Sort(idSort);
        normal.AddRange(complete);
        // The final order is highlight, then normal, then complete. For example, indexes 3 (state
        // 1), 1 (state 0), 2 (state 2) and 4 (state 1) end up as 3, 4, 1, 2.
        highlight.AddRange(normal);
        for (int i = 0; i < highlight.Count; i++)
        {
            ConsumeGiftCell cell = UICreate.create<ConsumeGiftCell>(grid.gameObject, 0f, 0f);
            cell.SetUI(highlight[i]);
        }
        // The grid lays out the new cells on its next update instead of immediately.
        grid.repositionNow = true;
    }

    public override void UpdateMoney()
    {
    }

    /// <summary>
    /// The panel is hidden, not destroyed, and only once InitUI has created currentBG.
    /// </summary>
    public override void dispose()
    {
        if (currentBG != null)
        {
            gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Once endTime is zeroed, ConsumeGiftCell's claim button stops sending requests.
    /// </summary>
    internal void CloseActivity()
    {
        this.endTime = 0;
    }

    internal void UpdateConsumProfitState()
    {
        updatecell();

        //红点
        BaseHoliDayWindow.instance.UpdateRedPoint(HoliDayActivity_Enum.ConsumeGift, consumeGiftData.CheckRedPoint());
    }

    /// <summary>
    /// The awards of every row whose index matches are shown in FloprewardView, and then the list
    /// and red point are rebuilt.
    /// </summary>
    internal void GetComsumBonusBack(int index)
    {
        for (int i = 0; i < ConsumeGiftData.getinstance().bonusList.Count; i++)
        {
            if (ConsumeGiftData.getinstance().bonusList[i].index == index)
            {
                FloprewardView.getInstance().SetData(ConsumeGiftData.getinstance().bonusList[i].awardList);
            }
        }
     
        updatecell();

        BaseHoliDayWindow.instance.UpdateRedPoint(HoliDayActivity_Enum.ConsumeGift, consumeGiftData.CheckRedPoint());
    }

    /// <summary>
    /// Orders rows by ascending index. For example, 5 against 2 returns 1, so 2 sorts first. Both
    /// arguments are cast to ConsumDataVO.
    /// </summary>
    private int idSort(object a, object b)
    {
        if ((a as ConsumDataVO).index > (b as ConsumDataVO).index)
        {
            return 1;
        }
        else if ((a as ConsumDataVO).index == (b as ConsumDataVO).index)
        {
            return (0);
        }
        else
        {
            return (-1);
        }
    }
}
