/*
 * Turns the two reward notifications sent by the window into RPC requests through UpdateReProxy.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;
using AssemblyCSharp;
using UnityEngine;
using msg;
using idlrpc;
using rpc;

namespace AssemblyCSharp
{
    public class UpdateReCommand : SimpleCommand
    {
        private UpdateReProxy proxy;

        /// <summary>
        /// Looks up the proxy once, at construction. UpdateReProxy must already be registered with
        /// the facade by then.
        /// </summary>
        public UpdateReCommand()
        {
            proxy = Facade.RetrieveProxy(UpdateReProxy.NAME) as UpdateReProxy;
        }

        public override void Execute(INotification notification)
        {
            object param = notification.Body;
            string notiName = notification.Name;
            // Any other notification name is ignored.
            switch (notiName)
            {
                case "sResourceRewardState":
                {
                    proxy.SendDownInfo();
                    break;
                }
                case "sResourceRewardGet":
                {
                    proxy.SendGetReward();
                    break;
                }
            }
        }
    }
}
