/*
 * A singleton popup that lists the items returned by a resolve. showWindow stores the items and
 * the size, and OnStart sizes the window from them and fills a horizontal DragList of ResolveImage
 * cells, four to a row. A click on the parent object or on the tips label closes it.
 */
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

public class ResolveResultWindow : Window
{
	/// <summary>
	/// Created by the first getInstance call, on a new GameObject.
	/// </summary>
	private static ResolveResultWindow instance;

	private List<object> toolList;
	private UILabel label;
	private UISprite toolBg;
	private DragList dragList;

	private int width;
	private int height;

	private UIEventListener listener;

	public static ResolveResultWindow getInstance()
	{
		if (instance == null)
		{
			GameObject go = new GameObject();
			instance = go.AddComponent<ResolveResultWindow>();
			go.name = "ResolveResultWindow";
		}
		return instance;
	}

	protected override void OnStart()
	{
		base.OnStart();
		btnClose.gameObject.SetActive(false);
		setBGStyle("cellbg1");
		setSize(width, height);

		updateReaderQ(3460);

		initUI();

		// A click on the parent closes the window; the handler clears itself first so it runs only
		// once.
		if (gameObject.transform.parent != null)
		{
			listener = UIEventListener.Get(gameObject.transform.parent.gameObject);
			listener.onClick = onClick;
		}
	}

	void onClick(GameObject go)
	{
		listener.onClick = null;
		if (isShow)
		{
			destroy();
		}
	}

	private void initUI()
	{
		label = UICreate.createBlackLabel(content, LanUtil.getValue("107562"), 30, 10);  
		label.name = "title";
		label.depth = 1;

		toolBg = UICreate.createUISprite(content, "defaultBaseboard6", 235, -80);
		toolBg.name = "toolBg";
		toolBg.SetDimensions(440, 145);
		toolBg.depth = 1;

		// The list holds the items passed to showWindow, shown through ResolveImage cells 115 by
		// 105 in size.
		dragList = new DragList(content, new Vector4(151, -24, 426, 128), DragList.Horizontal, "dragList");
		dragList.setCell<ResolveImage>(115, 105, 4, 1, 0f, -10);
		dragList.setLocation(45 + 35, -58, -1);
		dragList.setBarVisible(false);
		dragList.isHorizontalPage = false;
		dragList.isNeedRePostion = true;
		dragList.depth = PopupUtil.getNewDepth();
		dragList.setListData(toolList);

		label = UICreate.createBlackLabel(content, LanUtil.getValue("107563"), 0, 0);
		label.pivot = UIWidget.Pivot.Center;
		label.SetDimensions(130, 45);
		label.overflowMethod = UILabel.Overflow.ShrinkContent;
		label.name = "tips";
		BoxCollider bc = label.gameObject.AddComponent<BoxCollider>();
		bc.center = Vector3.zero;
		bc.size = new Vector3(label.width, label.height);
		label.gameObject.AddComponent<UIEventListener>().onClick = delegate(GameObject go)
		{
			destroy();
		};

		label.transform.localPosition = new Vector3(240, -180);
		label.depth = 1;

		checkNewBie();
	}

	private void checkNewBie()
	{
	}

	/// <summary>
	/// OnStart reads toolList, width and height, so they must be set by the time it runs; the
	/// defaults give a 470 by 270 window.
	/// </summary>
	public void showWindow(List<object> data, int w = 470, int h = 270)
	{
		show();
		toolList = data;
		width = w;
		height = h;
	}

	public override void destroy()
	{
		base.destroy();
		// dragList is disposed only if isShow is still true after the base teardown.
		if (!isShow) return;
		if (dragList != null)
		{
			dragList.dispose();
			dragList = null;
		}
	}

}
