using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using AssemblyCSharp;

public class ChatBtnControal : MonoBehaviour 
{
	public GameObject chatWindow;
	public GameObject miniChatWindow;

	public GameObject allBtn;
	public GameObject worldBtn;
	public GameObject teamBtn;
	public GameObject unifBtn;
	public GameObject sysBtn;
	public GameObject friendBtn;

	public GameObject messageMark;
	public GameObject teamMsgMark;
	public GameObject unifMsgMark;

	public UIPanel allMsgList;
	public UIPanel worldMsgList;
	public UIPanel teamMsgList;
	public UIPanel unifMsgList;
	public UIPanel sysMsgList;
	public UIPanel friendList;
	public GameObject closeBtn;
	

	public GameObject addFactionBtn;
	public GameObject sendChat;

	public UIPanel inputPanel;



	private bool isCreated = false;
	private bool isWaiting = false;
	public static int currentIndex = 0;
	
	public static string TAB_SELECT = "tab_selected";
	public static string TAB_NORMAL = "tab_normal";

	private List<GameObject> btnList;
	private ArrayList panelList;
	private List<UISlicedSprite> spriteList;
	private List<UILabel> labelList;
	private MessageMark msgMark;
	


	void Start ()
	{

		closeBtn = transform.FindChild("closeBtn").gameObject;

		allBtn = transform.FindChild("AllBtn").gameObject;
		worldBtn = transform.FindChild("WorldBtn").gameObject;
		teamBtn = transform.FindChild("TeamBtn").gameObject;
		unifBtn = transform.FindChild("UnifBtn").gameObject;
		sysBtn = transform.FindChild("SysBtn").gameObject;
		friendBtn = transform.FindChild("FriendBtn").gameObject;


		addFactionBtn = transform.FindChild("addFactionBtn").gameObject;
		messageMark = transform.FindChild("messageMark").gameObject;
		teamMsgMark = transform.FindChild("teamMessageMark").gameObject;
		unifMsgMark = transform.FindChild("unifMessageMark").gameObject;



		Transform root = transform.parent;
		chatWindow = root.gameObject;
		miniChatWindow =  root.parent.FindChild("miniChatWindow2").gameObject;
		
		allMsgList = root.FindChild("allMsgList2").GetComponent<UIPanel>();
		worldMsgList = root.FindChild("wordMsgList2").GetComponent<UIPanel>();
		teamMsgList = root.FindChild("teamMsgList2").GetComponent<UIPanel>();
		unifMsgList = root.FindChild("unifMsgList2").GetComponent<UIPanel>();
		sysMsgList = root.FindChild("sysMsgList2").GetComponent<UIPanel>();
		friendList = root.FindChild("friendMsgList2").GetComponent<UIPanel>();

		root = root.FindChild("inputPanel2");
		inputPanel = root.GetComponent<UIPanel>();
		sendChat = root.FindChild("wordChatInput").FindChild("sendBtn").gameObject;
		
		UIEventListener.Get(closeBtn).onClick = closeBigChatWindow;
		UIEventListener.Get(allBtn).onClick = showChatPanel;
		UIEventListener.Get(worldBtn).onClick = showChatPanel;
		UIEventListener.Get(teamBtn).onClick = showChatPanel;
		UIEventListener.Get(unifBtn).onClick = showChatPanel;
		UIEventListener.Get(sysBtn).onClick = showChatPanel;
		UIEventListener.Get(friendBtn).onClick = showChatPanel;

		UIEventListener.Get(addFactionBtn).onClick = addFaction;

		initCom();
	}
	
	private void addFaction(GameObject go)
	{
		AppFacade.getInstance().SendNotification("chatOpenClose",0);
		FactionUtil.clickFactionIcon();
	}

	private void initCom()
	{
		spriteList = new List<UISlicedSprite>();
		labelList = new List<UILabel>();

		btnList = new List<GameObject>{ allBtn,worldBtn,teamBtn,unifBtn,sysBtn,friendBtn};
		panelList = new ArrayList{allMsgList,worldMsgList,teamMsgList,unifMsgList,sysMsgList,friendList};

		for(int i = 0;i < 6;i ++)
		{
			Transform trans = btnList[i].transform.FindChild("Background");
			spriteList.Add(trans.gameObject.GetComponent<UISlicedSprite>());

			Transform labelTrans = btnList[i].transform.FindChild("Label");
			labelList.Add(labelTrans.gameObject.GetComponent<UILabel>());
		}

		msgMark = messageMark.GetComponent<MessageMark>();
		isCreated = true;

		if(isWaiting)
		{
				isWaiting = false;
				OpenWhichPanel(chatMsgData.currentChannel);
		}
		else
		{
			OpenWhichPanel(0);
		}
	}

