/*
 * Connects a MainPanel view component to the facade's notifications. ListNotificationInterests
 * gives the names this mediator subscribes to. HandleNotification switches on each delivered name,
 * converts the body to the type the panel method expects, and calls that method through getView.
 * Most cases are a single forwarding call; the boss-hurt and money cases also read or update
 * manager singletons first. No state is kept here beyond the view component held by the base
 * Mediator.
 */
using System;
using System.Collections.Generic;

using UnityEngine;
using PureMVC.Patterns;
using PureMVC.Interfaces;
using Proto;
using msg;

using idlrpc;
using StringCross = System.String;
using Ionic.Zlib;

namespace AssemblyCSharp
{
	public class MainWinMediaor : Mediator
	{

		/// <summary>
		/// Registration key handed to the base constructor; facade lookups of this mediator must
		/// use this exact string.
		/// </summary>
		public const string NAME = "MainWinMediaor";

		/// <summary>
		/// The view component is stored by the base Mediator and read back on every notification
		/// through getView.
		/// </summary>
		public  MainWinMediaor (System.Object viewComponent)
			: base (MainWinMediaor.NAME, viewComponent)
		{
			
		}
		
		/// <summary>
		/// Casts on every call instead of caching; if the component is not a MainPanel the cast
		/// yields null, and every handler that calls a panel method then throws
		/// NullReferenceException.
		/// </summary>
		public   MainPanel getView()
		{
			return  base.ViewComponent as MainPanel;
		}
		
		
		/// <summary>
		/// 监听感兴趣的信息
		/// </summary>
		/// <returns>The notification interests.</returns>
		public   override IList<string> ListNotificationInterests ()
		{
			// A fresh list is built per call; a name must be added here as well as given a switch
			// case below, because only listed names are delivered to HandleNotification.
			List<string> list = new List<string> (); 	
			list.Add ("refreshRoleData");
			list.Add ("showNpcHead");
			list.Add ("hideNpcHead");
			list.Add ("hideBossHead");
			list.Add ("hideExpPanel");
			list.Add ("hideTopMenu");
			list.Add ("hide_VipIcon");
			list.Add ("updateNpcHp");
			list.Add ("showExpPanel");
			list.Add ("updateActivityList");
			list.Add ("onlineAwardNoti");
			list.Add ("sShowIcon");
			list.Add ("sRemoveIcon");
			list.Add ("updateMapLabel");
			list.Add ("showWelfareNotice");
			list.Add ("openWelfareWindow");
			list.Add ("showFightingInfoPanel");
			list.Add ("hideFightingInfoPanel");
			list.Add ("fubenEnter");
			list.Add ("rFubenExit");
			list.Add ("fubenFactionWarEnter");
			list.Add ("onUpdateFighterData");
			list.Add ("hideAllMainPanel");
			list.Add ("TaskAndTeamVisible");
			list.Add ("hookIconState");
			list.Add ("setCurrentMapNameLabel");
			list.Add ("playWinMainIconEffects");
			list.Add ("changeHookStates");
            list.Add("rClickActivity");
			list.Add ("rUpdateSingleIconTips");
			list.Add ("hideSettingIcon");
			list.Add ("fubenButton");
			list.Add ("hideOrShowBottom");
			list.Add ("SettingNotice");
			list.Add ("Get_bloodPoolInfo");
			list.Add ("use_Medicine");
			list.Add ("showBossSkillBar");
			list.Add ("hideTaskTishi");
			list.Add ("updateLoginGift");
			list.Add ("noTask");
			list.Add ("HIDE_DOWNLOAD_ICON");
			list.Add ("onUpdateAreaData");
			list.Add ("rAreaBegin");
			list.Add ("ShowIcon");
			list.Add ("ChargeStatue");
			list.Add ("HasChargeAward");
			list.Add ("buffRefresh");
			list.Add ("DRLIconHandle");
			list.Add ("showReward");
			list.Add ("change_monster");
			list.Add ("OpenLvAwardIcon");
			list.Add ("updateRechargeState");
			list.Add ("LRefreshDailyTaskIconEffect");
			list.Add("lRefreshAreaMainIcon");
			list.Add("IsOpenWealthy");
			list.Add("rSacrificeIconEffect");
			list.Add("TowardsWelkinWatchingStatue");
			list.Add("HideSettingIcon");
			list.Add("xianZhongEffectUpdate");
			list.Add("showMiniMap");
			list.Add("showAnnounce");
			list.Add("TWTimeNotices");
			list.Add("ExitFubenTw");
			list.Add("CantOpenActivity");
			list.Add("OnWingSkill");
			list.Add("L_FundShowIconEffect");
			list.Add("L_RefleshWonderActivityIcon");
			list.Add("EndingDelivery");
			list.Add("hideTaskTeam");
            list.Add("rSceneChanged");
			list.Add("ShowTWInfoPanel");
			list.Add ("showPhoneInfoPanel");
			list.Add ("playerPanel");
			list.Add ("playerPanelNow");//角色信息显隐
			list.Add ("playerPanelstate");//显隐按钮状态
			list.Add ("rBattleMode");
			list.Add ("updatePlayerHp");
			list.Add ("updatePlayerMp");
			list.Add ("updatePlayerExp");
			list.Add ("updatePlayerLevel");
			list.Add ("updatePlayerFighting");
			list.Add ("updateHellProgress");
			list.Add ("UpdateHellEffectState");
			list.Add ("hideTopRightPanel");
			list.Add ("PlayerExpAdd");
			list.Add ("updateSkillScheme");
			list.Add ("rFunctionAdd");
			list.Add ("FunctionOpenPause");
			list.Add ("RefreshPackItem");
			list.Add ("buffPanelShow");
			list.Add ("updataStrongButton");
			list.Add ("StrongBubbleState");
			list.Add ("rGetHumanInfo");
			list.Add ("ObtainTreasureEnter");
			list.Add ("rOTForbiddenPanel");
			list.Add ("changeSceneRefreshTaskAndTeam");
			list.Add ("updateSkillAngerState");
			list.Add ("updatePlayerCareer");
			list.Add ("taskTracePanelFingerState");
			//顶部状态
			list.Add ("ChangeToprightState");
			list.Add ("rGetFayinAward");
			list.Add ("rGetInvestGold");
			list.Add ("rVipInfo");
			list.Add ("hellPropressState");    //地狱入侵进度隐藏
			list.Add ("hellPropressShowEffect");//头顶出现绿色箭头
			list.Add ("updateMoney");
			list.Add ("rUseFaYinBox"); // 打开宝箱
			list.Add ("rUpdateMainBossHurt");
			list.Add ("rUpdateBossBeAttack");
			list.Add ("rResourceRewardState");
			list.Add ("RupdateState");
			list.Add ("rUseShenHunBox"); // 打开神魂宝箱
			list.Add ("r_ClacOnLineTime");
			list.Add ("forceTaskTracePanelFingerState");
			list.Add ("rUseBeastBox"); // 打开灵兽宝箱
			list.Add ("vipChange");
			list.Add ("UpdateBeAttackedList");
			list.Add ("sChangeTaskView");
			list.Add ("rEnterSpanScene");
			list.Add ("EnterToprightState");
			list.Add ("REFU_BOSS_DATA");
			return list;
		}
		
