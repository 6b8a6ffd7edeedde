/*
 * A lazily created singleton holding the mail state shared with MailProxy: the email list, the
 * uuids picked for batch operations, and UI flags. GetEmailbyuuid returns a newly constructed
 * Email when there is no match or no list yet. Callers check its fields rather than null, e.g.
 * deleteEmail tests uuid and ishaveAttach tests isAttach. updatemaillist replaces a mail that has
 * the same uuid, or else appends it.
 */
using System.Collections.Generic;
using UnityEngine;
using msg;
using Proto;
using ICSharpCode.SharpZipLib;
using ICSharpCode.SharpZipLib.Zip;
using AssemblyCSharp;
public class MailManager{
	
	public List<Email> emailList;
	
	public MailCell _MailCell;

	public List<string> operationlist;

    public int feedCount;
    public opinionCell _opinionCell;
    public List<FeedBackReply> _FeedBackReplyList;
    public int SelectFeed;
	public int selectType=1;
    public string sendContent="";



	private static MailManager instance;
	
	public bool showNewMailIcon=false;
	
	public bool isallselect = false;
	
	
	
	private MailManager()
	{
		operationlist=new List<string>();
	}
	
	public static MailManager GetInstance()
	{
		if(instance == null)
			instance = new MailManager();
		return instance;
	}
	
	public Email GetEmailbyuuid(string uuid)
		{
		Email tem=new Email();
		if(emailList==null)
		{
			return tem;
		}
		// The loop does not stop at the first match, so if uuids repeat, the last match wins.
		foreach(Email vo in emailList)
		{
			if(vo.uuid==uuid)
			{
				tem=vo;
			}
		}
			return tem;
	}
	
	//询问是否有未读邮件。
	public void ishaveunlook()
	{
		// Sends "haveNewMail" at the first mail with state 0, and "hideNewMail" only if none has
		// that state. It needs emailList to be set.
		foreach(msg.Email vo in emailList)
		{
			if(vo.state==0)
			{
				AppFacade.getInstance().SendNotification("haveNewMail");
				return ;
			}
		}
				AppFacade.getInstance().SendNotification("hideNewMail");
	}
	/// <summary>
	/// 询问是否有附件可以提取
	/// </summary>
	/// <returns><c>true</c>, if any of the mails has an attachment, <c>false</c> otherwise.</returns>
	/// <param name="uuidlist">Uuidlist.</param>
	public bool ishaveAttach(List<string> uuidlist)
	{
		bool isHaveAttach=false;
		msg.Email vo;
		foreach(string str in uuidlist)
		{
			vo=GetEmailbyuuid(str);
			if(vo.isAttach)
			{
				return true;
			}
		}
		return isHaveAttach;
	}
	
	public void updatemaillist(msg.Email vo)
	{
		for(int j=0;j<emailList.Count;j++)
		{
			if(emailList[j].uuid==vo.uuid)
			{
				emailList[j]=vo;
				return;
			}
		}
		emailList.Add(vo);
		
	}
}
