/*
 * Keeps the client's daily-task state and draws it as list rows. DailyTaskProxy listens for the
 * 81401407 reply. It turns each ProtoDailyRecord into a DailyTaskVO, stores the list in the
 * DailyTaskUtil singleton's voList, and raises "rDailyTaskInfo". DailyTaskMediator passes that
 * notification and the row links' jump requests on to TaskDailyWindow. DailyTaskUtil also holds
 * the "dailyTask" config, parsed into taskDict and keyed by the task id as a string. getList,
 * isHasReward and every cell index taskDict directly, so each id the server sends needs a config
 * entry or the lookup throws.
 */
using AssemblyCSharp;
using Proto;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Client copy of one server task record. The int flags count as true when nonzero.
/// </summary>
public class DailyTaskVO
{
	public int id;

	/// <summary>
	/// Current progress. setData shows it only while it is below value.
	/// </summary>
	public int curr_value;

	/// <summary>
	/// Target amount. setData also uses its string form as the key into the task's rewardDict.
	/// </summary>
	public int value;

	/// <summary>
	/// Nonzero when a reward can be claimed. Such rows sort first and enable the cell button.
	/// </summary>
	public int has_reward;

	/// <summary>
	/// Nonzero marks the task over. With has_reward zero, the row sorts last and is tinted.
	/// </summary>
	public int is_over;
}

/// <summary>
/// Sends daily-task requests over the "default" connection and turns the reply into
/// DailyTaskUtil.voList.
/// </summary>
public class DailyTaskProxy : Proxy
{
	public static string NAME = "DailyTaskProxy";

	private IConnection connection;

	public DailyTaskProxy() : base(DailyTaskProxy.NAME)
	{
		this.connection = ConnectionManager.getConnection("default");
		// The listener is registered in the constructor, so replies are handled only once this
		// proxy has been built.
		MsgUtil.addEventListener("81401407", new MsgUtil.funcDelegate(this.rDailyTaskInfo));
	}

	public void rDailyTaskInfo(object data)
	{
		// A nonzero error code leaves voList and the view untouched.
		if (((ByteCode)data).getErrorCode() == 0)
		{
			Proto81401407 proto = MsgUtil.unSerialize(((ByteCode)data).getBody(), typeof(Proto81401407)) as Proto81401407;
			// Replaces the whole list rather than merging into it. Each VO is stored as object
			// because voList is a List<object>.
			DailyTaskUtil.GetInstance().voList = proto.list.ConvertAll<object>(DailyTaskUtil.CreateObjectWithProtoDailyRecord);
			// Raised only after voList is assigned, so the mediator's SetListData reads the new
			// data.
			AppFacade.getInstance().SendNotification("rDailyTaskInfo");
		}
	}

	public void sGetDailyTaskInfo()
	{
		// The request carries only the command id. The answer comes back through rDailyTaskInfo.
		BaseCmd baseCmd = new BaseCmd(11401460);
		this.connection.sendMsg<BaseCmd>(baseCmd);
	}

	public void sGetDailyTaskReward(int id)
	{
		Proto11401461 proto = new Proto11401461();
		proto.id = id;
		this.connection.sendMsg<Proto11401461>(proto);
	}
}

/// <summary>
/// Routes notifications to the TaskDailyWindow given as its view component. The window registers it
/// in OnStart and removes it in destroy.
/// </summary>
public class DailyTaskMediator : Mediator
{
	public new const string NAME = "DailyTaskMediator";

	public DailyTaskMediator(object viewComponent) : base("DailyTaskMediator", viewComponent)
	{
	}

	public TaskDailyWindow getView()
	{
		return base.ViewComponent as TaskDailyWindow;
	}

	public override IList<string> ListNotificationInterests()
	{
		return new List<string>
		{
			"LJumpOtherWindowFromDailyTask",
			"rDailyTaskInfo"
		};
	}

	public override void HandleNotification(INotification notification)
	{
		string name = notification.Name;
		object body = notification.Body;
		if (name != null && name == "LJumpOtherWindowFromDailyTask")
		{
			// The body must be a boxed int task id, as the row link sends vo.id. Any other type
			// fails the unboxing cast.
			this.getView().JumpToOtherWindow((int)body);
		}
		else if (name == "rDailyTaskInfo")
		{
			// Rebuilds the list from DailyTaskUtil's current voList.
			this.getView().SetListData();
		}
	}
}

/// <summary>
/// Lazily created singleton that holds the parsed config and the latest server task list.
/// </summary>
public class DailyTaskUtil
{
	public Dictionary<string, object> config;

