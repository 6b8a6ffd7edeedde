/*
 * Builds and refreshes the arena window. On start it reads the "Arena" section of the "GameCopy"
 * config and loads the gameCopy atlas. When the load finishes it lays out the rank table, the
 * player's own row, the activity text, reward icons and three buttons, then sends the panel and
 * rank requests. rGetArenaPanel and rGetArenaRank fill the labels and rank rows from ArenaManager
 * state. Both need the widgets that initUI creates. The enterTimes value set by rGetArenaPanel
 * also decides whether the match button sends a challenge request.
 */
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;

public class ArenaWindow : Window
{
    private UIAtlas altas;

    UILabel lblTimes;
    /// <summary>
    /// The "Arena" config dictionary, read once in OnStart. Later code reads its cantEnter,
    /// ActivityInfo, rewardTips, ActivityReward, maxTimes, maxRankCount, entryID and mapID keys.
    /// </summary>
    Dictionary<string, object> config;

    UIScrollView rankView;

    UILabel lblMyRank;
    UILabel lblMyName;
    UILabel lblMyScore;
    UILabel lblMyWin;

    List<ArenaRankItem> lsRankItem;
    /// <summary>
    /// Remaining entries for today, written only by rGetArenaPanel. Until that runs it stays 0, so
    /// the match button shows the out-of-entries message.
    /// </summary>
    int enterTimes = 0;
    /// <summary>
    /// Stays null when the config has no cantEnter key, and the match check is then skipped. Each
    /// entry is compared with the current scene id divided by 1000.
    /// </summary>
    List<object> lsCantEnter = null;
    UISprite btnadd;
        protected override void OnStart()
        {
            setSize(870, 570);
            // Assumes GameCopy holds an Arena dictionary; every later config lookup in the window
            // depends on it.
            config = (ConfigManager.getInstance().getMiniJson("GameCopy") as Dictionary<string, object>)["Arena"] as Dictionary<string, object>;
            if (config.ContainsKey("cantEnter"))
            {
                lsCantEnter = config["cantEnter"] as List<object>;
            }
            // Any "?" is stripped from the atlas path before loading. The callback stores the
            // atlas and builds the UI before sending requests, so the responses find lblTimes, the
            // my-row labels and rankView already created.
            LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath("gameCopy", "").Replace("?",""), (LoadParam param) =>
            {
                this.altas = param.uiatlas;
                this.initUI();
                AppFacade.getInstance().SendNotification("sGetArenaPanel");
                AppFacade.getInstance().SendNotification("sGetArenaRank");
            }, null,null,null,2);        
            // Registered right away, without waiting for the atlas load to complete.
            AppFacade.getInstance().RegisterMediator(new ArenaMediator(this));
        }


        private void initUI()
        {
            setBglistbgActive(false);

            GameObject objLeft = new GameObject();
            objLeft.transform.parent = this.gameObject.transform;
            objLeft.transform.localScale = Vector3.one;
            objLeft.name = "objLeft";
            objLeft.transform.localPosition = new Vector3(10f, -86f);

            // Large background board for the left half; with the TopLeft pivot the localPosition
            // sets its top-left corner.
            UISprite bg = UICreate.createUISprite(objLeft,  "board2", 0, 0);
            bg.SetDimensions(828, 493);
            bg.pivot = UIWidget.Pivot.TopLeft;
            bg.name = "spLeft";

            bg.transform.localPosition = new Vector3(11f, 58f);


            UISprite panel = UICreate.createUISprite(objLeft, "board1", 233, 36);
            panel.SetDimensions(442, 40);
            panel.depth = 1;
            // Four column headers on the strip above the rank list, lined up with the rank, name,
            // score and win/fail columns below.
            UICreate.createLabelType(panel.gameObject, LanUtil.getValue(201002), 127, -186, -1);
            UICreate.createLabelType(panel.gameObject, LanUtil.getValue(201003), 127, -58, -1);
            UICreate.createLabelType(panel.gameObject, LanUtil.getValue(110056), 127, 68, -1);
            UICreate.createLabelType(panel.gameObject, LanUtil.getValue(201020), 127, 156, -1);

            createRankView(objLeft);
            UISprite curPanel = UICreate.createUISprite(objLeft, "board1", 233, -414);
            curPanel.SetDimensions(444, 44);

            // The player's own row sits at y -414 under the list. "10000" and "10/10" are
            // placeholders that rGetArenaPanel overwrites.
            lblMyRank = UICreate.createLabelType(objLeft, LanUtil.getValue(201021), 101, 36, -414, 1, 1);
            lblMyName = UICreate.createLabelType(objLeft, "[828282]" + PlayerData.getInstance().data.nickname + "[-]", 101, 168, -414, 1, 1);
            lblMyScore = UICreate.createLabelType(objLeft, "10000", 101, 294, -414, 1, 1);
            lblMyWin = UICreate.createLabelType(objLeft, "10/10", 101, 382, -414, 1, 1);
            // ResizeFreely lets each label grow to its text instead of clipping or shrinking it.
            lblMyWin.overflowMethod = lblMyScore.overflowMethod = lblMyName.overflowMethod = lblMyRank.overflowMethod = UILabel.Overflow.ResizeFreely;

            GameObject objRight = new GameObject();
            objRight.transform.parent = this.gameObject.transform;
            objRight.transform.localScale = Vector3.one;
            objRight.name = "objRight";
            objRight.transform.localPosition = new Vector3(466f, -86f);


            UISprite line = UICreate.createUISprite(objRight, "window_jiange", 0, 0);
            line.SetDimensions(30, 493);
            line.pivot = UIWidget.Pivot.TopLeft;
            line.name = "spRight";
            line.transform.localPosition = new Vector3(28f, -435f);
            // The divider sprite is rotated 180 degrees about z, which is why its position is
            // offset to (28, -435).
            line.transform.localEulerAngles = new Vector3(0, 0, 180f);

            UISprite panel1 = UICreate.createUISprite(objRight, "board2", 0, 0, null, MyUISettings.atlas4);
            panel1.transform.localPosition = new Vector3(203f, 25f);
            panel1.depth = 1;
            panel1.SetDimensions(200, 45);
            UILabel lbl = UICreate.createLabelType(panel1.gameObject, LanUtil.getValue(181106), 0x1a210, 0, 0);
            lbl.effectStyle = UILabel.Effect.None;
            lbl.transform.localPosition = Vector3.zero;

            UISprite panel2 = UICreate.createUISprite(objRight, "board2", 0, 0, null, MyUISettings.atlas4);
            panel2.transform.localPosition = new Vector3(203f, -261f);
            panel2.depth = 1;
            panel2.SetDimensions(200, 45);
            UILabel lbl2 = UICreate.createLabelType(panel2.gameObject, LanUtil.getValue(181107), 0x1a210, 0, 0);
            lbl2.effectStyle = UILabel.Effect.None;
            lbl2.transform.localPosition = Vector3.zero;

            // ResizeHeight keeps the 364-wide text box and lets it grow downward as the config
            // text gets longer.
            UILabel lblActivityInfo = UICreate.createLabelType(objRight, config["ActivityInfo"].ToString(), 101, 0, 0);
            lblActivityInfo.pivot = UIWidget.Pivot.TopLeft;
            lblActivityInfo.transform.localPosition = new Vector3(18f, -11f);
            lblActivityInfo.spacingY = 8;
            lblActivityInfo.SetDimensions(364, 130);
            lblActivityInfo.overflowMethod = UILabel.Overflow.ResizeHeight;
            lblActivityInfo.fontSize = 22;
            // Removes the shadow or outline effect from every label built above in a single chain.
            lbl.effectStyle = lbl2.effectStyle = lblActivityInfo.effectStyle = lblMyRank.effectStyle = lblMyName.effectStyle = lblMyScore.effectStyle = lblMyWin.effectStyle = UILabel.Effect.None;

            UILabel lblReward = UICreate.createLabelType(objRight, config["rewardTips"].ToString(), 101, 132, -414);
            lblReward.overflowMethod = UILabel.Overflow.ResizeFreely;
            lblReward.effectStyle = UILabel.Effect.None;

            // One reward icon per ActivityReward id, placed 92 units apart from x 58. For example,
            // the third id (i = 2) lands at x 242, y -340.
            List<object> ls = config["ActivityReward"] as List<object>;
            for (int i = 0; i < ls.Count; i++)
            {
                string id = ls[i].ToString();
                createItem(id, new Vector3(58 + 92 * i, -340f), objRight);
            }

            // Holds the raw format string until rGetArenaPanel fills in the remaining and maximum
            // counts.
            lblTimes = UICreate.createLabelType(this.gameObject, LanUtil.getValue(131018), 101, 0, 0,1,1);
            lblTimes.pivot = UIWidget.Pivot.TopRight;
            lblTimes.alignment = NGUIText.Alignment.Right;
            lblTimes.transform.localPosition = new Vector3(620f, -287f);
            lblTimes.overflowMethod = UILabel.Overflow.ResizeFreely;
            lblTimes.effectStyle = UILabel.Effect.None;

            //领取第一名奖励
            Button btnFirst = UICreate.createButton(this.gameObject, LanUtil.getValue(104131), 94, -554, 128 + 26, 56, 28);
            btnFirst.name = "btnFirst";
            btnFirst.styleName = "ButtonAutono";
            // All three buttons share onButton, which tells them apart by the name set just above.
            btnFirst.onClick = onButton;
            btnFirst.effectStyle(UILabel.Effect.None, Color.white);
            RedPoint mRedFirst = UICreate.createRedPoint(btnFirst.gameObject, "RedArenaFirst", 74, 24);

            //领取5连败奖励
            Button btnFive = UICreate.createButton(this.gameObject, LanUtil.getValue(104132), 261, -554, 128 + 26, 56, 28);
            btnFive.name = "btnFive";
            btnFive.styleName = "ButtonAutono";
            btnFive.onClick = onButton;
            btnFive.effectStyle(UILabel.Effect.None, Color.white);
            RedPoint mRedFive = UICreate.createRedPoint(btnFive.gameObject, "RedArenaFive", 74, 24);

            //开始匹配
            Button btnMatch = UICreate.createButton(this.gameObject, "[82460a]" + LanUtil.getValue(104133), 771, -554, 128 + 26, 56, 28);
            btnMatch.name = "btnMatch";
            btnMatch.styleName = "ButtonAuto";
            btnMatch.onClick = onButton;
            btnMatch.effectStyle(UILabel.Effect.None, Color.white);
        }

        /// <summary>
        /// Makes a 72x72 item icon from a pack id through MoreUtil.PackVo. The binding mark and
        /// count label are hidden, so only the item picture shows.
        /// </summary>
        void createItem(string id, Vector3 pos, GameObject parent)
        {
            ToolImage tool = UICreate.create<ToolImage>(parent, 0, 0, 0);
            ToolVO vo = MoreUtil.PackVo(id);
            tool.Value = vo;
            tool.transform.localPosition = pos;
            tool.usePackSize = true;
            tool.isBindImageShow = false;
            tool.isCountLabelShow = false;
            tool.w = 72;
            tool.h = 72;
            tool.cellType = PackConfig.cellClickType.DEFAULT;
        }

        /// <summary>
        /// Creates the scrolling rank container. It relies on the UIPanel that NGUI attaches with
        /// UIScrollView, and it needs a UIPanel on the window's parent.
        /// </summary>
        void createRankView(GameObject parent)
        {
            rankView = UICreate.createGameObject(parent, 200, -164f).AddComponent<UIScrollView>();
            rankView.gameObject.name = "rankView";
            UIPanel panal = rankView.GetComponent<UIPanel>();
            UIPanel panalParent = this.gameObject.transform.parent.GetComponent<UIPanel>();
            // One depth above the parent panel, so the rows draw over the window background.
            panal.depth = panalParent.depth + 1;
            panal.clipping = UIDrawCall.Clipping.SoftClip;
            rankView.movement = UIScrollView.Movement.Vertical;
            // Soft-clips the list to a 448x398 area centred at (33, -23); rows outside it fade out
            // while scrolling vertically.
            panal.baseClipRegion = new Vector4(33f, -23f, 448, 398f);
        }

        public void rGetArenaPanel()
        {
            // Remaining entries are maxTimes minus the entries already used. With maxTimes 5 and 2
            // used, it shows 3 of 5. With 5 or more used, the count is at or below zero, so it
            // shows a red 0 and the limited-activity hint ends.
            enterTimes = int.Parse(config["maxTimes"].ToString()) - ArenaManager.GetInstance().getMyEnterTimes();
            if (enterTimes > 0)
                lblTimes.text = string.Format(LanUtil.getValue(131018), "[3c646e]" + enterTimes, config["maxTimes"].ToString());
            else
            {
                lblTimes.text = string.Format(LanUtil.getValue(131018), "[ff1400]" + "0[-]", config["maxTimes"].ToString());
                
            }
            if (enterTimes <= 0)
            {
                LimitActiviteHintUI.getInstance().doEndTime();
            }

            // A rank of 0, or a rank past maxRankCount, shows the unranked text. With maxRankCount
            // 50, rank 51 shows that text and rank 50 shows "50".
            if (ArenaManager.GetInstance().getMyRank() > int.Parse(config["maxRankCount"].ToString()) || ArenaManager.GetInstance().getMyRank() == 0)
            {
                lblMyRank.text = "[828282]" + LanUtil.getValue(201021) + "[-]"; 
            }
            else
                lblMyRank.text = "[828282]" + ArenaManager.GetInstance().getMyRank() + "[-]";

            // Red point 37 turns on after at least one win while the first reward is unclaimed.
            // Red point 38 needs more than four wins while the five reward is unclaimed.
            RedPointManager.GetInstance().SetState(37, ArenaManager.GetInstance().getMyWinTimes() > 0 && !ArenaManager.GetInstance().isFirstWinGot());
            RedPointManager.GetInstance().SetState(38, ArenaManager.GetInstance().getMyWinTimes() > 4 && !ArenaManager.GetInstance().isFiveWinGot());

            lblMyScore.text = "[828282]" + ArenaManager.GetInstance().getMyScore() + "[-]";
            // Shown as wins/fails; for example 3 wins and 2 fails read "3/2".
            lblMyWin.text = "[828282]" + ArenaManager.GetInstance().getMyWinTimes() + "/" + ArenaManager.GetInstance().getMyFailTimes() + "[-]";
        }

        /// <summary>
        /// Reuses existing rows and creates only the missing ones, so repeated rank responses don't
        /// stack duplicate widgets.
        /// </summary>
        public void rGetArenaRank()
        {
            if (lsRankItem == null) {
                lsRankItem = new List<ArenaRankItem>();
            }
            List<msg.ArenaRankItem> ls = ArenaManager.GetInstance().rankData;

            for (int i = 0; i < ls.Count; i++)
            {
                if (i >= lsRankItem.Count)
                {
                    // Rows step 50 units downward from y 144; row index 3 sits at y -6.
                    ArenaRankItem item = UICreate.create<ArenaRankItem>(rankView.gameObject,26, 144 - 50 * i);
                    lsRankItem.Add(item);
                }
                lsRankItem[i].setRankItem(ls[i]);
            }
            // Extra rows are removed from the end backwards, so RemoveAt never shifts an index
            // still to be visited. Destroy is delayed 0.01 seconds.
            for (int i = lsRankItem.Count - 1; i >= ls.Count; i--)
            {
                GameObject.Destroy(lsRankItem[i].gameObject, 0.01f);
                lsRankItem.RemoveAt(i);
            }
        }

        private void onButton(GameObject go)
        {
            switch (go.name)
            {
                case "btnFirst":
                    // Opens the award window with "1" for the first-place reward and "2" for the
                    // five reward.
                    AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("ArenaGetAwardWindow", 0, 0, null, "1"));

                    break;
                case "btnFive":
                    AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("ArenaGetAwardWindow", 0, 0, null, "2"));

                    break;
                case "btnMatch":
                    if (lsCantEnter != null) {
                        for (int i = 0; i < lsCantEnter.Count; i++)
                        {
                            // Integer division drops the last three digits of the scene id; scene
                            // 12034 gives 12, which is then matched against each cantEnter entry.
                            if (int.Parse(lsCantEnter[i].ToString()) == MapConfig.currSceneId / 1000)
                            {
                                FloatTextControl.addCenterMulti(LanUtil.getValue(115098));
                                return;
                            }
                        }
                    }
                    // Uses the enterTimes from the latest panel refresh and sends the configured
                    // entry id and map id as a two-element list.
                    if (enterTimes > 0)
                        AppFacade.getInstance().SendNotification("sExchallengeFuben", new List<int>() { JsonUtil.getInt(config, "entryID"), JsonUtil.getInt(config, "mapID") });
                    else
                        FloatTextControl.addCenterMulti(LanUtil.getValue(104134));

                    break;
            }
        }

        void toGetReward(int type) {
            bool isGot = type == 1 ? ArenaManager.GetInstance().isFirstWinGot() : ArenaManager.GetInstance().isFiveWinGot();
            if (isGot)
            {
                FloatTextControl.addCenterMulti(type == 1 ? LanUtil.getValue(104136) : LanUtil.getValue(104137));
            }
            else
            {
                if (ArenaManager.GetInstance().getMyWinTimes() <= (type == 1 ? 0 : 4))
                {
                    FloatTextControl.addCenterMulti(type == 1 ? LanUtil.getValue(104138) : LanUtil.getValue(104139));
                }
                else
                {
                    if (PackListUtil.getInstance().isFull(false))
                        FloatTextControl.addCenterMulti(LanUtil.getValue(104135));
                    else
                    {
                        AppFacade.getInstance().SendNotification("sGetArenaReward", type);
                        ArenaManager.GetInstance().setWinGot(type == 1);
                    }
                }
            }
        }

        public override void destroy()
        {
            // The mediator is removed by name before the base teardown, so it stops sending
            // updates to this window once it is destroyed.
            AppFacade.getInstance().RemoveMediator("ArenaMediator");
            base.destroy();
        }
}
