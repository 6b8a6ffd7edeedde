/*
 * Draws one row of a draggable achievement list and lets the player claim that achievement's
 * reward. createChildren builds every sprite, label, the claim button and three reward slots once.
 * setData then takes an achievement id, reads its config entry, fills the shared awardVO, writes
 * the progress text and picks one of three button states. setstate then forces the "finished" look
 * for any id the AchievementManager singleton reports as already rewarded. createChildren must run
 * before setData, and setData must run before setstate or onBtnClick, because those read the
 * widgets, awardVO and achItemVO that the earlier calls create.
 */
using System;
using System.Collections.Generic;
using AssemblyCSharp;
using msg;
using UnityEngine;

public class AchievementListItem : DragListCell
{
        
    private UISprite finishImage;
    private UISprite unfinishImage;
    private UISprite pointIocn;
    private UISprite pointbandIocn;

    //标题背景
    private UILabel nameText;
    private UILabel unfinishLabel;
    private UILabel finishLabel;
    private UISprite nameBg;
    private UISprite bgImage;
    private UILabel targetText;
    private UILabel pointText;
    private UILabel pointbandText;
    private UIGrid awardGrid;
    private Button getAwardBtn;
    private Dictionary<string, object> objData;
    private AchievementListItemVO data;
    private AchievementAwardVO awardVO;
    private BoxCollider textCollider;
    private List<ToolImage> awardItems;
    private Dictionary<string, object> typedata;
    private List<object> detailArr;
    private Dictionary<string, object> detailData;
    private Dictionary<string, object> targetData;
    private Dictionary<string, object> subData;
    private List<object> awardArr;
    private Dictionary<string, object> awardData;
    /// <summary>
    /// Static, so it is shared by every row: loadBtnEffectComplete destroys the instance held here
    /// before creating a new one, which keeps at most one tracked effect across all rows.
    /// </summary>
    public static GameObject btnEffect;
    /// <summary>
    /// Manager singleton captured when the row object is constructed; every progress value, claimed
    /// list and per-category dictionary below is read through it.
    /// </summary>
    private AchievementManager AM = AchievementManager.GetInstance();
    private string curId;
    /// <summary>
    /// Player level read once when the row object is constructed; the level-type branch in setData
    /// compares targets with this cached value, not with a fresh read.
    /// </summary>
    private int lv = PlayerData.getInstance().data.lvl;
    /// <summary>
    /// Rebuilt on every setData call with only the current id; setstate and onBtnClick read a_id
    /// from it, so both fail with a null reference if setData has never run.
    /// </summary>
    private AchievementListItemVO achItemVO;
    
    public AchievementListItem()
    {
    }