		/// <summary>
		/// 操作
		/// </summary>
		/// <param name="notification">Notification.</param>
		public   override void HandleNotification (INotification notification)
		{
			// StringCross is a using alias for System.String, so this is the plain notification
			// name matched by the switch below.
			StringCross name = notification.Name;
			object body = notification.Body;
			switch (name) {
			case "refreshRoleData":
				getView().refreshRoleData();
				break;
			case "showNpcHead":
				// Direct cast: the body must be a ThingData or null, otherwise
				// InvalidCastException is thrown before the panel is touched.
				getView().showNpcHead((ThingData)body);
				break;
			case "REFU_BOSS_DATA":
				getView().refuBossData();
				break;
			// Fall-through: a scene change and an explicit hideNpcHead both clear the NPC head and
			// then the boss head, in that order.
			case "rSceneChanged":
			case "hideNpcHead":
				getView().hideNpcHead();
				getView().hideBossHead();
				break;
			case "hideBossHead":
				getView().hideBossHead();
				break;
			case "hideExpPanel":
				getView().hideExpPanel();
				break;
			case "TaskAndTeamVisible":
				// bool.Parse(body.ToString()) accepts either a boxed bool or a string such as
				// "True" or "false" (case-insensitive); any other text throws FormatException, and
				// a null body throws NullReferenceException.
				getView().rIconsShow(bool.Parse(body.ToString()));
				break;
			case "EnterToprightState":
				getView().SetVisibleTaskAndTeam(bool.Parse(body.ToString()));
				break;
			case "sChangeTaskView":
				// Same parse-through-string approach for an index: a boxed 2 or the string "2"
				// both give 2, while "2.0" throws FormatException.
				getView().SetTaskViewByIndex(int.Parse(body.ToString()));
				break;
			case "hideTopMenu":
				// The parsed flag goes straight to showTopMenu without negation.
				getView().showTopMenu(bool.Parse(body.ToString()));
				break;
			case "hide_VipIcon":
				getView().showVip(bool.Parse(body.ToString()));
				break;
			case "showExpPanel":
				// Unboxing cast: the body must be a boxed int exactly; a boxed long, short or a
				// numeric string throws InvalidCastException here, unlike the parsed cases above.
				getView().showExpPanel((int)body);
				break;
			case "updateNpcHp":
				// The body must be an AnData instance or null.
				getView().updateNpcHp((AnData)body);
				break;
			case "openWelfareWindow":
				// The body is passed on untyped; interpreting it is left to
				// MainPanel.updateWelfareIcon.
				getView().updateWelfareIcon(body);
				break;
			case "updateActivityList":
			// Fall-through: both names share the activity-list icon refresh and pass their body
			// unchanged.
			case "rGetActivityInfo":
				getView().updateActListIcon(body);
				break;
			case "onlineAwardNoti":
				getView().onlineAwardNoti(body);
				break;
			case "updateLoginGift":
				getView().updateLoginGiftIcon(body);
				break;
			case "showWelfareNotice":
				getView().welfareNoti(body);
				break;
			case "rUseShenHunBox":
				getView().OpenUseShenHunBoxWindow(body);
				break;
			case "r_ClacOnLineTime":
				
				break;
			case "updateMapLabel":
				getView().updateMapLabel((int)body);
				break;
			case "showFightingInfoPanel":
				getView().showFihgtingInfo();
				break;
			case "hideFightingInfoPanel":
				getView().removeFihgtingInfo();
				break;
			case "updatePlayerHp":
				getView().updatePlayerHp();
				break;
			case "UpdateBeAttackedList":
				getView().updateBeAttackedListPanel();
				break;
			case "updatePlayerMp":
				getView().updatePlayerMp();
				break;
			case "fubenEnter":
				getView().showGameCopyUI();
				break;
			case "rFubenExit":
				
				break; 
			case "fubenFactionWarEnter":
				// The body must be a FubenTypeVo; the same type is expected by the fubenButton
				// case.
				getView().showFactionWarInfo((FubenTypeVo)body);
				break;
			case "onUpdateFighterData":
				getView().updateFightingData();
				break;
			case "onUpdateAreaData":
				getView().setFightingData();
				break;
			case "hideAllMainPanel":
				// Unboxing to int, so the sender must box an int; the value is passed to
				// hideEveryThing as given.
				getView().hideEveryThing((int)body);
				break;
			case "hideTaskTeam":
				// Unboxing to bool: only a boxed bool works, a string "true" throws
				// InvalidCastException, unlike TaskAndTeamVisible.
				getView().hideTaskTeam((bool)body);
				break;
			case "hellPropressState":
				getView().SetActiveHellProgress((bool)body);
				break;
			case "hellPropressShowEffect":
				getView().ShowHellProgressEffect();
				break;
			case "hideTopRightPanel":
				getView().hideTopRightPanel((bool)body);
				break;
			case "hookIconState":
				// The int body is forwarded unchanged to hideHookIcon.
				getView().hideHookIcon((int)body);
				break;
			case "setCurrentMapNameLabel":
				getView().setMapName();
				break;
			case "playWinMainIconEffects":
				getView().playWinMainIconEffects(body);
				break;
			case "changeHookStates":
				getView().changeHookStates(body);
				break;
			case "rClickActivity":
                // Reference cast to string: null passes through, and any non-string body throws
                // InvalidCastException.
                getView().returnClickActivityIcon((StringCross)body);
				break;
			case "rUpdateSingleIconTips":
				// Body must be a boxed int identifying the tip icon to refresh.
				getView().updateSingleTipIcon((int)body);
				break;
			case "hideSettingIcon":
				getView().hideSettingIcon();
				break;
			case "fubenButton":
				getView().fubenExitState((FubenTypeVo)body);
				break;
			case "hideOrShowBottom":
				getView().hideOrShowBottom((bool)body);
				break;
			case "SettingNotice":
				getView().updateSettingNotice();
				break;
			case "showMiniMap":
				getView().showMap((bool)body);
				break;
			case "showAnnounce":
				getView().showAnnounce((bool)body);
				break;
			case "showBossSkillBar":
				// The body must be the Proto80400213 message type; anything else throws
				// InvalidCastException.
				getView().showBossSkillBar((Proto80400213)body);
				break;
			case "Get_bloodPoolInfo":
				// The body must be a BloodPoolData; use_Medicine, in contrast, carries no body.
				getView().GetBloodInfo((BloodPoolData)body);
				break;
			case "use_Medicine":
				getView().UseMedicine();
				break;
			case "hideTaskTishi":
				getView().hideTaskTishi((bool)body);
				break;
			case "noTask":
				// Unboxed int forwarded to onNoTask.
				getView().onNoTask((int)body);
				break;
			case "updatePlayerLevel":
				getView().updatePlayerLevel();
				break;
			case "vipChange":
				// The new VIP value arrives as a boxed int.
				getView().UpdatePlayerVip((int)body);
				break;
			case "HIDE_DOWNLOAD_ICON":
				getView().HideReSource();
				break;
			case "rAreaBegin":
				getView().rAreaBegin();
				break;
			case "ShowIcon":
				getView().UpdateSAIcon(body);
				break;
			case "buffRefresh":
				getView().UpdateBuffIcon();
				break;
			case "buffPanelShow":
				getView().showBuffPanel((bool)body);
				break;
			case "ChargeStatue":
				// ChargeStatue and updateRechargeState both expect a boxed int state.
				getView().UpdateFirstCharge((int)body);
				break;
			case "updateRechargeState":
				getView().UpdateRechargeState((int)body);
				break;
			case "xianZhongEffectUpdate":
				getView().showXianzhongEffect();
				break;
			case "HasChargeAward":
				getView().ShowFirstChargeEffect();
				break;
			case "DRLIconHandle":
				getView().UpdateDayRechargeIcon();
				break;
			case "showReward":
				getView().CreateReward();
				break;
			case "change_monster":
				getView().tabIconClick();
				break;
			case "OpenLvAwardIcon":
				getView().ShowLvAwardIcon((int)body);
				break;
			case "LRefreshDailyTaskIconEffect":
				getView().UpdateDailyTaskIcon();
				break;
			case "lRefreshAreaMainIcon":
				getView().UpdateAreaIcon((bool)body);
				break;
			case "rSacrificeIconEffect":
				getView().UpdateSacrificeIconEffect((bool)body);
				break;
			case "IsOpenWealthy":
				getView().IsShowWealthyIcon();
				break;
			case "PlayJyzbEffect":
				getView().PlayWealthyFromSkyEffect();
				break;
			case "TowardsWelkinWatchingStatue":
				getView().TowardsWelkinWatchingStatue((bool)body);
				break;
			case "HideSettingIcon":
				getView().IsHideSettingIcon((bool)body);
				break;
			case "TWTimeNotices":
				getView().TWTimeNotice();
				break;
			case "ExitFubenTw":
				getView().DestroyTimeLabel();
				break;
			case "CantOpenActivity":
				getView().CantOpenActivity();
				break;
			case "OnWingSkill":
				
				break;
			case "L_FundShowIconEffect":
				getView().UpdataFundIconEffect((bool)body);
				break;
			case "L_RefleshWonderActivityIcon":
				getView().UpdataWonderActivityIcon(body);
				break;
			case "EndingDelivery":
				getView().PlayDeliveryEndEffect();
				break;
			case "ShowTWInfoPanel":
				getView().showTWInfoPanel((bool)body);
				break;
			case "playerPanel":  //角色信息显示隐藏
				getView().hideOrShowPlayerPanel((bool)body);
				break;
			case "playerPanelNow":  //立即显示隐藏角色信息
				getView().hideOrShowPlayerPanelNow((bool)body);
				break;
			case "playerPanelstate": //显示隐藏按钮状态
				getView().updateExpPanelState((bool)body);
				break;
			case "rBattleMode":
				getView().UpdateFightMode();
				break;
			case "updatePlayerExp":
				getView().UpdatePlayerExp();
				break;
			case "updatePlayerFighting":
				getView().updatePlayerFighting();
				break;
			case "updateHellProgress":
				getView().UpdateHellProgress();
				break;
			case "UpdateHellEffectState":
				getView().UpdateHellEffectState((bool)body);
				break;
			case "PlayerExpAdd":
				// The body must be an ExpAddVO or null.
				getView().PlayerExpAdd((ExpAddVO)body);
				break;
			case "updateSkillScheme":
				getView().UpdateSkillScheme();
				break;
			case "rFunctionAdd":
				// The body must be a FunctionAddVO; FunctionOpenPause carries only a bool.
				getView().FunctionOpen((FunctionAddVO)body);
				break;
			case "FunctionOpenPause":
				getView().FunctionOpenState((bool)body);
				break;
			case "RefreshPackItem":
				// The as-cast gives null instead of throwing when the body is not an UpdateVO, so
				// UpdateItems may receive null.
				getView().UpdateItems(body as UpdateVO);
				break;
			case "updataStrongButton":
				getView().UpDateStrongBtton();
				break;
			case "StrongBubbleState":
				getView().SetBubbleStateStrong((bool)body);
				break;
			case "rGetHumanInfo":
				// The body is the HumanInfoVO singleton sent by MainWinProxy after a successful
				// human-info reply with no pending chat callback.
				getView().SetHumanInfo(body);
				break;
			case "ObtainTreasureEnter":
				getView().changeTaskPanel(body);
				break;
			case "rOTForbiddenPanel":
				getView().refreshOTinfo(body);
				break;
			case "changeSceneRefreshTaskAndTeam":
				getView().refreshTaskAndTeamPanel();
				break;
			case "taskTracePanelFingerState":
				getView().SetFingerState((bool)body);
				break;
			case "forceTaskTracePanelFingerState":
				getView().ForceSetFinerState((bool)body);
				break;
			case "rUpdateMainBossHurt":
				// Boss hurt is refreshed only while ObtainTreasureManager's isMainHurtRequest flag
				// is set; otherwise the notification is ignored.
				if (ObtainTreasureManager.getinstance().isMainHurtRequest)
				{
					getView().rUpdateBossHurt();
				}
				break;
			case "rUpdateBossBeAttack":
				// Parsed through ToString like the other int.Parse cases, so a boxed int or a
				// numeric string both work.
				getView().rUpdateBossBeAttack(int.Parse(body.ToString()));
				break;
			case "ChangeToprightState":
				getView().SetChangeTopRightState((bool)body);
				break;
			case "updateSkillAngerState":
				getView().updateSkillAngerState((bool)body);
				break;
			case "updatePlayerCareer":
				getView().updatePlayerOcc();
				break;
			case "rGetFayinAward":
				getView().SetFayinCJState(body);
				break;
			case "rVipInfo":
				getView().SetVipState();
				break;
			case "updateMoney":
				// Red-point state for gold and for equipment strengthening is recomputed by the
				// singletons first, then the gold and copper labels are refreshed.
				GoldPointManager.GetInstance().UpdataGoldRedPoint();
				RedPointDataManager.GetInstance().CheckEquipStrengRedPoin();
				getView().UpdateGOLDmoneyLabel();
				getView().UpdateCOPPERmoneyLabel();
				break;
			case "rUseFaYinBox":
				getView().OpenUseBoxWindow(body);
				break;
			case "RupdateState":
				getView().UpdataLoadInfo();
				break;
			case "rUseBeastBox":
				getView().OpenUseBeastBoxWindow(body);
				break;
			case "rEnterSpanScene":
				// Unboxing cast: the body must be a boxed bool.
				getView().UpdateSpanTaskPanel((bool)body);
				break;
			}
		}
	}
}
