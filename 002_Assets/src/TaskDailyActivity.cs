/*
 * Builds and drives the daily activity strip: a score bar scaled to 150, five reward orbs at fixed
 * positions, captions, a calendar link and an offline-time readout. initUI must run first. It
 * reads the "activeAward" list from the "dailyTask" config into data and m_goalCont, then creates
 * the widgets. RefreshUI stores the score, updates the time and the bar, and marks each orb as
 * claimed, claimable (glow effect on) or not yet reached. Orb clicks send "sGetActiveAward" with a
 * 1-based orb number, and orb presses show reward tips. A once-per-second timer then re-shows or
 * hides the glow effects.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;

/// <summary>
/// 日常活动
/// </summary>
public class TaskDailyActivity : BasePanel
{
        /// <summary>
        /// Atlas given to initUI, used for the orb, bar marker and calendar sprites.
        /// </summary>
        private UIAtlas uiAtlas;
        /// <summary>
        /// Latest activity score from RefreshUI; isGet compares goals against it, so it must be set
        /// before award states are refreshed.
        /// </summary>
        private int activity=0;
        private UILabel RemainingTime;
        /* 进度条 */
        private UISlider sliderBG;
        private UILabel ScoreLabel;
        /// <summary>
        /// Glow effects, one per orb in orb order 0 to 4; the index matches accomplishIcon,
        /// m_goalCont and the server award list.
        /// </summary>
        private List<UIEffect> m_canEffect;
        /// <summary>
        /// Finished markers, one per orb in the same order as m_canEffect; a marker is shown when
        /// the award at its index is 1.
        /// </summary>
        private List<GameObject> accomplishIcon=new List<GameObject>();
        private Dictionary<String,object>config;
        /// <summary>
        /// Entries of the config's "activeAward" list; entry i holds the "score" goal for orb i and
        /// is passed as-is to the reward tip.
        /// </summary>
        private List<object> data;
        /// <summary>
        /// Copy of the last award status list, 0 or 1 per orb; RetrunIsCanGet reads it, and it
        /// stays null until the first RefreshActiveAwards.
        /// </summary>
        private List<int> activityList;
        /// <summary>
        /// Indexes of orbs whose goal is reached but whose award is still 0, rebuilt by each
        /// RefreshActiveAwards; DoCheckShowEffect re-activates these effects.
        /// </summary>
        private List<int> m_effectId;
        /// <summary>
        /// Score goal per orb, read from data in initUI; e.g. goals 30 and 60 mean orb 1 becomes
        /// claimable once activity reaches 60.
        /// </summary>
        private List<int> m_goalCont;
        public void initUI(UIAtlas a)
        { 
                gameObject.transform.localPosition = new Vector3(0, -6, 0);
                config = ConfigManager.getInstance().getMiniJson("dailyTask") as Dictionary<String, object>;
                // The static click counter is cleared on each build, so clicks counted before this
                // instance do not keep the glow effects hidden.
                m_clickCount = 0;
                data = config["activeAward"] as List<object>;
                // Without an atlas no widgets are built, although the config and data above are
                // already loaded.
                if (a == null) return;
                uiAtlas = a;

                m_goalCont = new List<int>();
                // Goals follow config order, so the config list must be ordered like the orbs; the
                // lookups below index m_goalCont 0 to 4, so at least five entries are needed.
                for (int i = 0; i < data.Count; i++)
                {
                        m_goalCont.Add(JsonUtil.getInt(data[i],"score"));
                }

            /* 活跃度背景 */
                UISprite spBG = UICreate.createUISprite(gameObject,"board2", 0, 0);
                spBG.depth =1;
                spBG.SetDimensions(838, 138);
                spBG.transform.localPosition = new Vector3(434, -455);



                 /*    进度文字    */
                ScoreLabel =UICreate.createLabelType(gameObject, "0",107,123,-443);
                ScoreLabel.depth = 5;
                
                /* 进度条 */
            UISprite spbarBG = UICreate.createUISprite(gameObject, "bar_fg_1", 0, 0);
            spbarBG.depth = 3;
            spbarBG.SetDimensions(670, 20);
            spbarBG.transform.localPosition = new Vector3(450, -441);

            UISprite spRedbar = UICreate.createUISprite(gameObject, "s-jindudi", 0, 0);
            spRedbar.depth = 2;
            spRedbar.SetDimensions(674, 24);
            spRedbar.transform.localPosition = new Vector3(450, -441);

                // The slider sits on the red back sprite and fills with the bar_fg_1 sprite; it
                // stays at 0 until RefreshScore sets the real score.
                sliderBG = spRedbar.gameObject.AddComponent<UISlider>();
                sliderBG.foregroundWidget = spbarBG;
                sliderBG.backgroundWidget = spRedbar;
                sliderBG.value = 0.0f;

                // Marker sprites along the bar: huoyuedu at the left end, and one huoyuedu1 near
                // each orb's x position.
                UISprite spHuoyuedu = UICreate.createUISprite(gameObject, "huoyuedu", 106, -447, null, uiAtlas);
                spHuoyuedu.depth = 4;

                UISprite spHuoyuedu1 = UICreate.createUISprite(gameObject, "huoyuedu1", 259, -447, null, uiAtlas);
                spHuoyuedu1.depth = 4;
                UISprite spHuoyuedu12 = UICreate.createUISprite(gameObject, "huoyuedu1", 391, -447, null, uiAtlas);
                spHuoyuedu12.depth = 4;
                UISprite spHuoyuedu13 = UICreate.createUISprite(gameObject, "huoyuedu1", 523, -447, null, uiAtlas);
                spHuoyuedu13.depth = 4;
                UISprite spHuoyuedu14 = UICreate.createUISprite(gameObject, "huoyuedu1", 655, -447, null, uiAtlas);
                spHuoyuedu14.depth = 4;
                UISprite spHuoyuedu15 = UICreate.createUISprite(gameObject, "huoyuedu1", 787, -447, null, uiAtlas);
                spHuoyuedu15.depth = 4;

                /* 小圆球 */
                m_canEffect = new List<UIEffect>();

                // Each orb's click claims its reward and its press shows or hides the tip; both
                // handlers switch on the sprite's name.
                UISprite spSphere = UICreate.createUISprite(gameObject, "30hy", 265, -441, receiveReward, uiAtlas);
                spSphere.depth = 5;
                spSphere.GetComponent<UIEventListener>().onPress=checkTips;
                UISprite spSphere1 = UICreate.createUISprite(gameObject, "60hy", 396, -441, receiveReward, uiAtlas);
                spSphere1.depth = 5;
                spSphere1.GetComponent<UIEventListener>().onPress=checkTips;
                UISprite spSphere2 = UICreate.createUISprite(gameObject, "90hy", 529, -441, receiveReward, uiAtlas);
                spSphere2.depth = 5;
                spSphere2.GetComponent<UIEventListener>().onPress=checkTips;
                UISprite spSphere3 = UICreate.createUISprite(gameObject, "1250hy", 659, -441, receiveReward, uiAtlas);
                spSphere3.depth = 5;
                spSphere3.GetComponent<UIEventListener>().onPress=checkTips;
                UISprite spSphere4 = UICreate.createUISprite(gameObject, "1250hy", 792, -441, receiveReward, uiAtlas);
                spSphere4.depth = 5;
                spSphere4.GetComponent<UIEventListener>().onPress=checkTips;
                // The fifth orb reuses the "1250hy" sprite, so it is renamed "150hy" to let the
                // name switches tell it from the fourth orb.
                spSphere4.name = "150hy";

                // For each orb, a finished marker and a glow effect are created as children of the
                // orb and added to accomplishIcon and m_canEffect in orb order. Both stay hidden
                // until RefreshActiveAwards decides their state.
                FinishLabel label = UICreate.createfinishlabel(spSphere.gameObject, 14, 1, -3, -0.01f);
                label.setDepth(6);
                
                accomplishIcon.Add(label.gameObject);

                label.gameObject.SetActive(false);
                UIEffect effect = UICreate.createEffect(spSphere.gameObject, UrlManager.ModelPath("GUI_dailyAward", "effects/mainUI"), 0, 0,0);
                m_canEffect.Add(effect);
                effect.gameObject.SetActive(false);

                FinishLabel label1 = UICreate.createfinishlabel(spSphere1.gameObject, 14, 1, -3, -0.01f);
                label1.setDepth(6);
                accomplishIcon.Add(label1.gameObject);
                label1.gameObject.SetActive(false);
                UIEffect effect1 = UICreate.createEffect(spSphere1.gameObject, UrlManager.ModelPath("GUI_dailyAward", "effects/mainUI"), 0, 0,0);
                m_canEffect.Add(effect1);
                effect1.gameObject.SetActive(false);

                FinishLabel label2 = UICreate.createfinishlabel(spSphere2.gameObject, 14, 1, -3, -0.01f);
                label2.setDepth(6);
                accomplishIcon.Add(label2.gameObject);
                label2.gameObject.SetActive(false);
                UIEffect effect2 = UICreate.createEffect(spSphere2.gameObject, UrlManager.ModelPath("GUI_dailyAward", "effects/mainUI"), 0, 0,0);
                m_canEffect.Add(effect2);
                effect2.gameObject.SetActive(false);

                FinishLabel label3 = UICreate.createfinishlabel(spSphere3.gameObject, 14, 1, -3, -0.01f);
                label3.setDepth(6);
                accomplishIcon.Add(label3.gameObject);
                label3.gameObject.SetActive(false);
                UIEffect effect3 = UICreate.createEffect(spSphere3.gameObject, UrlManager.ModelPath("GUI_dailyAward", "effects/mainUI"), 0, 0,0);
                m_canEffect.Add(effect3);
                effect3.gameObject.SetActive(false);

                FinishLabel label4 = UICreate.createfinishlabel(spSphere4.gameObject, 14, 1, -3, -0.01f);
                label4.setDepth(6);
                accomplishIcon.Add(label4.gameObject);
                label4.gameObject.SetActive(false);
                UIEffect effect4 = UICreate.createEffect(spSphere4.gameObject, UrlManager.ModelPath("GUI_dailyAward", "effects/mainUI"), 0, 0,0);
                m_canEffect.Add(effect4);
                effect4.gameObject.SetActive(false);



                /* 小圆球文字 */
                UILabel score = UICreate.createLabelType(gameObject, LanUtil.getValue(102104), 107, 125, -505);
                score.depth = 4;
                UILabel score1 = UICreate.createLabelType(gameObject, LanUtil.getValue(102105), 107, 264, -505);
                score1.depth = 4;
                UILabel score2 = UICreate.createLabelType(gameObject, LanUtil.getValue(102106), 107, 398, -505);
                score2.depth = 4;
                UILabel score3 = UICreate.createLabelType(gameObject, LanUtil.getValue(102107), 107, 529, -505);
                score3.depth = 4;
                UILabel score4 = UICreate.createLabelType(gameObject, LanUtil.getValue(102108), 107, 660, -505);
                score4.depth = 4;
                UILabel score5 = UICreate.createLabelType(gameObject, LanUtil.getValue(102109), 107, 792, -505);
                score5.depth = 4;

                /* 日历活动 */
                UISprite spRiqi = UICreate.createUISprite(gameObject, "r-rili", 36, -558, ShowWeekActivity, uiAtlas);
                spRiqi.depth = 2;

                UISprite board = UICreate.createUISprite(gameObject,"board8",769f,-561f);
                board.SetDimensions(106,32);
                board.depth=2;
                // The add button's click goes to addtime, which passes the button on to
                // AddHookTime.
                CustomInlayButton button = UICreate.createCustomInlayButton(gameObject, "btnAdd", "btn_add", "click_Mask", "", 838, -561, addtime);
                button.setLocation(838, -561);
                button.depth = 2;
                /* 挂机剩余时间 */
                UILabel message = UICreate.createLabelType(gameObject, LanUtil.getValue("102110"), 101, 205, -560);
                message.depth = 4;

                UILabel message1 = UICreate.createLabelType(gameObject, LanUtil.getValue("102111"), 101, 639, -560);
                message1.depth = 4;

                // RefreshRemainingTime replaces this text with the offline-time readout.
                RemainingTime = UICreate.createLabelType(gameObject, "0", 108, 770, -561);

                // Starts the one-second effect check right away; dispose cancels it.
                InvokeRepeating("DoCheckShowEffect",0,1);
        }
        /// <summary>
        /// Press handler. On press down, it shows the reward tip for the orb's data entry on the
        /// parent object, at a fixed point above the orb. On release it closes the tip. Names not
        /// listed do nothing on press.
        /// </summary>
        private void checkTips(GameObject go, bool state)
        {
                if(state)
                {
                        switch(go.name)
                        {
                        case "30hy":
                                TaskDailyManager.GetInstance().showRewardTips(gameObject.transform.parent.gameObject, data[0], new Vector3(265, -250));
                                break;
                        case "60hy":
                                TaskDailyManager.GetInstance().showRewardTips(gameObject.transform.parent.gameObject, data[1], new Vector3(400, -250));
                                break;
                        case "90hy":
                                TaskDailyManager.GetInstance().showRewardTips(gameObject.transform.parent.gameObject, data[2], new Vector3(531, -250));
                                break;
                        case "1250hy":
                                TaskDailyManager.GetInstance().showRewardTips(gameObject.transform.parent.gameObject, data[3], new Vector3(667, -250));   
                        break;
                        case "150hy":
                                TaskDailyManager.GetInstance().showRewardTips(gameObject.transform.parent.gameObject, data[4], new Vector3(794, -250));
                                break;
                        }
                }
                else
                {
                        TaskDailyManager.GetInstance().closeRewardTips();
                }
        }
        /* 增加挂机时间 */
        private void addtime(GameObject go)
        {
                AddHookTime.AddTimeClick(go);
        }

        /* 跳转到周活动 */
        private void ShowWeekActivity(GameObject go)
        {
                WeekActivity.getInstance().showthisWindow();
        }
        /* 领取奖励 */
        private void receiveReward(GameObject go)
        {
                // Claims an orb only if the score has reached its goal and the last award list
                // holds 0 for it. The notification carries the orb number 1 to 5, e.g. the "60hy"
                // orb sends 2. Clicks before the first refresh send nothing, because
                // RetrunIsCanGet returns false while activityList is null.
                switch (go.name)
                {
                        case "30hy":
                                if (isGet(m_goalCont[0]) )
                                {
                                       if (RetrunIsCanGet(0))
                                       {
                                               AppFacade.getInstance().SendNotification("sGetActiveAward",1);
                                       }
                                }
              
                                break;
                        case "60hy":
                                if (isGet(m_goalCont[1]))
                                {
                                        if (RetrunIsCanGet(1))
                                        {
                                               AppFacade.getInstance().SendNotification("sGetActiveAward",2);
                                        }
                                }
                                break;
                        case "90hy":
                                if (isGet(m_goalCont[2]))
                                {
                                        if (RetrunIsCanGet(2))
                                        {
                                        AppFacade.getInstance().SendNotification("sGetActiveAward",3);
                                        }

                                }
                                break;
                        case "1250hy":
                                if (isGet(m_goalCont[3]))
                                {
                                        if (RetrunIsCanGet(3))
                                        {
                                                AppFacade.getInstance().SendNotification("sGetActiveAward", 4);
                                        }

                                }
                                break;
                        case "150hy":
                                if (isGet(m_goalCont[4]))
                                {
                                        if (RetrunIsCanGet(4))
                                        {
                                                AppFacade.getInstance().SendNotification("sGetActiveAward", 5);
                                        }

                                }
                                break;
                }
        }
        /// <summary>
        /// Stores the score first, because RefreshActiveAwards decides which orbs are claimable by
        /// comparing against activity; then it updates the time text, the bar and the orb states.
        /// </summary>
        internal void RefreshUI(int p, List<int> list, msg.DailyTime dailyTime)
        {
                this.activity = p;
                RefreshRemainingTime(dailyTime.offlineTm);
                RefreshScore(p);
                RefreshActiveAwards(list);

        }
        /* 刷新挂机剩余时间 */
        public void RefreshRemainingTime(double offlineTm)
        {
                // Converts the double through its string form. The readout is formatted by
                // DateUtil.ShowTime only when the OfflineHook function is open; otherwise it shows
                // 0 followed by localized text 103001.
                int time = int.Parse(offlineTm + "");
                if (FunctionManager.GetInstance().IsOpenedFunction("OfflineHook") == true)
                {
                
                        RemainingTime.text = DateUtil.ShowTime(time);
                }else {
                        
                        RemainingTime.text =  "0" + LanUtil.getValue("103001");
                }

        }
        /*刷新活跃度*/
        public void RefreshScore(int p)
        {
                // The bar's full length stands for 150 points: e.g. a score of 90 gives 90 / 150 =
                // 0.6.
                sliderBG.value = p / 150f;
                ScoreLabel.text =p.ToString() ;
                

        }

        /* 刷新活跃度奖励按钮状态 */
        public void RefreshActiveAwards(List<int> activeAwards)
        {
                // Rebuilds the claimable list from scratch. Per index, 0 hides the marker and
                // shows the glow only if the goal is met; 1 shows the marker and hides the glow;
                // any other value leaves both unchanged. The list may have at most five entries,
                // the number of markers and effects.
                m_effectId = new List<int>();
                for (int i = 0; i < activeAwards.Count; i++)
                {
                        if (activeAwards[i] == 0)
                        {
                                accomplishIcon[i].SetActive(false);
                                bool isShow=false;
                                // Indexes 0 to 4 each check their own goal; any later index keeps
                                // isShow false.
                                switch (i)
                                {
                                        case 0:
                                                isShow = isGet(m_goalCont[0]);
                                                break;
                                        case 1:
                                                isShow = isGet(m_goalCont[1]);
                                                break;
                                        case 2:
                                                isShow = isGet(m_goalCont[2]);
                                                break;
                                        case 3:
                                                isShow = isGet(m_goalCont[3]);
                                                break;
                                        case 4:
                                                isShow = isGet(m_goalCont[4]);
                                                break;
                                }
                                m_canEffect[i].gameObject.SetActive(isShow);
                                if (isShow)
                                {
                                        m_effectId.Add(i);
                                }

                        }
                        else if(activeAwards[i] == 1)
                        {
                                accomplishIcon[i].SetActive(true);
                                m_canEffect[i].gameObject.SetActive(false);
                        }
                }
                // Kept as a copy, so later changes to the caller's list do not alter what
                // RetrunIsCanGet sees.
                activityList = new List<int>(activeAwards);
        }
        /// <summary>
        /// True when the stored score is at or above the goal, e.g. 60 against a goal of 60 gives
        /// true and 59 gives false.
        /// </summary>
        private bool isGet(int energyCount) {
                        if (activity >= energyCount) {
                                return true;
                        } else
                                return false;
                }

        /// <summary>
        /// True only when the last award list holds 0 at index i; a 1, any other value, or no list
        /// yet gives false.
        /// </summary>
        private bool RetrunIsCanGet(int i)
        {
                if (activityList!=null)
                {
                        if (activityList[i] == 0)
                        {
                                return true;
                        }
                        else if (activityList[i] == 1)
                        {
                                return false;
                        }
                }
                return false;

        }
        /// <summary>
        /// 清楚特效
        /// </summary>
        private void DestroyEffect()
        {
                // Destroys every glow effect and empties the list, so later HideEffect calls loop
                // over nothing.
                for (int i = 0; i < m_canEffect.Count; i++)
                {
                        GameObject.Destroy(m_canEffect[i].gameObject);

                }
                m_canEffect.Clear();
        }
        /// <summary>
        /// 释放资源
        /// </summary>
        public virtual void dispose()
        {
                // Resets the shared click count, removes the effects, then stops the timer; these
                // steps run in one call, so no timer tick lands between them.
                base.dispose();
                TaskDailyActivity.m_clickCount = 0;
                DestroyEffect();
                CancelInvoke("DoCheckShowEffect");
        }
        /// <summary>
        /// 给主界面调用的接口，主动隐藏特效
        /// </summary>
        public void HideEffect()
        {
                // Deactivates only the effects that are currently active; m_effectId is kept, so a
                // later DoCheckShowEffect can show them again when its conditions allow.
                for (int i = 0; i < m_canEffect.Count; i++)
                {
                        if (m_canEffect[i].gameObject.activeInHierarchy == true)
                        {
                                m_canEffect[i].gameObject.SetActive(false);
                        }
                }
        }

        public void ShowEffect()
        {
        }
        /// <summary>
        /// 检测显示的特效
        /// </summary>
        private void DoCheckShowEffect()
        {
                // Runs each second and does nothing while the panel is hidden. It hides all glows
                // when MainWinUtil.currentFirstPanelListCount() is 2 or more, or when m_clickCount
                // is above 0. Otherwise it re-activates the glow of each claimable orb in
                // m_effectId.
                if (gameObject.activeInHierarchy)
                {
                        if (MainWinUtil.currentFirstPanelListCount() >= 2)
                        {
                                HideEffect();
                                return;
                        }
                        //如果玩家单击过主界面，隐藏特效
                        if (m_clickCount > 0)
                        {
                                HideEffect();
                                return;
                        }
                        // 检测显示特效
                        //显示新特效
                        if (m_effectId!=null)
                        {
                                for (int i = 0; i < m_effectId.Count; i++)
                                {
                                        if (m_canEffect!=null)
                                        {
                                                
                                                m_canEffect[m_effectId[i]].gameObject.SetActive(true);
                                        }
        
                                }
                        }

                }

        }
        /// <summary>
        /// Shared by all instances and hides a base member of the same name; any value above 0
        /// keeps the glow effects hidden until initUI or dispose resets it.
        /// </summary>
        public new static int m_clickCount = 0;
}
