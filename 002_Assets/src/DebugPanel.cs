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
		Button button = UICreate.createButton(base.gameObject, "", 0, 0, 100, 50, 28);
		button.setText(LanUtil.getValue(310787));
		button.setLocation(270, -17, -10);
		button.onClick = onBtnClick;
		GameObject gameObject = UICreate.createGameObject(base.gameObject, 12f, -70f, 0f);
		UIGrid uIGrid = gameObject.AddComponent<UIGrid>();
		uIGrid.cellWidth = 130f;
		uIGrid.cellHeight = 60f;
		uIGrid.maxPerLine = 3;
		Button button2 = UICreate.createButton(gameObject, "", 0, 0, 110, 50, 28);
		button2.setText(LanUtil.getValue(310788));
		button2.onClick = playEffect;
		Button button3 = UICreate.createButton(gameObject, "", 0, 0, 110, 50, 28);
		button3.setText("GC");
		button3.onClick = onTest2Click;
		button3 = UICreate.createButton(gameObject, "", 0, 0, 110, 50, 28);
		button3.setText(LanUtil.getValue(310789));
		button3.onClick = onTest3Click;
		button3 = UICreate.createButton(gameObject, "", 0, 0, 110, 50, 28);
		button3.setText("wxd");
		button3.onClick = onTest4Click;
		Button button4 = UICreate.createButton(gameObject, "", 0, 0, 110, 50, 28);
		button4.setText(LanUtil.getValue(310790));
		button4.onClick = onTest5Click;
		Button button5 = UICreate.createButton(gameObject, "", 0, 0, 110, 50, 28);
		button5.setText(LanUtil.getValue(310791));
		button5.onClick = onTest6Click;
		Button button6 = UICreate.createButton(gameObject, "", 0, 0, 110, 50, 28);
		button6.setText(LanUtil.getValue(310792));
		button6.onClick = onTest7Click;
		Button button7 = UICreate.createButton(gameObject, "", 0, 0, 110, 50, 28);
		button7.setText(LanUtil.getValue(310793));
		button7.onClick = onTest10Click;
		Button button8 = UICreate.createButton(gameObject, "", 0, 0, 110, 50, 28);
		button8.setText(LanUtil.getValue(310794));
		button8.onClick = onTest9Click;
		Button button9 = UICreate.createButton(gameObject, "", 0, 0, 110, 50, 28);
		button9.setText(LanUtil.getValue(310795));
		button9.onClick = onTest11Click;
		Button button10 = UICreate.createButton(gameObject, "", 0, 0, 110, 50, 28);
		button10.setText(LanUtil.getValue(310796));
		button10.onClick = onTest12Click;
		Button button11 = UICreate.createButton(gameObject, "", 0, 0, 110, 50, 28);
		button11.setText((SceneData.assembly != null) ? "use DLL" : LanUtil.getValue(310797));
		button11.onClick = onTest8Click;
		Button button12 = UICreate.createButton(gameObject, "", 0, 0, 110, 50, 28);
		button12.setText((SceneData.assembly != null) ? "use DLL" : LanUtil.getValue(310798));
		button12.onClick = onTest13Click;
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

	private void onBtnClick(GameObject gameObject)
	{
		Proto11499999 proto11499999 = new Proto11499999();
		string text = input.getText();
		if (text == "newbie area")
		{
			MainWinUtil.OpenFunction("area", true);
		}
		else
		{
			if (text == "")
			{
				return;
			}
			string[] array = text.Split(' ');
			proto11499999.cmd_name = array[0];
			if (array.Length > 1)
			{
				proto11499999.param1 = int.Parse(array[1]);
			}
			if (array.Length > 2)
			{
				proto11499999.param2 = int.Parse(array[2]);
			}
			if (array.Length > 3)
			{
				proto11499999.param3 = int.Parse(array[3]);
			}
			ConnectionManager.getConnection("default").sendMsg(proto11499999);
		}
	}

	private void playEffect(GameObject gameObject)
	{
		AttackVO attack = new AttackVO();
		string text = input.getText();
		SkillEffect skillEffect = EffectManager.getInstance().createSkillEffect(text, 0, attack);
		skillEffect.play(GlobalVar.player, 1f, null, 0f);
		AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("test"));
	}

	private void onTestClick(GameObject gameObject)
	{
		Test.addMonster();
	}

	private void onTest2Click(GameObject gameObject)
	{
		GC.Collect();
	}

	private void onTest3Click(GameObject gameObject)
	{
		PlayerDeadPopup.getInstance().showWindow(PlayerDeadPopup.showType.yewai, null);
	}

	private void onTest4Click(GameObject gameObject)
	{
		(ThingUtil.getThingById(810010002L) as AnimalPlayer).setBubble(LanUtil.getValue(310799), 300);
		string text = input.getText();
		GlobalVar.player.setBubble(LanUtil.getValue(310800), 300);
	}

	private void onTest5Click(GameObject gameObject)
	{
		SettingControl.getInstance().perpormance_level = 1;
	}

	private void onTest6Click(GameObject gameObject)
	{
		SettingControl.getInstance().perpormance_level = 2;
	}

	private int i = 10;

	private long monsterId = 50001L;

	private void onTest7Click(GameObject gameObject)
	{
		FactionExpressUtil.lastRankList.Clear();
		int num = 20;
		for (int j = 0; j < num; j++)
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

	private void onTest8Click(GameObject gameObject)
	{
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
