/*
 * A window that shows one mail's details: sender, title, scrollable body, four money amounts and
 * up to four attachment slots. Its widgets are built once in OnStart through initUI. showWindow
 * records the requested id and sends "sMailDetailInfo". setMailData later fills the widgets, but
 * only for that id, and copies the id into the static thisMailId. Extracting, deleting and
 * re-requesting all act on thisMailId, so they act on the mail whose data last arrived. destroy
 * clears the static state, so the next getInstance call creates a fresh pane.
 */
using UnityEngine;
using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using AssemblyCSharp;

public class ReadMailPane : Window
{
	UISprite bgSprite, titleBg;
	UILabel title, sendLb, titleLb, sendName, mailTitle, MailContent;
	GameObject contentArea;
	UILabel yblab, ljLab, tbLab, btLab;
	Button tiquBtn, replyBtn, deleteBtn;
	UILabel itemLb;
	List<PackImage> itemList;
	UILabel moneyLb;
	/// <summary>
	/// Static, so it outlives any one pane. It is set only in setMailData and reset to 0 in
	/// destroy; until data arrives, actions send 0.
	/// </summary>
	static long thisMailId;
	/// <summary>
	/// Set true in showWindow and false in destroy.
	/// </summary>
	public static bool isOpened = false;
	public static ReadMailPane instance;
	public ReadMailPane ()
	{
		isDispose = true;
		instance = this;
	}
	protected override void OnStart ()
	{
		gameObject.name = "readMail";
		setSize (450, 525);
		setBGStyle ("cellbg1");                      
		initUI ();
	}
	private UISprite moneyIcon;
	private UISprite textBg;
	private void initUI ()
	{
		bgSprite = UICreate.createUISprite (content, "defaultBaseboard2", 225, -92);
		bgSprite.SetDimensions (420, 255);
		bgSprite.depth = 1;
		bgSprite.name = "bgSprite";

		titleBg = UICreate.createUISprite (content, "titleBg4", 225, 12);
		titleBg.SetDimensions (400, 32);
		titleBg.depth = 2;
		titleBg.name = "rightBg";

		title = UICreate.createLabel (content, LanUtil.getValue ("100086"), 200, 11, 100, 30, 20);
		title.depth = 3;
		title.name = "title";

		sendLb = UICreate.createBlackLabel (content, LanUtil.getValue ("100089"), 35, -35, 100, 30, 20);//"发件人:"
		sendLb.depth = 3;
		sendLb.name = "sendLb";
		titleLb = UICreate.createBlackLabel (content, LanUtil.getValue ("100084"), 35, -70, 100, 30, 20);
		titleLb.depth = 3;
		titleLb.name = "titleLb";
		
		// textBg is reused for every input background, so afterwards it refers only to the last
		// sprite created; the earlier sprites stay parented to content.
		textBg = UICreate.createUISprite (content, "CheckBox_defaultImage", 240, -30);
		textBg.name = "fromNameBg";
		textBg.depth = 3;
		textBg.SetDimensions (260, 30);
		
		textBg = UICreate.createUISprite (content, "CheckBox_defaultImage", 240, -67);
		textBg.name = "headLineBg";
		textBg.depth = 3;
		textBg.SetDimensions (260, 30);

		// moneyIcon is reused the same way for the four currency icons, so only the last one stays
		// referenced.
		moneyIcon = UICreate.createUISprite (content, "money_3", 95, -332);//元宝
		moneyIcon.name = "yuanbao";
		moneyIcon.depth = 2;
		moneyIcon.SetDimensions (35, 25);

		moneyIcon = UICreate.createUISprite (content, "money_2", 285, -332);//礼金
		moneyIcon.name = "lijin";
		moneyIcon.depth = 2;
		moneyIcon.SetDimensions (32, 27);

		moneyIcon = UICreate.createUISprite (content, "money_1", 95, -374);//铜币
		moneyIcon.name = "tongbi";
		moneyIcon.depth = 2;
		moneyIcon.SetDimensions (27, 26);

		moneyIcon = UICreate.createUISprite (content, "money_0", 285, -374);//绑铜
		moneyIcon.name = "bangtong";
		moneyIcon.depth = 2;
		moneyIcon.SetDimensions (30, 25);

		itemList = new List<PackImage> ();
		tiquBtn = UICreate.createButton (content, LanUtil.getValue (100067), 0, 0, 154, 56, 28);// 提取附件
		tiquBtn.name = "tiquBtn";
		tiquBtn.transform.localPosition = new Vector3 (85, -435, 0);
		tiquBtn.onClick = extractAttachment;
		// The reply button is created only if the flag is true while the UI is built. Otherwise
		// replyBtn stays null, which is why setMailData checks it before use.
		if(MainWinUtil.isOpenMail) //只有活动跳转到的邮件才有回复按钮
		{
			replyBtn = UICreate.createButton (content, LanUtil.getValue (100068), 0, 0, 154, 56, 28);// 回复
			replyBtn.name = "replyBtn";
			replyBtn.transform.localPosition = new Vector3 (225, -435, 0);
			replyBtn.onClick = replyMail;
		}
		
		deleteBtn = UICreate.createButton (content, LanUtil.getValue (100069), 0, 0, 154, 56, 28);// 删除
		deleteBtn.name = "deleteBtn";
		deleteBtn.transform.localPosition = new Vector3 (365, -435, 0);
		deleteBtn.onClick = deleteMail;
		sendName = UICreate.createLabel (content, "label", 0, 0, 100, 30, 20);
		
		sendName.name = "sendName";
		sendName.transform.localPosition = new Vector3 (118, -30, -1);
		sendName.text = "";
		sendName.depth = 3;
		
		mailTitle = UICreate.createLabel (content, "label", 0, 0, 100, 30, 20);
		mailTitle.name = "mailTitle";
		// With ResizeFreely and one line, a long title grows sideways instead of wrapping, and the
		// horizontal drag panel from AddCompontentToTitle scrolls it.
		mailTitle.overflowMethod =  UILabel.Overflow.ResizeFreely;
		mailTitle.SetDimensions (282, 18);
		mailTitle.transform.localPosition = new Vector3 (118, -67, -1);
		mailTitle.maxLineCount = 1;
		mailTitle.text = LanUtil.getValue (100064);//无主题
		// This must run after mailTitle exists, because it creates titleBc, which setMailData
		// resizes.
		AddCompontentToTitle ();
		
		contentArea = UICreate.createGameObject (content, 25, 0);
		contentArea.name = "contentArea";
		
		MailContent = UICreate.createLabel (contentArea, "label", 0, 0, 100, 30, 20);
		MailContent.name = "MailContent";
		MailContent.pivot = UIWidget.Pivot.TopLeft;
		MailContent.text = "";
		// Width stays 370 while height follows the text, so long bodies overflow downward into the
		// vertically scrolling clip panel set up in AddCompontentToContent.
		MailContent.overflowMethod =  UILabel.Overflow.ResizeHeight;
		MailContent.transform.localPosition = new Vector3 (15, -100, -1);
		MailContent.SetDimensions (370, 126);
		MailContent.gameObject.AddComponent<HreflLabel> ();
		AddCompontentToContent ();
		
		textBg = UICreate.createUISprite (content, "CheckBox_defaultImage", 226, -151);
		textBg.name = "contentBg";
		textBg.depth = 3;
		textBg.SetDimensions (392, 122);
		
		moneyLb = UICreate.createBlackLabel (content, LanUtil.getValue ("100088"), 17, -335, 100, 30, 20);//邮寄费：
		moneyLb.depth = 3;
		moneyLb.name = "moneyLb";

		yblab = UICreate.createLabel (content, "label", 0, 0, 100, 30, 20);
		yblab.name = "yblab";
		yblab.transform.localPosition = new Vector3 (120, -335, -1);
		yblab.text = "0";
		
		textBg = UICreate.createUISprite (content, "CheckBox_defaultImage", 160, -335);
		textBg.name = "yblabBg";
		textBg.SetDimensions (175, 30);
		
		ljLab = UICreate.createLabel (content, "label", 0, 0, 100, 30, 20);
		ljLab.name = "ljLab";
		ljLab.transform.localPosition = new Vector3 (310, -335, -1);
		ljLab.text = "0";
		
		textBg = UICreate.createUISprite (content, "CheckBox_defaultImage", 350, -335);
		textBg.name = "ljLabBg";
		textBg.SetDimensions (175, 30);
		
		tbLab = UICreate.createLabel (content, "label", 0, 0, 100, 30, 20);
		tbLab.name = "tbLab";
		tbLab.transform.localPosition = new Vector3 (120, -375, -1);
		tbLab.text = "0";
		
		textBg = UICreate.createUISprite (content, "CheckBox_defaultImage", 160, -375);
		textBg.name = "tbLabBg";
		textBg.SetDimensions (175, 30);
		
		btLab = UICreate.createLabel (content, "label", 0, 0, 100, 30, 20);
		btLab.name = "btLab";
		btLab.transform.localPosition = new Vector3 (310, -375, -1);
		btLab.text = "0";
		
		textBg = UICreate.createUISprite (content, "CheckBox_defaultImage", 350, -375);
		textBg.name = "btLabBg";
		textBg.SetDimensions (175, 30);
		
		string imgName = "itemImage_";
		itemLb = UICreate.createBlackLabel (content, LanUtil.getValue ("100087"), 17, -275, 100, 30, 20);
		itemLb.depth = 3;
		itemLb.name = "itemLb";

		// Creates four fixed slots at x = 110 + 95*i, which gives 110, 205, 300 and 395.
		// setMailData clears and refills exactly these four.
		for (int i = 0; i< 4; i++)
		{
			GameObject obj = new GameObject ();
			PackImage pi = obj.AddComponent<PackImage> ();
			obj.name = LanUtil.StringProfile (new string[] { imgName, i.ToString () });
			obj.transform.parent = content.transform;
			pi.setSize (PackUtil.packImageWidth, PackUtil.packImageHeight);
			pi.setLocation (110 + 95 * i, -270, -1);
			itemList.Add (pi);
		}
	}

