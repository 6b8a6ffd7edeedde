/*
 * Sets the target level range for a team, using two linked controls per bound: a PropertyBar with
 * step buttons and a numeric text input. GetLevel reads the allowed range for a team kind from the
 * "team" config, and every handler then clamps the edited bound. The min handlers raise the value
 * to the range floor and cap it one below max. The max handlers cap it at the range ceiling and
 * raise it one above min. Each edit copies the value to the other control of its pair and to
 * TeamManager's Choiceminlv or Choicemaxlv. Confirming sends a team notification and destroys the
 * panel.
 */
using System;
using System.Collections.Generic;
using AssemblyCSharp;
using UnityEngine;

public class TeamtargetPanel : SubWindow
{
	private GameObject LeftPanel;

	private GameObject RightPanel;

	private DragList dragList;

	/// <summary>
	/// Static handle to the open panel; OnStart sets it and destroy clears it.
	/// </summary>
	public static TeamtargetPanel _instance;

	private NumTextInput mininput;

	private NumTextInput maxinput;

	private PropertyBar minPropertyBar;

	private PropertyBar maxPropertyBar;

	private int minLevel;

	private int maxLevel;

	/// <summary>
	/// When the config sets exceedrange, the configured range stops limiting edits, and the bounds
	/// become 1 and 500 instead.
	/// </summary>
	private bool exceedrange;

	protected override void OnStart()
	{
		z = -550;
		_instance = this;
		InitUI();
	}

	public override void destroy()
	{
		_instance = null;
		LoadManager.UnloadUnusedAssets();
		base.destroy();
	}

	private void InitUI()
	{
		setSize(548, 378);
		abt = LanUtil.getValue(281119);
		LeftPanel = UICreate.createGameObject(base.gameObject, 0f, 0f, 0f);
		LeftPanel.name = "LeftPanel";
		RightPanel = UICreate.createGameObject(base.gameObject, 0f, 0f, 0f);
		RightPanel.name = "RightPanel";
		UISprite board = UICreate.createUISprite(content, "board2", 274f, -90f, null, null);
		board.SetDimensions(510, 300);
		UISprite divider = UICreate.createUISprite(board.gameObject, "window_jiange", -15f, -23f, null, null);
		divider.SetDimensions(40, 250);
		divider.transform.localEulerAngles = new Vector3(0f, 0f, 180f);
		UISprite leftTitleBoard = UICreate.createUISprite(LeftPanel, "board1", 129f, -36f, null, null);
		leftTitleBoard.SetDimensions(220, 50);
		UILabel leftTitleLabel = UICreate.createLabelType(leftTitleBoard.gameObject, LanUtil.getValue(281119), 127024, -48, 0, 200, 30, 24);
		leftTitleLabel.effectStyle = UILabel.Effect.None;
		UISprite rightTitleBoard = UICreate.createUISprite(RightPanel, "board1", 383f, -36f, null, null);
		rightTitleBoard.SetDimensions(291, 50);
		UILabel rightTitleLabel = UICreate.createLabelType(rightTitleBoard.gameObject, LanUtil.getValue(281121), 127024, -48, 0, 200, 30, 24);
		rightTitleLabel.effectStyle = UILabel.Effect.None;
		// This must run before the bar loop, so the bars start at the configured range.
		GetLevel(TeamManager.GetInstance().MyTeamMes.kind);
		string[] barDescs = new string[2]
		{
			LanUtil.getValue(281122),
			LanUtil.getValue(281123)
		};
		for (int i = 0; i < barDescs.Length; i++)
		{
			PropertyBar propertyBar = UICreate.CreatePropertyBar(content, 390, -70 - 100 * i);
			// The names "0" and "1" are how onClickSub and onClickAdd tell the min bar from the
			// max bar.
			propertyBar.name = i.ToString();
			propertyBar.desc = LanUtil.getValue(barDescs[i]);
			if (i == 0)
			{
				minPropertyBar = propertyBar;
				propertyBar.value = minLevel;
				TeamManager.GetInstance().Choiceminlv = propertyBar.value;
			}
			else
			{
				maxPropertyBar = propertyBar;
				propertyBar.value = maxLevel;
				TeamManager.GetInstance().Choicemaxlv = propertyBar.value;
			}
			propertyBar.SetlabDescPos(40, 32);
			propertyBar.onClickSub = onClickSub;
			propertyBar.onClickAdd = onClickAdd;
		}
		mininput = UICreate.CreateNumTextInput(content, "minLv", 120, 40, 330, -70, showminnumInput);
		mininput.isShownumTxt = false;
		mininput.isShownumBg = false;
		mininput._depth = 5;
		maxinput = UICreate.CreateNumTextInput(content, "maxLv", 120, 40, 330, -170, showmaxnumInput);
		maxinput._depth = 5;
		maxinput.isShownumTxt = false;
		maxinput.isShownumBg = false;
		Button button = UICreate.createButton(base.gameObject, LanUtil.getValue(281037), 463, -341, 154, 56, 28);
		button.name = "OKBtn";
		button.styleName = "ButtonOrange";
		button.setDepth(2);
		button.onClick = onClickHandler;
		button.setSize(130, 45);
		dragList = new DragList(base.gameObject, new Vector4(0f, -88f, 220f, 230f), DragList.Horizontal, "dragList");
		dragList.setCell<TeamKindCell>(72, 215, 1, 1, 0f, 0);
		dragList.setLocation(134, -106, 0);
		dragList.getTileList.sorting = UIGrid.Sorting.Custom;
		dragList.setBarVisible(false);
		dragList.depth = getParentDepth() + 1;
		dragList.setListData(TaskDailyManager.GetInstance().ReturnCoptId());
		UILabel noteLabel = UICreate.createLabel(content, LanUtil.getValue(LanUtil.getValue(310779)), 20, -270, 200, 30, 24);
		noteLabel.effectStyle = UILabel.Effect.None;
	}

