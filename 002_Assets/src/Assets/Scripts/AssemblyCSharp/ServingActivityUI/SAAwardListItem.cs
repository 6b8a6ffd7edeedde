/*
 * One row of a serving-activity reward list: a background, a condition label that may be followed
 * by a clickable player name, a progress mark, an action button and a nested vertical DragList of
 * SAAwardListCell reward icons. setData reads the row's PRewardItem and takes the current activity
 * type and config from ServingActivityUtil and ServingActivityConfig. It then refreshes the button
 * text, the name, the reward icons and the mark. The button requests the reward when draw_flag is
 * 0, and when draw_flag is 2 it sends the player to the guide window, the faction screens or the
 * module named by the config "link". showEffect passes visibility down to the nested reward cells
 * through showTogether.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using AssemblyCSharp;
using Proto;
using UnityEngine;

namespace AssemblyCSharp
{
    public class SAAwardListItem : DragListCell
    {
        private Int32 type;
        private UIEffect effect;
        private PRewardItem data;
        private UIAtlasSimpleBg bg;
        private UILabel lblMark;
        private UIAtlasSimpleBg getAwardConditionBg;
        private UILabel lblGetAwardCondition;
        private DragList dragList;
        private Button btnOperate;
        private Dictionary<String, object> config;
        private List<UIEffect> effectList = new List<UIEffect>();
        private List<ToolImage> imageList = new List<ToolImage>();
        /// <summary>
        /// Loaded on the first setData and then kept for the life of the row.
        /// </summary>
        private List<object> lightItemIdList;

        void OnEnable()
        {
            // Invoke calls springpanel by name after 0.1 s, so renaming that method stops the call
            // without any compile error.
            Invoke("springpanel", 0.1f);
        }

        void springpanel()
        {
            // dragList is null until createChildren has run; after that, SpringPanel moves the
            // inner panel back to the zero position with strength 10.
            if (dragList != null)
                SpringPanel.Begin(dragList.uiDPanel.gameObject, Vector3.zero, 10);
        }

        protected override void createChildren()
        {
            base.createChildren();

            //背景
            this.bg = UICreate.createUIAtlasSimpleBg(this.gameObject, UrlManager.ModuleAtlasPath("servingActivity", "bb1"), 0, 0, 760, 125);
            this.getAwardConditionBg = UICreate.createUIAtlasSimpleBg(this.gameObject, UrlManager.ModuleAtlasPath("servingActivity", "bb2"), -157, 42, 446, 30);
            this.getAwardConditionBg.depth = 1;
            this.lblGetAwardCondition = UICreate.createLabel(this.gameObject, "", -351, 42, 100, 30, 20);
            this.lblGetAwardCondition.depth = 2;
            this.lblGetAwardCondition.name = "lblGeAwardCondition";
            this.lblGetAwardCondition.effectStyle = UILabel.Effect.None;
            this.lblMark = UICreate.createLabel(this.gameObject, "", 0, 0, 100, 30, 20);
            this.lblMark.pivot = UIWidget.Pivot.Center;
            this.lblMark.transform.localPosition = new Vector3(292, 42);
            this.lblMark.depth = 2;

            this.btnOperate = UICreate.createButton(this.gameObject, "", 289, 0, 154, 56, 28);
            this.btnOperate.setSize(155, 58);
            this.btnOperate.setDepth(2);

            this.btnOperate.styleName = "Button_yellow";
            this.btnOperate.onClick = this.onBtnClick;

            // The inner list's cells are SAAwardListCell, and the casts in showEffect depend on
            // that cell type.
            this.dragList = new DragList(this.gameObject, new Vector4(268, 0, 544, 82), DragList.Vertical,"dragList");
            dragList.setCell<SAAwardListCell>(75, 100, 1, 1, 38, 0);
            dragList.setLocation(-346, -19, 0);
            dragList.depth = 50;
            dragList.setBarVisible(false);
            dragList.autoShowAndHideEffect(50,40);
        }

        void onBtnClick(GameObject  go)
        {
            // draw_flag 0 sends a reward request, 1 leaves the button disabled (see
            // setButtonText), and 2 routes the player elsewhere.
            if (data.draw_flag == 0)
            {
                Hashtable map = new Hashtable();
                map["act_index"] = ServingActivityUtil.currActvityData.act_index;
                map["reward_index"] = data.index;
                map["reward_count"] = data.reward_set.Count;
                // The request carries the current activity index, this row's reward index and the
                // number of reward items.
                AppFacade.getInstance().SendNotification("sGetActivityAward", map);
                // Invoke calls setButtonText by name after 0.1 s, and it then reads data.draw_flag
                // again.
                Invoke("setButtonText",0.1f);
            }
            else if (data.draw_flag == 2)
            {
                // Types 1 and 2 open the guide window on the page equal to the type; type 2 first
                // needs the BossMainWindow function to be open, and otherwise an alert is shown
                // instead.
                if (type == 1 || type == 2)
                {
                    if (type == 2
                        && !MainWinUtil.IsOpenedFunction("BossMainWindow", false))
                    {
                        OperateAlert.getInstance().show(LanUtil.getValue(108210));
                    }
                    else SAGuideWindow.getInstance().showWindow(type);
                }
                else if (type == 6)
                {
                    // Type 6 opens the faction module for a player who has a faction, and the
                    // faction list for one who has none.
                    if (PlayerData.getInstance().data.factionVo.hasFaction)
                    {
                         AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("faction", 0, 1, null, null));
                    }
                    else
                    {
                        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("factionListWindow", 0, 1, null, null));
                    }
                }
                else
                {
                    // For every other type, the target module name comes from the activity
                    // config's "link" entry.
                    String link = config["link"] as String;
                    if (link == "consume")
                    {
                        // A "consume" link picks Treasure or Mall by the parity of the game time
                        // in milliseconds: for example, Time.time 12.3456 gives 12345, which is
                        // odd, so Mall. Treasure falls back to Mall when its function is not open.
                        link = (Int32)(Time.time * 1000) % 2 == 0 ? "Treasure" : "Mall";
                        if (link == "Treasure" && !MainWinUtil.IsOpenedFunction(link, false))
                        {
                            link = "Mall";
                        }
                    }
                    // PayWindow opens even when IsOpenedFunction reports it closed, while a null
                    // or empty link does nothing.
                    if (!String.IsNullOrEmpty(link)
                        && (MainWinUtil.IsOpenedFunction(link,true) || link == "PayWindow"))
                    {
                        // Types 1022 and 1023 set PackUtil to pet panel 1 or 2 before checking
                        // PetGrowUp or PetForgeSoul, and they return without navigating if that
                        // function is not open.
                        if (type == 1022)
                        {
                            PackUtil.isPackUse = true;
                            PackUtil.PetPanelIndex = 1;
                            if (!MainWinUtil.IsOpenedFunction("PetGrowUp", true)) return;
                        }
                        else if (type == 1023)
                        {
                            PackUtil.isPackUse = true;
                            PackUtil.PetPanelIndex = 2;
                            if (!MainWinUtil.IsOpenedFunction("PetForgeSoul", true)) return;
                        }
                        // All windows are closed before navigating, except when the target is
                        // PayWindow.
                        if (link != "PayWindow") NewBieUtil.closeAllWin();
                        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam(link, 0, 0, null, null));
                    }
                }
            }
        }

        /// <summary>
        /// type and config must be loaded before setButtonText and showMark run, because both read
        /// them.
        /// </summary>
        protected override void setData(object v)
        {
            this.data = v as PRewardItem;
            this.type = ServingActivityUtil.getType();
            this.config = ServingActivityConfig.getActivity();
            if (lightItemIdList == null) lightItemIdList = ServingActivityConfig.getLightItemIdList();
            this.setButtonText();
            this.showRankName();
            this.setListData();
            this.showMark();
           
        }

        /// <summary>
        /// 显示标记：当前充值，当前强化等级。。。
        /// </summary>
        private void showMark()
        {
            // The mark is hidden first and each branch below may reveal it; when several config
            // keys are present, the later branch overwrites the text.
            lblMark.gameObject.SetActive(false);
            Int64 curr, target;
            //首充每日充值活动（日充值）
            if (config.ContainsKey("day_progress") && data.cond.Count > 1)
            {
                //当前值 
                curr = ServingActivityUtil.currActvityData.second_sub;
                //目标值 
                target = data.cond[1];
                // Daily-charge progress shows second_sub against cond[1], so it needs at least two
                // conditions.
                lblMark.text = String.Format(config["day_progress"] as String, curr, target);
                lblMark.gameObject.SetActive(true);
            }//每日充值活动（日充值返钻石, 消费返钻活动）
            // The remaining amount is cond[0] minus sub_value: for example, a target of 1000 and a
            // current 300 gives 700. It is shown only while current is below the target.
            if (config.ContainsKey("left_gold") && data.cond.Count != 0)
            {
                //当前值 
                curr = ServingActivityUtil.currActvityData.sub_value;
                //目标值 
                target = data.cond[0];
                lblMark.text = String.Format(config["left_gold"] as String, target - curr);
                if (curr < target) lblMark.gameObject.SetActive(true);
            }
            //寻宝返钻石
            if (config.ContainsKey("treasure_left") && data.cond.Count != 0)
            {
                //当前值 
                curr = ServingActivityUtil.currActvityData.sub_value;
                //目标值 
                target = data.cond[0];
                // Uses the same remaining-amount rule as above, with the treasure_left format
                // string.
                lblMark.text = String.Format(config["treasure_left"] as String, target - curr);
                if (curr < target) lblMark.gameObject.SetActive(true);
            }


        }

        private void setListData()
        {
            List<object> list = new List<object>();
            for (int i = 0; i < data.reward_set.Count; i++)
            {
                ProtoItem proto = data.reward_set[i];
                ToolVO toolVO = new ToolVO();
                toolVO.id = proto.id.ToString();
                // PackVo builds a fresh ToolVO from the id string and replaces the instance just
                // created; index, amount and bind are then copied from the proto item.
                toolVO = MoreUtil.PackVo(toolVO.id);
                toolVO.index = proto.index;
                toolVO.counts = proto.amount;
                toolVO.bind = proto.bind;
                list.Add(toolVO);
            }

            for (int i = 0; i < imageList.Count; i++)
            {
                imageList[i].Clean();
                UnityEngine.GameObject.Destroy(imageList[i].gameObject);
            }

            this.dragList.setListData(list);
            // Dragging is enabled only with more than four rewards, so 4 items stay fixed and 5
            // can scroll.
            dragList.uiDPanel.enabled = list.Count > 4;
        }

        /// <summary>
        /// 显示称号名字
        /// </summary>
        private void showRankName()
        {
            // Starts from the plain condition text; a name is added only when the first role entry
            // has a non-empty data_string.
            this.lblGetAwardCondition.text = data.content;
            if (data.role_id_name.Count > 0 && !String.IsNullOrEmpty(data.role_id_name[0].data_string))
            {
                String addition = "";
                Int32 plusLength = 0;
                if (type == 6
                    && !String.IsNullOrEmpty(data.role_id_name[0].league))
                {
                    addition += String.Format(LanUtil.getValue(110069), data.role_id_name[0].league);
                    // For type 6 with a league, the collider moves 10 units per byte of the name
                    // plus 5. For example, a 6-byte name gives plusLength 11 and centre x 510.
                    // Bytes are counted with the platform default encoding, so the count can
                    // differ from the number of characters.
                    plusLength = System.Text.Encoding.Default.GetBytes(data.role_id_name[0].data_string).Length + 5;
                }
                // [u] and [/u] underline the name in the label markup, and type 6 uses a different
                // prefix text id.
                addition += (type == 6 ? LanUtil.getValue(108205) : LanUtil.getValue(108204)) + "[u]" + data.role_id_name[0].data_string + "[/u]";
                this.lblGetAwardCondition.text += addition;
                BoxCollider bc = lblGetAwardCondition.gameObject.GetComponent<BoxCollider>();
                // The collider is reused across setData calls, so each label has only one, and the
                // click handler is replaced each time rather than added.
                if (bc == null) bc = lblGetAwardCondition.gameObject.AddComponent<BoxCollider>();
                bc.center = new Vector3(400 + 10 * plusLength, 0);
                bc.size = new Vector3(250, 30);
                UIEventListener.Get(bc.gameObject).onClick = delegate(GameObject go)
                {
                    // data is read when the click happens, so the handler follows whatever row
                    // data is current at that moment.
                    if (data.role_id_name.Count == 0) return;
                    OtherPlayerData.currentWantLookRoleID = data.role_id_name[0].data_int64;
                    OtherPlayerData.lookType = 2;

                    // The role id and lookType are set regardless of level, but the other-player
                    // view opens only at level 2 or higher.
                    if (PlayerData.getInstance().data.lvl >= 2)
                    {
                        NewBieUtil.closeAllWin();
                        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("otherPlayerInfo", 0, 0, null, null));
                    }
                };
            }
        }

        public override void clean()
        {
            if (bg != null)
            {
                bg.Clean();
                bg = null;
            }
        }


        /// <summary>
        /// 设置按钮状态
        /// </summary>
        private void setButtonText()
        {
            if (data == null) return;
            // The button is disabled only when draw_flag is 1. Any flag other than 2 uses text id
            // 110060 plus the flag, so flag 1 uses 110061; flag 2 uses the config "getway" text.
            this.btnOperate.enable = data.draw_flag != 1;
            if (data.draw_flag != 2)
                this.btnOperate.setText(LanUtil.getValue(110060 + data.draw_flag));
            else
                this.btnOperate.setText(config["getway"] as String);
        }

        public override void showEffect(bool show)
        {
            // effectList is toggled directly, but the nested cells only receive showTogether, and
            // their effect visibility follows on their next setData or showEffect call.
            for (int i = 0; i < effectList.Count; i++)
            {
                effectList[i].gameObject.SetActive(show);
            }
            // Returns early before createChildren has run or before the list has tiles.
            if (dragList == null || dragList.getTileList == null) return;
            List<ListCell>list = dragList.getTileList.cellList;
            for (int i = 0; i < list.Count; i++)
            {
                (list[i] as SAAwardListCell).showTogether = show;
            }
        }
    }
}