	/// <summary>
	/// These colliders must match the label's printed size so a drag anywhere on the text reaches
	/// the draggable panel; setMailData recomputes them after each text change.
	/// </summary>
	BoxCollider contentBc, titleBc;
	private void AddCompontentToContent ()
	{
		UIPanel panel = contentArea.AddComponent<UIPanel> ();
		
		// The panel depth is one above the value from PopupUtil.getNewDepth, so the clipped text
		// draws over the window's own widgets.
		panel.depth = PopupUtil.getNewDepth () + 1;
		panel.clipping = UIDrawCall.Clipping.SoftClip;
		// In NGUI the clip region is (center x, center y, width, height): here a 388x120 window
		// centered at (201,-153), which lies over the 392x122 contentBg sprite.
		panel.baseClipRegion = new Vector4 (201, -153, 388, 120);
		
		UIDraggablePanel draggablePanel = contentArea.AddComponent<UIDraggablePanel> ();
		// A scale of (0,1,0) limits dragging to the vertical axis, and disableDragIfFits turns
		// dragging off when the text fits the clip area.
		draggablePanel.scale = new Vector3 (0, 1, 0);
		draggablePanel.disableDragIfFits = true;
		
		contentBc = MailContent.gameObject.AddComponent<BoxCollider> ();
		// MailContent is pivoted TopLeft, so its text extends right and down from the origin. The
		// box center is therefore (w/2, -h/2); for example, 370x60 printed gives center (185,-30).
		contentBc.center = new Vector3 (MailContent.printedSize.x / 2,-MailContent.printedSize.y / 2);	
		contentBc.size = new Vector3 (MailContent.printedSize.x, MailContent.printedSize.y, 0);				
		
		// Forwards drags on the label to the panel, so the user scrolls by dragging the text
		// itself.
		UIDragPanelContents uiDragContent = MailContent.gameObject.AddComponent<UIDragPanelContents> ();
		uiDragContent.draggablePanel = draggablePanel;
	}

