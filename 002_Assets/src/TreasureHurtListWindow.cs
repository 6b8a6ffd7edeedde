/*
 * A popup showing the boss damage ranking: a header row, a scrolling list of TreasureHurtListItem
 * rows, and a bottom row with the local player's rank, name, damage and rewards. OnStart sizes the
 * window and calls initUI. initUI builds the widgets, registers TreasureHurtListMediator, clears
 * isMainHurtRequest and requests the ranking for curSelectBossID. When the reply notification
 * arrives, the mediator calls rUpdateInfo, which refills the bottom row and the list from
 * ObtainTreasureManager. destroy removes the mediator again.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

public class TreasureHurtListWindow : SubWindow
{
    /// <summary>
    /// Reward icons for the player's own row. They grow as needed and are hidden, not destroyed,
    /// when fewer rewards are shown.
    /// </summary>
    private List<ToolImage> lsItem = new List<ToolImage>();
    private UILabel lblMyRank;
    private UILabel lblMyRame;
    private UILabel lblMyHurt;
    private UILabel lblMyReward;
    private DragList _list;
    private UISprite spMy;
    protected override void OnStart()
    {
        z = -550;
        setSize(716, 434);


        abt = LanUtil.getValue(115088);
        initUI();


    }

    public override void destroy()
    {
        base.destroy();
        // Removing the mediator stops later notifications from calling rUpdateInfo on a destroyed
        // window.
        AppFacade.getInstance().RemoveMediator(TreasureHurtListMediator.NAME);
    }

    private void initUI()
    {
        //bg
        var bg = UICreate.createUISprite(content, "board2", 0f, 0f);
        bg.depth = 0;
        bg.SetDimensions(678, 340);
        bg.transform.localPosition = new Vector3(358, -115);

        bg = UICreate.createUISprite(content, "board1", 0f, 0f);
        bg.SetDimensions(674, 40);
        bg.depth = 1;
        bg.transform.localPosition = new Vector3(358, 32);
        UICreate.createLabelType(bg.gameObject, LanUtil.getValue(115089), 127, -18, 0, 1, 1, 22).depth = 2;

        spMy = UICreate.createUISprite(content, "board1", 0f, 0f);
        spMy.SetDimensions(674, 45);
        spMy.depth = 1;
        spMy.transform.localPosition = new Vector3(358,-263);
        lblMyRank = UICreate.createLabelType(spMy.gameObject, LanUtil.getValue(201021), 127, -290, 0, 1, 1, 20);
        lblMyRame = UICreate.createLabelType(spMy.gameObject, PlayerData.getInstance().data.nickname, 127, -172, 0, 1, 1, 20);
        lblMyHurt = UICreate.createLabelType(spMy.gameObject, "000000", 127, 28, 0, 1, 1, 20);
        lblMyReward = UICreate.createLabelType(spMy.gameObject, LanUtil.getValue(115091), 127, 230, 0, 1, 1, 20);
        var rank = UICreate.createLabelType(content, LanUtil.getValue(115090), 101022, 526, -325, 1, 1, 20);
        rank.depth = 2;
        rank.pivot = UIWidget.Pivot.Right;
        rank.transform.localPosition = new Vector3(705, -319);

        //提示按钮
        var img_Tip = UICreate.createUISprite(gameObject, "yiwen", 40, -390, showDesView);

        // The mediator is registered before the request goes out so the reply notification is
        // caught.
        AppFacade.getInstance().RegisterMediator(new TreasureHurtListMediator(this));
        // With the flag false, the mediator passes the coming reply through to rUpdateInfo.
        ObtainTreasureManager.getinstance().isMainHurtRequest = false;
        PlayerConnect.GetBossHurtRank(ObtainTreasureManager.getinstance().curSelectBossID);
    }

    public void rUpdateInfo()
    {

        // A rank of 0 means unranked. The label then shows text 201021, the same as its initial
        // value.
        lblMyRank.text = (ObtainTreasureManager.getinstance().getMyBossHurtRank() == 0) ? LanUtil.getValue(201021) : ObtainTreasureManager.getinstance().getMyBossHurtRank().ToString();
        lblMyRame.text = PlayerData.getInstance().data.nickname;
        var damage = ObtainTreasureManager.getinstance().getMyBossHurtDamage();
        lblMyHurt.text = NumberUtil.FormatCount(damage) + "(" + ObtainTreasureManager.getinstance().getBossHurtPercent(damage)+")";
        // The reward text shows only when unranked. Reward icons are refreshed only when ranked.
        lblMyReward.gameObject.SetActive(ObtainTreasureManager.getinstance().getMyBossHurtRank()== 0);
        if (ObtainTreasureManager.getinstance().getMyBossHurtRank() != 0)
        {
            updateItems();
        }
        setList();
    }

    void updateItems()
    {
        // The rewards are looked up by the player's own rank, and each entry becomes one 0.4-scale
        // icon on spMy.
        var items = ObtainTreasureManager.getinstance().getBossHurtRankRewards(ObtainTreasureManager.getinstance().getMyBossHurtRank());

        if (items != null)
        {
            for (int i = 0; i < items.Count; i++)
            {
                if (i < this.lsItem.Count)
                {
                    
                    this.lsItem[i].Value = MoreUtil.PackVo(items[i].ToString());
                    this.lsItem[i].gameObject.SetActive(true);
                }
                else
                {
                    this.lsItem.Add(UICreate.create<ToolImage>(this.spMy.gameObject, (float)0f, (float)0f, (float)0f));
                    this.lsItem[i].scale = 0.400f;
                    this.lsItem[i].Value = MoreUtil.PackVo(items[i].ToString());
                    this.lsItem[i].isCountLabelShow = false;
                    this.lsItem[i].cellType = PackConfig.cellClickType.DEFAULT;
                    this.lsItem[i].setPackImageDepth(5);
                }
                // items.Count / 2 is integer division. With 3 rewards, count is 1 and the odd
                // branch gives x = 194 + 36 = 230, so the icons land at 230, 266 and 302. With 2
                // rewards, the even branch gives 194 - (0 - 18) = 212, so they land at 212 and
                // 248.
                int count = Mathf.FloorToInt(items.Count / 2);
                float x = 194 - ((items.Count % 2 == 0) ? (1 - count) * 36 - 18 : -36 * count);
                this.lsItem[i].setLocation(x + i * 36, 0, 0);
            }

            // Icons left over from a longer earlier reward list are hidden.
            for (int i = items.Count; i < this.lsItem.Count; i++)
            {
                this.lsItem[i].gameObject.SetActive(false);
            }
        }
        else
        {
            if (this.lsItem != null)
            {
                for (int i = 0; i < this.lsItem.Count; i++)
                {
                    this.lsItem[i].gameObject.SetActive(false);
                }
            }
        }
    }

    private void setList()
    {

        // The DragList is created on the first refresh only. Later refreshes just replace its
        // data.
        if (_list == null)
        {
            _list = new DragList(content, new Vector4(0f, -104, 678, 254), DragList.Horizontal, "dragList");
            _list.setLocation(358, -9, 0);
            _list.setBarVisible(false);
            _list.dragable(true);
            _list.depth = getParentDepth() + 1;
            // Each row is a TreasureHurtListItem cell 42 high and 676 wide.
            _list.setCell<TreasureHurtListItem>(42, 676, 1, 1);
        }
        _list.setListData(ObtainTreasureManager.getinstance().getBossHurtRankListOrDeault());

    }
    void showDesView(GameObject go)
    {
        // The help icon opens "fieldDesView" with the rule text 115092.
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("fieldDesView", 0, 0, null, new RuleData() {m_des=LanUtil.getValue(115092)}));
    }
}
