/*
 * Shows the items just won from smashing eggs as a popup built on the shared treasure reward base.
 * getInstance creates the popup object once under the window root. After SetData, SetInlyUI turns
 * each entry of the data's m_haveReward into a bag item carrying the won count, then starts the
 * fly animation with that many items. Each flying item gets a clickable image that opens item
 * details, and the confirm button closes the popup.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using AssemblyCSharp;
/// <summary>
/// 砸金蛋领取物品提示奖励界面
/// </summary>
public class SmashEggRewards : BaseTreasureGiveItem<SmashEggData>
{
    private static SmashEggRewards instances;
    #region 其他数据
    /// <summary>
    /// 活动管理者
    /// </summary>
    private OperationManager m_maneger;
    private UILabel m_labelCount;
    private List<ToolVO> equipList;
    public static SmashEggRewards getInstance()
    {
        // The GameObject is created only on the first call; later calls reuse it while the static
        // reference is set.
        if (instances == null)
        {
            GameObject go = UICreate.createGameObject(DataUtils.getWindowUIGo, 0f, 0f, 0f);
            instances = go.AddComponent<SmashEggRewards>();
            go.name = "SmashEggRewards";
        }

        return instances;
    }
    #endregion
    protected override void InitSubUI()
    {
        m_maneger = OperationManager.GetInstance();
        Button btn = UICreate.createButton(this.gameObject, LanUtil.getValue(108119), 0, -175, 154, 56, 28);
        btn.setDepth(2);
        btn.onClick = OnclickBuy;
        btn.styleName = "ButtonSure";
    }
    public override void SetData(SmashEggData data)
    {
        base.SetData(data);
    }
    protected override void SetInlyUI()
    {
        base.SetInlyUI();
        // Removes the base class label, leaving only the item icons and the button.
        if (lab != null)
        {
            Destroy(this.lab.gameObject);
        }
        equipList = new List<ToolVO>();
        for (int i = 0; i < itemList.m_haveReward.Count; i++)
        {
            ToolVO voOne = PackListUtil.getInstance().getVoInBag(itemList.m_haveReward[i].itemId.ToString(), false);
            // The count on the VO returned by the bag lookup is set to the amount won.
            voOne.counts = itemList.m_haveReward[i].count;
            equipList.Add(voOne);
        }
        reSetUi();
        PlayAnimation(equipList.Count);
    }

    protected override GameObject SetFlyItemData(int i, int count)
    {
        // The base calls this for item i, which indexes equipList, so i must stay below the count
        // passed to PlayAnimation. The object is also tracked in listGo.
        GameObject go = base.SetFlyItemData(i, count);
        PackImage image = go.AddComponent<PackImage>();
        image.cellType = PackConfig.cellClickType.NONE;
        image.showBind = true;
        image.Value = equipList[i];
        image.onClick = OpenDetail;
        image.setPackImageDepth(5);
        listGo.Add(go);
        return go;
    }
    /// <summary>
    /// 物品详情
    /// </summary>
    /// <param name="go"></param>
    private void OpenDetail(GameObject go)
    {
        // Reads the ToolImage component on the clicked item and opens its details with the default
        // click type.
        ItemDetailUtil.openDetail(PackConfig.cellClickType.DEFAULT, go.GetComponent<ToolImage>().Value as ToolVO);
    }
    private void OnclickBuy(GameObject obj)
    {
        destroy();
    }
    public override void destroy()
    {
        base.destroy();
    }
}
