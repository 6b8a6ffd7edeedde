/*
 * Keeps chat lines per channel and shows only the current channel's lines in one label. Start
 * builds the label and a hidden click blocker, then registers a ChatMediator, which OnDestroy
 * removes. Incoming normal, horn, private and history messages all go through returnNormalMsg to
 * addMsg, while broadcasts go to addMsg directly.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Proto;
using AssemblyCSharp;

/// <summary>
/// 聊天大窗口: 按频道保存消息, 显示当前频道 (chatMsgData.currentChannel) 的消息
/// </summary>
public class ChatWindow : MonoBehaviour
{
	/// <summary>每个频道最多保存的消息数</summary>
	public const int MAX_MSG = 70;

	private ChatMediator mediator;
	private Dictionary<int, List<string>> channelMsgs = new Dictionary<int, List<string>>();
	private UILabel msgLabel;
	private GameObject unclickArea;
	/// <summary>最后收到的语音</summary>
	public VoiceMsgVO currentVoice;

	void Start()
	{
		msgLabel = UICreate.createLabel(gameObject, "", -380, 0, 760, 346, 20);
		unclickArea = UICreate.createGameObject(gameObject, 0, 0, 1);
		// The collider covers 1280 by 1000, so while shown it takes clicks meant for things behind
		// the window.
		unclickArea.AddComponent<BoxCollider>().size = new Vector3(1280, 1000, 0);
		unclickArea.SetActive(false);
		mediator = new ChatMediator(this);
		AppFacade.getInstance().RegisterMediator(mediator);
		refresh();
	}

	void OnDestroy()
	{
		if (mediator != null)
			AppFacade.getInstance().RemoveMediator(ChatMediator.NAME);
	}

	private void addMsg(int channel, string line)
	{
		List<string> list;
		if (!channelMsgs.TryGetValue(channel, out list))
			channelMsgs[channel] = list = new List<string>();
		list.Add(line);
		// Each channel keeps its newest 70 lines; the 71st drops the oldest.
		if (list.Count > MAX_MSG)
			list.RemoveAt(0);
		// Messages on other channels are stored silently and appear when OpenOtherChatWindow
		// switches to that channel.
		if (channel == chatMsgData.currentChannel)
			refresh();
	}

	private void refresh()
	{
		if (msgLabel == null) return;
		List<string> list;
		// A channel with no messages yet shows an empty label.
		msgLabel.text = channelMsgs.TryGetValue(chatMsgData.currentChannel, out list) ? string.Join("\n", list.ToArray()) : "";
	}

	public void returnNormalMsg(ProtoChatInfo vo)
	{
		if (vo == null) return;
		addMsg(vo.channel, ChatUtil.getMsgTitlel(vo, ""));
	}

	public void returnHornMsg(ProtoChatInfo vo)
	{
		returnNormalMsg(vo);
	}

	public void returnPrivateMsg(ProtoChatInfo vo)
	{
		returnNormalMsg(vo);
	}

	public void returnVoiceContact(VoiceMsgVO vo)
	{
		currentVoice = vo;
	}

	public void returnUnifHistoryMsg(List<ProtoChatInfo> list)
	{
		if (list == null) return;
		for (int i = 0; i < list.Count; i++)
			returnNormalMsg(list[i]);
	}

	public void returnPriHistoryMsg(List<ProtoChatInfo> list)
	{
		returnUnifHistoryMsg(list);
	}

	/// <summary>打开(非0)或关闭(0)窗口, block: 打开时挡住后面的点击</summary>
	public void setThisUnclickArea(int open, bool block)
	{
		chatMsgData.isOpenChatWindow = open != 0;
		gameObject.SetActive(open != 0);
		if (unclickArea != null)
			unclickArea.SetActive(open != 0 && block);
	}

	public void noticeChatChange()
	{
		refresh();
	}

	/// <summary>系统播报 {"id","channel","content"}</summary>
	public void broadCastInfo(object body)
	{
		Hashtable ht = body as Hashtable;
		if (ht == null) return;
		// channel must be a boxed int, or the unboxing cast throws.
		addMsg((int)ht["channel"], ht["content"] as string);
	}

	public void OpenOtherChatWindow(int channel)
	{
		chatMsgData.currentChannel = channel;
		refresh();
	}

	/// <summary>1 显示, 2 隐藏</summary>
	public void showEverything(int show)
	{
		if (msgLabel != null)
			msgLabel.gameObject.SetActive(show == 1);
	}
}
