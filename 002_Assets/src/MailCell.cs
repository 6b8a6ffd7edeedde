/*
 * Draws one mail row in a drag list and keeps it in step with MailManager. setData hands a
 * msg.Email to initData, which fills the title, time, read icon and attachment icon and clears
 * both the highlight and the checkbox. Ticking the checkbox adds or removes the mail's uuid in
 * MailManager's operationlist and sends r_updatabtn. Clicking the row makes it MailManager's
 * _MailCell, releases the previous row and, for unread mail, asks the server for the mail's
 * detail.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using AssemblyCSharp;

public class MailCell : DragListCell
{

    private UILabel indexLabel;
    private UILabel nameLabel;
    private UILabel TimeLabel;
    private UISprite boadSprite;
    /// <summary>
    /// Raw value from setData, which initData reads as a msg.Email.
    /// </summary>
    private object data;
    /// <summary>
    /// Its GameObject name is set to the mail's uuid in initData, and that name is the key stored
    /// in operationlist.
    /// </summary>
    private CheckBox Tochesee;
    private UIAtlasImage EnclosureSprite;
    private UISprite stateSprite;
    public msg.Email Emaildata;
    /// <summary>
    /// onClick is assigned before base.createChildren runs; the row is a 344 by 72 board with
    /// labels, checkbox and icons placed at fixed offsets.
    /// </summary>
    protected override void createChildren()
    {
        transform.localScale = Vector3.one;
        onClick = onAllClick;
        base.createChildren();
        //总背景
        boadSprite = UICreate.createUISprite(gameObject, "board3_1", 0, 0);
        boadSprite.SetDimensions(344, 72);
        boadSprite.depth = 0;
        boadSprite.name = "itemBg";
        //名称
        nameLabel = UICreate.createLabelType(gameObject, "", 124022,-68, 16, 1, 1,20);
        nameLabel.pivot = UIWidget.Pivot.Left;
        nameLabel.name = "nameLabel";
        nameLabel.depth = 2;
        //时间
        TimeLabel = UICreate.createLabelType(gameObject, "", 127018, -68,-10, 1, 1, 20);
        TimeLabel.pivot = UIWidget.Pivot.Left;
        TimeLabel.name = "TimeLabel";
        TimeLabel.depth = 2;

        Tochesee = UICreate.createCheckBox(gameObject, " ", 150, 0);
        Tochesee.onClick = onBoxHander;

        //附件
        EnclosureSprite = UICreate.createUIAtlasImage(gameObject, UrlManager.ModuleAtlasPath("mail", "icon_libao"), 140, 0, 44, 48);
        EnclosureSprite.setDepth(2);
        //状态
        stateSprite = UICreate.createUISprite(gameObject, "icon_youjian1", -130, 0);
        stateSprite.depth = 1;
        
    }
    /// <summary>
    /// Uses the box's name, which is the mail uuid, as the key; the Contains checks keep duplicates
    /// out of operationlist and make removing an absent uuid do nothing.
    /// </summary>
    void onBoxHander(GameObject go)
    {
        CheckBox box=go.GetComponent<CheckBox>();
        if (box.Selected)
        {
            if (!MailManager.GetInstance().operationlist.Contains(box.name))
            {
                MailManager.GetInstance().operationlist.Add(box.name);
            }
        }
        else
        {
            if (MailManager.GetInstance().operationlist.Contains(box.name))
            {
                MailManager.GetInstance().operationlist.Remove(box.name);
            }
        }
        AppFacade.getInstance().SendNotification("r_updatabtn");
        
    }
    /// <summary>
    /// Does nothing when this row is already current. Otherwise the previous row loses its
    /// highlight, and if its checkbox is not ticked, ToSelected(false) also drops its uuid from
    /// operationlist; then this row takes over and the detail view is told to refresh.
    /// </summary>
    public void onAllClick(GameObject go)
    {
        if (MailManager.GetInstance()._MailCell != this)
        {
            if (MailManager.GetInstance()._MailCell != null)
            {
                MailManager.GetInstance()._MailCell.Selected(false);
                if (!MailManager.GetInstance()._MailCell.Tochesee.Selected)
                {
                    MailManager.GetInstance()._MailCell.ToSelected(false);
                }
                
            }
            MailManager.GetInstance()._MailCell = this;
            stateSprite.spriteName = "icon_youjian2";            
            MailManager.GetInstance()._MailCell.Selected(true);
            AppFacade.getInstance().SendNotification("rMailDetailInfo");

            // State 0 means unread. The cached mail from GetEmailbyuuid is set to 1 only when it
            // carries a uuid, and sMailDetailInfo reaches MailProxy.SreadEmail through MailCommand
            // with this uuid.
            if (Emaildata.state==0)
            {
                msg.Email mail = MailManager.GetInstance().GetEmailbyuuid(Emaildata.uuid);
                if (mail.uuid!=null)
                {
                    mail.state = 1;
                }
                AppFacade.getInstance().SendNotification("sMailDetailInfo", Emaildata.uuid);   
            }
        }
    }

    protected override void setData(object v)
    {
        data = v;
        initData();
    }

    private void initData()
    {
        // v must be a msg.Email; any other type leaves Emaildata null, and the next line throws.
        Emaildata = data as msg.Email;
        nameLabel.text = Emaildata.content.title;

        if (Emaildata.state == 0)
        {
            stateSprite.spriteName = "icon_youjian1";
        }else
        {
            stateSprite.spriteName = "icon_youjian2";
        }

        if (Emaildata.isAttach)
        {
            EnclosureSprite.gameObject.SetActive(true);
        }else
        {
            EnclosureSprite.gameObject.SetActive(false);
        }

        Tochesee.name = Emaildata.uuid;

        // createTm is in seconds. Appending seven zeros as text multiplies it by 10,000,000 ticks,
        // so createTm 60 gives 600000000 ticks, one minute after the 1970 start shifted to the
        // local zone.
        System.DateTime epoch = System.TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));  // 当地时区
        long ticks = long.Parse(Emaildata.createTm+"0000000" );
        System.TimeSpan toNow = new System.TimeSpan(ticks);
        System.DateTime date = epoch.Add(toNow);
        TimeLabel.text = date.ToString("yyyy-MM-dd　HH:mm");
        Selected(false);
        Tochesee.Selected = false;
    }
    /// <summary>
    /// Sets the checkbox from code and updates operationlist and r_updatabtn in the same way as
    /// onBoxHander, so rows can be ticked or cleared without a click.
    /// </summary>
    public void ToSelected(bool isSelected)
    {
        Tochesee.Selected = isSelected;
        if (isSelected)
        {
            if(!MailManager.GetInstance().operationlist.Contains(Tochesee.name))
            {
                MailManager.GetInstance().operationlist.Add(Tochesee.name);
            }
        }else
        {
            if (MailManager.GetInstance().operationlist.Contains(Tochesee.name))
            {
                MailManager.GetInstance().operationlist.Remove(Tochesee.name);
            }
        }        
        AppFacade.getInstance().SendNotification("r_updatabtn");
    }

    /// <summary>
    /// Only swaps the background between board3_2 (highlighted) and board3_1; operationlist is left
    /// as it is.
    /// </summary>
    public void Selected(bool isSelected)
    {
        if (isSelected)
        {
            boadSprite.spriteName = "board3_2";
        }
        else
        {
            boadSprite.spriteName = "board3_1";
        }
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
