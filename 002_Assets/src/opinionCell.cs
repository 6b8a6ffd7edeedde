/*
 * Renders one feedback entry in a draggable list with a background tab, a title label, a time
 * label and a read-state envelope icon. setData binds a msg.FeedBackReply, picks the icon from its
 * readFlag and formats its id as a local date-time. Clicking the cell makes it the one highlighted
 * cell tracked in MailManager._opinionCell, marks the matching reply as read and sends
 * notifications for the detail view and the read request. createChildren must run before setData,
 * because initData writes to the sprites and labels it builds.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;
public class opinionCell : DragListCell
{
    private UILabel indexLabel;
    private UILabel nameLabel;
    private UILabel TimeLabel;
    private UISprite boadSprite;
	private object data;

    private CheckBox Tochesee;
    private UISprite stateSprite;
	public msg.FeedBackReply opiniondata;
    /// <summary>
    /// Cached when the cell is constructed; it is the same singleton that the other methods fetch
    /// through GetInstance.
    /// </summary>
    MailManager MM = MailManager.GetInstance();
	protected override void createChildren()
	{
		this.transform.localScale =Vector3.one;
		this.onClick = this.onAllClick;
		base.createChildren();
        boadSprite = UICreate.createUISprite(this.gameObject, "tab2_1", 0, 0);
        boadSprite.SetDimensions(350, 69);
		boadSprite.depth =1;
		boadSprite.name = "itemBg";
		nameLabel = UICreate.createLabelType(this.gameObject, LanUtil.getValue(271011), 101020, -78, 16,(int)UILabel.Overflow.ClampContent,1,20);  
		nameLabel.pivot = UILabel.Pivot.Left;
		nameLabel.name = "nameLabel";
		nameLabel.depth = 2;
		nameLabel.transform.localPosition= new Vector3(-78, 16,0);

		TimeLabel = UICreate.createLabelType(this.gameObject, "", 101020, -78, -10,(int)UILabel.Overflow.ClampContent,1,20);  
		TimeLabel.pivot = UILabel.Pivot.Left;
		TimeLabel.name = "TimeLabel";
		TimeLabel.depth = 2; 

		stateSprite = UICreate.createUISprite(this.gameObject,"icon_youjian1", -116, 0);
		stateSprite.depth =2;

    }
	/// <summary>
	/// Keeps MailManager.operationlist in step with the checkbox, keyed by the checkbox's
	/// GameObject name; the Contains checks stop duplicates on select and skip names that are
	/// absent on deselect.
	/// </summary>
	private void onBoxHander(GameObject go) {
        CheckBox checkBox = go.GetComponent<CheckBox>();
        if (checkBox.Selected) {
            if (!MailManager.GetInstance().operationlist.Contains(checkBox.name)) {
                MailManager.GetInstance().operationlist.Add(checkBox.name);
            }
        }else {
            if (MailManager.GetInstance().operationlist.Contains(checkBox.name)) {
                MailManager.GetInstance().operationlist.Remove(checkBox.name);
            }
        }
    }

    public void onAllClick(GameObject go)
	{
		// Clicking the cell that is already selected does nothing, so the read marking and
		// notifications fire only when the selection changes.
		if (MailManager.GetInstance()._opinionCell != this)
		{
			if (MailManager.GetInstance()._opinionCell != null)
			{
				MailManager.GetInstance()._opinionCell.Selected(false);
			}
			MailManager.GetInstance()._opinionCell = this;
            MailManager.GetInstance()._opinionCell.Selected(true);
            // SelectFeed is set before the notifications below are sent, so their handlers see the
            // new selection.
            MM.SelectFeed = opiniondata.id;

            for (int i = 0; i< MM._FeedBackReplyList.Count; i++)
            {
                if (MM._FeedBackReplyList[i].id == MM.SelectFeed)
                {
                    // Every entry with this id is marked, not only the first match.
                    MM._FeedBackReplyList[i].readFlag = 1;
                }
            }

            if (stateSprite.spriteName == "icon_youjian1")
            {
                stateSprite.spriteName = "icon_youjian2";
            }
            // opinionMediator handles "rFeedDetailInfo" by redrawing the detail, and "readFeed" is
            // one of the names opinionCommand passes on to the proxy.
            AppFacade.getInstance().SendNotification("rFeedDetailInfo");
            AppFacade.getInstance().SendNotification("readFeed");
        }
	}

	 protected override void setData(object v)
	{
		data = v;
		this.initData();
	}

	private void initData()
	{
        opiniondata = data as msg.FeedBackReply;
        if (opiniondata.readFlag == 0)
        {
            stateSprite.spriteName = "icon_youjian1";
        }
        else
        {
            stateSprite.spriteName = "icon_youjian2";
        }

        DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
        // Appending seven zeros multiplies the id by 10,000,000, which turns a count of seconds
        // into 100 ns TimeSpan ticks; for example, id 90 becomes 900000000 ticks, 90 seconds after
        // the local-time epoch.
        long ticks = long.Parse(opiniondata.id + "0000000");
        TimeSpan toNow = new TimeSpan(ticks);
        DateTime targetDt = startTime.Add(toNow);
        TimeLabel.text = targetDt.ToString("yyyy-MM-dd　HH:mm");
        // Every newly bound cell starts unhighlighted; onAllClick applies the highlight.
        Selected(false);
	}
	public void Selected(bool isSelected)
	{
		boadSprite.spriteName = isSelected ? "tab2_2" : "tab2_1";
	}

	public override void clean()
	{
		if (boadSprite != null)
		{
			boadSprite = null;
		}
		base.clean();
    }
}