	private static DailyTaskUtil instance = null;

	/// <summary>
	/// Stays null if the config is missing. Callers index it without a null check.
	/// </summary>
	public Dictionary<string, DailyTaskConfigObject> taskDict;

	public List<object> voList = new List<object>();

	public static int gridCellHeight = 125;

	/// <summary>
	/// The first call builds the instance, which reads and parses the config.
	/// </summary>
	public static DailyTaskUtil GetInstance()
	{
		if (DailyTaskUtil.instance == null)
		{
			DailyTaskUtil.instance = new DailyTaskUtil();
		}
		return DailyTaskUtil.instance;
	}

	public DailyTaskUtil()
	{
		// A missing config or one that is not a dictionary gives null here, and ParseConfig is
		// skipped.
		this.config = (ConfigManager.getInstance().getMiniJson("dailyTask") as Dictionary<string, object>);
		if (this.config == null || this.config.Count < 0)
		{
			return;
		}
		this.ParseConfig();
	}

	private void ParseConfig()
	{
		this.taskDict = new Dictionary<string, DailyTaskConfigObject>();
		// "tasks" is read as a JSON array with one object per task.
		List<object> list = JsonUtil.getMiniObject(this.config, "tasks") as List<object>;
		if (list == null || list.Count < 0)
		{
			return;
		}
		int count = list.Count;
		for (int i = 0; i < count; i++)
		{
			Dictionary<string, object> taskConfig = list[i] as Dictionary<string, object>;
			DailyTaskConfigObject dailyTaskConfigObject = new DailyTaskConfigObject();
			dailyTaskConfigObject.id = JsonUtil.getInt(taskConfig, "id");
			// type groups tasks into the window's tabs; getList and isHasReward filter on it.
			dailyTaskConfigObject.type = JsonUtil.getInt(taskConfig, "type");
			dailyTaskConfigObject.title = JsonUtil.getString(taskConfig, "title");
			dailyTaskConfigObject.des = JsonUtil.getString(taskConfig, "des");
			dailyTaskConfigObject.rewardDict = new Dictionary<string, ToolVO>();
			// rewards maps string keys to reward data. A task without rewards gets an empty
			// rewardDict.
			Dictionary<string, object> rewards = JsonUtil.getMiniObject(taskConfig, "rewards") as Dictionary<string, object>;
			if (rewards == null || rewards.Count < 0)
			{
				rewards = new Dictionary<string, object>();
			}
			foreach (string current in rewards.Keys)
			{
				// For each key, the list found at key + ".0" holds the item id at "0", the count
				// at "1" and the bind flag at "2". Example: a key "3" feeds the row whose value is
				// 3.
				List<object> miniObject = JsonUtil.getMiniObject(rewards, current + ".0") as List<object>;
				ToolVO voById = MoreUtil.getVoById(JsonUtil.getString(miniObject, "0"));
				voById.counts = JsonUtil.getInt(miniObject, "1");
				voById.bind = JsonUtil.getInt(miniObject, "2");
				dailyTaskConfigObject.rewardDict.Add(current, voById);
			}
			// Dictionary.Add throws if two tasks share an id.
			this.taskDict.Add(dailyTaskConfigObject.id.ToString(), dailyTaskConfigObject);
		}
	}

	/// <summary>
	/// Plain field copy, used as the ConvertAll converter in rDailyTaskInfo.
	/// </summary>
	public static DailyTaskVO CreateObjectWithProtoDailyRecord(ProtoDailyRecord record)
	{
		return new DailyTaskVO
		{
			id = record.id,
			curr_value = record.curr_value,
			value = record.value,
			has_reward = record.has_reward,
			is_over = record.is_over
		};
	}

	/// <summary>
	/// Reorders in place. Claimable rows move to the front in their original order, finished rows
	/// with no reward move to the end, and the rest stay between. Example: [A finished, B
	/// claimable, C open] becomes [B, C, A].
	/// </summary>
	public static void SortList(List<DailyTaskVO> list)
	{
		int count = list.Count;
		int index = 0;
		int rewardedCount = 0;
		while (index < count)
		{
			DailyTaskVO dailyTaskVO = list[index];
			if (dailyTaskVO.is_over != 0 && dailyTaskVO.has_reward == 0)
			{
				list.Remove(dailyTaskVO);
				list.Insert(list.Count, dailyTaskVO);
				// count shrinks so rows already moved to the tail are not visited again. index is
				// held because the next row has slid into this slot.
				count--;
				index--;
			}
			else if (dailyTaskVO.has_reward != 0)
			{
				list.Remove(dailyTaskVO);
				// Removing at index and inserting at rewardedCount leaves the next unvisited row
				// at index + 1, so the plain increment still reaches it.
				list.Insert(rewardedCount, dailyTaskVO);
				rewardedCount++;
			}
			index++;
		}
	}

