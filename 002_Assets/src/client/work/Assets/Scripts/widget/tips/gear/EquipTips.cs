/*
 * Builds an equipment tooltip from the item in tempData. initComponet creates the labels once.
 * SetData then fills the header: icon, name, score, the career and level line, and the part line.
 * It also sets PartsId and resets itemProText, so it must run before SetProDataCurrent,
 * SetXiLianData and SetOtherLimitTimeItemMsg. Most section methods (legend, extract, special,
 * suit, wash, inlay) put their label at containMAXHeight and lower it by that label's height, so
 * sections stack downward in the order they are called. The limit-time methods can start a
 * countdown that repeats every 60 seconds.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;
using ProtoBuf;

/// <summary>
/// Extends TipsBase, which supplies the shared itemNameText, itemImage, bgSprite, widget,
/// limitTime, depth and containMAXHeight used throughout.
/// </summary>
public class EquipTips : TipsBase
{
    protected UILabel itemScoreText;
    protected UILabel needForceName;//需求力量
    protected UILabel needAgileName;//需求敏捷
    protected UILabel itemProText;//装备属性
    protected UILabel itemLegendText;//传承属性
    protected UILabel itemExtractText;//萃取属性

    protected UILabel itemSuperProText;//追加属性
    protected UILabel itemCareerLabel;
    protected UILabel itemPartText;
    protected UISprite yi_Item = null;

    protected UILabel itemScoreTotalText;
    protected UILabel itemWashLabel;
    protected UILabel itemInlayLabel;

    protected UILabel suitLabel;
    UISprite suitBg;
    /// <summary>
    /// Copied from tempData.part in SetData and used afterwards as the part key for the wing check,
    /// the part label, the limit-time filter and the wash lookup.
    /// </summary>
    protected int PartsId;

    /// <summary>
    /// Item being displayed; every Set method reads it, so it has to be assigned before any of them
    /// runs.
    /// </summary>
    protected EquipVO tempData = null;

    /// <summary>
    /// When true, SetData always builds the name from tempData.name in its quality color, even for
    /// a packType 1 equipment item.
    /// </summary>
    public bool isCompare = false;
    /// <summary>
    /// Remaining countdown read by RepeatSetItemLimitTime, which takes 60 off it on each 60-second
    /// call, so it is counted in seconds.
    /// </summary>
    private long repeatTime = 0;

    private bool isMaxPro = false;

    protected override void initComponet()
    {
        // The base setup runs first because the code below repositions itemNameText and itemImage
        // and sizes labels from bgSprite.width.
        base.initComponet();
        

        itemNameText.pivot = UIWidget.Pivot.Center;
        itemNameText.transform.localPosition = new Vector3(165, -25, 0);

        itemImage.transform.localPosition = new Vector3(56, -85, 0);
        // The score and total-score labels start with localized prefix text and stay hidden;
        // SetData only shows the score label and appends the number when tempData.score is
        // positive.
        itemScoreText = UICreate.createLabel(gameObject, LanUtil.getValue(110011), 105, -61, 100, 30, 20);
        itemScoreText.applyGradient = true;
        itemScoreText.gradientTop = new Color(255f / 255f, 240f / 255f, 130f / 255f);
        itemScoreText.gradientBottom = new Color(225f / 255f, 110f / 255f, 40f / 255f);
        itemScoreText.effectStyle = UILabel.Effect.Outline;
        itemScoreText.effectColor = new Color(40f / 255f, 0f, 0f);
        itemScoreText.effectDistance = new Vector2(1, 1);
        itemScoreText.fontStyle = FontStyle.Italic;
        
        itemScoreText.gameObject.SetActive(false);
        // Text sits at depth + 2, above the item image, which SetData places at depth + 1.
        itemScoreText.depth = depth + 2;
        itemScoreTotalText = UICreate.createLabel(gameObject, LanUtil.getValue(110012), 105, -82, 100, 30, 20);
        itemScoreTotalText.applyGradient = true;
        itemScoreTotalText.gradientTop = new Color(255f / 255f, 240f / 255f, 130f / 255f);
        itemScoreTotalText.gradientBottom = new Color(225f / 255f, 110f / 255f, 40f / 255f);
        itemScoreTotalText.effectStyle = UILabel.Effect.Outline;
        itemScoreTotalText.effectColor = new Color(40f / 255f, 0f, 0f);
        itemScoreTotalText.fontStyle = FontStyle.Italic;
        itemScoreTotalText.gameObject.SetActive(false);
        itemScoreTotalText.depth = depth + 2;

        // The force and agility requirement labels are created empty and hidden; nothing in this
        // class fills or shows them.
        needForceName = UICreate.createLabel(gameObject, "", 105, -102, 100, 30, 18);
        needForceName.depth = depth + 2;
        needForceName.gameObject.SetActive(false);
        needAgileName = UICreate.createLabel(gameObject, "", 105, -120, 100, 30, 18);
        needAgileName.depth = depth + 2;
        needAgileName.gameObject.SetActive(false);

      
        // The section labels are parented to widget with a TopLeft pivot and ResizeHeight
        // overflow. Their height therefore grows with their text while the width stays at
        // bgSprite.width - 20, which is what lets the section methods subtract label height to
        // stack the next section.
        itemProText = UICreate.createLabel(widget, "", 0, -10, 100, 30, 18);
        itemProText.pivot = UIWidget.Pivot.TopLeft;
        itemProText.overflowMethod = UILabel.Overflow.ResizeHeight;
        itemProText.SetDimensions(bgSprite.width - 20, 30);
        itemProText.spacingY = 4;
        itemProText.name = "itemProText";
        itemProText.depth = depth + 2;

        itemLegendText = UICreate.createLabel(widget, "", 0, 0, 100, 30, 18);
        itemLegendText.pivot = UIWidget.Pivot.TopLeft;
        itemLegendText.overflowMethod = UILabel.Overflow.ResizeHeight;
        itemLegendText.SetDimensions(bgSprite.width - 20, 30);
        itemLegendText.spacingY = 4;
        itemLegendText.name = "itemLegendText";
        itemLegendText.gameObject.SetActive(false);
        itemLegendText.depth = depth + 2;

        itemExtractText = UICreate.createLabel(widget, "", 0, 0, 100, 30, 18);
        itemExtractText.pivot = UIWidget.Pivot.TopLeft;
        itemExtractText.overflowMethod = UILabel.Overflow.ResizeHeight;
        itemExtractText.SetDimensions(bgSprite.width - 20, 30);
        itemExtractText.spacingY = 4;
        itemExtractText.name = "itemExtractText";
        itemExtractText.gameObject.SetActive(false);
        itemExtractText.depth = depth + 2;

        itemSuperProText = UICreate.createLabel(widget, "", 0, 0, 100, 30, 18);
        itemSuperProText.pivot = UIWidget.Pivot.TopLeft;
        itemSuperProText.overflowMethod = UILabel.Overflow.ResizeHeight;
        itemSuperProText.SetDimensions(bgSprite.width - 20, 30);
        itemSuperProText.spacingY = 4;
        itemSuperProText.name = "itemSuperProText";
        itemSuperProText.gameObject.SetActive(false);
        itemSuperProText.depth = depth + 2;

        // The career and part labels are pinned to the lower corners, left-bottom and
        // right-bottom. ReSetDownLine later moves them to follow the real background height.
        itemCareerLabel = UICreate.createLabel(this.gameObject, "", 30, -475, 100, 30, 18);
        itemCareerLabel.name = "itemCareerLabel";
        itemCareerLabel.pivot = UIWidget.Pivot.BottomLeft;
        itemCareerLabel.effectStyle = UILabel.Effect.None;
        itemCareerLabel.depth = depth + 2;

        itemPartText = UICreate.createLabel(this.gameObject, "", 220, -475, 100, 30, 18);
        itemPartText.name = "itemPartText";
        itemPartText.depth = depth + 2;
        itemPartText.pivot = UIWidget.Pivot.BottomRight;
        itemPartText.effectStyle = UILabel.Effect.None;

    }



    /// <summary>
    /// Fills the header from tempData. OccItemLevel returns a level description and writes a
    /// requirement value into isPossiblity through ref. Parts are matched against ToolUtil
    /// constants and a career of 0 is skipped, so all the colour choices below rest on those
    /// values.
    /// </summary>
    protected virtual void SetData(Base_ItemDetailWindow win)
    {
        

        

        itemImage.Value = tempData;
        itemImage.setPackImageDepth(depth + 1);
        // Starts at -1 so that, if OccItemLevel leaves it untouched, the later check currentCharge
        // >= -1 passes for any non-negative charge and the line shows without red.
        int isPossiblity = -1;
        string LevelDes = ItemCommand.OccItemLevel(tempData, ref isPossiblity);

        PartsId = tempData.part;

        // For a wing with a requirement of 1, the description is replaced with the player's own
        // big-career text.
        if (isPossiblity == 1)
        {
            if (PartsId == ToolUtil.PART_WING)
                LevelDes = ItemCommand.getInstance().GetBigCareer(PlayerData.getInstance().data.career); ;
        }
        // The bounds check stops an out-of-range part from throwing; an empty or missing part name
        // falls back to a localized default text instead.
        string partName = PartsId < ToolUtil.partLabel.Length ? ToolUtil.partLabel[PartsId] : "";
        itemPartText.text = LanUtil.StringProfile(LanUtil.getValue(110016), string.IsNullOrEmpty(partName)?LanUtil.getValue(110109):partName);

        // A career other than 0 that differs from the player's is wrapped in an NGUI red color
        // tag; "[-]" closes the tag.
        if (PlayerData.getInstance().data.career != tempData.career && tempData.career != 0)
        {
            itemCareerLabel.text = LanUtil.StringProfile(LanUtil.getValue(110015),"[ff0000]" + LevelDes + "[-]");
        }
        else
        {
            // A requirement of 0 skips the charge comparison. Otherwise the player's currentCharge
            // must reach it: with a requirement of 3 and a charge of 2 the text turns red, except
            // for wings, which never turn red here.
            if (isPossiblity == 0)
            {
                itemCareerLabel.text = LanUtil.StringProfile(LanUtil.getValue(110015), LevelDes);
            }
            else
            {
                int playLevel = PlayerData.getInstance().data.currentCharge;

                if (playLevel >= isPossiblity)
                {

                    itemCareerLabel.text = LanUtil.StringProfile(LanUtil.getValue(110015), LevelDes);
                }
                else
                {
                    if (PartsId == ToolUtil.PART_WING)//翅膀
                    {
                        itemCareerLabel.text = LanUtil.StringProfile(LanUtil.getValue(110015), LevelDes);
                    }
                    else
                    {
                        itemCareerLabel.text = LanUtil.StringProfile(LanUtil.getValue(110015), "[ff0000]" + LevelDes + "[-]");
                    }


                }
            }
        }
        // A packType 1 item below the wing part that is not shown as a comparison gets its name
        // from getEquipItemName with green. All other items use tempData.name coloured by QuasInt
        // at the item's color index.
        if (tempData.packType == 1 && tempData.part < ToolUtil.PART_WING && isCompare == false)
        {
            itemNameText.text = ToolUtil.getEquipItemName(tempData, "00ff00");
        }
        else
        {
            itemNameText.text = FontConfig.makeColorStr(tempData.name, ToolUtil.QuasInt[tempData.color]);
        }

        if (tempData.score > 0)
        {
            itemScoreText.gameObject.SetActive(true);
            // Appends to the prefix set in initComponet rather than replacing it. A second call on
            // the same instance would append the score again.
            itemScoreText.text += tempData.score;
        }
        // Assigning here, rather than appending, resets itemProText to its section header, so
        // SetProDataCurrent must come after this call.
        itemProText.text = LanUtil.getValue(110017);

        // The two wing labels are created on each call and are not kept in fields, so no other
        // method of this class repositions or clears them.
        if (PartsId == ToolUtil.PART_WING)
        {
            UILabel star = UICreate.createLabel(this.gameObject, LanUtil.getValue("110107"), 108, -106, 100, 30, 20);
            star.effectStyle = UILabel.Effect.None;
            star.depth = depth + 2;



            UILabel hourse = UICreate.createLabel(this.gameObject, LanUtil.getValue("110108"), 108, -128, 100, 30, 20);
            hourse.effectStyle = UILabel.Effect.None;
            hourse.depth = depth + 2;


        }
    }

    /// <summary>
    /// Limit time for the player's own items. limitVO maps a uuid to the time it was last seen. The
    /// time passed since then is taken off limitTime and the entry is moved to now, so repeated
    /// openings do not subtract the same interval twice. For example, 7200 left and last seen 600
    /// earlier gives 6600.
    /// </summary>
    public void SetMyLimitTimeItemMsg()
    {
        limitTime.gameObject.SetActive(true);
        if (tempData.limitTime > 0)
        {
            if (tempData.uuid != null && PackListUtil.getInstance().limitVO.ContainsKey(tempData.uuid))
            {
                long currTime = TimeUtil.getNowTick() / 1000;
                tempData.limitTime = tempData.limitTime - (currTime - PackListUtil.getInstance().limitVO[tempData.uuid]);
                PackListUtil.getInstance().limitVO[tempData.uuid] = currTime;
                repeatTime = tempData.limitTime;
                // The first countdown update runs at once, then every 60 seconds, until
                // RepeatSetItemLimitTime cancels itself.
                InvokeRepeating("RepeatSetItemLimitTime", 0, 60);
            }
            else
            {
                // Without a uuid entry in limitVO there is no last-seen time to subtract, so the
                // item is shown like another player's item.
                SetOtherLimitTimeItemMsg();
            }

        }
        else
        {
            // A limit of 0 or less starts no countdown; the image switches from the score icon to
            // the requirement icon instead.
            itemImage.HideScoreIcon();
            itemImage.ShowNeedIcon();
        }
    }

    /// <summary>
    /// Only cuff and wing parts show a limit time here, and they do so without the repeating
    /// countdown. PartsId must already be set by SetData.
    /// </summary>
    public void SetOtherLimitTimeItemMsg()
    {
        if (PartsId == ToolUtil.PART_CUFF || PartsId == ToolUtil.PART_WING)
        {
            limitTime.gameObject.SetActive(true);
            if (tempData.limitTime > 0)
            {
                SetItemLimitTime(tempData.limitTime);
            }

        }
    }



    /// <summary>
    /// Shows only the largest non-zero unit: a span of 2 days and 5 hours shows just the day count.
    /// If less than a minute is left, no branch writes, so the earlier text stays until repeatTime
    /// drops to 0 or below.
    /// </summary>
    private void RepeatSetItemLimitTime()
    {
        if (repeatTime > 0)
        {

            TimeSpan timeSpan = TimeUtil.getLimitTime(repeatTime);
            if (timeSpan.Days > 0)
            {
                limitTime.text = LanUtil.getValue(string.Format(LanUtil.getValue(110088), timeSpan.Days));
            }
            else if (timeSpan.Hours > 0)
            {
               
                limitTime.text = LanUtil.getValue(string.Format(LanUtil.getValue(110089), timeSpan.Hours));
              
            }
            else if (timeSpan.Minutes > 0)
            {
                limitTime.text = LanUtil.getValue(string.Format(LanUtil.getValue(110090), timeSpan.Minutes));
               
            }
            repeatTime -= 60;
        }
        else
        {
            // Once time runs out, tempData being null only cancels the repeat. Otherwise the
            // expired text is chosen by packType before the repeat is cancelled.
            if (tempData == null)
            {
                CancelInvoke("RepeatSetItemLimitTime");

            }
            else
            {
                if (tempData.packType == 1)
                {
                    limitTime.text = LanUtil.getValue(110106);
                }
                else
                {
                    limitTime.text = LanUtil.getValue(110087);
                }
            }
            CancelInvoke("RepeatSetItemLimitTime");
        }
    }
    /**
    * 设置套装属性
    */
    protected void SetSuitData()
    {

        // A suit block is shown only when Taozhuangtype is non-zero and JieJI is at least 4. A
        // Taozhuangtype of 2 switches both the suit-name text and the attribute key to
        // "legendattr".
        if (tempData.Taozhuangtype != 0 && tempData.JieJI >= 4)
        {
            int suitCount = 0;
            bool isArmor = true;
            Dictionary<string, object> taoZhuangConfig = ItemCommand.getInstance().GetTaoZhuangConfig();
            string attrName = "attr";
            string suitName = LanUtil.getValue("110021");
            if (tempData.Taozhuangtype == 2)
            {
                suitName = LanUtil.getValue("110044");
                attrName = "legendattr";
            }
            // Index 8 is the length of an opening tag such as "[00ff00]", so the suit name goes
            // right after such a tag when the name starts with one. A name shorter than 8
            // characters makes Insert throw.
            itemNameText.text = itemNameText.text.Insert(8, suitName);
            suitName = "[ffba00]" + suitName;
            // The armor name list is keyed by JieJI. Parts 3 and 4 use the ornament list at key 4
            // instead, with a total of 3 pieces, while armor counts toward 5.
            List<object> names = JsonUtil.getMiniObject(taoZhuangConfig, "taozhuan.name.armors." + tempData.JieJI) as List<object>;

            if (tempData.part == 3 || tempData.part == 4)
            {
                names = JsonUtil.getMiniObject(taoZhuangConfig, "taozhuan.name.Ornaments.4") as List<object>;
                // Career is used as a 1-based index, so a career of 1 picks names[0]. The player's
                // career must be between 1 and the list length.
                suitName += names[PlayerData.getInstance().data.career - 1].ToString();
                suitCount = SuitManager.GetInstance().GetOrnamentCount(tempData.Taozhuangtype);
                suitName = suitName + "(" + suitCount + "/3)";
                isArmor = false;
            }
            else
            {
                suitName += names[PlayerData.getInstance().data.career - 1].ToString();
                suitCount = SuitManager.GetInstance().GetDefenseCount(tempData.Taozhuangtype, tempData.JieJI);
                suitName = suitName + "(" + suitCount + "/5)";
            }
           
            // Armor needs at least 2 worn pieces before the block shows. Ornaments need 1, because
            // !isArmor passes and suitCount > 0 then decides.
            if ((suitCount > 1 || !isArmor) && suitCount > 0)
            {
                suitLabel.gameObject.SetActive(true);
                suitLabel.transform.localPosition = new Vector2(-10, containMAXHeight);
                suitLabel.text = suitName + "[-]\n";
                // Armor tiers are 2, 3 and 5 pieces; the 2-piece tier is always listed. With
                // suitCount 3 the 2 and 3 tiers are listed but the 5-piece tier is not.
                if (isArmor)
                {
                    //2
                    Dictionary<string, object> suitConfig = JsonUtil.getMiniObject(taoZhuangConfig, "taozhuan.attr.armors." + tempData.JieJI) as Dictionary<string, object>;
                    Dictionary<string, object> suitCount2 = JsonUtil.getMiniObject(suitConfig, "2") as Dictionary<string, object>;
                    suitLabel.text += "[00ff00]" + string.Format(LanUtil.getValue(105224), "2");
                    List<object> suitValue = JsonUtil.getMiniObject(suitCount2, attrName) as List<object>;
                    for (int i = 0; i < suitValue.Count; i++)
                    {
                        List<object> value = suitValue[i] as List<object>;
                        if (i > 0)
                        {
                            // SetConfigText ends every attribute with a newline, so each attribute
                            // after the first in a tier is indented by spaces to line up under the
                            // first one, which follows the tier header.
                            suitLabel.text += "           ";
                        }
                        SetConfigText(value);
                    }
                    // The extra newline separates tiers; the last tier of each branch gets none.
                    suitLabel.text += "\n";
                    if (suitCount >= 3)
                    {
                        Dictionary<string, object> suitCount3 = JsonUtil.getMiniObject(suitConfig, "3") as Dictionary<string, object>;
                        suitLabel.text += string.Format(LanUtil.getValue(105224), "3");
                        List<object> suitValue3 = JsonUtil.getMiniObject(suitCount3, attrName) as List<object>;
                        for (int i = 0; i < suitValue3.Count; i++)
                        {
                            List<object> value = suitValue3[i] as List<object>;
                            if (i > 0)
                            {
                                suitLabel.text += "           ";
                            }
                            SetConfigText(value);
                        }
                        suitLabel.text += "\n";
                    }
                    if (suitCount >= 5)
                    {
                        Dictionary<string, object> suitCount5 = JsonUtil.getMiniObject(suitConfig, "5") as Dictionary<string, object>;
                        suitLabel.text += string.Format(LanUtil.getValue(105224), "5");
                        List<object> suitValue5 = JsonUtil.getMiniObject(suitCount5, attrName) as List<object>;
                        for (int i = 0; i < suitValue5.Count; i++)
                        {
                            List<object> value = suitValue5[i] as List<object>;
                            if (i > 0)
                            {
                                suitLabel.text += "           ";
                            }
                            SetConfigText(value);
                        }
                    }
                }
                else
                {
                    // Ornament tiers are 1, 2 and 3 pieces from one shared config, not keyed by
                    // JieJI; the 1-piece tier is always listed.
                    Dictionary<string, object> suitConfig = JsonUtil.getMiniObject(taoZhuangConfig, "taozhuan.attr.Ornaments") as Dictionary<string, object>;
                    Dictionary<string, object> suitCount1 = JsonUtil.getMiniObject(suitConfig, "1") as Dictionary<string, object>;
                    suitLabel.text += "[00ff00]" + string.Format(LanUtil.getValue(105224), "1");
                    List<object> suitValue1 = JsonUtil.getMiniObject(suitCount1, attrName) as List<object>;
                    for (int i = 0; i < suitValue1.Count; i++)
                    {
                        List<object> value = suitValue1[i] as List<object>;
                        if (i > 0)
                        {
                            suitLabel.text += "           ";
                        }
                        SetConfigText(value);
                    }
                    suitLabel.text += "\n";
                    if (suitCount >= 2)
                    {
                        Dictionary<string, object> suitCount2 = JsonUtil.getMiniObject(suitConfig, "2") as Dictionary<string, object>;
                        suitLabel.text += string.Format(LanUtil.getValue(105224), "2");
                        List<object> suitValue2 = JsonUtil.getMiniObject(suitCount2, attrName) as List<object>;
                        for (int i = 0; i < suitValue2.Count; i++)
                        {
                            List<object> value = suitValue2[i] as List<object>;
                            if (i > 0)
                            {
                                suitLabel.text += "           ";
                            }
                            SetConfigText(value);
                        }
                        suitLabel.text += "\n";
                    }
                    if (suitCount >= 3)
                    {
                        Dictionary<string, object> suitCount3 = JsonUtil.getMiniObject(suitConfig, "3") as Dictionary<string, object>;
                        suitLabel.text += string.Format(LanUtil.getValue(105224), "3");
                        List<object> suitValue3 = JsonUtil.getMiniObject(suitCount3, attrName) as List<object>;
                        for (int i = 0; i < suitValue3.Count; i++)
                        {
                            List<object> value = suitValue3[i] as List<object>;
                            if (i > 0)
                            {
                                suitLabel.text += "           ";
                            }
                            SetConfigText(value);
                        }
                    }
                        
                }
               
                // Lowers the layout cursor by the finished label height so the next section starts
                // below the suit block.
                containMAXHeight -= suitLabel.height;
            }
        }
    }

    /// <summary>
    /// Each config entry is [name, value, flag]. A flag of "1" marks a fraction shown as a
    /// percentage, so a value of 0.05 gives "+5%"; any other flag prints the raw value, so 30 gives
    /// "+30".
    /// </summary>
    private void SetConfigText(List<object> obj)
    {
        suitLabel.text += obj[0].ToString();
        if (obj[2].ToString() == "1")
        {
            suitLabel.text += ("+" + float.Parse(obj[1].ToString()) * 100 + "%");
        }
        else
        {
            suitLabel.text += ("+" + float.Parse(obj[1].ToString()));
        }
        suitLabel.text += "\n";
    }
    /// <summary>
    /// Puts the career and part labels 12 units above the bottom edge of the background. It reads
    /// height from a UISlicedSprite on bgSprite, so call it after the background has been sized to
    /// its content.
    /// </summary>
    protected void ReSetDownLine()
    {
        itemCareerLabel.transform.localPosition = new Vector2(15, -bgSprite.GetComponent<UISlicedSprite>().height + 12);
        itemPartText.transform.localPosition = new Vector2(290, -bgSprite.GetComponent<UISlicedSprite>().height + 12);
    }

    /// <summary>
    /// The special attribute block is shown only when juebanAttr exists and its maxValue is
    /// positive. A current value of 0 drops the parenthesized number, and the maximum is always
    /// added on its own line.
    /// </summary>
    protected void SetSuperData()
    {
        if (tempData.juebanAttr != null && tempData.juebanAttr.maxValue > 0)
        {
            itemSuperProText.gameObject.SetActive(true);
            itemSuperProText.transform.localPosition = new Vector2(0, containMAXHeight);
            itemSuperProText.text = LanUtil.getValue(110039) + "\n";
            if (tempData.juebanAttr.value != 0)
            {
                itemSuperProText.text = itemSuperProText.text + LanUtil.getValue(110022) + "(" + tempData.juebanAttr.value + ")[-]\n";
            }
            else
            {
                itemSuperProText.text = itemSuperProText.text + LanUtil.getValue(110022) + "[-]\n";
            }
            itemSuperProText.text = itemSuperProText.text + string.Format(LanUtil.getValue(110075), tempData.juebanAttr.maxValue) + "\n";
            containMAXHeight -= itemSuperProText.height;
        }

    }

    protected void SetExtractData()
    {
        // Wing parts and above have no extract slots, so the section is skipped before anything is
        // shown.
        if (tempData.part >= ToolUtil.PART_WING) return;

        itemExtractText.gameObject.SetActive(true);
        itemExtractText.text = LanUtil.getValue(110116) + "\n";

        itemExtractText.transform.localPosition = new Vector2(0, containMAXHeight);
        // Slots are listed in array order. A closed slot shows the closed text, an open slot with
        // an empty key shows the inlay-available text, and a filled slot shows its name and value
        // in its quality color.
        for (int i = 0; i < tempData.extractList.Length; i++)
        {
            if (tempData.extractList[i].openHole == false)//未开启
            {
                itemExtractText.text = itemExtractText.text + LanUtil.getValue(298028) + "\n";//格子未开启"\n";
            }
            else if (tempData.extractList[i].key == "")//可镶嵌
            {
                itemExtractText.text = itemExtractText.text + LanUtil.getValue(298029) + "\n";//可镶嵌"\n";
            }
            else 
            {
                // A filled slot whose vaild flag is false gets an extra localized suffix formatted
                // with the same color after its coloured name and value.
                if (tempData.extractList[i].vaild == false)
                {
                    string valueStr = "：" + tempData.extractList[i].value;
                    // showPer only appends a percent sign, so a value of 12 reads "：12%" with no
                    // scaling.
                    if (tempData.extractList[i].showPer == true)
                    {
                        valueStr = "：" + tempData.extractList[i].value + "%";
                    }
                    string text = FontConfig.makeColorStr(tempData.extractList[i].name + valueStr, ToolUtil.QuasInt[tempData.extractList[i].color]) + string.Format(LanUtil.getValue(298015), ToolUtil.QuasInt[tempData.extractList[i].color]);
                    itemExtractText.text = itemExtractText.text + text + "\n";
                }
                else
                {
                    string valueStr = "：" + tempData.extractList[i].value;
                    if (tempData.extractList[i].showPer == true)
                    {
                        valueStr = "：" + tempData.extractList[i].value + "%";
                    }
                    string text = FontConfig.makeColorStr(tempData.extractList[i].name + valueStr, ToolUtil.QuasInt[tempData.extractList[i].color]);
                    itemExtractText.text = itemExtractText.text + text + "\n";
                }
            }

        }
        // The label is resized to its new text before its height is read for the layout cursor.
        itemExtractText.MakePixelPerfect();
        if (itemExtractText.gameObject.activeSelf == true)
        {
            containMAXHeight -= itemExtractText.height;
        }
    }
    protected void SetLegendData()
    {
        // The header is appended and the label placed once either list has entries. The label is
        // only activated, and the cursor only lowered, if at least one entry has a positive value.
        if ((tempData.purpleAttr != null && tempData.purpleAttr.Count > 0) ||
             (tempData.blueAttr != null && tempData.blueAttr.Count > 0))
        {

            itemLegendText.text = itemLegendText.text + LanUtil.getValue(110023) + "\n";

            itemLegendText.transform.localPosition = new Vector2(0, containMAXHeight);
            Dictionary<string, string[]> legendAttr = TipsData.getInstance().GetlegendAttrList();
            for (int i = 0; tempData.blueAttr != null && i < tempData.blueAttr.Count; i++)
            {
                if (tempData.blueAttr[i].value > 0)
                {
                    // Keys must exist in the legend attribute table, or the dictionary lookup
                    // throws. pro[0] is the display name, and a pro[1] of "%" scales the value:
                    // 0.0534 becomes 5.3% after rounding to one decimal.
                    string[] pro = legendAttr[tempData.blueAttr[i].key];
                    if (pro[1] == "%")
                    {
                        itemLegendText.text = itemLegendText.text +  "[06B0DD]" + pro[0] + ":" + Math.Round(tempData.blueAttr[i].value * 100, 1) + "%[-]\n";
                    }
                    else
                    {
                        itemLegendText.text = itemLegendText.text + "[06B0DD]" + pro[0] + ":" + tempData.blueAttr[i].value + "[-]\n";
                    }
                    itemLegendText.gameObject.SetActive(true);
                }
            }
            // Purple entries follow the blue ones, using the same rules but a different color tag.
            for (int i = 0; tempData.purpleAttr != null && i < tempData.purpleAttr.Count; i++)
            {
                if (tempData.purpleAttr[i].value > 0)
                {
                    string[] pro = legendAttr[tempData.purpleAttr[i].key];
                    if (pro[1] == "%")
                    {
                        itemLegendText.text = itemLegendText.text + "[FF00F5]" + pro[0] + ":" + Math.Round(tempData.purpleAttr[i].value * 100, 1) + "%[-]\n";
                    }
                    else
                    {
                        itemLegendText.text = itemLegendText.text + "[FF00F5]" + pro[0] + ":" + tempData.purpleAttr[i].value + "[-]\n";
                    }
                    itemLegendText.gameObject.SetActive(true);
                }
            }
            itemLegendText.MakePixelPerfect();
            if (itemLegendText.gameObject.activeSelf == true)
            {
                containMAXHeight -= itemLegendText.height;
            }
        }
    }
    protected void SetProDataMax()
    {
      
    }
    /// <summary>
    /// Appends lines under the header set in SetData, so SetData must run first. Defence and health
    /// show the strengthening bonus in parentheses when it is positive, for example value 120 with
    /// bonus 15 reads "120(…+15)".
    /// </summary>
    protected void SetProDataCurrent()
    {
        if (tempData.defence > 0)//物理防御
        {
            if (tempData.Intensify != null && tempData.Intensify.Curdefense > 0)
            {
                itemProText.text +=HtmlUtil.Color(IntensifyUtil.switchProStringToName("defence") + "：", "00ff00") + tempData.defence.ToString();
                itemProText.text += "(" + LanUtil.getValue(110019) + "+" + tempData.Intensify.Curdefense + ")\n";
            }
            else
            {
                itemProText.text +=HtmlUtil.Color( IntensifyUtil.switchProStringToName("defence") + "：", "00ff00") + tempData.defence + "\n";
            }
        }
        // Attack speed is shown as a raw value with no strengthening bonus.
        if (tempData.attackSpeed > 0)//物理攻击速度
        {
            itemProText.text += LanUtil.getValue(110020) + tempData.attackSpeed + "\n";
        }

        if (tempData.hp > 0)//生命
        {
            if (tempData.Intensify != null && tempData.Intensify.Curhp > 0)
            {
                itemProText.text += HtmlUtil.Color(IntensifyUtil.switchProStringToName("health") + "：", "00ff00") + tempData.hp.ToString();
                itemProText.text += "(" + LanUtil.getValue(110019) + "+" + tempData.Intensify.Curhp + ")\n";
            }
            else
            {
                itemProText.text +=HtmlUtil.Color(IntensifyUtil.switchProStringToName("health") + "：", "00ff00") + tempData.hp + "\n";
            }

        }
        if (tempData.Intensify != null)
        {
            // Only the two ring parts get separate lines for the strengthening attack and defense
            // bonuses. A ring with defence above 0 and a defense bonus therefore shows that bonus
            // twice.
            if (tempData.part == ToolUtil.PART_RING1 || tempData.part == ToolUtil.PART_RING2)
            {
                if (tempData.Intensify.Curattack > 0)
                {
                    itemProText.text += LanUtil.getValue("110111") + "+" + tempData.Intensify.Curattack + "\n";
                }
                if (tempData.Intensify.Curdefense > 0)
                {
                    itemProText.text += LanUtil.getValue("110112") + "+" + tempData.Intensify.Curdefense + "\n";
                }
            }
        }
    }

    /// <summary>
    /// Wash attributes are looked up by PartsId, so SetData must run first. Entries are read with
    /// keys 1 through Count, so the list is expected to hold them under those keys.
    /// </summary>
    protected void SetXiLianData()
    {

        EquipPartWashVO wasvo = EquipWashData.EquipWashlist[PartsId];
        if (wasvo != null && wasvo.EquipWashlist.Count > 0)
        {
            itemWashLabel.gameObject.SetActive(true);
            itemWashLabel.transform.localPosition = new Vector2(0, containMAXHeight);

            itemWashLabel.text = itemWashLabel.text + LanUtil.getValue(110040) + "\n";
            for (int i=1;i<=wasvo.EquipWashlist.Count;i++)
            {
                EquipWashVO washvo = wasvo.EquipWashlist[i];
                string shuxing = JsonUtil.getString(ConfigManager.getInstance().getMiniJson("AttributeName") as Dictionary<string, object>,wasvo.EquipWashlist[i].attribute_name+".name");
                string colorStr = "";
                // Colors 1 to 5 map to fixed color tags; any other value leaves colorStr empty, so
                // the text keeps the label's default color.
                if (washvo.color == 1)
                {
                    colorStr = "[ffffff]";
                }
                else if (washvo.color == 2)
                {
                    colorStr = "[00a5ff]";
                }
                else if (washvo.color == 3)
                {
                    colorStr = "[ff00f5]";
                }
                else if (washvo.color == 4)
                {
                    colorStr = "[ff7800]";
                }
                else if (washvo.color == 5)
                {
                    colorStr = "[ff1400]";
                }
                string ss = "";
                // Percentage attributes are multiplied by 100 and shown with one decimal: 0.035
                // gives "+3.5%". Attack speed keeps one decimal without scaling, and all others
                // are rounded to a whole number by the N0 format.
                if (JsonUtil.getString(ConfigManager.getInstance().getMiniJson("AttributeName") as Dictionary<string, object>, washvo.attribute_name + ".isPercentage") == "true")
                {
                    ss = string.Format("{0}{1}+{2}%[-]", colorStr, shuxing, string.Format("{0:N1}", (washvo.currPro * 100f)));
                }
                else
                {
                    if (washvo.attribute_name == "attackSpeed")
                    {
                        ss = string.Format("{0}{1}+{2}[-]", colorStr, shuxing, string.Format("{0:N1}", (washvo.currPro)));
                    }
                    else
                    {
                        ss = string.Format("{0}{1}+{2}[-]", colorStr, shuxing, string.Format("{0:N0}", (washvo.currPro)));
                    }
                }
                itemWashLabel.text += ss + "\n";
            }

       


            containMAXHeight -= itemWashLabel.height;
        }
    }

    /// <summary>
    /// attrMes is [name, value]. A zero value returns an empty string. Crit and avoid are fractions
    /// shown as percentages, so 0.05 gives "5%"; attack, health, defense and violent print the
    /// value's raw string. Any other name also returns an empty string.
    /// </summary>
    protected string GetXiangQianShuXing_Name(List<object> attrMes)
    {

        string temp = "";
        float valueProValue = float.Parse(attrMes[1].ToString());
        if (valueProValue != 0)
        {
            string valueProName = attrMes[0].ToString();
            if (valueProName == "attack")//攻击
            {
                temp += LanUtil.getValue(110078) + attrMes[1].ToString() + "\n";
            }
            else if (valueProName == "health")//生命
            {
                temp += LanUtil.getValue(110079) + attrMes[1].ToString() + "\n";
            }
            else if (valueProName == "defense")//防御
            {
                temp += LanUtil.getValue(110080) + attrMes[1].ToString() + "\n";
            }
            else if (valueProName == "violent")//破坏
            {
                temp += LanUtil.getValue(110081) + attrMes[1].ToString() + "\n";
            }
            else if (valueProName == "crit")//暴击
            {
                temp += LanUtil.getValue(110082) + valueProValue * 100 + "%\n";
            }
            else if (valueProName == "avoid")//抵挡
            {
                temp += LanUtil.getValue(110083) + valueProValue * 100 + "%\n";
            }
        }
        return temp;
    }

    protected void SetInlayData()
    {

        // Slot count depends on JieJI: below 7 there are 3 slots, otherwise 4. The fourth slot
        // also gets the extra badge added at i == 3.
        itemInlayLabel.transform.localPosition = new Vector2(0, containMAXHeight);
        itemInlayLabel.text = LanUtil.getValue(110041);
        int start = -33;

        int hunt = 0;
        if (tempData.JieJI < 7)
        {
            hunt = 3;
        }
        else
        {
            hunt = 4;
        }
        for (int i = 0; i < hunt; i++)
        {

            // Each slot marker is a 20×20 sprite turned 45 degrees. Its child labels reset their
            // world rotation to 0 so the text is not tilted.
            UISprite yi = UICreate.createUISprite(itemInlayLabel.gameObject, "bsd", 14, start);
            yi.SetDimensions(20, 20);
            yi.transform.eulerAngles = new Vector3(0, 0, 45);
            UILabel xiangqian;
            if (tempData.jewel_list.Count < 0)//可镶嵌
            {
                xiangqian = UICreate.createLabel(yi.gameObject, LanUtil.getValue(110084) + "\n", 16, -8, 100, 30, 18);
            }
            else
            {
                // Slots past the number of set gems show the inlay-available text; the first
                // jewel_list.Count slots show the gem at the same index.
                if (tempData.jewel_list.Count < i + 1)//可镶嵌
                {
                    xiangqian = UICreate.createLabel(yi.gameObject, LanUtil.getValue(110084) + "\n", 16, -8, 100, 30, 18);
                    xiangqian.pivot = UIWidget.Pivot.Left;
                    xiangqian.transform.localPosition = new Vector2(19, -3);
                    xiangqian.transform.eulerAngles = new Vector3(0, 0, 0);
                }
                else
                {
                    int indexs = i;
                    if (i >= tempData.jewel_list.Count)
                    {
                        indexs = tempData.jewel_list.Count - 1;
                    }

                    // Characters 1 and 2 of the gem id choose the icon. An id of 10105 gives "01",
                    // which is 1, so it uses "hs"; 21203 gives "12", so it uses "ls". The id needs
                    // at least three characters, the second and third numeric.
                    int xz = int.Parse(tempData.jewel_list[indexs].id.ToString().Substring(1, 2));
                    UISprite gemIcon;
                    if (xz == 1)//大宝石
                    {
                        gemIcon = UICreate.createUISprite(yi.gameObject, "hs", 0, 0);
                    }
                    else//小宝石
                    {
                        gemIcon = UICreate.createUISprite(yi.gameObject, "ls", 0, 0);
                    }
                    gemIcon.SetDimensions(12, 12);

                    // The gem's name is followed by one line per property, built by
                    // GetXiangQianShuXing_Name, which skips zero values.
                    ToolVO tool = MoreUtil.getVoById(tempData.jewel_list[indexs].id.ToString());
                    xiangqian = UICreate.createLabel(yi.gameObject, "[00C8F0]" + tool.name + "[-]\n", 16, -8, 100, 30, 18);
                    for (int j = 0; j < tool.proList.Count; j++)
                    {
                        List<object> attrMes = tool.proList[j] as List<object>;
                        xiangqian.text += GetXiangQianShuXing_Name(attrMes);
                    }
                    xiangqian.pivot = UIWidget.Pivot.TopLeft;
                    xiangqian.transform.localPosition = new Vector2(19, -3);
                    xiangqian.transform.eulerAngles = new Vector3(0, 0, 0);
                }

            }

            // Only reached when there are 4 slots. The badge is placed just right of the label
            // using its current width.
            if (i == 3)
            {
                UISprite shuxingBg = UICreate.createUISprite(xiangqian.gameObject, "vip", xiangqian.width + 20, -8);
                shuxingBg.SetDimensions(30, 24);

                UISprite tx = UICreate.createUISprite(shuxingBg.gameObject, "VIP_txt5", 24, 0);
                tx.SetDimensions(18, 22);
            }


            // Each slot lowers the layout cursor by its label height. It also moves the next
            // marker down by that height less 10, starting from -33 inside the inlay label.
            containMAXHeight -= xiangqian.height;
            start = start - xiangqian.height + 10;
        };


    }

  
  
}