	/// <summary>
	/// Runs when the min input is committed. Example without exceedrange: range 20..60, max input
	/// 60, user types 70. It passes the floor check, then fails 70 &lt; 59, so it becomes 59. The
	/// result always stays at or below max minus 1.
	/// </summary>
	public void showminnumInput()
	{
		if (!exceedrange)
		{
			if (mininput.text < minLevel)
			{
				mininput.text = minLevel;
			}
		}
		else if (mininput.text < 1L)
		{
			mininput.text = 1L;
		}
		if (!(mininput.text < maxinput.text - 1L))
		{
			mininput.text = (int)maxinput.text - 1;
		}
		minPropertyBar.value = (int)mininput.text;
		TeamManager.GetInstance().Choiceminlv = (int)mininput.text;
	}

	/// <summary>
	/// Mirror of showminnumInput for the upper bound. Example: min input 30, user types 20, so 20
	/// &gt; 31 fails and max becomes 31.
	/// </summary>
	public void showmaxnumInput()
	{
		if (!exceedrange)
		{
			if (maxinput.text > maxLevel)
			{
				maxinput.text = maxLevel;
			}
		}
		else if (maxinput.text > 500L)
		{
			maxinput.text = 500L;
		}
		if (!(maxinput.text > mininput.text + 1L))
		{
			maxinput.text = (int)mininput.text + 1;
		}
		maxPropertyBar.value = (int)maxinput.text;
		TeamManager.GetInstance().Choicemaxlv = (int)maxinput.text;
	}

	/// <summary>
	/// A team with no members stores the range in Noteammin and Noteammax. Otherwise kind and limit
	/// change notifications go out. Both paths close the panel.
	/// </summary>
	private void onClickHandler(GameObject go)
	{
		if (TeamManager.GetInstance().MyTeamMes.mems.Count == 0)
		{
			TeamManager.GetInstance().Noteammax = maxPropertyBar.value;
			TeamManager.GetInstance().Noteammin = minPropertyBar.value;
			AppFacade.getInstance().SendNotification("UPDTAE_TEAMDATA");
		}
		else
		{
			AppFacade.getInstance().SendNotification("SmodifyKind");
			AppFacade.getInstance().SendNotification("SmodifyLimit");
		}
		destroy();
	}

