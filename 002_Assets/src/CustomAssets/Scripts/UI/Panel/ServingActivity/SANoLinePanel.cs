/*
 * Shows an activity with a single reward and no progress bar: a time and description label, a
 * remark line, and one action button whose text and enabled state follow the first reward's
 * draw_flag. setData stores the activity, also in the shared ServingActivityUtil.currActvityData,
 * and requests a refresh. OnStart builds the widgets and refreshes again. The isCreate flag turns
 * any refresh before OnStart into a no-op, and the refresh at the end of OnStart reads data, so
 * data must be set by then.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

public class SANoLinePanel : BasePanel
{
    string activityInfo;
    bool isCreate = false;
    Proto.PActTypeItem data;
    UILabel lblActivityInfo;
    UIAtlasSimpleBg activityInfoBg;
    Button btnOperate;
    Dictionary<string, object> config;

    UILabel lblRemark;
    
    protected override void OnStart()
    {
        lblActivityInfo = UICreate.createLabel(gameObject, "label", 0, 0, 100, 30, 20);
        lblActivityInfo.overflowMethod = UILabel.Overflow.ShrinkContent;
        lblActivityInfo.SetDimensions(714, 343);
        lblActivityInfo.name = "lblActivityInfo";
        lblActivityInfo.effectStyle = UILabel.Effect.None;
        lblActivityInfo.depth = 3;
        lblActivityInfo.pivot = UIWidget.Pivot.TopLeft;
        lblActivityInfo.spacingY = 10;
        lblActivityInfo.transform.localPosition = new Vector3(223, -71);


        lblRemark = UICreate.createLabel(gameObject, "", 232, -485, 100, 30, 20);
        lblRemark.fontSize = 20;
        lblRemark.effectStyle = UILabel.Effect.None;
        lblRemark.name = "lblRemark";
        lblRemark.depth = 3;

        btnOperate = UICreate.createButton(gameObject, "", 851, -456, 154, 56, 28);
        btnOperate.setSize(155, 58);
        btnOperate.setDepth(3);
        btnOperate.styleName = "Button_yellow";
        btnOperate.onClick = onBtnClick;

        //背景贴图区
        activityInfoBg = UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("servingActivity","bb3"), 580, -278, 758, 462);
        activityInfoBg.depth = 2; 

        // Set only after every widget exists, because refreshLabelText writes to all of them.
        isCreate = true;
        refreshLabelText();
    }

    private void onBtnClick(GameObject go)
    {
        // draw_flag 0 sends a claim for the first reward through the sGetActivityAward
        // notification, using the act_index of the shared current activity, which setData set to
        // this same data. Flag 2 opens the pay window. Any other value does nothing.
        if (data.reward_info[0].draw_flag == 0)//领取
        {
            Hashtable body = new Hashtable();
            body["act_index"] = ServingActivityUtil.currActvityData.act_index;
            body["reward_index"] = data.reward_info[0].index;
            body["reward_count"] = data.reward_info[0].reward_set.Count;
            AppFacade.getInstance().SendNotification("sGetActivityAward", body);

            Invoke("setButtonText", 0.1f);
        }
        else if (data.reward_info[0].draw_flag == 2)//去完成
        {
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("PayWindow", 0, 0, null, null)); 
        }

    }
    
    public override void setData(object obj)
    {
        data = obj as Proto.PActTypeItem;
        ServingActivityUtil.currActvityData = data;
        config = ServingActivityConfig.getActivity(); 
        setActivityLabel();
    }
    
    public override void dispose()
    {
        
    }

    private void setActivityLabel()
    {
        string startTime = TimeTransform.getInstance().transSeconds10(data.start_tick);
        string stopTime = TimeTransform.getInstance().transSeconds10(data.stop_tick);

        activityInfo = LanUtil.getValue(108200) + startTime + "-" + stopTime + "\n";
        activityInfo += LanUtil.getValue(108201) + data.content;

        refreshLabelText();

    }

    private void refreshLabelText()
    {
        if (isCreate == false)
            return;
        
        ServingActivityUtil.tickTimeLabel(lblActivityInfo, LanUtil.getValue(108200), data, LanUtil.getValue(108201) + data.content, "");

        // Flags 0 and 1 pick the text key 110060 + flag (0 gives 110060, 1 gives 110061), and the
        // button is enabled only for 0. Flag 2 uses key 110059 and keeps the button enabled so
        // onBtnClick can open the pay window.
        if (data.reward_info[0].draw_flag != 2)
        {
            btnOperate.setText(LanUtil.getValue(110060 + data.reward_info[0].draw_flag));
            btnOperate.enable = data.reward_info[0].draw_flag == 0;
        }
        else
        {
            btnOperate.setText(LanUtil.getValue(110059));
            btnOperate.enable = true;
        }

        // The {0} slot of the text is filled with second_sub inside the [ffb400] colour tag.
        lblRemark.text = string.Format(LanUtil.getValue(108206), "[ffb400]" + data.second_sub + "[-]");
    }
}