    protected override void createChildren()
    {
        // Loads the whole achievement config into objData when the children are built.
        objData = AchievementConfig.getConfig();
        //缩放
        transform.localScale = Vector3.one;

        // The base class runs before bgCollider is used a few lines below.
        base.createChildren();

        GameObject bg = UICreate.createGameObject(gameObject, 0, 0, 0);

        awardItems = new List<ToolImage>();
        awardVO = new AchievementAwardVO();

        //碰撞体长宽
        bgCollider.size = new Vector3(588, 102, 0);

        bgImage = UICreate.createUISprite(bg, "board3_1", 0, 0);
        bgImage.SetDimensions(588, 101);

        //完成image
        finishImage = UICreate.createUISprite(gameObject, "finish_1", 202, 0);
        finishImage.SetDimensions(122, 81);
        //设置子view深度(任务栏之下)
        finishImage.depth = NGUITools.CalculateNextDepth(gameObject);
        finishImage.gameObject.SetActive(false);
        finishImage.name = "finishImage";
        // The label is a child of the badge sprite, so it turns on and off together with
        // finishImage.
        finishLabel = UICreate.createLabel(finishImage.gameObject, LanUtil.getValue(310063), -34, -10, 100, 30, 20);
        finishLabel.color = new Color(1, 1, 1);
        //斜体显示
        finishLabel.transform.localEulerAngles = new Vector3(0, 0, 16);
        //设置子view深度
        finishLabel.depth = 20;
        finishLabel.effectStyle = UILabel.Effect.None;

        //未完成image
        unfinishImage = UICreate.createUISprite(gameObject, "finish_4", 202, 0);
        unfinishImage.SetDimensions(122, 81);
        //设置子view深度(任务栏之下)
        unfinishImage.depth = NGUITools.CalculateNextDepth(gameObject);
        unfinishImage.gameObject.SetActive(true);
        unfinishImage.name = "unfinishImage";
        unfinishLabel = UICreate.createLabel(unfinishImage.gameObject, LanUtil.getValue(310065), -34, -10, 100, 30, 20);
        unfinishLabel.color = new Color(245f / 255, 1, 245f / 255);
        //斜体显示
        unfinishLabel.transform.localEulerAngles = new Vector3(0, 0, 16);
        //设置子view深度
        unfinishLabel.depth = 20;
        unfinishLabel.effectStyle = UILabel.Effect.None;


        //名字背景
        nameBg = UICreate.createUISprite(gameObject, "titleBg4", -232, 32);
        nameBg.SetDimensions(202, 32);
        nameBg.pivot = UIWidget.Pivot.TopLeft;
        nameBg.depth = 2;
        nameBg.gameObject.SetActive(false);
        //成就名称
        nameText = UICreate.createLabelType(gameObject, "", 118022, -195, 40, 1, 1, 20);
        nameText.name = "nameText";
        nameText.pivot = UIWidget.Pivot.TopLeft;
        nameText.fontSize = 24;
        nameText.depth = 2;
        nameText.transform.localPosition = new Vector3(-195, 40, 0);
        nameText.color = new Color(60f / 255, 100f / 255, 110f / 255);

        //成就目标

        targetText = UICreate.createLabelType(gameObject, "", 118020, -194, -1, 1, 1, 20);
        targetText.name = "targetText";
        targetText.pivot = UIWidget.Pivot.TopLeft;
        targetText.depth = 2;
        targetText.transform.localPosition = new Vector3(-194, 0, 0);
        // ResizeHeight keeps the fixed 333 width and lets long descriptions wrap onto extra lines.
        targetText.overflowMethod = UILabel.Overflow.ResizeHeight;
        targetText.width = 333;
        targetText.fontSize = 18;
        targetText.color = new Color(130f / 255, 130f / 255, 130f / 255);

        //成就点数
        pointIocn = UICreate.createUISprite(gameObject, "chengjiudianshu", 0, 0);
        pointIocn.SetDimensions(36, 36);
        pointIocn.depth = 2;

        //成就点数
        pointText = UICreate.createLabel(gameObject, "", -67, 24, 100, 30, 20);
        pointText.name = "pointText";
        pointText.pivot = UIWidget.Pivot.Left;
        pointText.fontSize = 22;
        pointText.depth = 2;
        // This position replaces the (-67, 24) passed to createLabel, so the icon placement below
        // must be computed after it.
        pointText.transform.localPosition = new Vector3(-40, -30, 0);
        pointText.color = new Color(30f / 255, 30f / 255, 30f / 255);
        pointText.effectStyle = UILabel.Effect.None;

        // The icon sits 51 units past the middle of the label's width. For example, with a
        // 100-wide label at x = -40, the icon lands at -40 + 50 + 51 = 61.
        pointIocn.gameObject.transform.localPosition = new Vector3(pointText.transform.localPosition.x + (pointText.localSize.x / 2) + 51, -30, 0);

        //成就点数
        pointbandIocn = UICreate.createUISprite(gameObject, "money_2", 0, 0);
        pointbandIocn.SetDimensions(48, 36);
        pointbandIocn.depth = 2;

        //成就点数
        pointbandText = UICreate.createLabel(gameObject, "", -180, 24, 100, 30, 20);
        pointbandText.name = "pointbandText";
        pointbandText.pivot = UIWidget.Pivot.Left;
        pointbandText.fontSize = 22;
        pointbandText.depth = 2;
        pointbandText.transform.localPosition = new Vector3(-180, -30, 0);
        pointbandText.color = new Color(30f / 255, 30f / 255, 30f / 255);
        pointbandText.effectStyle = UILabel.Effect.None;

        // Same rule as the points icon: with a 100-wide label at x = -180, this icon lands at -180
        // + 50 + 51 = -79.
        pointbandIocn.gameObject.transform.localPosition = new Vector3(pointbandText.transform.localPosition.x + (pointbandText.localSize.x / 2) + 51, -33, 0);

        //领取按钮
        getAwardBtn = UICreate.createButton(gameObject, LanUtil.getValue(251009), 204, 0, 154, 56, 28);
        // Clicking sends the claim request for this row's id through onBtnClick.
        getAwardBtn.onClick = onBtnClick;
        getAwardBtn.styleName = "ButtonOrange";
        getAwardBtn.enable = true;
        getAwardBtn.setSize(154, 55);
        getAwardBtn.setDepth(NGUITools.CalculateNextDepth(gameObject));
        // Hidden at first; setBtnState shows it only in state 1.
        getAwardBtn.gameObject.SetActive(false);
        getAwardBtn.FontSize = 25;

        //奖励层
        base.createChildren();
        GameObject ContainerAward = UICreate.createGameObject(gameObject, -244, 0, 0);
        // The grid spaces active reward slots 90 units apart around the container's center after
        // showRward calls Reposition.
        awardGrid = ContainerAward.AddComponent<UIGrid>();
        awardGrid.pivot = UIWidget.Pivot.Center;
        awardGrid.cellWidth = 90;
        ContainerAward.transform.name = "ContainerAward";

        // Exactly three reward slots exist, so showRward can show at most three rewards; each
        // starts hidden with a fixed item value and 68 x 68 size.
        for (int i = 0; i < 3; i++)
        {
            ToolImage awardItem = UICreate.create<ToolImage>(ContainerAward, 0, 0, 0);
            awardItem.Value = MoreUtil.PackVo("200000016");
            awardItem.cellType = PackConfig.cellClickType.DEFAULT;
            awardItem.gameObject.SetActive(false);
            awardItem.w = 68;
            awardItem.h = 68;
            awardItems.Add(awardItem);
        }
    }

