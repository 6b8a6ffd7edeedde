/*
 * Routes activity notifications to ActivityProxy. Execute switches on the notification name and
 * calls the matching proxy request. It passes the body as it is, as its string, parsed with
 * int.Parse, or unboxed with an int cast. The proxy is looked up once in the constructor by
 * ActivityProxy.NAME, so it has to be registered with the facade before this command is created.
 * Names with no case are ignored.
 */
using System;
using PureMVC.Patterns;
using PureMVC.Interfaces;
using msg;


namespace AssemblyCSharp
{
	public class ActivityCommand : SimpleCommand
	{
		private ActivityProxy proxy;

		public ActivityCommand()
		{
			this.proxy = (ActivityProxy)Facade.RetrieveProxy(ActivityProxy.NAME);
		}

		public override void Execute(INotification notification)
		{
			// The body format depends on the case: a body that isn't a numeric string makes
			// int.Parse throw FormatException, and a null body makes body.ToString() throw.
			System.Object body = notification.Body;
			switch (notification.Name)
			{
				case "S_getYuling":
					this.proxy.SgetYuling();
					break;
				case "S_getYulingAward":
					// Calls the same proxy method as S_getYuling, with the parsed body as its
					// argument.
					this.proxy.SgetYuling(int.Parse(body.ToString()));
					break;
				case "S_getQitian":
					this.proxy.SgetQitian();
					break;
				case "S_getQitianAward":
					this.proxy.SgetQitianAward(int.Parse(body.ToString()));
					break;
				case "S_getKaifuKH":
					this.proxy.SgetKaifuKH();
					break;
				case "S_getKaifuKHAward":
					// The body goes through as a string, without parsing.
					this.proxy.SgetKaifuKHAward(body.ToString());
					break;
				case "S_getJiziInfo":
					this.proxy.SgetJiziInfo();
					break;
				case "S_jiziExchange":
					this.proxy.SjiziExchange(int.Parse(body.ToString()));
					break;
				case "sClickActivity":
					// Handled by ActivityUtil instead of the proxy.
					ActivityUtil.openActivity(body.ToString());
					break;
				// Both names send the same activity list request.
				case "sGetActivityListInfo":
				case "sGetActivityList":
					this.proxy.sGetActivityIdList();
					break;
				case "SclientLoadComplete":
					this.proxy.SclientLoadComplete();
					break;
				// The three single-recharge variants each parse the body and call their own proxy
				// method.
				case "S_SingleRecharge":
					this.proxy.SgetAwardActivityRecharge(int.Parse(body.ToString()));
					break;
				case "S_SingleRechargeT":
					this.proxy.SgetAwardActivityRechargeT(int.Parse(body.ToString()));
					break;
				case "S_SingleRechargeF":
					this.proxy.SgetAwardActivityRechargeF(int.Parse(body.ToString()));
					break;
				case "S_buyYungou":
					this.proxy.SbuyYungou(int.Parse(body.ToString()));
					break;
				case "S_getActivityYungou":
					this.proxy.SgetActivityYungou();
					break;
				case "s_highGet":
					// The body is passed unconverted, so the proxy method decides its type.
					this.proxy.SetGetHightReward(body);
					break;
				case "s_fireworks_buy":
					this.proxy.BuyFireworks();
					break;
				case "freeJianbao":
					this.proxy.freeJianbao();
					break;
				case "goldJianbao":
					this.proxy.jianbao();
					break;
				case "s_hitOneEgg":
					this.proxy.SendSmashEgg(body);
					break;
				case "s_hitAllEgg":
					this.proxy.SendAllSmashEgg();
					break;
				case "s_boardSmashEgg":
					this.proxy.SendBroadSmashEgg();
					break;
				case "s_smashCDfree":
					this.proxy.SendCdSmashEgg();
					break;
				case "s_smashCDMoney":
					this.proxy.SendCdMoneyEgg();
					break;
				case "s_getEggReward":
					this.proxy.SendGetReward(body);
					break;
				case "S_buyKFCBPack":
					this.proxy.SbuyKFCBPack(int.Parse(body.ToString()));
					break;
				case "fanpaiOne":
					// Unboxes directly, so the body must be a boxed int; a numeric string throws
					// InvalidCastException.
					this.proxy.fanpaiOne((int)body);
					break;
				case "fanpaiAll":
					this.proxy.fanpaiAll();
					break;
				case "fanpaiReUpdate":
					this.proxy.fanpaiReUpdate();
					break;
				case "sGetZeroInfo":
					this.proxy.sGetZeroInfo();
					break;
				case "sGetZeroGift":
					this.proxy.sGetZeroGift(int.Parse(body.ToString()));
					break;
				case "sBuyZeroGift":
					this.proxy.sBuyZeroGift(int.Parse(body.ToString()));
					break;
				case "sGetWritheEggReward":
					this.proxy.Send_GetWritheEggReward(body);
					break;
				case "sWritheEgg":
					this.proxy.Send_WritheEgg(body);
					break;
				case  "sJuHuaSuanBox":
					this.proxy.S_BuyBox(body);
					break;
				case "sJuHuaSuanBigBox":
					this.proxy.S_BuyBigBox();
					break;
				case   "sGiveLuckyBonus":
					this.proxy.SendBuyLucky(body);
					break;
				case "sExchangeScoreItem":
					this.proxy.SendExchangeLucky(body);
					break;
				case  "sGetAllPoppleRedPacketInfo":
					this.proxy.Send_GetAllPoppleRedpacketInfo(body);
					break;
				case    "sOpenAllRedPacket":
					this.proxy.SendOpenRedpacket();
					break;
				case "getInfoJC":
					proxy.getInfoJC();
						break;
				case "clickJCBox":
					// Like fanpaiOne, this needs a boxed int body.
					proxy.clickJCBox((int)body);
					break;
				case "wishUpdate":
					proxy.sdWish(body.ToString());
					break;
				case "sHoliDayShakings_GetBonus":
					proxy.SendShakingGiveBonus_HoliDay( body);
					break;
				case "sHoliDayShakings_GetBonusBox":
					proxy.SendShakingGiveBoxBonus( body);
					break;
				// The case label includes a trailing space, so only a notification name with that
				// space reaches SendloginAward.
				case "sLoginAward ":
					proxy.SendloginAward(body);
					break;
				case "sGetLuckBoxInfo":
					proxy.SendGetLuckBoxInfo();
					break;
				case "sGetPayBonus":
					proxy.SendGetPayLuckyBox();
					break;
				case "sGetComsumeBonus":
					proxy.SendGetComsumeBonus();
					break;
				case "sGetOpenLuckBox":
					proxy.Send_GetBigLuckyBox();
					break;
				case "sGetPayReturn":
					proxy.SendGetPayReturn(body);
					break;
				case "ScommitYetiItem":
					// Because of as, a body of any other type reaches the proxy as null.
					proxy.ScommitYetiItem(body as msg.ActivityCommitYetiItemList);
					break;
					
				case "ScommitYetiGold":
					proxy.ScommitYetiGold(int.Parse(body.ToString()));
					break;
					
				case "SgetYetiAllAccAward":
					proxy.SgetYetiAllAccAward(int.Parse(body.ToString()));
					break;
				case "sGetComsumGiftBonus":
					proxy.GetComsumProfit(body);
					break;
				case "S_KFCBREDPOINT":
					proxy.sChangeKFCBRedPoint();
					break;
				case "S_SINGLERECHARGENEW":
					// Calls setAwardActivityRecharge, not the SgetAwardActivityRecharge that
					// S_SingleRecharge uses.
					proxy.setAwardActivityRecharge(int.Parse(body.ToString()));
					break;
				case "S_LOGINGAWARDNEW":
					proxy.SendloginnewAward(body);
					break;

			}
		}

	}
}