	private void closeBigChatWindow(GameObject go)
	{
		AudioUtil.playClickBtnSound();
		AppFacade.getInstance().SendNotification("chatOpenClose",0);
		MiniChat.instance.checkNewPrivateMsg();
	}

	private void showChatPanel(GameObject go)
	{
		AudioUtil.playClickBtnSound();
		currentIndex = btnList.IndexOf(go);
		ChatUtil.isHorn = false;
		ChannelChange.currSelectIndex = -1;
		
		OpenWhichPanel(currentIndex);
	}


	public void OpenWhichPanel(int index)
	{
		chatMsgData.currentChannel = index;
		if(!isCreated)
		{
			isWaiting = true;
			return;
		}

		addFactionBtn.SetActive(false);
		sendChat.gameObject.SetActive(true);

		switch(index)
		{
			case 2:
				ChatUtil.chatNumDic["team"] = 0;
				if(!PlayerData.getInstance().data.teamVo.hasTeam)
				{
					sendChat.gameObject.SetActive(false);
					OperateAlert.getInstance().show(LanUtil.getValue("105111"));
				}
				break;
			case 3:
				ChatUtil.chatNumDic["faction"] = 0;
				if(!PlayerData.getInstance().data.factionVo.hasFaction)
				{
					addFactionBtn.SetActive(true);
					addFactionBtn.GetComponent<UISprite>().depth = 3;
					sendChat.gameObject.SetActive(false);
				}
				break;
			case 5:
				chatMsgData.newMessageGuys[chatMsgData.currentChatPerson] = 0;
				AppFacade.getInstance().SendNotification("chatNoticeChange");
				break;
		}

		UISlicedSprite sprite;
		UILabel label;
		for(int i = 0;i < 6;i ++)
		{
			sprite = spriteList[i];
			label = labelList[i];

			if(index == i)
			{
				sprite.spriteName = TAB_SELECT;
				sprite.SetDimensions(112,50);

				label.effectStyle = UILabel.Effect.None;
				label.color = Color.black;
				label.effectColor = new Color32(130, 66, 22, 255);
				label.fontSize = 24;
				label.transform.localPosition = new Vector3(0,-4);
			
				(panelList[i] as UIPanel).gameObject.SetActive(true);
			}
			else
			{
				sprite.spriteName = TAB_NORMAL;
				sprite.SetDimensions(112,44);

				label.effectStyle = UILabel.Effect.None;
				label.color = Color.black;
				label.transform.localPosition = new Vector3(0,-4);
				label.fontSize = 20;

				(panelList[i] as UIPanel).gameObject.SetActive(false);
			}
		}
				
		inputPanel.GetComponent<chatMsgSend>().switchChatStyle(index);
		refreshNotice();
	}

	public void refreshNotice()
	{
		if(currentIndex == 3)
		{
			ChatUtil.chatNumDic["faction"] = 0;
		}

		if(currentIndex == 2)
			ChatUtil.chatNumDic["team"] = 0;
		
		if(unifMsgMark != null)
		{
			unifMsgMark.SetActive(ChatUtil.chatNumDic["faction"]!=0 && (currentIndex != 3));
			unifMsgMark.GetComponent<MessageMark>().setData(ChatUtil.chatNumDic["faction"]);
		}

		if(teamMsgMark != null)
		{
			teamMsgMark.SetActive(ChatUtil.chatNumDic["team"]!=0 && (currentIndex != 2));
			teamMsgMark.GetComponent<MessageMark>().setData(ChatUtil.chatNumDic["team"]);
		}
	}

	public void setMark()
	{
		if(!isCreated)
		{
			messageMark = transform.FindChild("messageMark").gameObject;
			teamMsgMark = transform.FindChild("teamMessageMark").gameObject;
			unifMsgMark = transform.FindChild("unifMessageMark").gameObject;
			msgMark = messageMark.GetComponent<MessageMark>();
		}

		if(chatMsgData.newMessageGuys.Count > 0)
		{
			int num = 0;
			foreach(int curNum in chatMsgData.newMessageGuys.Values)
				num += curNum;

			msgMark.setData(num);
			messageMark.SetActive(num > 0);
		}
		else
		{
			messageMark.SetActive(false);
		}
	}
}