    /// <summary>
    /// Refills the reward slots from awardVO. Every slot is hidden first, silver takes the first
    /// slot when positive, gold goes only into pointbandText, and goods fill the slots that are
    /// left. For example, with silver 500 and three goods, slot 0 shows silver, slots 1 and 2 show
    /// the first two goods, and the third good is not shown.
    /// </summary>
    private void showRward()
    {
        int index = 0;
        // Hiding all slots first makes sure slots left over from a previous id do not stay visible
        // when this id has fewer rewards.
        awardItems.ForEach((i) => i.gameObject.SetActive(false));
        //银币
        int silver = awardVO.silver;
        if (silver > 0)
        {
            awardItems[index].Value = MoreUtil.getVoById("3990040000001");
            awardItems[index].counts = silver;
            awardItems[index].gameObject.SetActive(true);
            index++;
        }

        //元宝
        int gold = awardVO.gold;
        if (gold > 0)
        {
            // Gold is shown as plain text next to the money_2 icon and never takes a grid slot.
            pointbandText.text = gold.ToString();
        }
        else
        {
            // An empty string clears the value left by the previous id.
            pointbandText.text = "";
        }
        //物品
        List<AchievementgoodsVO> goods = awardVO.goods;
        // Both conditions are needed: i walks the goods list and index walks the slots, so the
        // loop stops at whichever runs out first.
        for (int i = 0; goods.Count > i && index < awardItems.Count; index++, i++)
        {
            awardItems[index].Value = MoreUtil.getVoById(goods[i].id + "");
            awardItems[index].counts = goods[i].count;
            awardItems[index].gameObject.SetActive(true);
        }
        // Lays out the slots after their active state has changed.
        awardGrid.Reposition();
    }

