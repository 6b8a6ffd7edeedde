/*
 * Pops up a bubble for the boss given by id, with a clickable background, a description label that
 * can hold links, and a close button. A click on the background counts only when it lands on a
 * link in the label. It then looks up the boss and checks the player's item count and VIP level.
 * Depending on the result it opens quick purchase or sends the player to the boss position, then
 * hides the bubble.
 */
using System.Collections.Generic;
using AssemblyCSharp;
using UnityEngine;


public class BossBubble : BasePanel
{
    public int id;//bossid
    private UILabel labDesc;
    public int depth = 3;

    string[] shoeID = new string[]
    {
        "3180030000001","3180030010001"
    };//1绿 2--蓝色成长鞋

    protected override void OnStart()
    {
        base.OnStart();
        UISprite bg = UICreate.createUISprite(this.gameObject, "jianbian_tanchaung", 0, 12, this.OnClikeGO);
        bg.SetDimensions(290, 104);
        bg.depth = depth;
        // The depths go background, label at depth + 1 and close button at depth + 2, so the label
        // and button always draw above the background.
        labDesc = UICreate.createLabelType(this.gameObject, LanUtil.getValue(104184), 101, -135, 11, 223, 86, 20);
        labDesc.depth = depth + 1;


        UISprite close = UICreate.createUISprite(this.gameObject, "VIP_bg9_close", 105, 33, OnClikeClose);
        close.SetDimensions(36, 36);
        close.depth = depth + 2;

    }


    void OnClikeClose(GameObject go)
    {
        this.gameObject.SetActive(false);
    }

    void OnClikeGO(GameObject go)
    {
        // Clicks that miss a link in the label text return an empty string and are ignored.
        string toLink = labDesc.GetUrlAtPosition(UICamera.lastHit.point);
        if (string.IsNullOrEmpty(toLink)) return;
        Dictionary<string, object> boss = ObtainTreasureManager.getinstance().getBossByID(id);
        if (boss == null)
        {
            this.gameObject.SetActive(false);
            return;

        }

        PackInfoVO packInfo = PackListUtil.getInstance().getDragInfoVO(shoeID);
        // If the items counted for shoeID number fewer than 1 and the VIP level is below 1, the
        // player is sent to quick-buy instead of being moved.
        if (packInfo.counts < 1 && VipInfoVO.getInstance().getVipLv() < 1)
        {

            MallConfig.QuickBuy("3180030010001");
            return;
        }
        List<object> bossPos = boss["bossPos"] as List<object>;
        AutoRouteVO autoRouteVO = new AutoRouteVO();
        // bossPos must hold at least three entries, which are passed on as strings.
        ChatManager.GetInstance().GotoNow(bossPos[0].ToString(), bossPos[1].ToString(), bossPos[2].ToString());

        this.gameObject.SetActive(false);
    }


}
