/*
 * Renders one row of the activity list. createChildren builds the background, icon and label
 * widgets once, and setData fills them for an ActivityListVO from the activity's config entry,
 * keyed by the VO's index. The whole activity config is fetched once per cell in createChildren
 * and reused by every later setData call. Clicking a bound row records its index in
 * ActivityWindow.activityId and broadcasts it as a clickActivityList notification. showLightBg
 * swaps the background sprite to mark the selected row, and the first row bound after
 * ActivityUtil.isFirstOpen is set can claim the window's default selection.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class ActivityListCell : DragListCell
{
    private UILabel stateText;
    private UILabel openText;
    private UILabel openDayText;
    private UILabel conditionText;
    private UILabel conditionsText;
    private UILabel timesText;
    private UISprite bgImage;
    private UISlicedSprite actImage;

    private ActivityListVO vo;

    /// <summary>
    /// Loaded once in createChildren; setData looks up each row's entry in it by the VO index as a
    /// string key.
    /// </summary>
    private Dictionary<string, object> config;//所有活动配置表

    private Dictionary<string, object> currConfig;//当前活动配置表

    /// <summary>
    /// Lists of time entries from the current config; each entry is itself a list, read with dotted
    /// keys such as "0.1" meaning entry 0, element 1.
    /// </summary>
    private List<object> startTime;
    private List<object> endTime;
    private List<object> condition;
    private UIAtlas _uiAtlas;

    public override void clean()
    {
        base.clean();

        if (actImage != null) actImage = null;
    }

    protected override void createChildren()
    {
        // The click handler is assigned before base.createChildren runs.
        onClick = onAllClick;
        base.createChildren();
        config = ActivityConfig.getConfig();
           bgImage = UICreate.createUISprite(gameObject, "defaultBaseboard6", 184, -45);
        bgImage.SetDimensions(424, 100);
        bgImage.type = UISprite.Type.Sliced;
        bgImage.depth = 0;

        stateText = UICreate.createLabel(gameObject, "", 321, -65, 100, 30, 20);
        stateText.name = "stateText";
        stateText.pivot = UIWidget.Pivot.TopLeft;
        stateText.depth = 2;

        openText = UICreate.createLabel(gameObject, "", 140, -5, 100, 30, 20);
        openText.name = "openText";
        openText.pivot = UIWidget.Pivot.TopLeft;
        openText.transform.localPosition = new Vector3(100, -5, 0);
        openText.effectStyle = UILabel.Effect.None;

        openDayText = UICreate.createLabel(gameObject, "", 210, -5, 100, 30, 20);
        openDayText.name = "openDayText";
        openDayText.pivot = UIWidget.Pivot.TopLeft;
        openDayText.multiLine = true;
        openDayText.effectStyle = UILabel.Effect.None;

        conditionText = UICreate.createLabel(gameObject, "", 100, -53, 100, 30, 20);
        conditionText.name = "conditionText";
        conditionText.pivot = UIWidget.Pivot.Left;
        conditionText.effectStyle = UILabel.Effect.None;

        conditionsText = UICreate.createLabel(gameObject, "", 180, -45, 100, 30, 20);
        conditionsText.name = "conditionsText";
        conditionsText.pivot = UIWidget.Pivot.TopLeft;
        conditionsText.transform.localPosition = new Vector3(188, -43, 0);
        conditionsText.multiLine = false;
        conditionsText.effectStyle = UILabel.Effect.None;

        timesText = UICreate.createLabel(gameObject, "", 100, -75, 100, 30, 20);
        timesText.name = "timesText";
        timesText.pivot = UIWidget.Pivot.Left;
        timesText.effectStyle = UILabel.Effect.None;

        actImage = NGUITools.AddWidget<UISlicedSprite>(gameObject);
        actImage.name = "actImage";
        actImage.transform.localScale = Vector3.one;
        // The icon's real atlas is chosen per sprite in setData, which reassigns this.
        actImage.atlas = _uiAtlas;
        actImage.transform.localPosition = new Vector3(29, -45, 0);
        actImage.SetDimensions(76, 74);
    }

    void onAllClick(GameObject gameObject)
    {
        AudioUtil.playClickBtnSound();
        if (vo == null) return;

        // Stored before notifying, so listeners that read ActivityWindow.activityId see the
        // clicked row.
        ActivityWindow.activityId = index;
        AppFacade.getInstance().SendNotification("clickActivityList", index);
    }

    protected override void setData(System.Object v)
    {
        vo = v as ActivityListVO;
        // vo is dereferenced without a null check, so setData needs an ActivityListVO whose index
        // has an entry in the config.
        currConfig = JsonUtil.getMiniObject(config, vo.index.ToString()) as Dictionary<string, object>;
        // The sprite name is "icon_" plus the activity id, so id 42 gives "icon_42"; one id is
        // overridden just below with a fixed sprite.
        actImage.spriteName = "icon_" + JsonUtil.getInt(currConfig, "activity_id");
        
        if (JsonUtil.getInt(currConfig,"activity_id") == 100000038)
        {
            actImage.spriteName = "icon_bosssystem";
        }

        // Atlases are searched in the order atlas, atlas2, atlas3; if none holds the sprite,
        // _uiAtlas keeps whatever atlas the previous binding of this cell found.
        if (MyUISettings.atlas.GetSprite(actImage.spriteName) != null) _uiAtlas = MyUISettings.atlas;
        else if (MyUISettings.atlas2.GetSprite(actImage.spriteName) != null) _uiAtlas = MyUISettings.atlas2;
        else if (MyUISettings.atlas3.GetSprite(actImage.spriteName) != null) _uiAtlas = MyUISettings.atlas3;
        actImage.atlas = _uiAtlas;

        // States 0 and 1 share red text, 2 is green and 3 is gray; any other state leaves the
        // label text and color from the previous binding of this cell.
        if (vo.state == 1 || vo.state == 0)
        {
            this.stateText.text = LanUtil.getValue(110231);
            this.stateText.color = Color.red;

            if (JsonUtil.getInt(currConfig, "activity_id") == 100000031)
            {
                this.stateText.text = LanUtil.getValue(110232);
                this.stateText.transform.localPosition = new Vector3(289, -55, 0);
            }
        }
        else if (vo.state == 2)
        {
            this.stateText.text = LanUtil.getValue(110233);
            this.stateText.color = Color.green;
        }
        else if (vo.state == 3)
        {
            this.stateText.text = LanUtil.getValue(110234);
            this.stateText.color = Color.gray;


			if (JsonUtil.getInt(currConfig, "activity_id") == 100000031)
			{
				this.stateText.text = LanUtil.getValue(110232);
				this.stateText.transform.localPosition = new Vector3(289, -55, 0);
			}
        }

        // openText starts from text 101113, and type 1 appends text 101104 to it.
        this.openText.text = LanUtil.getValue("101113");
        this.openDayText.text = "";

        startTime = JsonUtil.getMiniObject(currConfig, "start_time") as List<object>;
        endTime = JsonUtil.getMiniObject(currConfig, "end_time") as List<object>;
		// Type 1 writes one "hour:minute-hour:minute" line per start_time entry and pairs entry i
		// with end_time entry i, so end_time needs at least as many entries; start [[9,0]] with
		// end [[10,30]] gives "9:" + secondFill(0) + "-10:" + secondFill(30).
		if (JsonUtil.getInt(currConfig, "activityType") == 1)
		{
            this.openDayText.transform.localPosition = new Vector3(228, -5, 0);
            this.openText.text += LanUtil.getValue("101104");
            for (int i = 0; i < startTime.Count; i++)
            {
                this.openDayText.text += JsonUtil.getInt(startTime, i + ".0") + ":" + TimeTransform.getInstance().secondFill(JsonUtil.getInt(startTime, i + ".1")) + "-" + JsonUtil.getInt(endTime, i + ".0") + ":" + TimeTransform.getInstance().secondFill(JsonUtil.getInt(endTime, i + ".1")) + "\n";
			}
		}
		else if(JsonUtil.getInt(currConfig,"activityType") == 2)
		{
            // Type 2 entries start with a day number followed by hour and minute, so the days of
            // all entries are joined with "、" and only entry 0 supplies the time range on the
            // second line.
            this.openDayText.transform.localPosition = new Vector3(187, -5, 0);
            this.openDayText.text += LanUtil.getValue("101112");
            for (int i = 0; i < startTime.Count; i++)
            {
                this.openDayText.text += ActivityUtil.switchNumToDay(JsonUtil.getInt(startTime, i + ".0"));
                if (i != (startTime.Count - 1)) this.openDayText.text += "、";
            }
            this.openDayText.text += "\n" + JsonUtil.getInt(startTime, 0 + ".1") + ":" + TimeTransform.getInstance().secondFill(JsonUtil.getInt(startTime, 0 + ".2")) + "-" + JsonUtil.getInt(endTime, 0 + ".1") + ":" + TimeTransform.getInstance().secondFill(JsonUtil.getInt(endTime, 0 + ".2"));
        }
        else
        {
            // Any other type shows a preformatted openDayText string taken straight from the
            // config.
            this.openDayText.transform.localPosition = new Vector3(187, -5, 0);
            this.openDayText.text = JsonUtil.getString(currConfig, "openDayText");
        }

        this.conditionText.text = LanUtil.getValue("101114");
        this.conditionsText.text = "";

        condition = JsonUtil.getMiniObject(currConfig, "condition") as List<object>;
        // Only the first condition is shown, and its minimum fills the format string returned by
        // switchConditionToString.
        Dictionary<string, object> dicCondition = JsonUtil.getMiniObject(condition, "0") as Dictionary<string, object>;
        string conditionValue = JsonUtil.getString(dicCondition, "type");
        int minimum = JsonUtil.getInt(dicCondition, "minimum");
        int maximum = JsonUtil.getInt(dicCondition, "maximum");
        string textColor = "ffffff";
        // The NGUI color tag turns red when switchConditionEnough reports the condition unmet;
        // otherwise it stays white.
        if (!ActivityUtil.switchConditionEnough(conditionValue, minimum, maximum))
        {
            textColor = "ff0000";
        }
        this.conditionsText.text = this.conditionsText.text + "[" + textColor + "]" + string.Format(ActivityUtil.switchConditionToString(conditionValue), minimum.ToString()) + "[-]";

        // A non-positive finish_times becomes localized text 101119 instead of a number, and the
        // comparisons below use that text to tell the two cases apart.
        string finish_times = Convert.ToInt32(currConfig["finish_times"]) <= 0 ? LanUtil.getValue(101119) : currConfig["finish_times"].ToString();
        // With currTimes -1 the numerator is finish_times itself, otherwise currTimes; the
        // denominator adds vip_time, so finish_times 3, vip_time 2 and currTimes 1 give "1/5".
        if (this.vo.currTimes == -1)
        {
            if (finish_times != LanUtil.getValue(101119))
                this.timesText.text = LanUtil.getValue("101115") + finish_times + "/" + (Convert.ToInt32(finish_times) + this.vo.vip_time);
        }
        else
        {
            if (finish_times != LanUtil.getValue(101119))
                this.timesText.text = LanUtil.getValue("101115") + this.vo.currTimes + "/" + (Convert.ToInt32(finish_times) + this.vo.vip_time);
        }
        if (finish_times == LanUtil.getValue(101119)) this.timesText.text = LanUtil.getValue("101115") + finish_times;
        // The first row bound after isFirstOpen is set clears the flag, and takes the default
        // selection only if activityId still holds 99999999.
        if (ActivityUtil.isFirstOpen)
        {
            ActivityUtil.isFirstOpen = false;
            if (ActivityWindow.activityId == 99999999)
            {
                ActivityWindow.activityId = index;
            }
        }

        // Applied last, so for this id it overrides the openText set earlier.
        if (JsonUtil.getInt(currConfig, "activity_id") == 100000031)
        {
            openText.text = LanUtil.getValue(110235);
            openDayText.transform.localPosition = new Vector3(265, -5, 0);
        }
    }

    public int index
    {
        get
        {
            // Returns 0 when no VO is bound; onAllClick never sends that value because it returns
            // early without a VO.
            if (vo != null)
            {
                return vo.index;
            }
            else
            {
                return 0;
            }
        }
    }

    /// <summary>
    /// Switches between the highlight frame and the default baseboard that createChildren set.
    /// </summary>
    public void showLightBg(bool show)
    {
        bgImage.spriteName = show ? "frame_xuanzhong" : "defaultBaseboard6";
    }
}