	/// <summary>
	/// Handles the minus button. The min bar is floored at minLevel, or at 1 under exceedrange. The
	/// max bar cannot go below the min input plus 1.
	/// </summary>
	private void onClickSub(PropertyBar bar)
	{
		if (bar.gameObject.name == "0")
		{
			if (!exceedrange)
			{
				if (bar.value <= minLevel)
				{
					bar.value = minLevel;
				}
			}
			else if (bar.value <= 1)
			{
				bar.value = 1;
			}
			TeamManager.GetInstance().Choiceminlv = bar.value;
			mininput.text = bar.value;
		}
		else
		{
			if (bar.value <= mininput.text + 1)
			{
				bar.value = (int)mininput.text + 1;
			}
			TeamManager.GetInstance().Choicemaxlv = bar.value;
			maxinput.text = bar.value;
		}
	}

	/// <summary>
	/// Handles the plus button. The min bar is capped at the max input minus 1 and kept at least 1.
	/// The max bar is capped at maxLevel, or at 500 under exceedrange.
	/// </summary>
	private void onClickAdd(PropertyBar bar)
	{
		if (bar.gameObject.name == "0")
		{
			if (!(bar.value < maxinput.text - 1L))
			{
				bar.value = (int)maxinput.text - 1;
			}
			if (bar.value <= 1)
			{
				bar.value = 1;
			}
			TeamManager.GetInstance().Choiceminlv = bar.value;
			mininput.text = bar.value;
		}
		else
		{
			if (!exceedrange)
			{
				if (bar.value >= maxLevel)
				{
					bar.value = maxLevel;
				}
			}
			else if (bar.value >= 500)
			{
				bar.value = 500;
			}
			TeamManager.GetInstance().Choicemaxlv = bar.value;
			maxinput.text = bar.value;
		}
	}

	/// <summary>
	/// Resets both bounds to the full range of team kind id. It uses fields created in InitUI, so
	/// it only works once the panel has started. int.Parse throws if id is not an integer.
	/// </summary>
	public void Initshowdata(string id)
	{
		GetLevel(int.Parse(id));
		minPropertyBar.value = minLevel;
		mininput.text = minLevel;
		maxPropertyBar.value = maxLevel;
		maxinput.text = maxLevel;
		TeamManager.GetInstance().MyTeamMes.minLevel = minLevel;
		TeamManager.GetInstance().MyTeamMes.maxLevel = maxLevel;
		TeamManager.GetInstance().Choicemaxlv = maxLevel;
		TeamManager.GetInstance().Choiceminlv = minLevel;
	}

	/// <summary>
	/// Example with dynamic_level [5, 10] and player level 40: the range becomes 35..50. Without
	/// dynamic_level, the fixed two-element "level" array is used. Either result is then clamped
	/// into 1..1000.
	/// </summary>
	public void GetLevel(int id)
	{
		_ = TeamManager.GetInstance().MyTeamMes.kind;
		exceedrange = JsonUtil.getBool(ConfigManager.getInstance().getMiniJson("team"), id + ".exceedrange");
		List<object> dynamicLevels = JsonUtil.getMiniObject(ConfigManager.getInstance().getMiniJson("team"), id + ".dynamic_level") as List<object>;
		if (dynamicLevels == null)
		{
			List<object> levelRange = JsonUtil.getMiniObject(ConfigManager.getInstance().getMiniJson("team"), id + ".level") as List<object>;
			minLevel = int.Parse(levelRange[0].ToString());
			maxLevel = int.Parse(levelRange[1].ToString());
		}
		else
		{
			minLevel = PlayerData.getInstance().data.level - int.Parse(dynamicLevels[0].ToString());
			maxLevel = PlayerData.getInstance().data.level + int.Parse(dynamicLevels[1].ToString());
		}
		if (minLevel < 1)
		{
			minLevel = 1;
		}
		if (maxLevel > 1000)
		{
			maxLevel = 1000;
		}
	}
}
