/*
 * Provides the debug tab page: a text input with a send button, plus a three-column grid of test
 * buttons. The input serves two purposes. It is a GM command line sent to the server, and it
 * supplies the effect name for the effect button. Most grid buttons open a window through a
 * "menuOpen" notification carrying a module name. Others force garbage collection, switch the
 * performance level, or fill the faction rank list with placeholder entries before opening it.
 */
using System;
using AssemblyCSharp;
using Proto;
using UnityEngine;

public class DebugPanel : MonoBehaviour, ITabbed
{
	private TextInput input;

	private void Start()
	{
	}

	/// <summary>
	/// Entry point the tab pane calls to build the page; Start does nothing.
	/// </summary>
	public void init()
	{
		createChildren();
	}

	protected void createChildren()
	{
		base.gameObject.transform.localScale = Vector3.one;
		base.gameObject.transform.localPosition = new Vector3(50f, -20f, 0f);
		input = UICreate.createInput(base.gameObject, 0, 0, 100, 30);
		input.setSize(250, 25);
		input.setLocation(-40, 0, 0);
		Button commandBtn = UICreate.createButton(base.gameObject, "", 0, 0, 100, 50, 28);
		commandBtn.setText(LanUtil.getValue(310787));
		commandBtn.setLocation(270, -17, -10);
		commandBtn.onClick = onBtnClick;
		GameObject gridGo = UICreate.createGameObject(base.gameObject, 12f, -70f, 0f);
		// UIGrid lays the buttons out at 130 by 60 with three per row, so their own positions are
		// ignored.
		UIGrid grid = gridGo.AddComponent<UIGrid>();
		grid.cellWidth = 130f;
		grid.cellHeight = 60f;
		grid.maxPerLine = 3;
		Button effectBtn = UICreate.createButton(gridGo, "", 0, 0, 110, 50, 28);
		effectBtn.setText(LanUtil.getValue(310788));
		effectBtn.onClick = playEffect;
		Button testBtn = UICreate.createButton(gridGo, "", 0, 0, 110, 50, 28);
		testBtn.setText("GC");
		testBtn.onClick = onTest2Click;
		testBtn = UICreate.createButton(gridGo, "", 0, 0, 110, 50, 28);
		testBtn.setText(LanUtil.getValue(310789));
		testBtn.onClick = onTest3Click;
		testBtn = UICreate.createButton(gridGo, "", 0, 0, 110, 50, 28);
		testBtn.setText("wxd");
		testBtn.onClick = onTest4Click;
		Button performance1Btn = UICreate.createButton(gridGo, "", 0, 0, 110, 50, 28);
		performance1Btn.setText(LanUtil.getValue(310790));
		performance1Btn.onClick = onTest5Click;
		Button performance2Btn = UICreate.createButton(gridGo, "", 0, 0, 110, 50, 28);
		performance2Btn.setText(LanUtil.getValue(310791));
		performance2Btn.onClick = onTest6Click;
		Button rankBtn = UICreate.createButton(gridGo, "", 0, 0, 110, 50, 28);
		rankBtn.setText(LanUtil.getValue(310792));
		rankBtn.onClick = onTest7Click;
		Button strongerBtn = UICreate.createButton(gridGo, "", 0, 0, 110, 50, 28);
		strongerBtn.setText(LanUtil.getValue(310793));
		strongerBtn.onClick = onTest10Click;
		Button vipExpiryBtn = UICreate.createButton(gridGo, "", 0, 0, 110, 50, 28);
		vipExpiryBtn.setText(LanUtil.getValue(310794));
		vipExpiryBtn.onClick = onTest9Click;
		Button arenaBtn = UICreate.createButton(gridGo, "", 0, 0, 110, 50, 28);
		arenaBtn.setText(LanUtil.getValue(310795));
		arenaBtn.onClick = onTest11Click;
		Button romanceBtn = UICreate.createButton(gridGo, "", 0, 0, 110, 50, 28);
		romanceBtn.setText(LanUtil.getValue(310796));
		romanceBtn.onClick = onTest12Click;
		Button openAllBtn = UICreate.createButton(gridGo, "", 0, 0, 110, 50, 28);
		// When SceneData.assembly is set, these two buttons are labelled "use DLL" rather than
		// with their localized text.
		openAllBtn.setText((SceneData.assembly != null) ? "use DLL" : LanUtil.getValue(310797));
		openAllBtn.onClick = onTest8Click;
		Button curveBtn = UICreate.createButton(gridGo, "", 0, 0, 110, 50, 28);
		curveBtn.setText((SceneData.assembly != null) ? "use DLL" : LanUtil.getValue(310798));
		curveBtn.onClick = onTest13Click;
	}

