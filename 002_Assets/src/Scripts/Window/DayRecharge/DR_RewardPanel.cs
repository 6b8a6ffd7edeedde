/*
 * Shows the reward for the currently selected ingot tier: a background card, a reward picture, a
 * row of item icons, a claim button and the event's time span. The mediator feeds it item lists,
 * button states and time refreshes. reward_index records which tier the icons belong to, and the
 * claim button sends that index as DRSGetReward, which DayRechargeCommand forwards to the proxy.
 * The icons are rebuilt from scratch each time a list arrives.
 */
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

/// <summary>
/// 奖励Panel
/// </summary>
public class DR_RewardPanel : MonoBehaviour
{
    /// <summary>
    /// This is the tier whose rewards are on show; it is set only when a non-empty item list
    /// arrives, reset to 0 by DestroySubviews, and sent with a claim.
    /// </summary>
    public int reward_index = 0;
    #region proprety
    /// <summary>
    /// 背景-精灵
    /// </summary>
    private UISprite bgSprite;

    /// <summary>
    /// 奖励-精灵
    /// </summary>
    private UIAtlasSimpleBg rewardSprite;

    /// <summary>
    /// 领取-按钮
    /// </summary>
    private Button rewardButton;

    /// <summary>
    /// 时间-标签
    /// </summary>
    private UILabel timeLabel;

    /// <summary>
    /// 物品单元格列表
    /// </summary>
    private List<ToolImage> imageList = new List<ToolImage>();

    #endregion proprety

    #region init

    /// <summary>
    /// 创建子视图
    /// </summary>
    public void CreateSubviews()
    {
        bgSprite = UICreate.createUISprite(gameObject, "titleBg4",410,-310);
        bgSprite.name = "BgSprite";
        bgSprite.SetDimensions(720, 160);
        // Fixed depths 3 to 6 stack the background, picture, button and time label in that order.
        bgSprite.depth = 3;

        rewardSprite = UICreate.createUIAtlasSimpleBg(bgSprite.gameObject, UrlManager.ModuleAtlasPath("DayRecharge", "DR_reward"), -270, 0, 113, 145);
        rewardSprite.name = "RewardSprite";
        rewardSprite.depth = 4;

        rewardButton = UICreate.createButton(bgSprite.gameObject, LanUtil.getValue("101903"), 290 , 0, 104, 52, 28);
        rewardButton.name = "RewardButton";
        rewardButton.onClick = OnRewardButtonClick;
        rewardButton.setDepth(5);
        // The button starts disabled, matching state 0, until UpdateButtonState reports that the
        // reward can be claimed.
        rewardButton.enable = false;

        timeLabel = UICreate.createColorLabel(bgSprite.gameObject, "", - 163, 60, 100, 30, 20); 
        timeLabel.name = "TimeLabel";
        timeLabel.depth = 6;
    }

    /// <summary>
    /// 销毁子视图
    /// </summary>
    public void DestroySubviews()
    {
        bgSprite = null;
        if (rewardSprite != null)
        {
            rewardSprite.Clean();
            rewardSprite = null;
        }
        reward_index = 0;
        rewardButton = null;
        timeLabel = null;
        DestroyRewardItem();
    }
    #endregion init

    #region update
    /// <summary>
    /// 更新时间标签
    /// </summary>
    public void UpdateTimeLabel()
    {
        // The start and end ticks come from DayRechargeUtil and are turned into display text by
        // transSeconds8 before formatting.
        string startTime = TimeTransform.getInstance().transSeconds8(DayRechargeUtil.GetInstance().start_tick);
        // An end tick of 0 selects the open-ended text 101926, which shows only the start.
        // Otherwise text 101925 takes both start and end, and the label shifts 100 units further
        // left to fit the longer line.
        if (DayRechargeUtil.GetInstance().end_tick == 0)
        {
            timeLabel.text = string.Format(LanUtil.getValue(101926) , startTime );
            timeLabel.transform.localPosition = new Vector3(-116, 60f, 0);
        
        }
        else 
        {
            string endTime = TimeTransform.getInstance().transSeconds8(DayRechargeUtil.GetInstance().end_tick);
            timeLabel.text = string.Format(LanUtil.getValue(101925), startTime, endTime);
             timeLabel.transform.localPosition = new Vector3(-216, 60f, 0);
        }        
    }

    // 更新奖励物品
    public void UpdateRewardItem(List<ToolVO> list , int index)
    {
        // Old icons are always removed first, so a null or empty list leaves the card with no
        // icons and reward_index unchanged.
        DestroyRewardItem();
        if (list != null && list.Count > 0)
        {
            reward_index = index;
            int count = list.Count;
            for (int i = 0; i < count; i++)
            {
                ToolImage image = UICreate.create<ToolImage>(bgSprite.gameObject);
                image.setSize(PackUtil.packImageWidth, PackUtil.packImageHeight);
                // Icons step 80 units to the right from x -140, so the third icon (i = 2) lands at
                // x 20.
                image.transform.localPosition = new Vector3(-140 + i * 80, 0, 0);
                image.setPackImageDepth(5);
                image.cellType = PackConfig.cellClickType.DEFAULT;
                image.name = "ToolImage_" + i;
                image.Value = list[i];
                imageList.Add(image);
            }
        }
    }


    /// <summary>
    /// 销毁奖励物品
    /// </summary>
    private void DestroyRewardItem()
    {
        if (imageList != null && imageList.Count > 0)
        {
            int count = imageList.Count;
            for (int i = 0; i < count; i++)
            {
                // Unity's Destroy takes effect at the end of the frame, so old icons can still
                // exist until then even though the list is cleared right away.
                Destroy(imageList[i].gameObject);
            }
            imageList.Clear();
        }
    }

    /// <summary>
    /// 领取-奖励按钮回调
    /// </summary>
    private void OnRewardButtonClick(GameObject sender)
    {
        // This sends the tier index, not an item; DayRechargeCommand passes it to
        // sGetDayRechargeReward.
        AppFacade.getInstance().SendNotification("DRSGetReward" , reward_index);
    }

    /// <summary>
    /// 更新按钮状态（0：充值前；1：可领取；2：已领取）
    /// </summary>
    public void UpdateButtonState(int state)
    {
        // Text and enable state change together. Only state 1 (claimable) enables the button;
        // states 0 and 2 show their own text with the button disabled, and any other value leaves
        // the button as it was.
        switch (state)
        {
            case 0:
                rewardButton.setText(LanUtil.getValue(101903));
                rewardButton.enable = false;
                break;
            case 1:
                rewardButton.setText(LanUtil.getValue(101904));
                rewardButton.enable = true;
                break;
            case 2:
                rewardButton.setText(LanUtil.getValue(101905));
                rewardButton.enable = false;
                break;
                
            default:                
                break;
        }
    }
    #endregion update
}
