/*
 * Renders one row of a boss damage ranking: rank, name, an optional flag sprite, the damage with
 * its percentage, an owner marker and the first reward item with its count. createChildren builds
 * the widgets once through createUI. setData is then called with a msg.BossRankItem to fill them,
 * and it calls updateItems to show or hide the reward icon. The reward ToolImage is created on
 * first use and reused when the row gets new data, so the row never holds more than one icon.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

internal class TreasureHurtListItem : DragListCell
{
    private UISprite sp;
    private UISprite spOwn;
    private msg.BossRankItem vo = null;
    /// <summary>
    /// Only index 0 is ever read or written, so this list holds at most one ToolImage.
    /// </summary>
    private List<ToolImage> lsItem = new List<ToolImage>();
    private UILabel lblRank;
    private UILabel lblName;
    private UISprite lblFlag;
    private UILabel lblHurt;
    private UILabel lblCount;

    protected override void createChildren()
    {
        base.createChildren();
        transform.localScale = Vector3.one;
        createUI();
        onClick = onItemClick;
    }

    void onItemClick(GameObject go)
    {
    }

    private void createUI()
    {
        sp = UICreate.createUISprite(gameObject, "db_jianbianblue", 0f, 0f);
        sp.depth = 4;
        sp.SetDimensions(674, 40);
        lblRank = UICreate.createLabelType(sp.gameObject, "1", 101, -290, 0, 1, 1, 20);
        lblRank.effectStyle = UILabel.Effect.None;
        lblName = UICreate.createLabelType(sp.gameObject, "11", 101, -172, 0, 1, 1, 20);
        lblName.effectStyle = UILabel.Effect.None;
        lblFlag = UICreate.createUISprite(sp.gameObject, "db_txt_gs", -242, 0);
        lblFlag.SetDimensions(54, 31);
        lblFlag.gameObject.SetActive(false);
        lblHurt = UICreate.createLabelType(sp.gameObject, "0", 101, 30, 0, 1, 1, 20);
        lblHurt.effectStyle = UILabel.Effect.None;
        spOwn = UICreate.createUISprite(sp.gameObject, "db_txt_gs", 0, 0);
        spOwn.depth = 4;
        spOwn.pivot = UIWidget.Pivot.Left;
        spOwn.transform.localPosition = new Vector3(-120, 0);
        lblCount = UICreate.createLabelType(sp.gameObject, "×1", 107, 30, 0, 1, 1, 20);
        lblCount.pivot = UIWidget.Pivot.Left;
        lblCount.transform.localPosition = new Vector3(234, 2);
        lblCount.effectStyle = UILabel.Effect.None;
        // The labels and the flag draw at depth 5, above the row background and spOwn at depth 4.
        lblRank.depth = lblName.depth = lblHurt.depth = lblFlag.depth = lblCount.depth = 5;
    }
    void onRole(GameObject obj)
    {

        // Looks up the ranked entry's objId among scene things and selects it only if it is a
        // UserPlayer; otherwise a centered floating message (text 115086) is shown.
        ThingPlayer player = ThingUtil.getThingById((long)vo.objId);
        if (player != null && (player as UserPlayer) != null)
        {
            (player as UserPlayer).selected = true;
        }
        else
        {
            FloatTextControl.addCenterMulti(LanUtil.getValue(115086));
        }
    }


    void updateItems()
    {
        // items[0] is packed into the icon value and items[1] becomes the "×" count, so a non-null
        // list must hold at least two entries.
        var items = ObtainTreasureManager.getinstance().getBossHurtRankRewards(vo.rank);
        if (items != null)
        {
            if (0 < this.lsItem.Count)
            {
                this.lsItem[0].Value = MoreUtil.PackVo(items[0].ToString());
                this.lsItem[0].gameObject.SetActive(true);
            }
            else
            {
                // The icon is created on first use at 0.4 scale with its own count label hidden,
                // because lblCount shows the count instead.
                this.lsItem.Add(UICreate.create<ToolImage>(this.sp.gameObject, (float)0f, (float)0f, (float)0f));
                this.lsItem[0].scale = 0.400f;
                this.lsItem[0].Value = MoreUtil.PackVo(items[0].ToString());
                this.lsItem[0].isCountLabelShow = false;
                this.lsItem[0].cellType = PackConfig.cellClickType.DEFAULT;
                this.lsItem[0].setPackImageDepth(5);
            }

            lblCount.text = "×" + items[1].ToString();
            // Runs after both branches so a new or reused icon sits at x 214, just left of
            // lblCount at x 234.
            this.lsItem[0].setLocation(214, 0, 0);
        }
        else
        {
            // With no reward for this rank, every icon is hidden and the count is cleared, so a
            // reused row does not show the reward of an earlier rank.
            if (this.lsItem != null)
            {
                for (int i = 0; i < this.lsItem.Count; i++)
                {
                    this.lsItem[i].gameObject.SetActive(false);
                }
            }
            lblCount.text = "";
        }
    }


    protected override void setData(object data)
    {
        // vo is dereferenced right after, so data must be a msg.BossRankItem.
        vo = data as msg.BossRankItem;
        sp.spriteName = getBgName();
        // "[3c646e]" opens an NGUI color tag and "[-]" closes it.
        lblRank.text = "[3c646e]" + vo.rank + "[-]";
        lblName.text = "[3c646e]" + vo.name;
        // The flag is shown only when getBossHurtRankFlag returns 0 for this rank.
        lblFlag.gameObject.SetActive(ObtainTreasureManager.getinstance().getBossHurtRankFlag(vo.rank) == 0);
        updateItems();
        // A damage of -1 leaves the hurt text empty instead of printing a number.
        if (vo.damage == -1)
        {
            lblHurt.text = "";
        }
        else
        { 
            var percent = ObtainTreasureManager.getinstance().getBossHurtPercent((long)vo.damage);
            lblHurt.text = "[3c646e]" + NumberUtil.FormatCount((long)vo.damage) + "(" + percent + ")[-]";
        }
        spOwn.gameObject.SetActive(vo.owner == 1);
        // Places the owner marker 8 units past the name label's half width; with the name at x
        // -172 and 80 wide, the marker lands at -172 + 40 + 8 = -124.
        spOwn.transform.localPosition = new Vector3(lblName.transform.localPosition.x + lblName.width / 2 + 8, 0);
    }

    private string getBgName()
    {
        // Any rank below 4 (1–3 in practice) gets the pink background, all others the blue one.
        return vo.rank < 4 ? "db_jianbianpink" : "db_jianbianblue";
    }
}
