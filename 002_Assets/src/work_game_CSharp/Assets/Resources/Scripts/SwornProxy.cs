/*
 * Connects the sworn feature to the server over the default connection. The s methods build and
 * send requests. The constructor binds 501017xx replies to r handlers and pushed 801001xx ids to a
 * handlers. Each handler with a body check drops messages with a nonzero error code, then either
 * forwards the decoded body as a notification or updates the shared SwornUtil state that the
 * window and panels read.
 */
using System;
using System.Collections;

using PureMVC.Interfaces;
using PureMVC.Patterns;

using AssemblyCSharp;

using Proto;

public class SwornProxy : Proxy
{
	public static string NAME = "SwornProxy";

	private IConnection con;

	/// <summary>
	/// Takes the connection named default; every send below goes through it.
	/// </summary>
	public SwornProxy() : base(NAME)
	{
		con = ConnectionManager.getConnection("default");
		MsgUtil.addEventListener("50101702", rOpenSwornPanel);
		MsgUtil.addEventListener("50101703", rChangeOath);
		MsgUtil.addEventListener("50101705", rPartCompany);
		MsgUtil.addEventListener("50101707", rOpenSwornMissionPanel);

		MsgUtil.addEventListener("80100104", aSwornID);
		MsgUtil.addEventListener("80100105", aSwornIsRejected);
		MsgUtil.addEventListener("80100106", aPopSwornConfirmPanel);
		MsgUtil.addEventListener("80100107", aMissionComplete);
		MsgUtil.addEventListener("80100108", aPartCompany);
	}

	internal void sSworn(bool agree)
	{
		Proto10101701 msg = new Proto10101701();
		// The mapping is inverted: agreeing sends 0 and refusing sends 1.
		msg.will = agree ? 0 : 1;
		con.sendMsg<Proto10101701>(msg);
	}

	internal void sOpenSwornPanel()
	{
		BaseCmd cmd = new BaseCmd(10101702);
		con.sendMsg<BaseCmd>(cmd);
	}

	internal void sChangeOath(string oath)
	{
		Proto10101703 msg = new Proto10101703();
		msg.new_promise = oath;
		con.sendMsg<Proto10101703>(msg);
	}

	/// <summary>
	/// Expects a Hashtable holding id, converted to long, and count, converted to int.
	/// </summary>
	internal void sGiveWine(object data)
	{
		Hashtable dataObj = data as Hashtable;
		Proto11402303 msg = new Proto11402303();
		msg.role_id = Convert.ToInt64(dataObj["id"]);
		msg.amount = Convert.ToInt32(dataObj["count"]);
		con.sendMsg<Proto11402303>(msg);
	}

	internal void sPartCompany()
	{
		BaseCmd cmd = new BaseCmd(10101705);
		con.sendMsg<BaseCmd>(cmd);
	}

	internal void sEasyFormTeam()
	{
		BaseCmd cmd = new BaseCmd(10101706);
		con.sendMsg<BaseCmd>(cmd);
	}

	internal void sOpenSwornMissionPanel()
	{
		BaseCmd cmd = new BaseCmd(10101707);
		con.sendMsg<BaseCmd>(cmd);
	}

	internal void sDrawSwornMissionAward(int index)
	{
		Proto10101708 msg = new Proto10101708();
		msg.index = index;
		con.sendMsg<Proto10101708>(msg);
	}
	
	#region recieve
	private void rOpenSwornPanel(object evt)
	{
		 if (((ByteCode)evt).getErrorCode() != 0) return;
		 Proto50101702 msg = MsgUtil.unSerialize(((ByteCode)evt).getBody(), typeof(Proto50101702)) as Proto50101702;
		 AppFacade.getInstance().SendNotification("rOpenSwornPanel", msg);
	}

	private void rChangeOath(object evt)
	{
		 if (((ByteCode)evt).getErrorCode() != 0) {
		 }
	}

	private void rPartCompany(object evt)
	{
		 if (((ByteCode)evt).getErrorCode() != 0) return;
		 // A confirmed leave clears the sworn flag that the mission panel and the window check.
		 SwornUtil.isSworned = false;
	}

	private void rOpenSwornMissionPanel(object evt)
	{
		 if (((ByteCode)evt).getErrorCode() != 0) return;
		 Proto50101707 msg = MsgUtil.unSerialize(((ByteCode)evt).getBody(), typeof(Proto50101707)) as Proto50101707;
		 AppFacade.getInstance().SendNotification("rOpenSwornMissionPanel", msg);
	}
	#endregion

	#region action
	private void aSwornID(object evt)
	{
		if (((ByteCode)evt).getErrorCode() != 0) return;
		Proto80100104 got = MsgUtil.unSerialize(((ByteCode)evt).getBody(), typeof(Proto80100104)) as Proto80100104;
		// Any nonzero brother_id counts as sworn; a value of 0 clears the flag.
		SwornUtil.isSworned = got.brother_id != 0;
	}

	private void aSwornIsRejected(object evt)
	{
		if (((ByteCode)evt).getErrorCode() != 0) return;
		Proto80100105 got = MsgUtil.unSerialize(((ByteCode)evt).getBody(), typeof(Proto80100105)) as Proto80100105;
		OperateAlert.getInstance().show(string.Format(LanUtil.getValue(110703), got.role_name));
	}
	
	private void aPopSwornConfirmPanel(object evt)
	{
		if (((ByteCode)evt).getErrorCode() != 0) return;
		PopupUtil.closeAllWin();
		DramaPopup.play("10010");
		// Creates the confirm panel only when no instance exists, so repeated pushes do not stack
		// panels.
		if (SwornConfirmPanel.instance == null)
			UICreate.create<SwornConfirmPanel>(DataUtils.getMainUIGo, 0, 0, 0);
	}

	private void aMissionComplete(object evt)
	{
		if (((ByteCode)evt).getErrorCode() != 0) return;
		Proto80100107 got = MsgUtil.unSerialize(((ByteCode)evt).getBody(), typeof(Proto80100107)) as Proto80100107;
		HookControl.Instance.Stop();
		// Points the window at tab 1, the mission tab, before requesting the Sworn menu.
		// SwornWindow resets this to 0 on destroy.
		SwornUtil.openIndex = 1;
		AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("Sworn", 0, 1));
	}

	private void aPartCompany(object evt)
	{
		if (((ByteCode)evt).getErrorCode() != 0) return;
		Proto80100108 got = MsgUtil.unSerialize(((ByteCode)evt).getBody(), typeof(Proto80100108)) as Proto80100108;
		OperateAlert.getInstance().show(string.Format(LanUtil.getValue(110740), got.leaver_name));
		// If still sworn with at least three members, it requests a panel refresh; otherwise it
		// reopens the Sworn menu through menuOpen.
		if (SwornUtil.isSworned && SwornUtil.memberCount >= 3)
			AppFacade.getInstance().SendNotification("sOpenSwornPanel");
		else
			AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("Sworn", 0, 2));
	}
	#endregion
}
