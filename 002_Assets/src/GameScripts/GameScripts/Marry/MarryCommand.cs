/*
 * Routes marriage notifications to the matching MarryProxy request, turning the notification body
 * into the argument that request takes. The proxy is looked up once when the command is built and
 * reused by every Execute call; names with no case or an empty case leave the proxy untouched.
 */
namespace AssemblyCSharp
{
	public class MarryCommand : PureMVC.Patterns.SimpleCommand
	{
		private MarryProxy proxy;
		public MarryCommand ()
		{
			// The as-cast leaves proxy null if the facade returns anything other than a MarryProxy
			// under MarryProxy.NAME, so the proxy must be registered before this command is built.
			this.proxy = (Facade.RetrieveProxy(MarryProxy.NAME) as MarryProxy);
		}
		
		public override void Execute (PureMVC.Interfaces.INotification notification)
		{
			object body = notification.Body;
			switch (notification.Name) {
			case "sGiveFlower":
			  
			break;
			case "sGetmarryinfo":
				proxy.SgetMarryInfo();
				break;
			case "sResponseMarry":
				
			break;
				
			case "sRequestMarryType":
				
			break;	
			case "sRequestMarry":
				// Numeric bodies go through ToString and then Parse, so a null body throws and
				// non-numeric text throws FormatException; this body is parsed as a double, the
				// others as int.
				proxy.SreqMarryMe(double.Parse(body.ToString()));
			break;	
			case "sbuyWeddingRing":
				proxy.SbuyWeddingRing(int.Parse(body.ToString()));
			break;	
			case "sreplyMarryMe":
				proxy.SreplyMarryMe(int.Parse(body.ToString()));
			break;	
			case "supgradeWedding":
				proxy.SupgradeWedding();
			break;	
			case "schooseWeddingTime":
				proxy.SchooseWeddingTime(int.Parse(body.ToString()));
			break;
			case "soperDivorce":
				proxy.SoperDivorce(int.Parse(body.ToString()));
			break;	
			case "sgetTodayMarryParty":
				proxy.SgetTodayMarryParty();
			break;
			case "sgetCurAllMarryVideo":
				proxy.SgetCurAllMarryVideo();
			break;
			case "smarryPartyPanelOper":
				proxy.SmarryPartyPanelOper(body as msg.marryClientOperInfo);
			break;
			case "SRedGiftBasicInfo":
				proxy.SgetRedGift(body as msg.RedGiftBasicInfo);
			break;	
			case "SgetTheMarryVideoBYID":
				proxy.SgetTheMarryVideo(body as msg.MyString);
			break;
			case "sGetCoupleMallInfo":
				proxy.Send_GetCoupleMallInfo();
			break;
			case "sCouPleMallBuy":
				proxy.SendCoupleMallItem_Exchange(body);
				break;
			case "S_replyFate":
				proxy.SreplyFate(body as msg.FateInfo);
			break;
			case "S_reqChooseWedding":
				proxy.SreqChooseWedding();
			break;
			}
			
		}
	}
}
