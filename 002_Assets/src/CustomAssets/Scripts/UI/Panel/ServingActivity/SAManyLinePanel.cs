/*
 * Shows an activity with several reward rows: a clipped header holding the activity time text and
 * a coloured remark line, above a horizontal drag list with one SAAwardListItem cell per reward
 * entry. OnStart builds the widgets. setData stores the activity in the shared
 * ServingActivityUtil.currActvityData, resets the list scroll when the activity changes, rebuilds
 * the remark and fills the list. setData reads dragList without a null check, so OnStart must have
 * run before it.
 */
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

public class SAManyLinePanel : BasePanel
{
    string activityInfo = "";
    string remark = "";
    UILabel lblRemark;
    UILabel lblActivityInfo;
    UIAtlasSimpleBg activityInfoBg;
    DragList dragList;
    Proto.PActTypeItem data;

    protected override void OnStart()
    {
        //背景贴图区
        activityInfoBg = UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("servingActivity","bb3"), 580, -88, 758, 79);
        activityInfoBg.depth = 1; 
        // The background gets its own UIPanel with a soft clip region. The info label, created as
        // its child, is therefore clipped to that box and drawn from render queue 3400 at panel
        // depth 60.
        UIPanel panel = activityInfoBg.gameObject.AddComponent<UIPanel>();
        panel.renderQueue = UIPanel.RenderQueue.StartAt;
        panel.startingRenderQueue = 3400;
        panel.depth = 60;
        panel.clipping = UIDrawCall.Clipping.SoftClip;
        panel.baseClipRegion = new Vector4(0, 29, 770, 142);

        lblActivityInfo = UICreate.createLabel(activityInfoBg.gameObject, activityInfo, 0, 0, 100, 30, 20);
        lblActivityInfo.fontSize = 18;
        lblActivityInfo.pivot = UIWidget.Pivot.TopLeft;
        lblActivityInfo.transform.localPosition = new Vector3(-357, 29);
        lblActivityInfo.overflowMethod = UILabel.Overflow.ShrinkContent;
        lblActivityInfo.SetDimensions(714, 60);
        lblActivityInfo.name = "lblActivityInfo";
        lblActivityInfo.effectStyle = UILabel.Effect.None;
        lblActivityInfo.depth = 2;
        // data stays null until setData has run, so the time text is filled here only if it
        // already has. Otherwise setActivityInfo fills it.
        if (data != null)
        {
            ServingActivityUtil.tickTimeLabel(lblActivityInfo, LanUtil.getValue(108200), data, LanUtil.getValue(108201) + data.content, LanUtil.getValue(108208));
        }

        // Created with the current remark field, so a remark built before this point shows at
        // once.
        lblRemark = UICreate.createLabel(activityInfoBg.gameObject, remark, 0, 0, 100, 30, 20);
        lblRemark.fontSize = 18;
        lblRemark.pivot = UIWidget.Pivot.Right;
        lblRemark.effectStyle = UILabel.Effect.None;
        lblRemark.name = "lblRemark";
        lblRemark.depth = 2;
        lblRemark.transform.localPosition = new Vector3(357, -24);

        dragList = new DragList(gameObject, new Vector4(-2, -130, 766, 388), DragList.Horizontal, "dragList");
        dragList.setCell<SAAwardListItem>(130, 760, 1, 1, 0, 0);
        dragList.setLocation(579, -194, -1);
        dragList.setBarLocation(642, -232, -1);
        dragList.depth = 35;
        dragList.autoShowAndHideEffect(15,90);
    }

    public override void setData(object obj)
    {
        
        data = obj as Proto.PActTypeItem;

        // When a different activity replaces the previous one, SpringPanel springs the list's
        // scroll panel back to the origin so the new rewards start at the first cell. The first
        // activity shown skips this, because currActvityData is still null.
        if(ServingActivityUtil.currActvityData != null && ServingActivityUtil.currActvityData.act_index != data.act_index)
            SpringPanel.Begin(dragList.uiDPanel.gameObject, Vector3.zero, 5f);

        // This must come before setActivityInfo and every other reader of the shared static, which
        // now points at this activity.
        ServingActivityUtil.currActvityData = data;
        
        setActivityInfo();

        List<object> list = new List<object>();
        for (int i = 0; i < data.reward_info.Count; i++)
        {
            list.Add(data.reward_info[i]);
        }
        dragList.setListData(list);
        // Dragging is allowed only with more than three rewards. For example, 3 rewards leave the
        // scroll panel disabled and 4 enable it.
        dragList.uiDPanel.enabled = list.Count > 3;
    }

    private void setActivityInfo()
    {
        Dictionary<string, object> config = ServingActivityConfig.getActivity();

        // The remark is reset, then each config key that is present appends one part. remark and
        // comment are format strings whose {0} receives sub_value or second_sub wrapped in the
        // NGUI colour tags [ffb400]...[-]. The update_tick part is added only when update_tick is
        // non-zero.
        remark = "";
        if (config.ContainsKey("remark"))
            remark = string.Format(config["remark"] as string, "[ffb400]" + data.sub_value + "[-]");
        if (config.ContainsKey("comment"))
            remark += string.Format(config["comment"] as string, "[ffb400]" + data.second_sub + "[-]");
        if (config.ContainsKey("update_tick") && data.update_tick != 0)
            remark += (config["update_tick"] as string) + TimeTransform.getInstance().transSeconds10(data.update_tick);

        if (lblActivityInfo != null)
        {
            ServingActivityUtil.tickTimeLabel(lblActivityInfo, LanUtil.getValue(108200), data, LanUtil.getValue(108201) + data.content, LanUtil.getValue(108208));
        }
        if (lblRemark != null) lblRemark.text = remark;
    }

    public override void dispose()
    {
        
    }
}