	private void AddCompontentToTitle ()
	{
		UIPanel panel = mailTitle.gameObject.AddComponent<UIPanel> ();
		
		panel.depth = PopupUtil.getNewDepth () + 1;
		panel.clipping = UIDrawCall.Clipping.SoftClip;
		panel.baseClipRegion = new Vector4 (121, 3, 258, 30);
		
		UIDraggablePanel draggableItem = mailTitle.gameObject.AddComponent<UIDraggablePanel> ();
		// Horizontal-only counterpart of the body panel: the title scrolls sideways inside a
		// 258x30 clip.
		draggableItem.scale = new Vector3 (1, 0, 0);
		draggableItem.disableDragIfFits = true;
		
		titleBc = mailTitle.gameObject.AddComponent<BoxCollider> ();
		titleBc.center = new Vector3 (mailTitle.printedSize.x / 2, 0);	
		titleBc.size = new Vector3 (mailTitle.printedSize.x, mailTitle.printedSize.y);				
		
		UIDragPanelContents uiDragContent = mailTitle.gameObject.AddComponent<UIDragPanelContents> ();
		uiDragContent.draggablePanel = draggableItem;
	}

	/// <summary>
	/// Ignores any detail data whose id differs from the one passed to showWindow, so a stale or
	/// unrelated reply cannot overwrite the pane. Before showWindow, mailId is 0.
	/// </summary>
	public void setMailData (MailInfoVO mailInfo)
	{
		if (mailInfo.mail_id != mailId)
			return;
		
		// For mail_type 302 the sender shows a localized label instead of role_name, and reply is
		// disabled; every other type shows the role name and enables reply.
		if (mailInfo.mail_type == 302) {
			sendName.text = LanUtil.getValue (100060);//"系统邮件";
			if (replyBtn != null)
				replyBtn.enable = false;
		} else {
			sendName.text = mailInfo.role_name;
			if (replyBtn != null)
				replyBtn.enable = true;
		}
		
		mailTitle.text = mailInfo.mail_title;
		// Changing text changes printedSize, so the drag colliders are rebuilt here to cover the
		// new text.
		titleBc.center = new Vector3 (mailTitle.printedSize.x / 2, 0);	
		titleBc.size = new Vector3 (mailTitle.printedSize.x, mailTitle.printedSize.y);	
		
		MailContent.text = mailInfo.mail_content;
		contentBc.center = new Vector3 (MailContent.printedSize.x / 2,-MailContent.printedSize.y / 2);	
		contentBc.size = new Vector3 (MailContent.printedSize.x, MailContent.printedSize.y);	
		
		thisMailId = mailInfo.mail_id;
		yblab.text = mailInfo.gold.ToString ();
		ljLab.text = mailInfo.coupon.ToString ();
		tbLab.text = mailInfo.copper.ToString ();
		btLab.text = mailInfo.bind_copper.ToString ();
		
		// All four slots are emptied first so a previous mail's items never linger when this mail
		// has fewer goods.
		if (itemList != null)
		{
			for (int i = 0; i < 4; i++)
			{
				itemList [i].Value = null;
			}
		}
        
		// Stops at the slot count: with five goods the loop returns at i = 4. Each good goes into
		// the slot named by its own index field, not by i; a good with index 2 fills the third
		// slot.
		for (int i = 0; i < mailInfo.goods_list.Count; i++)
		{
			if (i > itemList.Count - 1)
				return;
			var indexIndex = mailInfo.goods_list[i].index;
			ToolVO tv;
			// The template object is looked up by item id, then its index, count and bind flag are
			// overwritten with this mail's values.
			tv = MoreUtil.getVoById (mailInfo.goods_list [i].id.ToString());
			tv.index = mailInfo.goods_list [i].index;
			tv.counts = mailInfo.goods_list [i].amount;
			tv.bind = mailInfo.goods_list [i].bind;
			
			// Extra equipment data is applied only when the looked-up object is an EquipVO.
			if (tv as EquipVO != null)
			{
				PackUtil.SetEquipWashInfo(tv as EquipVO,mailInfo.goods_list[i].equipment);
			}
			
			itemList [indexIndex].Value = tv;  //i在这里表示为位置：index
		}
	}
	public void requestInfoAgain ()
	{
		Facade.Instance.SendNotification ("sMailDetailInfo", thisMailId);
	}
	private void extractAttachment (GameObject go)
	{
		AppFacade.getInstance().SendNotification ("sSubmitAttachment", thisMailId);
	}
	long mailId;

