/*
 * Draws one cell in the reply list: a date, a title and a status label for one customer service
 * record. setData fills the labels from the record. The first cell filled while nothing is
 * selected becomes ReplyPanel's current selection. Clicking a cell makes it the current selection
 * and asks ReplyPanel to show its record.
 */
using AssemblyCSharp;
using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// 反馈面板条目
/// </summary>
public class FeedBackItem : DragListCell
{
    private UISprite bg;
    private UISprite titleBg;
    private UILabel timeLabel;
    private UILabel titleLabel;
    private UILabel typeLabel;

    private UIDragPanelContents uidPanel;
    /// <summary>
    /// The record this cell shows. Both the click handler and ReplyPanel read it.
    /// </summary>
    public Proto.ProtoCustomerSVCRecord vo;

    protected override void createChildren()
    {
        // The handler is assigned before base.createChildren runs.
        this.onClick = this.OnThisClick;
        base.createChildren();
        // An empty record is created up front, so a click before setData still passes a non-null
        // record.
        vo = new Proto.ProtoCustomerSVCRecord();

        if (this.bg == null)
        {
            this.bg = UICreate.createUISprite(this.gameObject, "defaultBaseboard6", 0.0f, 0.0f, null,
                null);
            this.bg.SetDimensions(251, 134);
            this.bg.name = "bg";
        }
        if (this.titleBg == null)
        {
            this.titleBg = UICreate.createUISprite(this.gameObject, "titleBg4", 0.0f, 40f, null, null);
            this.titleBg.SetDimensions(250, 33);
            this.titleBg.depth = 1;
            this.titleBg.name = "TitleBg";
        }

       
        
        if (this.timeLabel == null)
        {
            // Shows today's date until setData replaces it with the record's formatted send time.
            this.timeLabel = UICreate.createLabel(this.gameObject,DateTime.Today.ToShortDateString(), -100, 40, 100, 30, 20);
            this.timeLabel.pivot = UIWidget.Pivot.Left;
            this.timeLabel.name = "timeLabel";
            this.timeLabel.depth = 3;
        }
        if (this.titleLabel == null)
        {
            this.titleLabel = UICreate.createBlackLabel(this.gameObject, "", -112, 12, 100, 30, 20);
            this.titleLabel.pivot = UIWidget.Pivot.TopLeft;
            this.titleLabel.name = "titleLabel";
            // With a fixed width of 230 and ResizeHeight, a long title wraps onto more lines
            // downward instead of being cut off.
            this.titleLabel.overflowMethod = UILabel.Overflow.ResizeHeight;
            this.titleLabel.SetDimensions(230, 10);
            this.titleLabel.depth = 3;
        }
        if (this.typeLabel == null)
        {
            this.typeLabel = UICreate.createBlackLabel(this.gameObject, LanUtil.getValue(106688), -112, -40, 100, 30, 20);
            this.typeLabel.name = "typeLabel";
            this.typeLabel.depth = 3;
        }
    }

        /// <summary>
        /// The cell becomes ReplyPanel's selection, and its record is shown in the detail view.
        /// </summary>
        private void OnThisClick(GameObject go)
        {
            Hashtable ht = new Hashtable();
            ht["type"] = vo.record_type;
            ht["content"] = vo.content;
            ht["reply"] = vo.replay_content;
            ht["isReply"] = vo.record_status;
            ht["id"] = vo.record_id;
            ReplyPanel.instance.currentSelect = this;
            ReplyPanel.instance.ReadData(ReplyPanel.instance.currentSelect.vo);
        }
        
    protected override void setData(object data)
    {
        vo = data as Proto.ProtoCustomerSVCRecord;
        // Only the first cell filled while nothing is selected gets auto-selected. This lets the
        // panel show a record without the player clicking.
        if (ReplyPanel.instance.currentSelect == null)
        {
            ReplyPanel.instance.currentSelect = this;
            ReplyPanel.instance.ReadData(ReplyPanel.instance.currentSelect.vo);
        }
        this.timeLabel.text = TimeTransform.GetNoralTime(vo.send_tick.ToString());
        this.titleLabel.text = LanUtil.getValue(106690) + vo.title;
        // A status of 1 uses the same text the label starts with. Any other status uses the
        // alternate text.
        this.typeLabel.text = vo.record_status ==1? LanUtil.getValue(106688) : LanUtil.getValue(106689);
    }

}
