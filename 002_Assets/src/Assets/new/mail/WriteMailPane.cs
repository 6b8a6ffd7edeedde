/*
 * A modal mail-composing window. OnStart builds the recipient, title and body inputs, the send
 * button and the cost display, then registers WriteMailMediator. sendMailHandler sends the
 * filtered mail as "sSendMail" and disables the button until the mediator passes the result to
 * retunWriteMail. That method closes the window on success. destroy resets the inputs and the
 * static recipient, and unregisters the mediator. This code also defines deleteMailVO, which
 * ReadMailPane uses for delete requests.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using AssemblyCSharp;

public class WriteMailPane : Window
{
	UISprite bgSprite, titleBg;
	UILabel title, sendLb, titleLb;
	TextInput sendNameInput, titleInput;
	TextArea contentInput;
	UILabel moneyMailCost;
	UISprite friendListBtn;
	UILabel frankLb;
	UISprite moneyIcon;
	
    public PackViewWindow pack;
	private Hashtable tempData;
	public  static WriteMailPane instance;	
	/// <summary>
	/// Prefill for the recipient. ReadMailPane.replyMail sets it before opening this window,
	/// OnStart reads it and destroy resets it to empty.
	/// </summary>
	public  static string sendNameStr = "";
	public  	  Button sendMailBtn;
	
	public WriteMailPane ()
	{
		isDispose = true;
		isModel = true;
		instance = this;
	}
	
	protected override void OnStart ()
	{
		z = -300;
		setBGStyle ("cellbg1");
		setSize (445, 450);
		setLocation (- 242, 220, -10);
		gameObject.name = "writeMail";		
		
		bgSprite = UICreate.createUISprite (content, "defaultBaseboard2", 222, -140);
		bgSprite.SetDimensions (424, 344);
		bgSprite.depth = 1;
		bgSprite.name = "bgSprite";
		
		titleBg = UICreate.createUISprite (content, "titleBg4", 220, 10);
		titleBg.SetDimensions (395, 32);
		titleBg.depth = 2;
		titleBg.name = "rightBg";

		title = UICreate.createLabel (content, LanUtil.getValue ("100082"), 190, 10, 100, 30, 20);
		title.depth = 3;
		title.name = "title";
		
		sendLb = UICreate.createBlackLabel (content, LanUtil.getValue ("100083"), 30, -30, 100, 30, 20);
		sendLb.depth = 3;
		sendLb.name = "sendLb";
		titleLb = UICreate.createBlackLabel (content, LanUtil.getValue ("100084"), 30, -70, 100, 30, 20);
		titleLb.depth = 3;
		titleLb.name = "titleLb";

		friendListBtn = UICreate.createUISprite (content, "chatFriend", 0, 0);
		friendListBtn.transform.localScale = Vector3.one;
		friendListBtn.depth = 2;
		friendListBtn.SetDimensions (60, 60);		
		friendListBtn.transform.localPosition = new Vector3 (390, -45, 0);
		
		BoxCollider boxC = friendListBtn.gameObject.AddComponent<BoxCollider> ();
		boxC.size = new Vector3 (60, 60, 1);
		boxC.center = new Vector3 (0, 0, -1);		
		UIEventListener onClick = UIEventListener.Get (friendListBtn.gameObject);		
		onClick.onClick = onSelectName;
		
		// 发件人输入
		sendNameInput = UICreate.createInput (content, 0, 0, 100, 30);
		sendNameInput.name = "sendNameInput";
		sendNameInput.transform.localPosition = new Vector3 (110, -10, -1);
		sendNameInput.setSize (240, 30);
		// Recipient input is capped at 14 characters and 14 bytes.
		sendNameInput.maxChars = 14;
		sendNameInput.maxBytes = 14;
		sendNameInput.setDepth (3);
		sendNameInput.setText (sendNameStr);

		
		// 标题输入
		titleInput = UICreate.createInput (content, 0, 0, 100, 30);
		titleInput.name = "titleInput";
		titleInput.transform.localPosition = new Vector3 (110, -50, -1);
		titleInput.setSize (240, 30);
		titleInput.SetoverflowMethod (UILabel.Overflow.ClampContent);
		titleInput.setText (LanUtil.getValue (100064));
		titleInput.setDepth(3);
		titleInput.maxChars = 22;
		titleInput.maxBytes = 22;

		// 内容输入
		contentInput = UICreate.createArea (content, 0, 0, 100, 30);
		contentInput.name = "contentInput";
		contentInput.transform.localPosition = new Vector3 (21, -90, -1);
		contentInput.setSize (405, 210);
		contentInput.setText ("");
		// Body limits: 200 characters, 400 bytes and 10 lines. The height grows with the text
		// inside the clip panel added next.
		contentInput.maxChars = 200;
		contentInput.SetoverflowMethod (UILabel.Overflow.ResizeHeight);
		contentInput.maxBytes = 400;
		contentInput.maxLines = 10;
		contentInput.setDepth(3);
		contentInput.onTextChange = OnInPut;
       
		AddCompontentToContent ();
		
		// 发送按钮
		sendMailBtn = UICreate.createButton (gameObject, LanUtil.getValue (100021), 360, -400, 154, 56, 28);
		sendMailBtn.name = "schemeBtn3";
		sendMailBtn.onClick = sendMailHandler;

		frankLb = UICreate.createBlackLabel (content, LanUtil.getValue ("100085"), 20, -335, 100, 30, 20);//邮寄花费：
		frankLb.depth = 3;
		frankLb.name = "frankLb";
		
		moneyMailCost = UICreate.createBlackLabel (content, "100", 0, 0, 100, 30, 20);
		moneyMailCost.transform.localPosition = new Vector3 (70, -335, -1);
		moneyMailCost.pivot = UIWidget.Pivot.Left;
		moneyMailCost.name = "moneyMailCost";
	
		moneyIcon = UICreate.createUISprite (content, "money_0", 130, -335);//绑铜
		moneyIcon.name = "bangtong";
		moneyIcon.depth = 2;
		moneyIcon.SetDimensions (30, 28);		
		
		if (sendNameStr != "" && sendNameInput != null)
		{
			sendNameInput.setText (sendNameStr);
		}
		// Registered last, once the widgets exist. It is removed by the same name in destroy,
		// matching WriteMailMediator.NAME.
		AppFacade.getInstance ().RegisterMediator (new WriteMailMediator (this));
	}
	void OnInPut()
	{
		
		
	}
	private void AddCompontentToContent ()
	{
		UIPanel panel = contentInput.gameObject.AddComponent<UIPanel> ();
		
		panel.depth = PopupUtil.getNewDepth () + 1;
		panel.clipping = UIDrawCall.Clipping.SoftClip;
		// The clip region is (center x, center y, width, height) in NGUI, a 410x220 area around
		// the body input.
		panel.baseClipRegion = new Vector4 (202, -110, 410, 220);

	}

	private void deleteItem (GameObject go)
	{
	
	}

	void onSelectName (GameObject go)
	{
		AudioUtil.playClickBtnSound();
		FriendPopup.show ("writeMail");
	}

	private void onOpenPack (GameObject go)
	{		
		AudioUtil.playClickBtnSound();
	    ShowWin.getInstance ().showCoexistWins ("writeMail", "packView", 39);
	}

	/// <summary>
	/// Inputs and statics are reset and the mediator is removed before base.destroy. If a pack view
	/// was attached, "menuOpen" is sent for it with -1. The position is reset from the current
	/// size.
	/// </summary>
	public override void destroy ()
	{		
		moneyIcon = null;
		friendListBtn = null;
		sendMailBtn.enable = true;
		titleInput.setText ("");
		sendNameInput.setText ("");
		contentInput.setText ("");		
		sendNameStr = "";
		instance = null;
		AppFacade.getInstance ().RemoveMediator ("WriteMailMediator");
		
		if (pack != null)
		{
			AppFacade.getInstance ().SendNotification ("menuOpen", new ModuleParam ("packView", -1));
			pack = null;
		}
		setLocation (-w / 2, h / 2, -10);
		base.destroy ();
	}
	
	/// <summary>
	/// The body must be a Hashtable with an int "count". A count of 1 selects 1 directly; any other
	/// count opens the NumberWheel with setItemInPut as its callback.
	/// </summary>
	public	void setItemMailNumber (object data)
	{			
		tempData = data as Hashtable;
		if ((int)tempData["count"] == 1)
		{
		     NumberWheel.selectValue = 1;
			 setItemInPut();
		}
		else
		    NumberWheel.getInstance ().showWindow ((int)tempData["count"], 1, setItemInPut);
	}
	
	private void setItemInPut ()
	{
	}
	
	/// <summary>
	/// Null or empty names are ignored, so the current recipient text stays.
	/// </summary>
	public		void setSendMail (string str)
	{		
		if (str == null || str == "")
			return;
		sendNameInput.setText (str);
	}
	
	/// <summary>
	/// The send button is re-enabled in both cases. On 1 a success alert is shown and the window
	/// closes; any other value shows the failure alert and keeps the draft for another try.
	/// </summary>
	public		void retunWriteMail (int types)
	{
		sendMailBtn.enable = true;
		if (1 == types) 
		{
			OperateAlert.getInstance().show (LanUtil.getValue (100065));//发送邮件成功!
			destroy ();
			
		} else 
		{
			OperateAlert.getInstance().show (LanUtil.getValue (100066));//发送邮件失败!
		}
	}
	
	/// <summary>
	/// Nothing is sent without a recipient. Title and body pass through FilterText, both money
	/// fields are 0, and the button stays disabled until retunWriteMail runs, which blocks repeat
	/// sends.
	/// </summary>
	void sendMailHandler (GameObject go)
	{
		if(sendNameInput.getText()=="")
		{
			return;
		}
		MailInfoVO vo = new MailInfoVO ();
		
		vo.gold = 0;
		vo.copper = 0;
		vo.mail_title = FilterText.GetInstance().GetFilterStr(titleInput.getText(),0);
		vo.role_name = sendNameInput.getText ();
		vo.mail_content = FilterText.GetInstance().GetFilterStr(contentInput.getText(),0);
		
		sendMailBtn.enable = false;
		AppFacade.getInstance().SendNotification ("sSendMail", vo);
	}
    /// <summary>
    /// Restores the same position that OnStart sets.
    /// </summary>
    public void SetLocalPos()
    {
        setLocation(-242, 220, -10);
    }
}

/// <summary>
/// Delete request body: del_type with the list of mail ids. The constructor creates an empty list
/// so callers can add ids straight away.
/// </summary>
public class deleteMailVO
{
	public int del_type;
	public List<long> del_list;
	public deleteMailVO ()
	{
		del_list = new List<long> ();
	}
}