	/// <summary>
	/// mailId must be set before the request is sent so the reply passes the id check in
	/// setMailData.
	/// </summary>
	public void showWindow (long mailID)
	{
		gameObject.name = "readMail";
		show ();
		isOpened = true;
		this.mailId = mailID;
		//发送请求邮件详细信息协议
		Facade.Instance.SendNotification ("sMailDetailInfo", mailID);
	}
	/// <summary>
	/// The sender name goes into WriteMailPane's static sendNameStr before that window opens,
	/// because its OnStart prefills the recipient from it. This pane is then destroyed.
	/// </summary>
	private void replyMail (GameObject go)
	{
		WriteMailPane.sendNameStr = sendName.text;
		AppFacade.getInstance().SendNotification ("menuOpen", new ModuleParam ("writeMail"));
		this.destroy ();
	}
	/// <summary>
	/// If MailDataCenter reports attachments on this mail, an alert is shown with the parameterless
	/// deleteMail as its confirm callback. Otherwise the mail is deleted at once.
	/// </summary>
	private void deleteMail (GameObject go)
	{
		if (MailDataCenter.isOneHaveFJ (thisMailId))
		{
			MyAlert.getInstance().showWindow (LanUtil.getValue (100045), deleteMail, LanUtil.getValue (100046),null,0,false,24,450,250,480,true);
		} else
			deleteMail ();
	}
	/// <summary>
	/// Builds a request for the single mail in thisMailId with del_type 3, sends "sDeleteMail", and
	/// closes the pane without waiting for a reply.
	/// </summary>
	public void deleteMail ()
	{
		deleteMailVO deleteVo = new deleteMailVO ();
		deleteVo.del_type = 3;
		deleteVo.del_list = new List<long> ();
		deleteVo.del_list.Add (thisMailId);
		AppFacade.getInstance().SendNotification ("sDeleteMail", deleteVo);
		this.destroy ();
	}

    /// <summary>
    /// Clears the static id, the open flag and the instance, so getInstance will build a new pane.
    /// The attachment images are disposed and itemList is nulled, so this object is not reused.
    /// </summary>
    public override void destroy()
    {
        base.destroy();
        isOpened = false;
        DestoryUtil.disposePackImage (itemList);
        this.itemList = null;
        textBg = null;
        moneyIcon = null;
        sendName.text = "";
        mailTitle.text = "";
        MailContent.text = "";
        thisMailId = 0;
        instance = null;
    }
	/// <summary>
	/// The instance is created lazily on a new GameObject. The constructor also assigns instance,
	/// so both paths leave it set.
	/// </summary>
	public static ReadMailPane getInstance ()
	{
		if (instance == null)
		{
			GameObject obj = new GameObject ();
			instance = obj.AddComponent<ReadMailPane> ();
			
			obj.name = "ReadMailPane";
		}
		
		return instance;
	}

}
