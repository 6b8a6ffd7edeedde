/*
 * Builds and drives the melee activity window. OnStart reads the "Melee" section of the GameCopy
 * config, starts an asynchronous atlas load and registers a MeleeMediator. When the atlas arrives,
 * loadAtlas builds the layout and sends notifications asking for base and rank info. The public
 * rUpdateBaseInfo and rUpdateRankInfo refresh labels and rank rows from MeleeManager, and they
 * rely on the labels and rankView that initUI creates. Both buttons route through onButton, which
 * checks the award flag, the scene restriction and the score cap before sending a reward or enter
 * request.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;
using AssemblyCSharp;

public class MeleeWindow : Window
{
    private UIAtlas altas;

    private UILabel lblCurScore, lblMyRank, lblMyName;
    private UILabel lblMyScore, lblMaxKill;

    /// <summary>
    /// The "Melee" sub-dictionary. Every key except cantEnter is read without a presence check, so
    /// a missing ActivityInfo, rewardTips, ActivityReward, maxScore, maxRankCount or mapID throws
    /// where it is used.
    /// </summary>
    private Dictionary<string, object> config;
    private UIScrollView rankView;

    /// <summary>
    /// Rank rows reused across refreshes. The list is created on the first rUpdateRankInfo and
    /// trimmed when the rank list shrinks.
    /// </summary>
    private List<MeleeRankItem> lsRankItem;
    /// <summary>
    /// Stays null when the config has no cantEnter key, and onButton then skips the scene check
    /// entirely.
    /// </summary>
    private List<object> lsCantEnter;

    protected override void OnStart()
    {
        setSize(870, 520);
        // The "as" casts yield null if GameCopy or Melee has the wrong shape, and the indexing or
        // ContainsKey then throws.
        config = (ConfigManager.getInstance().getMiniJson("GameCopy") as Dictionary<string, object>)["Melee"] as Dictionary<string, object>;
        if (config.ContainsKey("cantEnter"))
        {
            lsCantEnter = config["cantEnter"] as List<object>;
        }
        // The load is asynchronous, so every UI field stays null until loadAtlas runs. Replace
        // strips any "?" from the atlas path.
        LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath("gameCopy", "").Replace("?", ""), loadAtlas, null, null, null, 2);
        // Registered here and removed by the name "MeleeMediator" in destroy.
        AppFacade.getInstance().RegisterMediator(new MeleeMediator(this));
    }
    private void loadAtlas(LoadParam param)
    {
        altas = param.uiatlas;
        // The UI must exist before the two requests go out, so that their responses have labels to
        // fill.
        initUI();
        AppFacade.getInstance().SendNotification("sGetMeleeBaseInfo");
        AppFacade.getInstance().SendNotification("sGetMeleeRankInfo");
    }

    private void initUI()
    {
        updateReaderQ(3400);
        setBglistbgActive(false);

        GameObject objLeft = new GameObject();
        objLeft.transform.parent = gameObject.transform;
        objLeft.transform.localScale = Vector3.one;
        objLeft.name = "objLeft";
        objLeft.transform.localPosition = new Vector3(10, -86);

        UISprite spLeft = UICreate.createUISprite(objLeft, "board2", 0, 0);
        spLeft.SetDimensions(828, 493);
        spLeft.pivot = UIWidget.Pivot.TopLeft;
        spLeft.name = "spLeft";
        // The y offset of 88-30 gives 58, which is the same top edge the rotated separator on the
        // right reaches.
        spLeft.transform.localPosition = new Vector3(11, 88-30);

        UISprite spHeadBg = UICreate.createUISprite(objLeft, "board1", 233, 36);
        spHeadBg.SetDimensions(442, 40);
        spHeadBg.depth = 1;
        // Header columns sit at x -186, -58, 68 and 156 relative to spHeadBg at 233, which puts
        // them at 47, 175, 301 and 389 in objLeft. That roughly lines up with the "my" row labels
        // at 36, 168, 294 and 382.
        UICreate.createLabelType(spHeadBg.gameObject, LanUtil.getValue(201002), 127, -186, -1, 1, 1, 20);
        UICreate.createLabelType(spHeadBg.gameObject, LanUtil.getValue(201003), 127, -58, -1, 1, 1, 20);
        UICreate.createLabelType(spHeadBg.gameObject, LanUtil.getValue(110056), 127, 68, -1, 1, 1, 20);
        UICreate.createLabelType(spHeadBg.gameObject, LanUtil.getValue(201020), 127, 156, -1, 1, 1, 20);
        createRankView(objLeft);

        UISprite spMyInfoBg = UICreate.createUISprite(objLeft, "board1", 233, -414);
        spMyInfoBg.SetDimensions(444, 44);

        // These texts are placeholders until rUpdateBaseInfo overwrites all four labels.
        lblMyRank = UICreate.createLabelType(objLeft, LanUtil.getValue(201021), 101, 36, -414, 1, 1, 20);
        lblMyName = UICreate.createLabelType(objLeft, "[828282]" + PlayerData.getInstance().data.nickname + "[-]", 101, 168, -414, 1, 1, 20);
        lblMyScore = UICreate.createLabelType(objLeft, "10000", 101, 294, -414, 1, 1, 20);
        lblMaxKill = UICreate.createLabelType(objLeft, "0", 101, 382, -414, 1, 1, 20);
        lblMyRank.overflowMethod = lblMyName.overflowMethod = lblMyScore.overflowMethod = lblMaxKill.overflowMethod = UILabel.Overflow.ResizeFreely;

        GameObject objRight = new GameObject();
        objRight.transform.parent = gameObject.transform;
        objRight.transform.localScale = Vector3.one;
        objRight.name = "objRight";
        objRight.transform.localPosition = new Vector3(466, -86);

        UISprite spfenge = UICreate.createUISprite(objRight, "window_jiange", 0, 0);
        spfenge.SetDimensions(30, 493);
        spfenge.pivot = UIWidget.Pivot.TopLeft;
        spfenge.name = "spRight";
        spfenge.transform.localPosition = new Vector3(28, -435);
        // With a top-left pivot at (28,-435) and a 180 degree z rotation, the 30x493 sprite
        // extends left to x -2 and up to y -435+493 = 58.
        spfenge.transform.localEulerAngles = new Vector3(0, 0, 180);

        UISprite spActivity = UICreate.createUISprite(objRight, "board2", 0, 0, null, MyUISettings.atlas4);
        spActivity.transform.localPosition = new Vector3(203, 25);
        spActivity.depth = 1;
        spActivity.SetDimensions(200, 45);
        UILabel lblActivity = UICreate.createLabelType(spActivity.gameObject, LanUtil.getValue(181106), 107024);
        lblActivity.effectStyle = UILabel.Effect.None;
        lblActivity.transform.localPosition = Vector3.zero;

        UISprite spRewardTips = UICreate.createUISprite(objRight, "board2", 0, 0, null, MyUISettings.atlas4);
        spRewardTips.transform.localPosition = new Vector3(203, -261);
        spRewardTips.depth = 1;
        spRewardTips.SetDimensions(200, 45);
        UILabel lblRewardTips = UICreate.createLabelType(spRewardTips.gameObject, LanUtil.getValue(181107), 107024);
        lblRewardTips.effectStyle = UILabel.Effect.None;
        lblRewardTips.transform.localPosition = Vector3.zero;

        // The text grows downward from its top-left corner at a fixed width of 364, because
        // ResizeHeight only adjusts the height.
        UILabel lblTips = UICreate.createLabelType(objRight, config["ActivityInfo"].ToString(), 101);
        lblTips.pivot = UIWidget.Pivot.TopLeft;
        lblTips.transform.localPosition = new Vector3(18, -11);
        lblTips.spacingY = 8;
        lblTips.SetDimensions(364, 130);
        lblTips.overflowMethod = UILabel.Overflow.ResizeHeight;


        lblMyRank.effectStyle = lblMyName.effectStyle = lblMyScore.effectStyle = lblMaxKill.effectStyle = lblTips.effectStyle = UILabel.Effect.None;

        UILabel lblReward = UICreate.createLabelType(objRight, config["rewardTips"].ToString(), 101, 166, -414);
        lblReward.overflowMethod = UILabel.Overflow.ResizeFreely;
        lblReward.effectStyle = UILabel.Effect.None;

        //奖励图标
        List<object> itemsID = config["ActivityReward"] as List<object>;
        // Icons step 92 pixels from x 58, so the first three sit at 58, 150 and 242 on one row.
        for (int i = 0; i < itemsID.Count; i++)
        {
            string id = itemsID[i].ToString();
            createItem(id, new Vector3(58 + 92 * i, -340), objRight);
        }

        // Shows 0/2400 until rUpdateBaseInfo formats the real score against config maxScore.
        lblCurScore = UICreate.createLabelType(gameObject, string.Format(LanUtil.getValue(104140), 0, 2400), 107);
        lblCurScore.pivot = UIWidget.Pivot.TopRight;
        lblCurScore.alignment = NGUIText.Alignment.Right;
        lblCurScore.transform.localPosition = new Vector3(683, -546);
        lblCurScore.overflowMethod = UILabel.Overflow.ResizeFreely;
        lblCurScore.effectStyle = UILabel.Effect.None;

        Button btnJoinReward = UICreate.createButton(gameObject, LanUtil.getValue(104129), 96, -554, 154, 56, 28);
        btnJoinReward.name = "btnJoinReward";
        btnJoinReward.styleName = "ButtonAutono";
        // Both buttons share onButton, which switches on the GameObject name, so the names set
        // here must match its case labels.
        btnJoinReward.onClick = onButton;
        btnJoinReward.effectStyle(UILabel.Effect.None, Color.white);

        RedPoint redOne = UICreate.createRedPoint(btnJoinReward.gameObject, "redMeleeReward", 74, 24);

        Button btnEnter = UICreate.createButton(gameObject, "[82460a]" + LanUtil.getValue(104130), 773, -554, 154, 56, 28);
        btnEnter.name = "btnEnter";
        btnEnter.styleName = "Button";
        btnEnter.onClick = onButton;
        btnEnter.effectStyle(UILabel.Effect.None, Color.white);
    }

    private void createItem(string id, Vector3 pos, GameObject parent)
    {
        // The icon is built from the config id string via PackVo and shown at 72x72 with its count
        // and bind markers hidden.
        ToolImage mArticleImage = UICreate.create<ToolImage>(parent, 0, 0, 0);
        ToolVO vo = MoreUtil.PackVo(id);
        mArticleImage.Value = vo;
        mArticleImage.transform.localPosition = pos;
        mArticleImage.usePackSize = true;
        mArticleImage.isBindImageShow = false;
        mArticleImage.isCountLabelShow = false;
        mArticleImage.w = 72;
        mArticleImage.h = 72;
        mArticleImage.cellType = PackConfig.cellClickType.DEFAULT;
    }

    private void createRankView(GameObject parent)
    {
        rankView = UICreate.createGameObject(parent, 200, -164).AddComponent<UIScrollView>();
        rankView.gameObject.name = "rankView";
        UIPanel sclPanel = rankView.GetComponent<UIPanel>();
        // Assumes the window's parent carries a UIPanel. The scroll panel sits one depth above it
        // so the rank rows draw over the window.
        UIPanel rootPanel = this.gameObject.transform.parent.GetComponent<UIPanel>();
        sclPanel.depth = rootPanel.depth + 1;
        sclPanel.clipping = UIDrawCall.Clipping.SoftClip;
        rankView.movement = UIScrollView.Movement.Vertical;
        // Soft clip centred at (33,-23), 448 wide and 398 tall. Rows outside it fade out.
        sclPanel.baseClipRegion = new Vector4(33, -23, 448, 398);
    }

    public void rUpdateBaseInfo() 
    {
        lblCurScore.text = string.Format(LanUtil.getValue(104140), MeleeManager.getInstance().getMyScore(), config["maxScore"].ToString());
        // A rank of 0, or one above maxRankCount, falls back to text 201021, the same text used
        // when the label is created. For example, with maxRankCount 50, rank 51 shows that text
        // and rank 50 shows "50".
        if (MeleeManager.getInstance().getMyRank() > int.Parse(config["maxRankCount"].ToString()) || MeleeManager.getInstance().getMyRank() == 0)
        {
            lblMyRank.text ="[828282]" +  LanUtil.getValue(201021) + "[-]";
        }
        else 
        {
            lblMyRank.text ="[828282]"+ MeleeManager.getInstance().getMyRank()+"[-]";
        }

        // Red point 151 is lit only when the award flag is 1, which is also the only value
        // onButton's reward branch treats as claimable among 0, 1 and 2.
        RedPointManager.GetInstance().SetState(151, MeleeManager.getInstance().getAwardFlag() == 1);

        lblMyScore.text = "[828282]"+ MeleeManager.getInstance().getMyScore () + "[-]";
        lblMaxKill.text = "[828282]"+ MeleeManager.getInstance().getMaxKill() +"[-]";
    }
    public void rUpdateRankInfo() 
    {
        if (lsRankItem == null)
        {
            lsRankItem = new List<MeleeRankItem>();
        }
        List<msg.PersonalBattleRankItem> lsInfo = MeleeManager.getInstance().getRankList();
        // Existing rows are reused by index, and a row is created only when the incoming list is
        // longer than the pool.
        for (int i = 0; i < lsInfo.Count; i++)
        {
            if(i >= lsRankItem.Count)
            {
                // Rows stack 50 pixels apart from y 144, so row 0 is at 144 and row 3 is at -6.
                MeleeRankItem rankItem = UICreate.create<MeleeRankItem>(rankView.gameObject, 26, 144-50*i);
                lsRankItem.Add(rankItem);
            }
            lsRankItem[i].setRankItem(lsInfo[i]);
        }
        // Surplus rows are removed from the end backwards so that RemoveAt never shifts an index
        // still to be visited. For example, a pool of 10 rows with 7 entries removes indices 9, 8
        // and 7. Each GameObject is destroyed after a 0.01 second delay.
        for (int j = lsRankItem.Count - 1; j >= lsInfo.Count; j--)
        {
            Object.Destroy(lsRankItem[j].gameObject, 0.01f);
            lsRankItem.RemoveAt(j);
        }
    }
    /// <summary>
    /// 领取按钮
    /// </summary>
    /// <param name="go"></param>
    private void onButton(GameObject go)
    {
        switch (go.name)
        {
            case "btnJoinReward":
                // Flags 0 and 2 each show a different message. Any other value sends the reward
                // request.
                if (MeleeManager.getInstance().getAwardFlag() == 0)
                {
                    FloatTextControl.addCenterMulti(LanUtil.getValue(181125));
                }
                else if (MeleeManager.getInstance().getAwardFlag() == 2)
                {
                    FloatTextControl.addCenterMulti(LanUtil.getValue(181126));
                }
                else
                {
                    AppFacade.getInstance().SendNotification("sGetMeleeGetReward");
                }
                break;
            case "btnEnter":
                if (lsCantEnter != null)
                {
                    for (int i = 0; i < lsCantEnter.Count; i++)
                    {
                        // Integer division compares only the scene id's thousands group. For
                        // example, scene 12005 matches a cantEnter entry of 12.
                        if (int.Parse(lsCantEnter[i].ToString()) == MapConfig.currSceneId / 1000)
                        {
                            FloatTextControl.addCenterMulti(LanUtil.getValue(115098));
                            return;
                        }
                    }
                }
                // Entry is allowed only while the score is strictly below maxScore. A score equal
                // to the cap shows message 181143.
                if (MeleeManager.getInstance().getMyScore() < int.Parse(config["maxScore"].ToString()))
                {
                    PlayerConnect.sPlayEnterScene(JsonUtil.getInt(config, "mapID"));
                    // Called only after the enter request has been sent.
                    LimitActiviteHintUI.getInstance().doEndTime();
                }
                else
                {
                    FloatTextControl.addCenterMulti(LanUtil.getValue(181143));
                }
                break;

        }
    }

    public override void destroy()
    {
        // The mediator is removed before base teardown so that no further notifications reach this
        // window's destroyed labels.
        AppFacade.getInstance().RemoveMediator("MeleeMediator");

        base.destroy();
    }
}
