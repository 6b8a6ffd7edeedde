/*
 * 领取与发送红包的弹出面板，按 uuid 显示一个公会红包. Init makes a half-transparent backdrop once, looks up the packet
 * through GuildRedPacketManager and picks a view by its state: 0 shows the give view, 1 the open
 * view, and 2 or 3 the result view with its list of claims. Each of the three views is built the
 * first time it is needed; later calls only refresh its texts and show it, while the other two are
 * hidden. The open and give buttons send sOpenRedPacket or sGiveRedPacket notifications. The
 * mediator registered in Init closes the panel after a give reply and calls Updata after a packet
 * update, and Updata re-runs Init with the stored uuid and depth. Widget depths are offsets from
 * the depth passed to Init.
 */
using UnityEngine;
using System.Linq;
using System;
using AssemblyCSharp;
//领取红包红包显示的面板
public class GuildRedPacketTip : MonoBehaviour {

	GuildRedPacketTipMediaor mediator;

	protected RedPointPanelInfo m_redPointInfo;

	protected GameObject m_canGive;
	protected GameObject m_canOpen;
	protected GameObject m_allGet;

	/// <summary>
	/// Base depth stored by Init; most widgets use m_deth plus 1 to 5, and Updata passes it back to
	/// Init.
	/// </summary>
	protected int m_deth = 0;
	protected UILabel m_openName;
	protected UIAtlasImage m_openIcon;
	protected UILabel m_openDes;
	protected UIAtlasImage m_downLaspr;

	protected UILabel m_getName;
	protected UISprite m_getMoneyIcon;
	protected UILabel m_getMoney;
	protected UILabel m_endTip;
	protected UILabel m_downTip;
	protected GameObject m_dragList;

	protected UILabel m_moneyNum;
	protected UILabel m_count;
	protected UILabel m_countAll;
	/// <summary>
	/// Number of shares chosen in the give view. ShowOneGive resets it to 10, and SubCount,
	/// AddCount and OnSure keep it between m_minCount and m_maxCount.
	/// </summary>
	int m_countInt;

	int m_maxCount;
	int m_minCount;

	/// <summary>
	/// Guild member count, one of the two caps on m_maxCount; OnSure compares m_maxCount to it to
	/// pick which error text to show.
	/// </summary>
	int xianMeng;

	NumberInput m_numInput;
	UISprite iconM;

