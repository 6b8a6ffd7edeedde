/*
 * Turns scene and map notifications into requests on MapWorldProxy, which is looked up by name for
 * each notification. Each handled name calls one proxy method and casts the body to what that
 * method takes: a boxed int for scene ids, a BaseVo for moves and teleports, or nothing for plain
 * queries. Unlisted names are ignored.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;

namespace AssemblyCSharp
{
	public class MapWorldCommand : SimpleCommand
	{
		public override void Execute(INotification notification)
		{
			object body = notification.Body;
			string name = notification.Name;
			MapWorldProxy mapWorldProxy = Facade.RetrieveProxy(MapWorldProxy.NAME) as MapWorldProxy;
			switch (name)
			{
				case "sSceneChangeExit":
					// Audio is prepared for the scene change before the exit request goes out.
					AudioUtil.beforeSceneChange();
					mapWorldProxy.sChangeSceneExit((int)body);
					break;
				case "sSceneChangeEntry":
					mapWorldProxy.sChangeSceneEntry((int)body);
					break;
				case "sGetScene":
					mapWorldProxy.sGetScene();
					break;
				case "sTransferToSpecialPosition":
					mapWorldProxy.sTransferToSpecialPosition((BaseVo)body);
					break;
				case "sTransferNewBie":
					mapWorldProxy.sTransferNewbie((BaseVo)body);
					break;
				case "sEnterMainCity":
					mapWorldProxy.sEnterMainCity();
					break;
				case "sLeaveMainCity":
					mapWorldProxy.sLeaveMainCity();
					break;
				case "sMapLine":
					mapWorldProxy.sMapLine();
					break;
				case "sChangeBranch":
					// The body is turned into text and parsed, so a number or a numeric string
					// both work; other text throws FormatException.
					mapWorldProxy.sChangeBranch(int.Parse(body.ToString()));
					break;
				case "sChangeSceneOfFree":
					mapWorldProxy.sChangeSceneOfFree((BaseVo)body);
					break;
				case "sQuickReach":
					mapWorldProxy.sQuickReach((BaseVo)body);
					break;
			}
		}
	}
}
