/*
 * Turns welfare request notifications into calls on the WelfareProxy fetched once in the
 * constructor; notification names not listed below are ignored.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;

namespace AssemblyCSharp
{
	internal class WelfareCommand : SimpleCommand
	{
		private WelfareProxy proxy;

		public WelfareCommand()
		{
			proxy = Facade.RetrieveProxy(WelfareProxy.NAME) as WelfareProxy;
		}

		public override void Execute(INotification notification)
		{
			var name = notification.Name;
			var data = notification.Body;

			switch (name)
			{
				case "sGetWelfare":
					proxy.SgetSignInInfo();
					break;
				case "sGetWelfareIndex":
					// The body must be a number in text form: a null body fails at ToString and a
					// non-numeric one makes int.Parse throw.
					proxy.SsignIn(int.Parse(data.ToString()));
					break;
				case "sgetGiftPackInfo":
					proxy.SgetGiftPackInfo();
					break;
				case "sgetAward":
					proxy.SgetAward(int.Parse(data.ToString()));
					break;
				case "sgetSupplicate":
					proxy.SgetSupplicate();
					break;
				case "sSupCopper":
					proxy.SSupCopper();
					break;
				case "sSupExp":
					proxy.SSupExp();
					break;

				case "sexchange":
					proxy.Sexchange(data.ToString());
					break;

				case "sGetOnLineData":
					proxy.sGetOnlineData();
					break;
				case "s_GetOnLineUnit":
					proxy.s_GetOnLineUnitAward(data);
					break;
			}
		}
	}
}
