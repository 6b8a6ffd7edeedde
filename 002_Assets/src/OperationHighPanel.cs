/*
 * An activity window that builds a tab button list and, inside one container, two vertical drag
 * lists. The left list holds OperationHighLevelCell rows from ReturnHightLeft, and the right list
 * holds OperationHighCell rows from ReTurnHightRight. It also adds a board, a background image, a
 * divider, a tip label and a countdown to the activity's close time. OnStart runs the base start
 * before Init. Everything after the button list is built only when buttonOpen[0] is true. When the
 * countdown ends, doEndTime hides it and swaps the tip text.
 */
using System.Linq;
using AssemblyCSharp;
using UnityEngine;

public class OperationHighPanel : ActvityBaseWindow
{
	private GameObject m_dragLeftList;

	private GameObject m_dragRightList;

	private UIPanel m_dragLeftPanel;

	private UIPanel m_dragRightPanel;

	private ToolVO vo;

	private TimeCountDown m_timeDown;

	private UILabel m_tipLabel;

	private LuaActvityButtonList buttonList;

	protected override void OnStart()
	{
		base.OnStart();
		Init();
	}

	private void Init()
	{
		titleRes = LanUtil.getValue(310630);
		GameObject container = UICreate.createGameObject(base.gameObject, -497f, 208f);
		GameObject buttonListObject = new GameObject();
		buttonList = buttonListObject.AddComponent<LuaActvityButtonList>();
		buttonListObject.name = "ButtonList1";
		// The button list takes content's layer so it renders with the rest of the window.
		buttonListObject.layer = content.layer;
		buttonListObject.transform.parent = container.transform;
		buttonList.setType(1, "OperationHighPanel", "ButtonSwitch", 22, 0);
		buttonList.setLocation(-23f, 23f, 0f);
		if (OperationManager.GetInstance().buttonOpen[0])
		{
			UISprite board = UICreate.createUISprite(container.gameObject, "board2", 496f, -225f);
			board.SetDimensions(964, 450);
			SimpleBg simpleBg = UICreate.createSimpleBg(container.gameObject, UrlManager.GetImagesPath("bg/Sd_bg1.png"), 789, -250, 396, 512);
			// Kept one depth below the board so the board draws over the background image.
			simpleBg.depth = board.depth - 1;
			m_dragLeftList = UICreate.initDragPanel(container.transform, "", new Vector4(-23f, -136f, 564f, 444f), getParentDepth(), true, null, UIScrollView.Movement.Vertical);
			m_dragLeftList.transform.localPosition = new Vector3(315f, -90f);
			m_dragLeftPanel = m_dragLeftList.GetComponent<UIPanel>();
			UISprite divider = UICreate.createUISprite(container.gameObject, "window_jiange", 575f, -225f);
			divider.transform.localRotation = Quaternion.Euler(0f, 180f, 0f);
			divider.SetDimensions(20, 450);
			// One depth above the board so the divider draws on top of it.
			divider.depth = board.depth + 1;
			m_dragRightList = UICreate.initDragPanel(container.transform, "", new Vector4(-22f, -109f, 426f, 444f), getParentDepth(), true, null, UIScrollView.Movement.Vertical);
			m_dragRightList.transform.localPosition = new Vector3(795f, -116f);
			m_dragRightPanel = m_dragRightList.GetComponent<UIPanel>();
			OperationManager instance = OperationManager.GetInstance();
			m_tipLabel = UICreate.createLabelType(container.gameObject, LanUtil.getValue(275009), 124020, 20, -562, 1, 1, 20);
			m_tipLabel.pivot = UIWidget.Pivot.Left;
			m_tipLabel.transform.localPosition = new Vector3(15f, -477f, 0f);
			// The tick is divided by 1000, so it is treated as milliseconds and closeTm as
			// seconds. Example: closeTm 1000 and tick 940000 leave 60 seconds.
			long secondsLeft = instance.m_highData.activityBase.closeTm - TimeUtil.getNowTick() / 1000;
			// With no time left no countdown is created and m_timeDown stays null, which doEndTime
			// checks before hiding it.
			if (0 < secondsLeft)
			{
				TimeCountDown.m_titleType = 116;
				m_timeDown = UICreate.CreateTimeCountDowm(container.gameObject, "time", (int)secondsLeft, 0, 0, 1, 20, doEndTime);
				m_timeDown.setDeth(5);
				m_timeDown.setLocation(165, -477);
				m_timeDown.setColor(new Color32(60, 100, 110, byte.MaxValue));
			}
			// Replaces the 275009 text set at creation, whether or not a countdown was started.
			m_tipLabel.text = LanUtil.getValue(310632);
			updataLeft();
			updataRight();
		}
	}

	private void doEndTime()
	{
		if (m_timeDown != null)
		{
			m_timeDown.gameObject.SetActive(value: false);
		}
		m_tipLabel.text = LanUtil.getValue(275010);
	}

	private void updataLeft()
	{
		if (OperationManager.GetInstance().buttonOpen[0])
		{
			// The cell data is turned into a List<object> for the untyped CreateDragList, and each
			// cell type casts its element back to its own data class.
			DragNewSet.CreateDragList<OperationHighLevelCell>(m_dragLeftList, 1, 145, 590, "", OperationManager.GetInstance().ReturnHightLeft().ToArray().ToList<object>());
		}
	}

	private void updataRight()
	{
		if (OperationManager.GetInstance().buttonOpen[0])
		{
			DragNewSet.CreateDragList<OperationHighCell>(m_dragRightList, 1, 125, 342, "", OperationManager.GetInstance().ReTurnHightRight().ToArray().ToList<object>());
		}
	}
}