	/// <summary>
	/// Maps a task id to a sprite name; ids not listed keep "dt_icon_login". It then assigns the
	/// first of three atlases that contains the name. If none does, the sprite keeps its old atlas.
	/// </summary>
	public static void UpdateUISpriteWithID(UISprite sprite, int id)
	{
		string iconName = "dt_icon_login";
		switch (id)
		{
		case 1:
		case 2:
			iconName = "dt_icon_login";
			break;
		case 3:
		case 4:
		case 5:
			iconName = "dt_icon_equip";
			break;
		case 6:
		case 7:
		case 8:
		case 9:
			iconName = "dt_icon_pet";
			break;
		case 10:
			iconName = "daily_treasure_icon";
			break;
		case 11:
			iconName = "dt_icon_mall";
			break;
		case 12:
			iconName = "50001";
			break;
		case 13:
		case 14:
			iconName = "dt_icon_sacrifice";
			break;
		case 15:
		case 16:
			iconName = "tasks_icon";
			break;
		case 17:
			iconName = "dt_icon_pet";
			break;
		case 18:
		case 19:
			iconName = "bridge_icon";
			break;
		case 20:
		case 21:
			iconName = "coldice_icon";
			break;
		case 22:
			iconName = "holyland_icon";
			break;
		case 23:
			iconName = "desert_icon";
			break;
		case 24:
			iconName = "fengmolu_icon";
			break;
		case 25:
			iconName = "fairevil_icon";
			break;
		case 26:
			iconName = "100000030";
			break;
		case 27:
			iconName = "100000031";
			break;
		case 28:
			iconName = "dt_icon_faction";
			break;
		case 29:
			iconName = "100000006";
			break;
		case 30:
			iconName = "100000004";
			break;
		case 31:
		case 32:
		case 33:
		case 34:
			iconName = "challengeboss_icon";
			break;
		case 35:
			iconName = "xianyushouhu";
			break;
		}
		sprite.spriteName = iconName;
		if (MyUISettings.atlas.GetSprite(iconName) != null)
		{
			sprite.atlas = MyUISettings.atlas;
			return;
		}
		if (MyUISettings.atlas2.GetSprite(iconName) != null)
		{
			sprite.atlas = MyUISettings.atlas2;
			return;
		}
		if (MyUISettings.atlas3.GetSprite(iconName) != null)
		{
			sprite.atlas = MyUISettings.atlas3;
		}
	}

	/// <summary>
	/// Keeps server order and returns only the tasks whose config type matches.
	/// </summary>
	public List<object> getList(int type)
	{
		List<object> list = new List<object>();
		for (int i = 0; i < this.voList.Count; i++)
		{
			DailyTaskVO dailyTaskVO = this.voList[i] as DailyTaskVO;
			if (this.taskDict[dailyTaskVO.id.ToString()].type == type)
			{
				list.Add(dailyTaskVO);
			}
		}
		return list;
	}

	/// <summary>
	/// A type of -1 means any tab. Example: with a claimable type-3 task, isHasReward(3) and
	/// isHasReward() are true, and isHasReward(1) is false unless a type-1 task is also claimable.
	/// </summary>
	public bool isHasReward(int type = -1)
	{
		if (this.voList == null || this.voList.Count <= 0)
		{
			return false;
		}
		int count = this.voList.Count;
		for (int i = 0; i < count; i++)
		{
			DailyTaskVO dailyTaskVO = this.voList[i] as DailyTaskVO;
			if (dailyTaskVO.has_reward != 0)
			{
				if (type == -1)
				{
					return true;
				}
				if (this.taskDict[dailyTaskVO.id.ToString()].type == type)
				{
					return true;
				}
			}
		}
		return false;
	}
}

/// <summary>
/// One list row. createChildren builds the widgets once, and setData refills them for each VO.
/// </summary>
public class DailyTaskListCell : DragListCell
{
	private UISprite bgSprite;

	private UISprite iconBgSprite;

	private UISprite iconSprite;

	private UILabel titleLabel;

	private UILabel conditionLabel;

	private ToolImage itemImage;

	private Button button;

	/// <summary>
	/// 0 means in progress (button off), 1 means claimable (button on, click claims), 2 means
	/// finished and claimed (button off, other caption).
	/// </summary>
	private int buttonState = 0;

