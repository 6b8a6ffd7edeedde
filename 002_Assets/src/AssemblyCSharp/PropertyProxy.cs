/*
 * Connects role attribute allocation to the RPC layer. The constructor looks up two registered RPC
 * objects and attaches one handler to each: one for the server's answer to an allocation request,
 * and one for attribute updates the server pushes. sRoleAttrFreeToRoleAttr packs four values into
 * a CombatRoleAttr and sends it asynchronously. A nonzero response code shows a localized alert,
 * while zero sends "sGetPlayerPropertyInfo". Pushed updates are parsed into PlayerData and then
 * announced with "updateRoleAttr".
 */
using PureMVC.Patterns;
using msg;

namespace AssemblyCSharp
{
    public class PropertyProxy : Proxy
    {
        public static new string NAME = "PropertyProxy";

        private IConnection con;


        private idlrpc.RPCCUHuman RPCCUHuman;

        private idlrpc.RPCUCHuman RPCUCHuman;


        public PropertyProxy()
            : base(NAME)
        {
            RPCCUHuman = rpc.ObjectMgr.getRegisterBy("CUHuman") as idlrpc.RPCCUHuman;


            RPCCUHuman.roleAttrFreeToRoleAttr_response = new idlrpc.RPCCUHuman.roleAttrFreeToRoleAttr_responseHandler(rRoleAttrFreeToRoleAttr);


            RPCUCHuman = rpc.ObjectMgr.getRegisterBy("UCHuman") as idlrpc.RPCUCHuman;


            RPCUCHuman.updateHumanRoleAttr = new idlrpc.RPCUCHuman.updateHumanRoleAttrHandler(rUpdateHumanRoleAttr);



        }



        private void rUpdateHumanRoleAttr(rpc.Context cont, CombatRoleAttr msg)
        {
            // PlayerData is updated before the notification is sent, so listeners that react to
            // "updateRoleAttr" read the new values.
            PlayerData.getInstance().parseRoleAttr(msg);

            AppFacade.getInstance().SendNotification("updateRoleAttr");



        }







        public void sRoleAttrFreeToRoleAttr(int power, int agile, int strength, int wisdom)
        {
            CombatRoleAttr msg = new CombatRoleAttr();
            msg.power = power;
            msg.agile = agile;
            msg.strength = strength;
            msg.wisdom = wisdom;
            RPCCUHuman.roleAttrFreeToRoleAttr_async(msg, 10);
        }

        private void rRoleAttrFreeToRoleAttr(RetCode msg)
        {

            // The failure code itself serves as the language table key for the alert text.
            if (msg.code != 0)
            {
                OperateAlert.getInstance().show(LanUtil.getValue(msg.code));
            }
            else
            {
                AppFacade.getInstance().SendNotification("sGetPlayerPropertyInfo");
            }






        }





    }
}
