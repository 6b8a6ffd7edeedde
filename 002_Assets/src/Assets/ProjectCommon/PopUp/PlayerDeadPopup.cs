/*
 * Builds a full-screen death popup and runs a once-a-second countdown of the punishment time.
 * `initUI` places a `FailStrongUI` panel with the killer text and five shortcut icons, and adds
 * two revive buttons. `onTimer` updates the labels and any open alert, and in hook mode it makes
 * one local revive attempt after about five ticks. `showWindow` must supply `vo` before `Start`
 * runs, because `initUI` and `onTimer` read it. Both buttons end in `PlayerConnect.sPlayerRevive`,
 * with `RELIVE_RENA` or `RELIVE_LOCAL`. The local revive falls back to a charge prompt when the
 * 20-gold check fails.
 */
using System;
using UnityEngine;
using AssemblyCSharp;

class PlayerDeadPopup : Popup
{
	public enum showType
	{
		yewai = 0,
		fuben = 1,
	}
	private GameObject content;
	private UILabel killLbl;

	private Button reliveBtn;
	private Button renaBtn;
	private UILabel renaLbl;
	private UILabel reliveLbl;
	private showType sType;
	private PlayerDeadVO vo;
	private FailStrongUI failStrong;
	private int countTime = 0;

	public static PlayerDeadPopup instance;
	private MyAlert alert;

	void Start()
	{
		w = 1136;
		h = 640;

		OnLaterStart();
		initUI();

	}

	void initUI()
	{
		transform.localScale = Vector3.one;
		content = UICreate.createGameObject(gameObject, 0, 0, -50);
		content.name = "content";

		failStrong = new FailStrongUI(content);
		string desc;
		// A `killerType` of 0 picks text 114001 and any other value picks 114002; `vo.killer`
		// fills the `{0}` slot.
		if(vo.killerType == 0)
		{
			desc = LanUtil.getValue(114001);
		}
		else
		{
			desc = LanUtil.getValue(114002);
		}
		failStrong.setText(string.Format(desc, vo.killer));

		renaBtn = UICreate.createButton(content, LanUtil.getValue(114003), -144, -181, 171, 62, 28);
		renaBtn.onClick = onRena;
		renaBtn.name = "renaBtn";
		renaLbl = UICreate.createLabel(content, "", -227, -233, 100, 20, 20);
		reliveBtn = UICreate.createButton(content, LanUtil.getValue(114004), 160, -181, 171, 62, 28);
		reliveBtn.onClick = onRelive;
		reliveBtn.name = "reliveBtn";
		// The cost 20 shown here matches the `isEnoughGold(20)` checks in `onRelive` and in the
		// hook-mode auto revive.
		reliveLbl = UICreate.createLabel(content, string.Format( LanUtil.getValue(114005),20),100,-233,100,20,20);
		UICreate.createUISprite(content, "money_3", 204, -234);
		UICreate.createLabel(content, LanUtil.getValue(114006), -252, -260, 1, 1, 20);
		UICreate.createLabel(content, LanUtil.getValue(114007), 74, -260, 1, 1, 20);
		// A delay of 0 runs `onTimer` at once and then every second; `destroy` cancels it.
		InvokeRepeating("onTimer",  0, 1);
		NewBieManager.GetInstance().Hide();
	}

	private void onTimer()
	{
		// The label is written before the decrement below, so the first tick shows the full
		// `punishTime`.
		renaLbl.text = string.Format(LanUtil.getValue(114008), vo.punishTime);
		if(MyAlert.isWinShow)
		{
			string _desc = String.Format(LanUtil.getValue(114009), vo.punishTime);
			MyAlert.getInstance().setDesc(_desc);
		}
        countTime++;
        // `countTime` counts up from 0, so `countTime > 5` first holds on the sixth tick, about
        // five seconds after the first one; both auto-revive settings must be 0.
        if (GlobalVar.hooking && countTime > 5 && HookUtil.autoRevive == 0 && HookUtil.autofiveRevive == 0)
        {
            if (MoneyConfig.isEnoughGold(20))
            {
                PlayerConnect.sPlayerRevive(PlayerDeadVO.RELIVE_LOCAL);
            }
            // `int.MinValue` keeps `countTime` from passing 5 again, so the auto revive is tried
            // once per `showWindow`, even when gold was short and nothing was sent.
            countTime = int.MinValue;
        }
		vo.punishTime--;
		// Clamps at 0, so the labels never show a negative time.
		if(vo.punishTime < 0)
		{
			vo.punishTime = 0;
		}
	}

	public override void destroy()
	{
		base.destroy();
		CancelInvoke("onTimer");
	}

	public static PlayerDeadPopup getInstance()
	{
		if(instance == null)
		{
			GameObject _instance = new GameObject();
			_instance.name = "PlayerDeadWindow";
			instance = _instance.AddComponent<PlayerDeadPopup>();
		}
		return instance;
	}

