/*
 * Window listing board notes on the left and red packets in a grid on the right, both read from
 * MarryManager. OnStart starts loading the auction atlas, creates the mediator, builds the UI,
 * which fills both lists once, and only then registers the mediator so later notifications refresh
 * a list or open the tip. destroy removes the mediator again before the window is torn down.
 */
using System;
using System.Linq;
using UnityEngine;
using AssemblyCSharp;
using msg;

public class MraayRedPacktWindow: Window
{
	private MraayRedPacktMediator mediator;

	private GameObject m_leftGo;

	private GameObject m_rightGo;

	private UIAtlasImage m_tipSpr;

	private UILabel m_tipLabel;

	private GameObject m_dragLeftList;

	private GameObject m_dragRightList;

	private UIPanel m_dragLeftPanel;

	private UIPanel m_dragRightPanel;

	private GuildRedPacketManager m_manager;

	private MarryRedPacketTip m_tipGo;

	private UILabel m_lableTip;

	public override void destroy()
	{
		// The mediator is removed by name so the facade stops sending it notifications for this
		// window.
		AppFacade.getInstance().RemoveMediator(mediator.MediatorName);
		LoadManager.UnloadUnusedAssets();
		base.destroy();
	}
	
	protected override void OnStart()
	{
		// No callback is given; the load is started and not awaited.
		LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath("auction", "").Replace("?", ""), null, null, null, null, 2);
		mediator = new MraayRedPacktMediator(this);
		initUI();
		AppFacade.getInstance().RegisterMediator(mediator);
	}

	protected void initUI()
	{
		//初始化界面大小
		setSize(870, 524);//界面大小
		this.name = "MraayRedPacktWindow";
		m_manager = GuildRedPacketManager.GetInstance();

		m_leftGo = UICreate.createGameObject(content, 0, 0.0f, 0);
		m_leftGo.name = "LeftPanel";
		
		UICreate.createUISprite(m_leftGo, "board2", 150f, -230).SetDimensions(260, 435);
		UISprite sp = UICreate.createUISprite(m_leftGo, "board2", 147, -40, null, MyUISettings.atlas4);
        sp.SetDimensions(216, 50);
        sp.depth = 2;
        UILabel lab1 = UICreate.createLabelType(sp.gameObject, LanUtil.getValue(272002), 101, 0, 0, 1, 1, 20);
        lab1.depth = 3;
        
        m_dragLeftList = UICreate.initDragPanel(m_leftGo.transform, "",new Vector4(0,-115,240,350 ), ReTurnDeth(), true,null, UIScrollView.Movement.Vertical);
        m_dragLeftList.transform.localPosition = new Vector3(152, -118);
        m_dragLeftPanel = m_dragLeftList.GetComponent<UIPanel>();


        m_rightGo = UICreate.createGameObject(content, 0, 0.0f, 0);
        m_rightGo.name = "RightPanel";

        UICreate.createUISprite(m_rightGo, "board2", 570f, -230).SetDimensions(565, 435);
        // Empty-state text for the right list, hidden until UpdataRedList finds no packets.
        m_lableTip = UICreate.createLabelType(m_rightGo, LanUtil.getValue(272029), 116, 323, -206, 504, 50, 20);
        m_lableTip.pivot = UIWidget.Pivot.Left;
        m_lableTip.transform.localPosition = new Vector3(323f, -206);
        m_lableTip.depth = 2;
        m_lableTip.gameObject.SetActive(false);

        m_dragRightList = UICreate.initDragPanel(m_rightGo.transform, "",new Vector4(185,-108,600,432 ), ReTurnDeth(), true,null, UIScrollView.Movement.Vertical);
        m_dragRightList.transform.localPosition = new Vector3(382, -124);
        m_dragRightPanel = m_dragRightList.GetComponent<UIPanel>();

        UpdateData();
	
	}

	/// <summary>
	/// Both scroll panels take their depth from the parent's UIPanel, which must exist.
	/// </summary>
	int ReTurnDeth()
	{
		return transform.parent.GetComponent<UIPanel>().depth;
	}

	public void UpdateData()
	{
		UpdataBoard();
		UpdataRedList();
	}

	public void UpdataBoard()
	{
		// Nothing is rebuilt while no notes are cached, so the list keeps what it last showed.
		if (MarryManager.GetInstance().RedGiftNoteList == null)
            return;

        // The notes are passed to CreateDragList as a List<object>.
        DragNewSet.CreateDragList<GuildRedBoardCell>(m_dragLeftList, 1, 80, 238, "", MarryManager.GetInstance().ReturnListBorad().ToArray().ToList<object>(), null);
		
	}

	public void UpdataRedList()
	{
		if (MarryManager.GetInstance().RedGiftList == null)	
			return;
		DragNewSet.CreateDragList<MarryRedPacketCell>(m_dragRightList, 3, 214, 187, "", MarryManager.GetInstance().RedGiftList.list.ToArray().ToList<object>(), null);
		// The tip shows only for an empty packet list; when RedGiftList is null the early return
		// leaves it unchanged.
		m_lableTip.gameObject.SetActive(MarryManager.GetInstance().RedGiftList.list.Count==0);
	}

	public void OpenTip(string uuid)
	{
		// The tip is created on first use and then reused, re-shown and re-initialized for each
		// new uuid, three depth levels above getParentDepth().
		if (m_tipGo==null)
		{
			m_tipGo  = UICreate.create<MarryRedPacketTip>(gameObject, 0, 0.0f, 0);
			m_tipGo.transform.localPosition = new Vector3(428,-288);
			m_tipGo.Init(uuid,getParentDepth()+3);
		}
		else
		{
			m_tipGo.gameObject.SetActive(true);
			m_tipGo.Init(uuid,getParentDepth()+3);
		}
	}

}
