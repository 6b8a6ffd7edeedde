/*
 * Maps faction notification names to FactionProxy calls. Each run looks up the proxy through the
 * facade and then branches on the notification name. ID-like bodies are turned into numbers
 * through ToString followed by int.Parse or double.Parse. Typed bodies are cast with as, so a body
 * of another type reaches the proxy as null. A name with no matching case does nothing.
 * s_FECarPosition doesn't use the proxy at all; it only sends another notification.
 */
using msg;
using PureMVC.Interfaces;
using PureMVC.Patterns;

namespace AssemblyCSharp
{
	public class FactionCommand : SimpleCommand
	{
		public override void Execute(INotification notification)
		{
			object body = notification.Body;
			string name = notification.Name;
			FactionProxy factionProxy = base.Facade.RetrieveProxy(FactionProxy.NAME) as FactionProxy;
			switch (name)
			{
			case "s_FECarPosition":
				base.Facade.SendNotification("s_FECarPositionInfo");
				break;
			case "sgetSelfFaction":
				factionProxy.SgetSelfFaction();
				break;
			case "sFactionList":
				factionProxy.SgetFactionList();
				break;
			case "sJoinInFaction":
				factionProxy.SrequestFaction(body.ToString());
				break;
			case "sCreateFaction":
				factionProxy.ScreateFaction(body.ToString());
				break;
			case "sMyFactionInfo":
				factionProxy.SgetFactionInfo();
				break;
			case "sMyFactionInfoEX":
				factionProxy.SgetFactionInfoEX();
				break;
			case "sLeaveFaction":
				factionProxy.SexitFaction();
				break;
			case "SdeleteMember":
				// double.Parse throws if the body's text isn't numeric, so senders must pass a
				// member id whose string form parses.
				factionProxy.SdeleteMember(double.Parse(body.ToString()));
				break;
			case "sAcceptFactionAudit":
				factionProxy.SacceptRequest(double.Parse(body.ToString()));
				break;
			case "sRejectFactionAudit":
				factionProxy.SrefuseRequest(double.Parse(body.ToString()));
				break;
			case "sAcceptallFactionAudit":
				factionProxy.SacceptRequestAll();
				break;
			case "sRejectallFactionAudit":
				factionProxy.SrefuseRequestAll();
				break;
			case "sFactionAudit":
				factionProxy.SgetRequestList();
				break;
			case "sJoinInALLFaction":
				factionProxy.SrequestAllFaction();
				break;
			case "ssetPosition":
				factionProxy.SsetPosition(int.Parse(body.ToString()));
				break;
			case "schangeLeader":
				factionProxy.SchangeLeader();
				break;
			case "ssetNotice":
				factionProxy.SsetNotice(body.ToString());
				break;
			case "sFactionSkill":
				factionProxy.SgetSkillList();
				break;
			case "sLearnFactionSkill":
				factionProxy.SupgradeSkill(body as FactionSkill);
				break;
			case "sFactionLog":
				factionProxy.SgetBagLog();
				break;
			case "sgetFactionBag":
				factionProxy.SgetFactionBag();
				break;
			case "sdonateEquip":
				factionProxy.SdonateEquip(body.ToString());
				break;
			case "stradeEquip":
				factionProxy.StradeEquip();
				break;
			case "sdeleteEquip":
				factionProxy.SdeleteEquip();
				break;
			case "SupgradeFaction":
				factionProxy.SupgradeFaction();
				break;
			case "SgetWages":
				factionProxy.SgetWages();
				break;
			case "SsetfactionAutoAccept":
				factionProxy.SsetAutoAccept(int.Parse(body.ToString()));
				break;
			// This is the request FactionBattlePanel sends once its UI is built.
			case "sGetFactionAgainstInfo":
				factionProxy.getAgainstInfo();
				break;
			case "sGetFactionBattleMainInfo":
				factionProxy.getBattleMainInfo();
				break;
			case "rFactionBattleRewardAssign":
				factionProxy.assignBattleRewards(body as AssignReward);
				break;
			case "rFactionBattleGetDaily":
				factionProxy.getBattleDaily();
				break;
			case "rinvifaction":
				factionProxy.setInviteJoinFaction(body as FactionInvite);
				break;
			case "ranswerfaction":
				factionProxy.setconfirmAddFaction(int.Parse(body.ToString()));
				break;
			}
		}
	}
}