	private void onRelive(GameObject go)
	{
		if(MoneyConfig.isEnoughGold(20))
		{
			PlayerConnect.sPlayerRevive(PlayerDeadVO.RELIVE_LOCAL);
		}
		else
		{
			ChargePromptWindow.getInstance().ShowWindow(20, PlayerDeadVO.RELIVE_LOCAL);
		}
	}

	private void onRena(GameObject go)
	{
		// When `reliveTired` is at least 4 and punishment time remains, an alert offers a revive
		// instead; confirming goes through `onRelive`, so the gold check still applies.
		if(vo.reliveTired >= 4 && vo.punishTime > 0)
		{
			MyAlert.cancelEnable = true;
            MyAlert.showClose = false;
			MyAlert.getInstance().showWindow(String.Format(LanUtil.getValue(114009), vo.punishTime), onAlertConfirm, LanUtil.getValue(114010));
		}
		else
		{
			PlayerConnect.sPlayerRevive(PlayerDeadVO.RELIVE_RENA);
		}
	}

	private void onAlertConfirm()
	{
		onRelive(null);
	}

	/// <summary>
	/// `countTime` is reset here so that hook-mode auto revive can trigger again for a new death.
	/// </summary>
	public void showWindow(showType type = showType.yewai, PlayerDeadVO vo = null)
	{
		TaskManager.GetInstance().CancelAutoDoTask();
        this.vo = vo;
        if (MapUtil.isBaseScene())
            AppFacade.getInstance().SendNotification("hideAllMainPanel", 2);
		countTime = 0;
		show();
		AudioManager.play("death_" + PlayerData.getInstance().data.career);
	}
}

public class PlayerDeadVO
{
	/// <summary>
	/// These two values are the argument passed to `PlayerConnect.sPlayerRevive` by the popup and
	/// by `PlayerDeadWindow3`.
	/// </summary>
	public const int RELIVE_RENA = 0;
	public const int RELIVE_LOCAL = 1;
	public int killerType;
	public string killer;
	public int reliveTired;

	public int punishTime;
	public int countdown;
        public PlayerDeadVO(){
        }
}

class FailStrongUI
{
	private GameObject content;
	private UILabel killLbl;

	/// <summary>
	/// `iconUrl` and `module` are parallel arrays, and `onIconClick` maps an icon to its module by
	/// the shared index.
	/// </summary>
	private string[] iconUrl = new string[] { "Role", "Pet", "QiangHua", "Fayin", "Shop" };

	private string[] module = new string[] { "playerInfo", "PetInfomationsPanel", "equipintensify", "FayinInlayWindow", "Mall" };

	public FailStrongUI(GameObject go)
	{
		content = go;
		initUI();
	}

	private void initUI()
	{
		SimpleBg _bg = UICreate.createSimpleBg(content, UrlManager.GetImagesPath("bg/bgjs_lose.png"), 0, 0, 1000, 380);
		_bg.depth = -1;
		UICreate.createSimpleBg(content, UrlManager.GetImagesPath("others/dead_title.png"), 0, -30, 800, 156).depth = _bg.depth + 1;

		killLbl = UICreate.createLabelType(content, "", 101, 0, 0, 1, 1, 20);
		killLbl.pivot = UIWidget.Pivot.Center;
		killLbl.fontSize = 24;
		killLbl.transform.localPosition = new Vector3(0, 65, 0);
		initIcon();
	}

	private void initIcon()
	{
		// Centres the row: with 5 icons, `_startX` is -(140*4/2) = -280, giving x positions -280,
		// -140, 0, 140, 280.
		int _startX = -(140 * (iconUrl.Length - 1) / 2);
		for(int _i = 0; _i < iconUrl.Length; ++_i)
		{
			int _x = _startX + 140 * _i;
			int _y = -100;
			SimpleBg _bg = UICreate.createSimpleBg(content, UrlManager.GetImagesPath("functionopen/" + iconUrl[_i] + ".png"), _x, _y, 90, 90);
			_bg.name = iconUrl[_i];
			BoxCollider _b = _bg.gameObject.AddComponent<BoxCollider>();
			_b.size = new Vector3(90, 90, 0);
			UIEventListener _l = UIEventListener.Get(_bg.gameObject);
			_l.onClick = onIconClick;
		}
	}

	private void onIconClick(GameObject go)
	{
		FuBenManager.getInstance().isFailPopUpStop = true;
		// `go.name` was set to the `iconUrl` entry in `initIcon`, so the lookup finds that icon's
		// index.
		int _index = Array.FindIndex(iconUrl, h => h == go.name);
		AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam(module[_index]));
	}

	public void setText(string text)
	{
		killLbl.text = text;
	}
}