    /// <summary>
    /// Fills the row for the achievement id that v renders to. Ids starting with "101" use the
    /// config's own "101" entry and the overview's total points. Any other id is read from the
    /// category data held by AchievementWindow and takes its progress from the manager's counter,
    /// list or dictionary for that category. Every branch shows progress capped at the target and
    /// picks a button state.
    /// </summary>
    protected override void setData(object v)
    {
        // The id becomes the GameObject's name as well as curId.
        name = v.ToString();
        curId = v.ToString();
        achItemVO = new AchievementListItemVO();
        achItemVO.a_id = v.ToString();
        // awardVO is shared by all calls on this row, so its goods list is emptied before this
        // id's goods are added.
        awardVO.goods.Clear();

        if (v.ToString().StartsWith("101"))
        {
            // Looks up the "101" entry's sub_list in the global config, then takes the block keyed
            // by this id.
            var tp = JsonUtil.getMiniObject(AchievementConfig.getConfig(), "101.sub_list") as Dictionary<string, object>;
            subData = tp[v.ToString()] as Dictionary<string, object>;
            pointIocn.gameObject.SetActive(false);
            pointbandIocn.gameObject.SetActive(false);
            targetText.transform.localPosition = new Vector3(-194, 0, 0);

            List<object> goods = null;
            Dictionary<string, object> goods2 = null;

            if (subData["reward"] != null)
            {
                // In this branch silver comes from money.0 and gold from money.1.
                awardVO.silver = JsonUtil.getInt(subData["reward"] as Dictionary<string, object>, "money.0");
                awardVO.gold = JsonUtil.getInt(subData["reward"], "money.1");
                goods = JsonUtil.getMiniObject(subData["reward"], "goods") as List<object>;
                goods2 = JsonUtil.getMiniObject(subData, "goods2") as Dictionary<string, object>;
                int goodsLen = goods == null ? 0 : goods.Count;
                if (goodsLen != 0)
                {
                    for (int j = 0; j < goods.Count; j++)
                    {
                        // Each goods entry is read as a pair: index 0 is the item id (a 64-bit
                        // value) and index 1 is the count.
                        awardVO.goods.Add(new AchievementgoodsVO(JsonUtil.getInt64(goods, j + ".0"), JsonUtil.getInt(goods, j + ".1")));
                    }
                }
                // goods2 maps a career number to an item block. Only the block whose key equals
                // the player's career adds an item, always with count 1; Convert.ToInt32 throws on
                // a key that is not numeric.
                if (goods2 != null && goods2.Count != 0)
                {
                    int career = PlayerData.getInstance().data.career;
                    foreach (KeyValuePair<string, object> x in goods2)
                    {
                        if (System.Convert.ToInt32(x.Key) == career)
                        {
                            var tpx = x.Value as Dictionary<string, object>;
                            // Unboxing with (long) needs the config value to be stored as a boxed
                            // long; any other numeric type throws an InvalidCastException.
                            awardVO.goods.Add(new AchievementgoodsVO((long)tpx["itemId"], 1));
                        }
                    }
                }
            }

            // The displayed progress is capped at the target. For example, with totalPoint 250 and
            // target 200 the text reads 200/200.
            int argc = AM._AchievementOverview.totalPoint;
            if (argc >= System.Convert.ToInt32(subData["target"]))
                argc = System.Convert.ToInt32(subData["target"]);

            // [00ff00] ... [-] is NGUI color markup, so only the progress part in brackets is
            // drawn green.
            nameText.text = subData["name"].ToString() + "([00ff00]" + argc + "/" + subData["target"].ToString() + "[-])";
            targetText.text = subData["desc"].ToString();
            if (AM._AchievementOverview.totalPoint >= System.Convert.ToInt32(subData["target"]))
            {
                //可领取
                setBtnState(1);
            }
            else
            {
                //未完成
                setBtnState(2);
            }
            showRward();
        }
        else
        {
            // When the window's selected category is "101", or its first three characters differ
            // from AM.cellId, the method returns here. The row then keeps its previous text, and
            // setstate and the data assignment at the end are skipped. Substring(0, 3) throws if
            // itemId is shorter than three characters.
            if (AchievementWindow.instance.itemId == "101") return;
            string itemId = AchievementWindow.instance.itemId;
            if (itemId.Substring(0, 3) != AM.cellId) return;

            // The category block comes from the window's current itemData, not from the global
            // config used in the "101" branch.
            typedata = AchievementWindow.instance.itemData[itemId] as Dictionary<string, object>;
            detailData = typedata["sub_list"] as Dictionary<string, object>;
            subData = detailData[v.ToString()] as Dictionary<string, object>;

            pointIocn.gameObject.SetActive(true);
            pointbandIocn.gameObject.SetActive(true);
            // Moved up 9 units compared with the "101" branch.
            targetText.transform.localPosition = new Vector3(-194, 9, 0);

            pointText.text = subData["obtainpoint"].ToString();

            List<object> goods = null;
            Dictionary<string, object> goods2 = null;

            if (subData["reward"] != null)
            {
                // In this branch silver comes from money.1 and gold from money.0, the reverse of
                // the "101" branch.
                awardVO.silver = JsonUtil.getInt(subData["reward"] as Dictionary<string, object>, "money.1");
                awardVO.gold = JsonUtil.getInt(subData["reward"], "money.0");

                goods = JsonUtil.getMiniObject(subData["reward"], "goods") as List<object>;
                goods2 = JsonUtil.getMiniObject(subData, "goods2") as Dictionary<string, object>;
                if (goods != null && goods.Count != 0)
                {
                    for (int j = 0; j < goods.Count; j++)
                    {
                        awardVO.goods.Add(new AchievementgoodsVO(JsonUtil.getInt64(goods, j + ".0"), JsonUtil.getInt(goods, j + ".1")));
                    }
                }
                if (goods2 != null && goods2.Count != 0)
                {
                    int career = PlayerData.getInstance().data.career;
                    foreach (KeyValuePair<string, object> x in goods2)
                    {
                        if (System.Convert.ToInt32(x.Key) == career)
                        {
                            var tpx = x.Value as Dictionary<string, object>;
                            awardVO.goods.Add(new AchievementgoodsVO((long)tpx["itemId"], 1));
                        }
                    }
                }
            }

            // The reward slots are filled before the text, so a category branch below that finds
            // no progress entry still shows the rewards.
            showRward();

            // Default text with progress 0. Each category branch below overwrites it only when it
            // finds progress for this id. The (long) unbox requires target to be stored as a boxed
            // long.
            nameText.text = subData["name"].ToString() + "([00ff00]" + 0 + "/" + NumberUtil.FormatCount((long)subData["target"]) + "[-])";
            targetText.text = subData["desc"].ToString();
            if (itemId.StartsWith("102"))
            {
                // For subType 1, progress is the cached player level and the claimed ids come from
                // AM.lvList.
                if (System.Convert.ToInt32(typedata["subType"]) == 1)
                {
                    if (System.Convert.ToInt32(subData["target"]) <= lv)
                    {
                        //可领取
                        setBtnState(1);
                    }
                    else
                    {
                        //未完成
                        setBtnState(2);
                    }
                    // A claimed id overrides the state just chosen: the button and the unfinished
                    // badge are hidden and the finished badge is shown.
                    if (AM.lvList.Contains(v.ToString()))
                    {
                        getAwardBtn.gameObject.SetActive(false);
                        unfinishImage.gameObject.SetActive(false);
                        finishImage.gameObject.SetActive(true);
                    }
                    int argc = lv;
                    if (argc >= System.Convert.ToInt32(subData["target"]))
                        argc = System.Convert.ToInt32(subData["target"]);
                    targetText.text = subData["desc"].ToString();
                    nameText.text = subData["name"].ToString() + "([00ff00]" + argc + "/" + subData["target"].ToString() + "[-])";
                }
                else
                {
                    // For other subtypes, progress comes from _PersonGrownUp. When the id is
                    // absent, the default 0/target text and the button state from before stay as
                    // they are.
                    if (AM._PersonGrownUp.ContainsKey(v.ToString()))
                    {
                        foreach (KeyValuePair<string, AchievementCommon> x in AM._PersonGrownUp)
                        {
                            if (x.Key == v.ToString())
                            {
                                var argc = x.Value.achieveCount;
                                if (argc >= System.Convert.ToInt32(subData["target"]))
                                    argc = System.Convert.ToInt32(subData["target"]);
                                targetText.text = subData["desc"].ToString();
                                nameText.text = subData["name"].ToString() + "([00ff00]" + argc + "/" + subData["target"].ToString() + "[-])";
                                // State 1 or 2 is set first; a hadReward of 1 then replaces it
                                // with state 3, so this order must be kept.
                                if (x.Value.achieveCount >= System.Convert.ToInt32(subData["target"]))
                                {
                                    setBtnState(1);
                                }
                                else
                                    setBtnState(2);

                                if (x.Value.hadReward == 1)
                                {
                                    setBtnState(3);
                                }
                            }
                        }
                    }
                }
            }
            else if (itemId.StartsWith("107"))
            {
                if (System.Convert.ToInt32(typedata["subType"]) == 1)
                {
                    // Coin totals are compared as doubles, so targets larger than the int range
                    // still work here.
                    if (System.Convert.ToDouble(subData["target"]) <= AM.totalcoin)
                    {
                        //可领取
                        setBtnState(1);
                    }
                    else
                    {
                        //未完成
                        setBtnState(2);
                    }
                    if (AM.richesAchieveList.Contains(v.ToString()))
                    {
                        getAwardBtn.gameObject.SetActive(false);
                        unfinishImage.gameObject.SetActive(false);
                        finishImage.gameObject.SetActive(true);
                    }
                    double argc = AM.totalcoin;
                    if (argc >= System.Convert.ToDouble(subData["target"]))
                        argc = System.Convert.ToDouble(subData["target"]);
                    targetText.text = subData["desc"].ToString();
                    // Casting the capped double to long drops any fractional part before
                    // FormatCount formats it.
                    nameText.text = subData["name"].ToString() + "([00ff00]" + NumberUtil.FormatCount((long)argc) + "/" + NumberUtil.FormatCount((long)subData["target"]) + "[-])";
                }
                    //连续签到
                else if (System.Convert.ToInt32(typedata["subType"]) == 2)
                {

                    if (System.Convert.ToInt32(subData["target"]) <= AM.totalday)
                    {
                        //可领取
                        setBtnState(1);
                    }
                    else
                    {
                        //未完成
                        setBtnState(2);
                    }
                    if (AM.CheckInAchieveList.Contains(v.ToString()))
                    {
                        getAwardBtn.gameObject.SetActive(false);
                        unfinishImage.gameObject.SetActive(false);
                        finishImage.gameObject.SetActive(true);
                    }
                    int argc = AM.totalday;
                    if (argc >= System.Convert.ToInt32(subData["target"]))
                        argc = System.Convert.ToInt32(subData["target"]);
                    targetText.text = subData["desc"].ToString();
                    nameText.text = subData["name"].ToString() + "([00ff00]" + argc + "/" + subData["target"].ToString() + "[-])";
                }
                else
                {
                    // All other 107 subtypes take their progress and reward flag from
                    // _KindJourney, using the same pattern as _PersonGrownUp.
                    if (AM._KindJourney.ContainsKey(v.ToString()))
                    {
                        foreach (KeyValuePair<string, AchievementCommon> x in AM._KindJourney)
                        {
                            if (x.Key == v.ToString())
                            {
                                var argc = x.Value.achieveCount;
                                if (argc >= System.Convert.ToInt32(subData["target"]))
                                    argc = System.Convert.ToInt32(subData["target"]);
                                targetText.text = subData["desc"].ToString();
                                nameText.text = subData["name"].ToString() + "([00ff00]" + argc + "/" + subData["target"].ToString() + "[-])";
                                if (x.Value.achieveCount >= System.Convert.ToInt32(subData["target"]))
                                {
                                    setBtnState(1);
                                }
                                else
                                    setBtnState(2);

                                if (x.Value.hadReward == 1)
                                {
                                    setBtnState(3);
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // For any other category, four dictionaries are checked in turn. Each one that
                // holds this id rewrites the text and state, so if an id appears in more than one,
                // the last match wins.
                if (AM._PetCulture.ContainsKey(v.ToString()))
                {
                    foreach (KeyValuePair<string, AchievementCommon> x in AM._PetCulture)
                    {
                        if (x.Key == v.ToString())
                        {
                            var argc = x.Value.achieveCount;
                            if (argc >= System.Convert.ToInt32(subData["target"]))
                                argc = System.Convert.ToInt32(subData["target"]);
                            targetText.text = subData["desc"].ToString();
                            nameText.text = subData["name"].ToString() + "([00ff00]" + argc + "/" + subData["target"].ToString() + "[-])";
                            if (x.Value.achieveCount >= System.Convert.ToInt32(subData["target"]))
                            {
                                setBtnState(1);
                            }
                            else
                                setBtnState(2);
                            if (x.Value.hadReward == 1)
                            {
                                setBtnState(3);
                            }
                        }
                    }
                }
                if (AM._EquipBuild.ContainsKey(v.ToString()))
                {
                    foreach (KeyValuePair<string, AchievementCommon> x in AM._EquipBuild)
                    {
                        if (x.Key == v.ToString())
                        {
                            var argc = x.Value.achieveCount;
                            if (argc >= System.Convert.ToInt32(subData["target"]))
                                argc = System.Convert.ToInt32(subData["target"]);
                            targetText.text = subData["desc"].ToString();
                            nameText.text = subData["name"].ToString() + "([00ff00]" + argc + "/" + subData["target"].ToString() + "[-])";
                            if (x.Value.achieveCount >= System.Convert.ToInt32(subData["target"]))
                            {
                                setBtnState(1);
                            }
                            else
                                setBtnState(2);
                            if (x.Value.hadReward == 1)
                            {
                                setBtnState(3);
                            }
                        }
                    }
                }
                if (AM._ActivityDaily.ContainsKey(v.ToString()))
                {
                    foreach (KeyValuePair<string, AchievementCommon> x in AM._ActivityDaily)
                    {
                        if (x.Key == v.ToString())
                        {
                            var argc = x.Value.achieveCount;
                            if (argc >= System.Convert.ToInt32(subData["target"]))
                                argc = System.Convert.ToInt32(subData["target"]);
                            targetText.text = subData["desc"].ToString();
                            // Only this category formats both numbers with FormatCount, which
                            // again requires target to be stored as a boxed long.
                            nameText.text = subData["name"].ToString() + "([00ff00]" + NumberUtil.FormatCount(argc) + "/" + NumberUtil.FormatCount((long)subData["target"]) + "[-])";
                            if (x.Value.achieveCount >= System.Convert.ToInt32(subData["target"]))
                            {
                                setBtnState(1);
                            }
                            else
                                setBtnState(2);
                            if (x.Value.hadReward == 1)
                            {
                                setBtnState(3);
                            }
                        }
                    }
                }
                if (AM._SocialRelation.ContainsKey(v.ToString()))
                {
                    foreach (KeyValuePair<string, AchievementCommon> x in AM._SocialRelation)
                    {
                        if (x.Key == v.ToString())
                        {
                            var argc = x.Value.achieveCount;
                            if (argc >= System.Convert.ToInt32(subData["target"]))
                                argc = System.Convert.ToInt32(subData["target"]);
                            targetText.text = subData["desc"].ToString();
                            nameText.text = subData["name"].ToString() + "([00ff00]" + argc + "/" + subData["target"].ToString() + "[-])";
                            if (x.Value.achieveCount >= System.Convert.ToInt32(subData["target"]))
                            {
                                setBtnState(1);
                            }
                            else
                                setBtnState(2);
                            if (x.Value.hadReward == 1)
                            {
                                setBtnState(3);
                            }
                        }
                    }
                }
            }
        }

        // Set by a type test, so data is null whenever v is not an AchievementListItemVO.
        this.data = v as AchievementListItemVO;
        // Runs after every branch so that ids already claimed in the manager's records end in
        // state 3.
        setstate();
    }

    /// <summary>
    /// 1-可领取 2-未领取 3-已领取
    /// </summary>
    /// <param name="state"></param>
    private void setBtnState(int state)
    {
        // State 1 shows only the claim button, 2 only the unfinished badge and 3 only the finished
        // badge; any other value leaves all three as they are.
        if (state == 1)
        {
            getAwardBtn.gameObject.SetActive(true);
            unfinishImage.gameObject.SetActive(false);
            finishImage.gameObject.SetActive(false);
        }
        else if (state == 2)
        {
            getAwardBtn.gameObject.SetActive(false);
            unfinishImage.gameObject.SetActive(true);
            finishImage.gameObject.SetActive(false);
        }
        else if (state == 3)
        {
            getAwardBtn.gameObject.SetActive(false);
            unfinishImage.gameObject.SetActive(false);
            finishImage.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Turns a level number into text. Above 1000 it passes the thousands and the remainder into
    /// the 100362 format, so 2005 gives the arguments 2 and 5. Otherwise the value modulo 1000 is
    /// followed by the 100363 text, so 85 gives "85" plus that text.
    /// </summary>
    private string transLvl(int lvl)
    {
        if (lvl > 1000)
        {
            return string.Format(LanUtil.getValue("100362"), lvl / 1000, lvl % 1000);
        }
        return (lvl % 1000) + LanUtil.getValue("100363");
    }

    /// <summary>
    /// 修改当前成就状态(已领取,未领取,已完成)
    /// </summary>
    public void setstate()
    {
        // Does nothing while the row's GameObject is inactive.
        if (!gameObject.activeSelf) return;
        // Each check below can only force state 3; none of them sets 1 or 2. This method can
        // therefore only move a row to finished, never back. Because the checks are independent,
        // the order among them does not change the result.
        if (AM.lvList.Contains(achItemVO.a_id))
        {
            setBtnState(3);
        }

        if (AM.richesAchieveList.Contains(achItemVO.a_id))
        {
            setBtnState(3);
        }

        if (AM.CheckInAchieveList.Contains(achItemVO.a_id))
        {
            setBtnState(3);
        }

        if (AM._AchievementOverview.endIdList.Contains(achItemVO.a_id))
        {
            // Ids the overview lists in endIdList count as finished, which covers the "101" rows
            // that no category dictionary tracks.
            setBtnState(3);
        }

        if (AM._PersonGrownUp.ContainsKey(achItemVO.a_id))
        {
            if (AM._PersonGrownUp[achItemVO.a_id].hadReward == 1)
            {
                setBtnState(3);
            }
        }
        if (AM._PetCulture.ContainsKey(achItemVO.a_id))
        {
            if (AM._PetCulture[achItemVO.a_id].hadReward == 1)
            {
                setBtnState(3);
            }
        }
        if (AM._EquipBuild.ContainsKey(achItemVO.a_id))
        {
            if (AM._EquipBuild[achItemVO.a_id].hadReward == 1)
            {
                setBtnState(3);
            }
        }
        if (AM._ActivityDaily.ContainsKey(achItemVO.a_id))
        {
            if (AM._ActivityDaily[achItemVO.a_id].hadReward == 1)
            {
                setBtnState(3);
            }
        }
        if (AM._SocialRelation.ContainsKey(achItemVO.a_id))
        {
            if (AM._SocialRelation[achItemVO.a_id].hadReward == 1)
            {
                setBtnState(3);
            }
        }
        if (AM._KindJourney.ContainsKey(achItemVO.a_id))
        {
            if (AM._KindJourney[achItemVO.a_id].hadReward == 1)
            {
                setBtnState(3);
            }
        }

    }

    /**
	 * 按钮点击事件
	 * */
    private void onBtnClick(GameObject gameObject)
    {
        // The manager is handed this row before the request is sent, so it holds a reference to
        // the row that was clicked.
        AM.AchievementListItem = this;
        // Posts the "sGetAchievementAward" notification with this row's id; the claim itself is
        // handled outside this class.
        AppFacade.getInstance().SendNotification("sGetAchievementAward", achItemVO.a_id);
    }

    /// <summary>
    /// Load callback for the claim effect. It replaces the shared btnEffect with a new instance
    /// from the loaded bundle and parents it under this row at (520, -40, -10). It then releases
    /// the bundle from LoadManager, starts loading a second effect that AchievementWindow handles,
    /// and adds a third effect path to the window's UrlList.
    /// </summary>
    public void loadBtnEffectComplete(LoadParam param)
    {
        if (AchievementListItem.btnEffect != null)
        {
            // Destroying the previous instance first means a second load does not leave an older
            // copy behind.
            UnityEngine.Object.Destroy(AchievementListItem.btnEffect);
        }

        AchievementListItem.btnEffect = UnityEngine.Object.Instantiate(param.assetbundle.Load("Chengjiu_lingqu1", typeof(GameObject))) as GameObject;
        // Shader reset with the flags false and true; the effect is then named and placed under
        // this row.
        EffectUtil.resetShader(AchievementListItem.btnEffect.transform, false, true);
        AchievementListItem.btnEffect.name = "btnEffect";
        AchievementListItem.btnEffect.transform.parent = gameObject.transform;
        AchievementListItem.btnEffect.transform.localScale = Vector3.one;
        AchievementListItem.btnEffect.transform.localPosition = new Vector3(520, -40, -10);
        // The bundle is released only after Instantiate has copied the prefab out of it.
        LoadManager.getInstance().removeResource(param.url);
        LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("Chengjiu_lingqu2", "effects/achievementEffect"), AchievementWindow.instance.loadFlyEffectComplete, null, null, null, 2);
        AchievementWindow.instance.UrlList.Add(UrlManager.ModelPath("Chengjiu_lingqu3", "effects/achievementEffect"));
    }

    /// <summary>
    /// Before the base cleanup, asks the window to remove its effects and cancels any pending
    /// Invoke of OnMoveComplete on this component.
    /// </summary>
    public override void clean()
    {
        AchievementWindow.instance.removeEffect();
        CancelInvoke("OnMoveComplete");
        base.clean();
    }


    /// <summary>
    /// Replaces the (-195, 40, 0) position set in createChildren; the name label's other settings
    /// stay unchanged.
    /// </summary>
    public void setNametextpos(float x, float y, float z)
    {
        nameText.transform.localPosition = new Vector3(x, y, z);

    }

}