	private UILabel goforward;

	private DailyTaskVO vo;

	public int index = 0;

	protected override void createChildren()
	{
		base.createChildren();
		this.bgSprite = UICreate.createUISprite(base.gameObject, "defaultBaseboard5", 0f, 0f, null, null);
		this.bgSprite.name = "BgSprite";
		this.bgSprite.SetDimensions(930, 120);
		// Each widget takes the next depth, so later widgets draw above earlier ones.
		this.bgSprite.depth = NGUITools.CalculateNextDepth(base.gameObject);
		this.bgSprite.type = UISprite.Type.Sliced;
		this.titleLabel = UICreate.createLabel(base.gameObject, "label", 0, 0, 100, 30, 20);
		this.titleLabel.name = "NameLabel";
		this.titleLabel.depth = NGUITools.CalculateNextDepth(base.gameObject);
		this.titleLabel.pivot = UIWidget.Pivot.Center;
		this.titleLabel.transform.localPosition = new Vector3(-370f, 40f, 0f);
		this.titleLabel.effectStyle = UILabel.Effect.Outline;
		this.titleLabel.effectColor = new Color32(134, 37, 17, 255);
		this.iconBgSprite = UICreate.createUISprite(base.gameObject, "welfare_icon_bg", -370f, -13f, null, null);
		this.iconBgSprite.name = "IconBgSprite";
		this.iconBgSprite.depth = NGUITools.CalculateNextDepth(base.gameObject);
		this.iconSprite = UICreate.createUISprite(base.gameObject, "20001", -370f, -7f, null, null);
		this.iconSprite.name = "iconSprite";
		this.iconSprite.SetDimensions(52, 52);
		this.iconSprite.depth = NGUITools.CalculateNextDepth(base.gameObject);
		this.conditionLabel = UICreate.createLabel(base.gameObject, "label", 0, 0, 100, 30, 20);
		this.conditionLabel.name = "ConditionLabel";
		this.conditionLabel.depth = NGUITools.CalculateNextDepth(base.gameObject);
		this.conditionLabel.overflowMethod = UILabel.Overflow.ResizeFreely;
		this.conditionLabel.pivot = UIWidget.Pivot.Center;
		this.conditionLabel.fontSize = 20;
		this.conditionLabel.transform.localPosition = new Vector3(-175f, 0f, 0f);
		// The underlined link sends the task id, and the mediator turns that into
		// JumpToOtherWindow.
		this.goforward = UICreate.CreateUnderlineLabel(base.gameObject, LanUtil.getValue(110450), 0, 0, delegate(GameObject go)
		{
			AppFacade.getInstance().SendNotification("LJumpOtherWindowFromDailyTask", this.vo.id);
		}, 100, 30, 20);
		this.goforward.depth = NGUITools.CalculateNextDepth(base.gameObject);
		this.goforward.name = "goforward";
		this.goforward.effectStyle = UILabel.Effect.Outline;
		this.goforward.color = Color.white;
		this.goforward.applyGradient = true;
		this.goforward.gradientTop = Color.white;
		this.goforward.gradientBottom = Color.yellow;
		this.itemImage = UICreate.create<ToolImage>(base.gameObject, 0f, 0f, 0f);
		this.itemImage.setSize(PackUtil.packImageWidth, PackUtil.packImageHeight);
		this.itemImage.cellType = PackConfig.cellClickType.DEFAULT;
		this.itemImage.name = "ItemImage";
		this.itemImage.setPackImageDepth(NGUITools.CalculateNextDepth(base.gameObject));
		this.itemImage.transform.localPosition = new Vector3(190f, 0f, 0f);
		this.button = UICreate.createButton(base.gameObject, "Button", 380, 0, 154, 56, 28);
		this.button.onClick = delegate(GameObject go)
		{
			// Only state 1 sends the claim; the other states have the button disabled.
			if (this.buttonState == 1)
			{
				AppFacade.getInstance().SendNotification("SGetDailyTaskReward", this.vo.id);
			}
		};
		this.button.setSize(125, 60);
		this.button.setDepth(NGUITools.CalculateNextDepth(base.gameObject));
		this.button.setText(LanUtil.getValue("102501"));
	}

	public override void clean()
	{
		base.clean();
		if (this.bgSprite != null)
		{
			this.bgSprite = null;
		}
		this.titleLabel = null;
		this.iconSprite = null;
		this.conditionLabel = null;
		if (this.itemImage != null)
		{
			this.itemImage.Clean();
			this.itemImage = null;
		}
		if (this.button != null)
		{
			this.button.Clean();
			this.button = null;
		}
	}

