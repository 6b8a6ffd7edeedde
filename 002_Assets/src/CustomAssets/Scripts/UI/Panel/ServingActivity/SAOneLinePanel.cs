/*
 * Shows an activity whose first reward can be claimed repeatedly. It displays time and description
 * text, the reward's condition text, a row of reward icons, a progress bar toward the next claim,
 * the count of claims available, a remark and an action button. setData stores the activity in the
 * shared ServingActivityUtil.currActvityData, loads the activity config, refreshes the text and
 * rebuilds the icons from the first reward's reward_set. isCreate keeps refreshLabelText a no-op
 * until OnStart has built the widgets, and OnStart then refreshes once itself. All reward reads go
 * through reward_info[0], so the activity needs at least one reward entry.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

public class SAOneLinePanel : BasePanel
{
    int type;
    string activityInfo;
    bool isCreate = false;
    Proto.PActTypeItem data;
    UILabel lblActivityInfo;
    UILabel lblRewardTimes;
    UILabel lblRewardCondition;
    UIAtlasSimpleBg bg;
    UIAtlasSimpleBg activityInfoBg;
    UIAtlasSimpleBg getAwardConditionBg;
    Button btnOperate;
    ProgressBar progressBar;
    Dictionary<string, object> config;

    List<ToolImage> imageList = new List<ToolImage>();
    UILabel lblRemark;
    
    protected override void OnStart()
    {
        lblActivityInfo = UICreate.createLabel(gameObject, "label", 0, 0, 100, 30, 20);
        lblActivityInfo.overflowMethod = UILabel.Overflow.ShrinkContent;
        lblActivityInfo.SetDimensions(714, 95);
        lblActivityInfo.name = "lblActivityInfo";
        lblActivityInfo.effectStyle = UILabel.Effect.None;
        lblActivityInfo.depth = 3;
        lblActivityInfo.pivot = UIWidget.Pivot.TopLeft;
        lblActivityInfo.spacingY = 10;
        lblActivityInfo.transform.localPosition = new Vector3(223, -71);

        lblRewardCondition = UICreate.createLabel(gameObject, "label", 0, 0, 100, 30, 20);
        lblRewardCondition.effectStyle = UILabel.Effect.None;
        lblRewardCondition.name = "lblRewardCondition";
        lblRewardCondition.depth = 3;
        lblRewardCondition.pivot = UIWidget.Pivot.Center;
        lblRewardCondition.transform.localPosition = new Vector3(580, -332);

        lblRewardTimes = UICreate.createLabel(gameObject, "", 679, -466, 100, 30, 20);
        lblRewardTimes.effectStyle = UILabel.Effect.None;
        lblRewardTimes.name = "lblRewardTimes";
        lblRewardTimes.depth = 3;

        lblRemark = UICreate.createLabel(gameObject, "label", 0, 0, 100, 30, 20);
        lblRemark.fontSize = 18;
        lblRemark.pivot = UIWidget.Pivot.Right;
        lblRemark.effectStyle = UILabel.Effect.None;
        lblRemark.name = "lblRemark";
        lblRemark.depth = 2;
        lblRemark.transform.localPosition = new Vector3(935, -157);

        btnOperate = UICreate.createButton(gameObject, "", 585, -445, 154, 56, 28);
        btnOperate.setSize(155, 58);
        btnOperate.setDepth(2);
        btnOperate.styleName = "Button_yellow";
        btnOperate.onClick = onBtnClick;

        //背景贴图区
        bg = UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("servingActivity","bb1"), 580, -344, 761, 325);
        bg.depth = 1;
        activityInfoBg = UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("servingActivity","bb3"), 580, -110, 758, 127);
        activityInfoBg.depth = 2;
        getAwardConditionBg = UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("servingActivity","bb2"), 580, -332, 446, 30);
        getAwardConditionBg.depth = 2;
        
        progressBar = UICreate.createProgressBar(gameObject);
        progressBar.name = "progressBar";
        progressBar.setLocation(305, -383);
        progressBar.styleName = "ProgressBarGreen";
        progressBar.setSize(556, 27);
        progressBar.setDepth(3);
        
        // Set only after every widget exists, since refreshLabelText writes to all of them.
        isCreate = true;
        refreshLabelText();
    }

    private void onBtnClick(GameObject go)
    {
        // draw_flag 0 claims the first reward through sGetActivityAward with the shared current
        // act_index. Flag 2 sends the player to the module named by the config's link entry. Flag
        // 1 gives no branch here, and the refresh disables the button in that case.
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
            string link = config["link"] as string;

            //如果是元宝消费，则在聚宝盆和商城中随机选择，增强游戏性！
            if (config["link"] as string == "consume")
            {
                // For the link "consume", the target is chosen from the parity of the elapsed play
                // time in milliseconds. For example, Time.time 12.5 gives 12500, which is even, so
                // Treasure is chosen. Treasure falls back to Mall when that function is not
                // opened.
                link =  (int)(Time.time*1000) % 2 == 0 ? "Treasure" : "Mall";
                
                if (link == "Treasure" && MainWinUtil.IsOpenedFunction(link) == false)
                    link = "Mall";
            }
            // The menu opens only for a non-empty link that MainWinUtil reports as opened (called
            // with true), or for PayWindow, which bypasses that check.
            if (string.IsNullOrEmpty(link) == false &&(MainWinUtil.IsOpenedFunction(link,true) || link == "PayWindow"))
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam(link, 0, 0, null, null)); 
        }

    }
    
    public override void setData(object obj)
    {
        data = obj as Proto.PActTypeItem;
        ServingActivityUtil.currActvityData = data;
        type = ServingActivityUtil.getType();
        config = ServingActivityConfig.getActivity();
        setActivityLabel();
        // Runs after setActivityLabel. It builds the icons under gameObject whether or not OnStart
        // has run.
        createImage(data.reward_info[0].reward_set);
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

        // Claims available = arrive - drawed. For example, arrive 3 and drawed 1 shows 2 after the
        // 108202 text.
        lblRewardTimes.text = LanUtil.getValue(108202) + (data.reward_info[0].arrive - data.reward_info[0].drawed);
        lblRewardCondition.text = data.reward_info[0].content;
        // The button is disabled only for draw_flag 1. Flag 0 claims the reward and flag 2 jumps
        // to the config link.
        btnOperate.enable = data.reward_info[0].draw_flag != 1;

        if (data.reward_info[0].draw_flag != 2)
        {
            // Flags 0 and 1 use text key 110060 + flag. Flag 2 shows the config's getway string
            // instead.
            btnOperate.setText(LanUtil.getValue(110060 + data.reward_info[0].draw_flag));
        }
        else
        {
            btnOperate.setText(config["getway"] as string);
        }

        // Progress is whole claimable rounds plus the part toward the next one: (arrive - drawed)
        // * cond[0] + sub_value % cond[0]. For example, arrive 2, drawed 2, cond[0] 100 and
        // sub_value 250 give 0 * 100 + 50 = 50, shown as "50/100". cond[0] must be non-zero,
        // because integer % throws on zero.
        long now = (data.reward_info[0].arrive - data.reward_info[0].drawed)*data.reward_info[0].cond[0] + data.sub_value%data.reward_info[0].cond[0];
        progressBar.setValue(now);
        progressBar.setText(LanUtil.StringProfile(now.ToString(), "/", data.reward_info[0].cond[0].ToString()));
        progressBar.setMax(data.reward_info[0].cond[0]);
        string remark = "";
        // The remark here comes only from the config's remark entry, with second_sub coloured into
        // its {0} slot.
        if (config.ContainsKey("remark"))
            remark = string.Format(config["remark"] as string,  "[ffb400]" + data.second_sub + "[-]");
        lblRemark.text = remark;
    }

    //创建奖励物品图标
    private void createImage(List<Proto.ProtoItem> itemList)
    {
        //生成物品
        List<ToolVO> vos = new List<ToolVO>();
        // Each ProtoItem is first converted to a ToolVO. All old icons are then destroyed before
        // new ones are laid out, so a later call for another activity replaces the row instead of
        // adding to it.
        for (int i = 0; i < itemList.Count; i++)
        {
            Proto.ProtoItem item = itemList[i];
            ToolVO vo = new ToolVO();
            vo.id = item.id.ToString();
            // PackVo replaces the freshly made vo with one built from the item id. Only index,
            // counts and bind from the ProtoItem are then copied onto it.
            vo = MoreUtil.PackVo(vo.id);
            vo.index = item.index;
            vo.counts = item.amount;
            vo.bind = item.bind;
            vos.Add(vo);
        }
        
        //清空物品
        for (int i = 0; i < imageList.Count; i++)
        {
            // Each icon is cleaned before its GameObject is destroyed. The list is emptied
            // afterwards so it holds only live icons.
            imageList[i].Clean();
            GameObject.Destroy(imageList[i].gameObject);
        }
        imageList.Clear();

        //开始位置
        int x = 612 - ( 47 * vos.Count );
        
        //创建item
        for(int i = 0; i < vos.Count; i++)
        {
            // Icons sit 100 units apart, starting at x = 612 - 47 * count. For example, 3 items
            // land at x 471, 571 and 671, at y -244.
            ToolImage image = UICreate.create<ToolImage>(gameObject,x + 100*i,-244);
            // Names are zero-padded to two digits: image00, image01 and so on.
            image.name = "image" + i.ToString("D2");
            
            // UIDragPanelContents lets a drag that starts on an icon move the enclosing NGUI drag
            // panel.
            image.gameObject.AddComponent<UIDragPanelContents>();
            image.cellType = PackConfig.cellClickType.DEFAULT;
            image.setSize(PackUtil.packImageWidth,PackUtil.packImageHeight);
            image.setPackImageDepth(3);
            image.Value = vos[i];
            imageList.Add(image);

            // Items for which showLighEffect returns true get an extra gold effect as a child of
            // the icon.
            if (ServingActivityUtil.showLighEffect(vos[i].id))
            {
                UIEffect effect = UICreate.createEffect
                (image.gameObject, UrlManager.ModelPath("GUI_qianghua_gold", "effects/equipEffect"));
            }
        }
    }
}