	UIPanel bgGameObject;
	/// <summary>
	/// 对各个界面的初始化
	/// </summary>
	/// <param name="uuid">Uuid.</param>
	/// <param name="deth">Deth.</param>
	public void Init(string uuid, int deth)
	{
		m_deth = deth; 
		// The backdrop is made only once; later calls only move it to the new depth. Its click
		// handler is Onclose, so tapping the backdrop hides the panel.
		if (bgGameObject == null) {
			bgGameObject = UICreate.create<UIPanel> (gameObject, 0, 0, 0);
			UISprite spr = UICreate.createUISprite(bgGameObject.gameObject, "black_bg", 0, 0, Onclose); 
			spr.color = new Color (1, 1, 1, 0.5f);
			spr.SetDimensions(1236, 740);
			spr.depth = deth; 
			bgGameObject.depth = deth; 
		}
		else
		{
			bgGameObject.depth = deth;  
		}
		//整理信息 和 打开对应的界面
		m_redPointInfo = GuildRedPacketManager.GetInstance().ReturnRedPacketInfo (uuid);
		// If the manager returns null, or the state is not 0 to 3, no view is switched and
		// whatever was shown before stays. The mediator is still registered below.
		if(m_redPointInfo != null)
		{
			switch(m_redPointInfo.m_info.state)
			{
			case 0:ShowOneGive();
				break;
			case 1:ShowOpen();
				break;
			case 2:
			case 3:
				ShowHaveGet ();break;
			}
		}
		// Registered once per component and removed again in OnDestroy.
		if(mediator == null)
		{
			mediator = new GuildRedPacketTipMediaor (this);
			AppFacade.getInstance().RegisterMediator(mediator);
		}
	}
	/// <summary>
	/// 红包领取另一组数据的时候更换数据
	/// </summary>
	public void Updata()
	{
		// An inactive panel is not rebuilt; the next Init refreshes it. Updata relies on
		// m_redPointInfo already being set by an earlier Init.
		if (gameObject.activeInHierarchy) {
			Init(m_redPointInfo.m_info.uuid, m_deth);
		}
	}
	/// <summary>
	/// 1赠送红包
	/// </summary>
	void ShowOneGive()
	{ 
		ShowAndHide (m_allGet,false);
		ShowAndHide (m_canOpen,false);
		m_minCount = 5;
		xianMeng = FactionManager.GetInstance().MFactionInfo.introduce.memCount;
		// The count is capped by both the money and the member count. For example, money 200 with
		// 30 members gives a maximum of 30, while money 8 with 30 members gives 8.
		m_maxCount = Math.Min(m_redPointInfo.m_panelData.m_money, xianMeng);
		m_countInt = 10;
		// The first call builds the widgets. Later calls only rewrite the money and count texts
		// and re-anchor the coin icon.
		if (m_canGive == null) {
			m_canGive = UICreate.createGameObject (bgGameObject.gameObject);
            m_canGive.name = "canGive";
			UIAtlasImage spr = UICreate.createUIAtlasImage (m_canGive, UrlManager.ModuleAtlasPath ("league", "xmhb_bg3"), 0, 0, 291, 454);
			spr.enable = false;
			spr.setDepth (m_deth + 1);
			UIAtlasImage close = UICreate.createUIAtlasImage (m_canGive, UrlManager.ModuleAtlasPath ("charge", "bg_huodongqipao_3"), 115, 200, 32, 34);
			close.setDepth (m_deth + 4);
			close.onClick = Onclose;
			UILabel pTitle = UICreate.createLabelType (m_canGive, LanUtil.getValue (272016), 123028, 0, 200);
			pTitle.depth = m_deth + 3;

			GameObject help = UICreate.createGameObject(m_canGive, 0, -27);
			UILabel pLableHand = UICreate.createLabelType (help.gameObject, LanUtil.getValue(272017), 132024, -94);
			pLableHand.depth = m_deth +4;

			m_moneyNum = UICreate.createLabelType(help.gameObject ,string.Format(LanUtil.getValue(272019), m_redPointInfo.m_panelData.m_money),116024, 0,0);
			m_moneyNum.depth = m_deth +5;
			m_moneyNum.pivot = UIWidget.Pivot.Right;
			m_moneyNum.transform.localPosition = new Vector3(30, 0);

			GameObject get = UICreate.createGameObject(m_canGive, 0, -108);
			UILabel txtGive = UICreate.createLabelType (get.gameObject, LanUtil.getValue(272018),  132024, -94);
			txtGive.depth = m_deth +4;

			// The button at x -35 calls SubCount and the one at 114 calls AddCount; both tint
			// while pressed through ButtonPress.
			CustomInlayButton AddButton = UICreate.createCustomInlayButton(get.gameObject, "btnSub", "down1", "down1",
						         "",-35, 0,SubCount);
			AddButton.depth = m_deth +4;
			CustomInlayButton subButton = UICreate.createCustomInlayButton(get.gameObject, "btnAdd", "btnsmall_up", "btnsmall_up",
			                                                              "", 114, 0,AddCount);
			subButton.depth = m_deth +4;
			AddButton.onPress = ButtonPress;
			subButton.onPress = ButtonPress;
		
			CustomInlayButton inputButton = UICreate.createCustomInlayButton(get.gameObject, "board9", "btnsmall_kuang", "btnsmall_kuang",
			                                                                 "", 39, 0,OpenNum);
			inputButton.setSize(96,34);
			inputButton.depth = m_deth +4;

			m_count = UICreate.createLabelType(get.gameObject ,m_countInt.ToString(),116, 40, 0);
			m_count.depth = m_deth + 5;

			m_countAll = UICreate.createLabelType(m_canGive, m_redPointInfo.m_panelData.m_money.ToString(),116, -26, 18, 1, 1, 24);
			m_countAll.depth = m_deth + 3;

			iconM = UICreate.createUISprite(m_countAll.gameObject, "money_2", 19, 0);
			// The icon is anchored to the total label so that it follows the text width; the
			// refresh branch applies the anchor again because the text can change length.
			iconM.SetAnchor(m_countAll.gameObject,-1,-4,49,4);
			iconM.leftAnchor.relative = 1;
			iconM.depth = m_deth + 3;
			UIAtlasImage n = UICreate.createUIAtlasImage (m_canGive, UrlManager.ModuleAtlasPath ("league", "xmhb_fa"), 0, 103, 118, 118);
			n.setDepth (m_deth + 3);
			n.onClick = OnClickGive;
		}
		else
		{
			ShowAndHide (m_canGive,true);
			m_moneyNum.text = string.Format(LanUtil.getValue(272019), m_redPointInfo.m_panelData.m_money);
			m_count.text = m_countInt.ToString();
			m_countAll.text = m_redPointInfo.m_panelData.m_money.ToString();
			iconM.SetAnchor(m_countAll.gameObject,-1,-4,49,4);
			iconM.leftAnchor.relative = 1;
		}
	}
	/// <summary>
	/// 减数
	/// </summary>
	/// <param name="go">Go.</param>
	void SubCount(GameObject go)
	{
		// For example, with a minimum of 5 and a count of 5: the count drops to 4, is reset to 5
		// and the warning floats. The label is left alone because it still shows 5.
		m_countInt--;
		if (m_countInt < m_minCount) {
			m_countInt = m_minCount;
			FloatTextControl.Show (LanUtil.getValue(272020));
		} else
			m_count.text = m_countInt.ToString();
	}
	/// <summary>
	/// 增数
	/// </summary>
	/// <param name="go">Go.</param>
	void AddCount(GameObject go)
	{
		// For example, with a maximum of 30 the count goes 30, then 31, then back to 30. The
		// warning shows only when the money is the binding cap (maximum at least money); when the
		// member count is lower, the clamp is silent.
		m_countInt++;
		if (m_countInt > m_maxCount) {
			if(m_maxCount >= m_redPointInfo.m_panelData.m_money)
			{
				FloatTextControl.Show(LanUtil.getValue(272022));
			}
			m_countInt = m_maxCount;
		}
		else
			m_count.text = m_countInt.ToString();
	}
	/// <summary>
	/// 打开输入界面
	/// </summary>
	/// <param name="go">Go.</param>
	void OpenNum(GameObject go)
	{
		// NumberInput.confirmHandle is static, so the value goes to whichever screen set it last.
		// Here it is pointed at OnSure after the input menu is requested.
		AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("numberInput", 0, 0, null,null));
		NumberInput.confirmHandle = OnSure;
	}
	/// <summary>
	/// 输入界面的筛选界面
	/// </summary>
	/// <param name="num">Number.</param>
	void OnSure(int num)
	{
		// Input outside the range leaves the count unchanged and only shows a message. When money
		// and member count are equal, m_maxCount equals xianMeng and the member text wins. For
		// example, money 8 with 30 members and an input of 12 shows 272022.
		if (num > m_maxCount) {
			//当最大数小的话报错
			if(m_maxCount == xianMeng)
			{
				FloatTextControl.Show(LanUtil.getValue(272021));
			}
			else
			{
				FloatTextControl.Show(LanUtil.getValue(272022));
			}

		}
		else if (num < m_minCount)
		{
			FloatTextControl.Show(LanUtil.getValue(272020));
		}
		else
		{
			m_countInt = num;
			m_count.text = m_countInt.ToString();
		}
	}

	void ButtonPress(GameObject go, bool state)
	{
		UISprite spObject = go.GetComponent<UISprite> ();
		// The pressed button is tinted yellowish and turns white on release; the button object is
		// expected to carry a UISprite.
		if (state) {
			spObject.color = new Color (1, 1, 0.5f);
		}
		else
		{
			spObject.color = Color.white;
		}
	}
	/// <summary>
	/// 2可以打开
	/// </summary>
	void ShowOpen()
	{ 
		ShowAndHide (m_allGet,false);
		ShowAndHide (m_canGive,false);
		// Built once; later calls only show the view again and rewrite the two labels with their
		// NGUI colour prefixes.
		if (m_canOpen == null) {
			m_canOpen = UICreate.createGameObject (bgGameObject.gameObject);
			UIAtlasImage spr = UICreate.createUIAtlasImage (m_canOpen, UrlManager.ModuleAtlasPath ("league", "xmhb_bg"), 0, 0, 283, 330);
			spr.setDepth (m_deth + 1);
			spr.enable = false;

			m_openName = UICreate.createLabelType (m_canOpen, "[1e1e1e]"+m_redPointInfo.m_info.name, 101, 0, -57, 1, 1, 24);

			m_openName.depth = m_deth + 2;
			m_openDes = UICreate.createLabelType ( m_canOpen, "[82460a]"+m_redPointInfo.m_desD.m_name, 101,0,-23, 1, 1, 22);
			m_openDes.depth = m_deth + 2;
			UIAtlasImage open = UICreate.createUIAtlasImage ( m_canOpen, UrlManager.ModuleAtlasPath ("league", "xmhb_kai"), 0, 78, 118, 118);
			open.setDepth (m_deth + 2);
			open.onClick = OnClickOpen;
			UILabel pTitle = UICreate.createLabelType (m_canOpen, LanUtil.getValue (272010), 116, 0, -123, 1, 1, 18);
			pTitle.depth = m_deth + 1;

			//特效
			UICreate.createEffect(m_canOpen, UrlManager.ModelPath ("GUI_hongbao","effects/mainUI"),0,78, 0,logfinish,true);
			m_downLaspr = UICreate.createUIAtlasImage(  m_canOpen, UrlManager.ModuleAtlasPath ("league", "xmhb_txt_BIGhengtiao"), 0, -57, 50, 50);
			m_downLaspr.setSize(231,35);
			// This strip uses a fixed depth of 20 rather than an offset from m_deth.
			m_downLaspr.setDepth(20);
		}
		else
		{
			ShowAndHide (m_canOpen, true);
			m_openName.text = "[1e1e1e]"+m_redPointInfo.m_info.name;
			m_openDes.text = "[82460a]"+m_redPointInfo.m_desD.m_name;
		}
	}

	void logfinish(GameObject go)
	{
		EffectUtil.SetRenderQueue(go.transform, 3590);
	}
	/// <summary>
	/// 3可以领取红包
	/// </summary>
	void ShowHaveGet()
	{ 
		ShowAndHide (m_canOpen,false);
		ShowAndHide (m_canGive,false);
		// On the first build, what is created depends on the state at that moment: state 3 makes
		// only m_endTip, and state 2 makes only the money label and icon. The refresh branch below
		// creates whichever of these is missing.
		if (m_allGet == null) {
			m_allGet = UICreate.createGameObject (bgGameObject.gameObject);
            m_allGet.name = "allGet";
			UIAtlasImage spr = UICreate.createUIAtlasImage (m_allGet, UrlManager.ModuleAtlasPath ("league", "xmhb_bg3"), 0, 0, 291, 454);
			spr.setDepth (m_deth + 1);
			spr.enable = false;
			UILabel labelTitle = UICreate.createLabelType (m_allGet, LanUtil.getValue (272006), 123028, 0, 193);
			labelTitle.depth = m_deth + 3;
			UIAtlasImage close = UICreate.createUIAtlasImage (m_allGet, UrlManager.ModuleAtlasPath ("charge", "bg_huodongqipao_3"), 99, 176, 32, 34);
			close.setDepth (m_deth + 4);
			close.onClick = Onclose;

			UIAtlasImage spreadLine =UICreate.createUIAtlasImage (m_allGet,UrlManager.ModuleAtlasPath ("league", "xmhb_bg_hongbaoline"), 0, 20,270,2);
			spreadLine.setDepth(23);
			UIAtlasImage spreadLine2 =UICreate.createUIAtlasImage (m_allGet, UrlManager.ModuleAtlasPath ("league", "xmhb_bg_hongbaoline"), 0, -162,270, 2);
			spreadLine2.setDepth(23);
			GameObject mm = UICreate.createGameObject (m_allGet, -29, 36);

			m_getName = UICreate.createLabelType(mm.gameObject,  string.Format(LanUtil.getValue(272014), m_redPointInfo.m_info.name), 101022,26,0);
			m_getName.depth = m_deth + 4;

			// m_downTip must exist before SedEndTip runs, because SedEndTip writes its text.
			m_downTip = UICreate.createLabelType(m_allGet, "", 116, 0, -182, 245,30);
			m_downTip.depth = m_deth +2;
			m_downTip.pivot = UIWidget.Pivot.Center;
			m_downTip.transform.localPosition = new Vector3(0, -182);
			SedEndTip();
			if(m_redPointInfo.m_info.state == 3) {
				m_endTip = UICreate.createLabelType(m_allGet, LanUtil.getValue(272015), 116, 0, 45);
			}
			else
			{
				m_getMoney = UICreate.createLabelType(m_allGet, m_redPointInfo.m_info.selfValue.ToString(), 106, -27, 80);
				m_getMoney.depth = m_deth + 3;
				m_getMoneyIcon = UICreate.createUISprite(m_getMoney.gameObject,"money_2", 31, 0);
				m_getMoneyIcon.SetDimensions(42,32);
				m_getMoneyIcon.SetAnchor(m_getMoney.gameObject,2,-6,48,6);
				m_getMoneyIcon.leftAnchor.relative = 1;
				m_getMoneyIcon.depth = m_deth + 3;
				// Type 2 packets show the money_3 coin instead of money_2.
				if(m_redPointInfo.m_info.type == 2)
				{
					m_getMoneyIcon.spriteName = "money_3";
				}
			}

			// The drag panel is created before UpdataList, which fills it.
			m_dragList =  UICreate.initDragPanel(m_allGet.transform,"",new Vector4(0,-62,247, 160),m_deth + 2);
			m_dragList.transform.localPosition = new Vector3 (0, -12);
			UpdataList();
		}else
		{
			ShowAndHide (m_allGet, true);

			m_getName.text = string.Format(LanUtil.getValue(272014), m_redPointInfo.m_info.name);
			// In state 3 the end text is shown and the amount widgets are hidden; in state 2 it is
			// the other way round. This lets the same view switch between the two states on each
			// refresh.
			if(m_redPointInfo.m_info.state == 3)
			{
				if(m_endTip != null)
				{
					m_endTip.gameObject.SetActive(true);
				}
				else
				{
					m_endTip = UICreate.createLabelType(m_allGet, LanUtil.getValue(272015), 116, 0, 60);
				}
				if(m_getMoneyIcon != null)
				{
					m_getMoneyIcon.gameObject.SetActive(false);
				}
				if(m_getMoney != null)
				{
					m_getMoney.gameObject.SetActive(false);
				}
			}
			else
			{
				if(m_getMoney != null)
				{
					m_getMoney.text = m_redPointInfo.m_info.selfValue.ToString();
					m_getMoney.gameObject.SetActive(true);
				}
				else
				{
					// This happens when the view was first built in state 3, so the label is made
					// here with its own position.
					m_getMoney = UICreate.createLabelType(m_allGet, m_redPointInfo.m_info.selfValue.ToString(), 116, -13, 52);
					m_getMoney.depth = m_deth + 3;
				}
				
				if(m_getMoneyIcon == null)
				{
					m_getMoneyIcon = UICreate.createUISprite(
						m_allGet,"money_2", 31,52);
					m_getMoneyIcon.SetDimensions(42,32);
					m_getMoneyIcon.SetAnchor(m_getMoney.gameObject,2,-6,48,6);
					m_getMoneyIcon.leftAnchor.relative = 1;
					m_getMoneyIcon.depth = m_deth + 3;
				}
				else
				{
					m_getMoneyIcon.gameObject.SetActive(true);
				}
				// The sprite is set both ways because the icon is reused across packets of
				// different types.
				if(m_redPointInfo.m_info.type == 2)
				{
					m_getMoneyIcon.spriteName = "money_3";
				}
				else
				{
					m_getMoneyIcon.spriteName = "money_2";
				}
				if(m_endTip != null)
				{
					m_endTip.gameObject.SetActive(false);
				}
			}
			UpdataList(); 
			SedEndTip();
		}
	}
	/// <summary>
	/// 显示和和藏起的
	/// </summary>
	/// <param name="obj">Object.</param>
	/// <param name="isshow">If set to <c>true</c> isshow.</param>
	void ShowAndHide(GameObject obj, bool isshow)
	{
		// The null check lets callers pass views that have not been built yet.
		if (obj != null) {
			obj.SetActive(isshow);
		}
	}

	/// <summary>
	/// 发送打开
	/// </summary>
	/// <param name="objGameObject">Object game object.</param>
	void OnClickOpen(GameObject objGameObject)
	{
		// Only a packet in state 1 sends the open request, with the packet uuid as the
		// notification body.
		if(m_redPointInfo.m_info.state == 1)
		AppFacade.getInstance().SendNotification("sOpenRedPacket",m_redPointInfo.m_info.uuid);
	}
	/// <summary>
	/// 发送赠送
	/// </summary>
	void OnClickGive(GameObject objGameObject)
	{
		if(m_redPointInfo.m_info.state == 0)
		{
			// The request gives the whole panel money, split into m_countInt shares. For example,
			// money 200 with the default count sends value 200 and count 10; type is always 1
			// here.
			msg.RedPacketGiveInfo b = new msg.RedPacketGiveInfo();
			b.type = 1;
			b.uuid = m_redPointInfo.m_info.uuid;
			b.configId = m_redPointInfo.m_info.configId;
			b.value = m_redPointInfo.m_panelData.m_money;
			b.count = m_countInt;
			AppFacade.getInstance().SendNotification("sGiveRedPacket",b);
		}
	}
	/// <summary>
	/// 用来关闭界面的
	/// </summary>
	public void CloseOpen()
	{
		// Both closing paths only deactivate the object. The widgets, the cached info and the
		// mediator stay in place for the next Init.
		gameObject.SetActive(false);
	}
	/// <summary>
	/// 关闭按钮
	/// </summary>
	/// <param name="go">Go.</param>
	public	void	Onclose(GameObject go)
	{
		gameObject.SetActive(false);
	}
	/// <summary>
	/// 更新领取列表
	/// </summary>
	public void UpdataList()
	{
		// The list shows one cell for each entry that the manager builds from the packet's open
		// records and type. The entries are converted to a List<object> for DragNewSet.
		DragNewSet.CreateDragList<GuildRedMoneyCell>(m_dragList, 1, 37, 233, "",GuildRedPacketManager.GetInstance().ReturnOpenList(m_redPointInfo.m_info.open,m_redPointInfo.m_info.type).ToArray().ToList<object>());
	}
	/// <summary>
	/// 熄灭的时候注销
	/// </summary>
	void OnDestroy()
	{
		// The mediator is removed by its name, which is fixed, when the component is destroyed.
		AppFacade.getInstance().RemoveMediator(mediator.MediatorName);
	}
	/// <summary>
	/// //底部显示
	/// </summary>
	void SedEndTip()
	{
		// State 3, or a packet with hadGet equal to total, uses the finished texts (272032 for
		// type 1, 272012 otherwise) with total and value. Otherwise the in-progress texts also
		// show hadGet. For example, type 1 with total 10 and hadGet 4 formats 272007 with 4, 10
		// and value.
		if (m_redPointInfo.m_info.state == 3) {
			if(m_redPointInfo.m_info.type == 1)
			{
				m_downTip.text = string.Format(LanUtil.getValue(272032), m_redPointInfo.m_info.total,m_redPointInfo.m_info.value);
			}
			else
			{
				m_downTip.text = string.Format(LanUtil.getValue(272012), m_redPointInfo.m_info.total,m_redPointInfo.m_info.value);
			}
		} else {
			if(m_redPointInfo.m_info.type == 1)
			{
				if(m_redPointInfo.m_info.total == m_redPointInfo.m_info.hadGet)
				{
					m_downTip.text = string.Format(LanUtil.getValue(272032), m_redPointInfo.m_info.total,m_redPointInfo.m_info.value);
				}
				else
				{
					m_downTip.text = string.Format(LanUtil.getValue(272007),m_redPointInfo.m_info.hadGet, m_redPointInfo.m_info.total,m_redPointInfo.m_info.value);
				}
			}
			else
			{
				if(m_redPointInfo.m_info.total == m_redPointInfo.m_info.hadGet)
				{
					m_downTip.text = string.Format(LanUtil.getValue(272012), m_redPointInfo.m_info.total,m_redPointInfo.m_info.value);
				}
				else
				{
					m_downTip.text = string.Format(LanUtil.getValue(272033),m_redPointInfo.m_info.hadGet, m_redPointInfo.m_info.total,m_redPointInfo.m_info.value);
				}
			}
		}
	}
}