	/// <summary>
	/// State 0 jumps to the task's target window, and state 1 claims.
	/// </summary>
	public void OnButtonClick(GameObject go)
	{
		if (this.buttonState == 0)
		{
			AppFacade.getInstance().SendNotification("LJumpOtherWindowFromDailyTask", this.vo.id);
			return;
		}
		if (this.buttonState == 1)
		{
			AppFacade.getInstance().SendNotification("SGetDailyTaskReward", this.vo.id);
		}
	}

	protected override void setData(object data)
	{
		base.setData(data);
		this.vo = (data as DailyTaskVO);
		// Throws if the server id has no config entry.
		DailyTaskConfigObject dailyTaskConfigObject = DailyTaskUtil.GetInstance().taskDict[this.vo.id.ToString()];
		this.titleLabel.text = dailyTaskConfigObject.title;
		DailyTaskUtil.UpdateUISpriteWithID(this.iconSprite, this.vo.id);
		// Tasks 1 and 2 show only their description, with no progress counter.
		if (this.vo.id == 1 || this.vo.id == 2)
		{
			this.conditionLabel.text = string.Format("[044d83]{0}[-]", dailyTaskConfigObject.des);
		}
		else
		{
			int progress = 0;
			string colorTag = "[ff0000]";
			// Example: curr_value 5 and value 3 shows "3/3" in green; curr_value 1 and value 3
			// shows "1/3" in red.
			if (this.vo.curr_value >= this.vo.value)
			{
				progress = this.vo.value;
				colorTag = "[00ff00]";
			}
			else
			{
				progress = this.vo.curr_value;
				colorTag = "[ff0000]";
			}
			// Task 28 differs only in the language string appended after the counter.
			if (this.vo.id == 28)
			{
				this.conditionLabel.text = string.Format("[044d83]{0} {1}{2}/{3}[-] {4}[-]", new object[]
				{
					dailyTaskConfigObject.des,
					colorTag,
					progress,
					this.vo.value,
					LanUtil.getValue(102004)
				});
			}
			else
			{
				this.conditionLabel.text = string.Format("[044d83]{0} {1}{2}/{3}[-] {4}[-]", new object[]
				{
					dailyTaskConfigObject.des,
					colorTag,
					progress,
					this.vo.value,
					LanUtil.getValue(102005)
				});
			}
		}
		// The reward is chosen by target value. With no match, itemImage keeps whatever it showed
		// before.
		if (dailyTaskConfigObject.rewardDict.ContainsKey(this.vo.value.ToString()))
		{
			this.itemImage.Value = dailyTaskConfigObject.rewardDict[this.vo.value.ToString()];
		}
		// Finished-and-claimed is checked before has_reward, so it wins if both flags are set.
		if (this.vo.is_over != 0 && this.vo.has_reward == 0)
		{
			this.buttonState = 2;
		}
		else if (this.vo.has_reward != 0)
		{
			this.buttonState = 1;
		}
		else
		{
			this.buttonState = 0;
		}
		this.UpdateButtonState();
		if (this.vo.is_over != 0 && this.vo.has_reward == 0)
		{
			this.SetCellGray(true);
			return;
		}
		this.SetCellGray(false);
	}

	/// <summary>
	/// Each known state sets the caption and enable flag; other values change nothing.
	/// </summary>
	private void UpdateButtonState()
	{
		switch (this.buttonState)
		{
		case 0:
			this.button.setText(LanUtil.getValue("102501"));
			this.button.enable = false;
			return;
		case 1:
			this.button.setText(LanUtil.getValue("102501"));
			this.button.enable = true;
			return;
		case 2:
			this.button.setText(LanUtil.getValue("102502"));
			this.button.enable = false;
			return;
		default:
			return;
		}
	}

	/// <summary>
	/// true tints the sprites and drops the label alpha to 20/255; false restores everything to
	/// white.
	/// </summary>
	private void SetCellGray(bool b)
	{
		if (b)
		{
			this.bgSprite.color = new Color32(0, 255, 255, 255);
			this.iconSprite.color = new Color32(0, 255, 255, 255);
			this.iconBgSprite.color = new Color32(0, 255, 255, 255);
			this.conditionLabel.color = new Color32(255, 255, 255, 20);
			this.itemImage.setGray(true);
			return;
		}
		this.bgSprite.color = Color.white;
		this.iconSprite.color = Color.white;
		this.iconBgSprite.color = Color.white;
		this.conditionLabel.color = Color.white;
		this.itemImage.setGray(false);
	}
}
