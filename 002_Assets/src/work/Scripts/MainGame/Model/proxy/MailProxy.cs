/*
 * A PureMVC proxy linking the mail RPC services to MailManager. The constructor looks up the two
 * email RPC objects by registered name and points their response and push callbacks at this class.
 * The request methods send an EmailIdList, and the batch ones clear MailManager.operationlist once
 * sent. Responses and pushes update emailList and raise "ShowMail" with 0 when the list is empty
 * and 1 otherwise, plus "haveNewMail" and "rMailList" for the UI.
 */
using PureMVC.Patterns;
using idlrpc;
using rpc;
using msg;
using AssemblyCSharp;
using System.Collections.Generic;
public class MailProxy : Proxy
{
	public static string NAME = "MailProxy";
	
	
	private IConnection con;
	
	private RPCC2uEmail RPCC2uEmail;
	
	private RPCU2cEmail RPCU2cEmail;

	public MailProxy() : base(NAME)
	{
		RPCC2uEmail=rpc.ObjectMgr.getRegisterBy("C2uEmail") as RPCC2uEmail;
		RPCC2uEmail.getEmailList_response=getEmailListresponse;
		RPCC2uEmail.readEmail_response=readEmailresponse;
		RPCC2uEmail.deleteEmail_response=deleteEmailresponse;
		RPCC2uEmail.getAttach_response=getAttachresponse;
		// Single and bulk delete both report through deleteEmailresponse, so they show the same
		// messages.
		RPCC2uEmail.delAllEmail_response=deleteEmailresponse;
		RPCU2cEmail=rpc.ObjectMgr.getRegisterBy("U2cEmail") as RPCU2cEmail;
		RPCU2cEmail.updateEmail=updateEmail;
		RPCU2cEmail.deleteEmail=deleteEmail;

	}
	
	
	/// <summary>
	/// 邮件数据服务
	/// </summary>
	
	
	/**获取邮件列表请求*/
	public void SgetEmailList()
	{
		RPCC2uEmail.getEmailList_async(10);
	}
	/// <summary>
	/// Gets the email listresponse.
	/// 获取邮件列表回调。
	/// </summary>
	/// <param name="Data">Data.</param>
	public void getEmailListresponse(msg.EmailList Data)
	{
		
		// The server's list replaces the local one wholesale, without merging.
		MailManager.GetInstance().emailList=Data.emailList;
		
		
		//对邮件列表是空的进行判断
		if(MailManager.GetInstance().emailList.Count==0)
		{
			AppFacade.getInstance().SendNotification("ShowMail",0);
		}else
		{
			AppFacade.getInstance().SendNotification("ShowMail",1);			
		}
		
		//检测是否有未读邮件。
		MailManager.GetInstance().ishaveunlook();
		
		AppFacade.getInstance().SendNotification("rMailList");
	}
	/// <summary>
	/// 邮件已读请求
	/// </summary>
	/// <param name="mailid">Mailid.</param>
	public void SreadEmail(string mailid)
	{
		EmailIdList email=new EmailIdList();
		email.uuidList.Add(mailid);
		RPCC2uEmail.readEmail_async(email,10);
	}
	public void readEmailresponse(msg.RetCode Data)
	{
		
		// Success shows nothing; a failure shows the error text for its code.
		if(Data.code==0)
		{

		}else
		{
			FloatTextControl.addCenterMulti(ErrorUtil.getValue(Data.code));			
		} 
	}
	/// <summary>
	/// Nothing is sent when operationlist is empty. The list is cleared right after sending, so a
	/// second call does not resend the same ids.
	/// </summary>
	public void SdeleteEmail()
	{
		if(MailManager.GetInstance().operationlist.Count>0)
		{
		EmailIdList email=new EmailIdList();		
		foreach(string str in MailManager.GetInstance().operationlist)
		{
			email.uuidList.Add(str);			
		}
		RPCC2uEmail.deleteEmail_async(email,10);
			MailManager.GetInstance().operationlist.Clear ();

		}
	}
	/// <summary>
	/// Sends the uuids of every mail that is not in operationlist. With mails A, B, C and
	/// operationlist {B}, it sends A and C. An empty operationlist sends all three, and unlike
	/// SdeleteEmail it sends even then.
	/// </summary>
	public void SdelAllEmail()
	{
		List<Email> list=new List<Email>(MailManager.GetInstance().emailList);
		if(MailManager.GetInstance().operationlist.Count<=list.Count)
		{
			// Walking backwards by index lets entries be removed from the copy without shifting
			// the ones still to be checked.
			for(int i=MailManager.GetInstance().emailList.Count-1;i>=0;i--)
			{
				if(MailManager.GetInstance().operationlist.Contains(list[i].uuid))
				{
					list.Remove(list[i]);
				}
			}
		}
		
		EmailIdList email=new EmailIdList();		
		foreach(Email str in list)
		{
			email.uuidList.Add(str.uuid);			
		}
		RPCC2uEmail.delAllEmail_async(email,10);
		MailManager.GetInstance().operationlist.Clear ();
		
		
		
	}
	public void deleteEmailresponse(msg.RetCode Data)
	{
		if(Data.code==0)
		{
			FloatTextControl.addCenterMulti(LanUtil.getValue("117000"));
		}else
		{
			FloatTextControl.addCenterMulti(ErrorUtil.getValue(Data.code));			
		} 
	}
	public void SgetAttach()
	{
		if(MailManager.GetInstance().operationlist.Count>0)
		{
		EmailIdList email=new EmailIdList();		
		foreach(string str in MailManager.GetInstance().operationlist)
		{
			email.uuidList.Add(str);			
		}
		RPCC2uEmail.getAttach_async(email,10);
			MailManager.GetInstance().operationlist.Clear ();

		}
	}
	public void getAttachresponse(msg.RetCode Data)
	{
		if(Data.code==0)
		{
			FloatTextControl.addCenterMulti(LanUtil.getValue("117001"));
		}else
		{
			FloatTextControl.addCenterMulti(ErrorUtil.getValue(Data.code));			
		} 
	}