	private void onTest13Click(GameObject go)
	{
		AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("Curvecalculation"));
	}

	private void onTest12Click(GameObject go)
	{
		AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("Lua_RomanceWayWindow"));
	}

	private void onTest11Click(GameObject go)
	{
		AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("ArenaPKWindow"));
	}

	private void onTest10Click(GameObject go)
	{
		TaskQuickStrongerVO showVO = TaskQuickStrongerManager.GetInstance().GetShowVO();
		if (showVO != null && PackProxy.GetFlagIsShow(FlagType.reChargeStrong))
		{
			TaskQuickStrongerPanel.GetInstance().SetData(showVO);
			TaskQuickStrongerPanel.GetInstance().UpdateData();
		}
	}

	private void onTest9Click(GameObject go)
	{
		AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("VipGuoQiMsgWindow"));
	}

	/// <summary>
	/// "newbie area" is handled locally. Empty text sends nothing. Any other text is split on
	/// single spaces: the first word is the command name and up to three following integers become
	/// param1 to param3. Example: "additem 1001 5" sends cmd_name "additem", param1 1001 and param2
	/// 5. A non-integer word, or an empty word from a double space, makes int.Parse throw before
	/// sending.
	/// </summary>
	private void onBtnClick(GameObject go)
	{
		Proto11499999 gmCommand = new Proto11499999();
		string commandText = input.getText();
		if (commandText == "newbie area")
		{
			MainWinUtil.OpenFunction("area", true);
		}
		else
		{
			if (commandText == "")
			{
				return;
			}
			string[] parts = commandText.Split(' ');
			gmCommand.cmd_name = parts[0];
			if (parts.Length > 1)
			{
				gmCommand.param1 = int.Parse(parts[1]);
			}
			if (parts.Length > 2)
			{
				gmCommand.param2 = int.Parse(parts[2]);
			}
			if (parts.Length > 3)
			{
				gmCommand.param3 = int.Parse(parts[3]);
			}
			ConnectionManager.getConnection("default").sendMsg(gmCommand);
		}
	}

	/// <summary>
	/// Plays the skill effect named in the input on the local player at speed 1, then opens the
	/// "test" module.
	/// </summary>
	private void playEffect(GameObject go)
	{
		AttackVO attack = new AttackVO();
		string effectName = input.getText();
		SkillEffect skillEffect = EffectManager.getInstance().createSkillEffect(effectName, 0, attack);
		skillEffect.play(GlobalVar.player, 1f, null, 0f);
		AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("test"));
	}

	private void onTestClick(GameObject go)
	{
		Test.addMonster();
	}

	private void onTest2Click(GameObject go)
	{
		GC.Collect();
	}

	private void onTest3Click(GameObject go)
	{
		PlayerDeadPopup.getInstance().showWindow(PlayerDeadPopup.showType.yewai, null);
	}

	private void onTest4Click(GameObject go)
	{
		(ThingUtil.getThingById(810010002L) as AnimalPlayer).setBubble(LanUtil.getValue(310799), 300);
		// The input text is read but not used further here.
		string inputText = input.getText();
		GlobalVar.player.setBubble(LanUtil.getValue(310800), 300);
	}

	private void onTest5Click(GameObject go)
	{
		SettingControl.getInstance().perpormance_level = 1;
	}

	private void onTest6Click(GameObject go)
	{
		SettingControl.getInstance().perpormance_level = 2;
	}

	private int i = 10;

	private long monsterId = 50001L;

	private void onTest7Click(GameObject go)
	{
		// The list is cleared first, so repeated clicks keep exactly 20 entries, indexed 0 to 19.
		FactionExpressUtil.lastRankList.Clear();
		int rankCount = 20;
		for (int j = 0; j < rankCount; j++)
		{
			FubenRankVo fubenRankVo = new FubenRankVo();
			fubenRankVo.index = j;
			fubenRankVo.name = "dasfasfasfdas";
			fubenRankVo.px = 212314;
			fubenRankVo.py = 324234;
			FactionExpressUtil.lastRankList.Add(fubenRankVo);
		}
		AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("factionExpressRankWindow"));
	}

	private void onTest8Click(GameObject go)
	{
		// The flag is forced on before opening all modules. If it is still set afterwards, the
		// flag is cleared and the open-icon data is refreshed once.
		MainWinUtil.isFirstInit = true;
		MainWinUtil.openAllModule();
		if (MainWinUtil.isFirstInit)
		{
			MainWinUtil.isFirstInit = false;
			ExpPanel.getInstance().updateOpenIconData();
		}
	}

	public void dispose()
	{
	}

	/// <summary>
	/// Always reports itself as created.
	/// </summary>
	public bool isCreated()
	{
		return true;
	}

	public string getTitle()
	{
		return LanUtil.getValue(310801);
	}

	public string getEnglishTitle()
	{
		return "tab2";
	}
}
