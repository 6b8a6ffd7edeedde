/*
 * Routes compound-related notifications to CompoundProxy, which is looked up once in the
 * constructor and reused for every Execute. Each case expects a particular body type.
 * "sGetCompoundInfo" unboxes an int and throws if it is anything else. The ticket and material
 * cases parse the body's text, so "1" and 1 both work. The synthesis cases cast with as and pass
 * null on a mismatch. "sWingCOMPOUND" is accepted but does nothing.
 */
using PureMVC.Patterns;
using PureMVC.Interfaces;

	public class CompoundCommand: SimpleCommand
    {
        private CompoundProxy proxy;
		public CompoundCommand():base()
		{
            proxy = (this.Facade.RetrieveProxy(CompoundProxy.NAME)) as CompoundProxy; 
		}

		public override void Execute(PureMVC.Interfaces.INotification notification)
		{
			
			object obj = notification.Body;
			switch(notification.Name)
			{
                case "sGetCompoundInfo":
                proxy.sGetCompoundInfo((int)obj);
                break;
                case "sCompoundItem":
                proxy.sCompoundItem(obj);
                break;
                case "sTicketCOMPOUND":
                proxy.SendCompoundTicket(int.Parse(obj.ToString()));
				break;
                case "sMaterialCOMPOUND":
                proxy.SendCompoundMaterial(int.Parse(obj.ToString()));
				break;
                case "sWingCOMPOUND":
				break;
                //翅膀强化
                case "sreqEquipSynthetic":
                proxy.SreqEquipSynthetic(obj as msg.EquipSynthetic);
                break;
                //颜值及变身装备合成
                case "sreYHEquipSynthetic":
                proxy.SreqYHEquipSynthetic(obj as msg.YHEquipSynthetic);
                break;
			}
		}
	}