	/// <summary>
	/// A server push merges each mail into the loaded list by uuid, or adopts the pushed list if
	/// none is loaded. It raises "haveNewMail" whatever the read state of the pushed mails.
	/// </summary>
	public void updateEmail(rpc.Context cont,msg.EmailList Data)
	{
		if(MailManager.GetInstance().emailList!=null)
		{
		for(int i=0;i<Data.emailList.Count;i++)
		{
			MailManager.GetInstance().updatemaillist(Data.emailList[i]);
		}
		}else
		{
			MailManager.GetInstance().emailList=Data.emailList;

		}
		
		
		MailManager.GetInstance()._MailCell=null;
		AppFacade.getInstance().SendNotification("haveNewMail");
		AppFacade.getInstance().SendNotification("rMailList");
	}

	public void deleteEmail(rpc.Context cont,EmailIdList Data)
	{
		Email vo;
		foreach(string str in Data.uuidList)
		{
			vo=MailManager.GetInstance().GetEmailbyuuid(str);
			
			// Only an Email that came back with a uuid is removed, so uuids with no local match
			// are skipped.
			if(vo.uuid!=null)
			{
				MailManager.GetInstance().emailList.Remove(vo);
			}
		}
		// _MailCell is cleared here and in updateEmail whenever the list changes.
		MailManager.GetInstance()._MailCell=null;

		AppFacade.getInstance().SendNotification("rMailList");
		
		//对邮件列表是空的进行判断
		if(MailManager.GetInstance().emailList.Count==0)
		{
			AppFacade.getInstance().SendNotification("ShowMail",0);
		}else
		{
			AppFacade.getInstance().SendNotification("ShowMail",1);			
		}
	}
}
