/*
 * Builds and fills one mail row. setData first calls CreateChildren and then writes a mail's
 * fields into the row's widgets. The row keeps the mail id: its attachment button sends
 * "sSubmitAttachment" with that id, and a click anywhere on the row opens ReadMailPane for it.
 * SetSelect only swaps the background sprite, so it needs setData to have run first.
 */
using UnityEngine;
using msg;
using System;
using AssemblyCSharp;
public class MailItemPrb : MonoBehaviour
{
    
    private UISprite bg;
    private UISprite stateImage;
    private UILabel nameLab;
    private UILabel stateLab;
    private UILabel timeLab;
    private UILabel titleLab;
	private UILabel lefttime;
    private Button extractBtn;
    
    
    private long thisMailID;
    
    private BoxCollider bc;
    /// <summary>
    /// Each widget is created only while its field is null, so calling this on every setData builds
    /// the row once and later just reuses it. The row's click handler is assigned, not added, so
    /// repeated calls leave a single handler.
    /// </summary>
    void CreateChildren()
    {
        if (bg == null)
        {
            //创建背景图片
			bg = UICreate.createUISprite(gameObject, "defaultBaseboard3", 294-4, -45);
            bg.name = "backGround";
            bg.type = UISprite.Type.Sliced;
            bg.SetDimensions(724+8, 84);
            bg.depth = -1;
        }
        if (stateImage == null)
        {
            //创建小图标
			stateImage = UICreate.createUISprite(gameObject, "haveReadMail", -30, -49);
            stateImage.SetDimensions(51, 48);
        }
        if (nameLab == null)
        {
            //创建发送者昵称
			nameLab = UICreate.createLabel(gameObject, "", 22, -31 + 4, 100, 30, 20);
            nameLab.pivot = UIWidget.Pivot.Center;
            nameLab.transform.localPosition = new Vector3(85, -27);
            nameLab.name = "sendName";
            nameLab.depth = 2;
        }
        if (stateLab == null)
        {
            //创建状态文本
			stateLab = UICreate.createLabel(gameObject, "", 66, -59, 100, 30, 20);
            stateLab.name = "stateLab";
            stateLab.depth = 2;
        }
        if (timeLab == null)
        {
            //创建时间文本
			timeLab = UICreate.createLabel(gameObject, "", 170, -31 + 4, 100, 30, 20);
            timeLab.name = "timeLab";
			timeLab.depth = 2;
        }
        if (titleLab == null)
        {
            //创建标题文本
			titleLab = UICreate.createLabel(gameObject, "", 170, -59, 100, 30, 20);
            titleLab.name = "titleLab";
            titleLab.overflowMethod = UILabel.Overflow.ClampContent;
            titleLab.SetDimensions(250, 20);
            titleLab.depth = 2;
        }
		
		
        if (lefttime == null)
        {
			lefttime = UICreate.createLabel(gameObject, "", 0, 0, 100, 30, 20);
			lefttime.name = "lefttime";
			lefttime.pivot = UIWidget.Pivot.Center;
            lefttime.depth = 2;
             lefttime.transform.localPosition = new Vector3(610, -64, 0);
        }
        
        if (extractBtn == null)
        {
            //定义按钮对象
            extractBtn = UICreate.createButton(gameObject, LanUtil.getValue(100063), 524, -45, 104, 52, 28);
            extractBtn.setDepth(1);
            extractBtn.setFontSize(new Vector3(22, 22, 0));
            extractBtn.name = "extractBtn";
            extractBtn.onClick = new UIEventListener.VoidDelegate(onExtracClick);
        }
        // The collider is 732 x 84 centred at (289, -45), which lines up with the background's 732
        // x 84 at x = 294 - 4 = 290, so the whole row takes clicks.
        if (bc == null)
        {
            bc = gameObject.AddComponent<BoxCollider>();
            bc.center = new Vector3(289, -45);
            bc.size = new Vector3(732, 84);
        }
        //通过UIEventListener中的方法注册按钮事件
		UIEventListener tmpPressEventHandler = UIEventListener.Get(gameObject);
        tmpPressEventHandler.onClick = onMailClick;
    }
	
	public void setData(Proto.ProtoMailInfo mailInfo)
	{
		CreateChildren();
		

		
		// Only a has_read of 1 counts as read. Any other value shows the unread icon, which is 34
		// high instead of 48.
		if (mailInfo.has_read == 1)
		{
			stateImage.spriteName = "haveReadMail";
			stateImage.SetDimensions(51, 48);
			
			
			stateImage.name = "mailIcon";
			stateLab.text = LanUtil.getValue(100058);
		}
		else
		{
			stateImage.spriteName = "noReadMail";
			stateImage.SetDimensions(51, 34);
			
			stateImage.name = "mailIcon";
			stateLab.text = LanUtil.getValue(100059);
		}
		
		// Mails of type 302 show a fixed localized sender name instead of role_name.
		if (mailInfo.mail_type == 302)
		{
			nameLab.text = LanUtil.getValue(100060); 
		}
		else
		{
			nameLab.text = mailInfo.role_name;
		}
		timeLab.text =LanUtil.getValue(100061)+TimeTransform.GetNoralTime(mailInfo.mail_time.ToString());
		titleLab.text = LanUtil.getValue(100062)+ mailInfo.mail_title;
		// left_minute is turned into seconds before formatting, e.g. 90 minutes becomes 5400. The
		// "[ff0000]" prefix is a colour code that renders the label red.
		lefttime.text = "[ff0000]"+ TimeTransform.getInstance().transTimeLeft(mailInfo.left_minute*60);
		
		thisMailID = mailInfo.mail_id;
		
		// The extract button is visible only when has_attach is exactly 1.
		extractBtn.gameObject.SetActive(mailInfo.has_attach == 1);
	}
	
    private void onExtracClick(GameObject go)
    {
        AppFacade.getInstance().SendNotification("sSubmitAttachment", thisMailID);
    }
    
    public void onMailClick(GameObject go)
    {
        ReadMailPane.getInstance().showWindow(thisMailID);
    }

    public void SetSelect(bool Selected)
    {
        bg.spriteName = (Selected) ? "defaultBaseboard4" : "defaultBaseboard3";
    }
}
