/*
 * Connects the decompose window to fayin notifications. Each of the four listed names calls the
 * matching FayinDecomposeWindow method. A telvarelHua update refreshes the amount and then calls
 * TanFenJieSay.
 */
using System.Collections.Generic;
using System.Collections;

using UnityEngine;
using PureMVC.Interfaces;
using PureMVC.Patterns;


public class FayinDecomposeMediator : Mediator
{
    public new const string NAME = "FayinDecomposeMediator";

    public FayinDecomposeMediator(object viewComponent)
        : base(NAME, viewComponent)
    {
        

        
    }

    public FayinDecomposeWindow getView()
    {
        // Returns null when the view component is not a FayinDecomposeWindow.
        return ViewComponent as FayinDecomposeWindow;
    }

    public override IList<string> ListNotificationInterests()
    {

        return new List<string>()
	    {
		    "rFayinInfo",
            "updateFayinDataBag",
            "updateFayinTelvarelHua",
            "rFayinDecompose"
	    };
    }

    public override void HandleNotification(INotification notification)
    {
        string name = notification.Name;

        object a = notification.Body; 
        switch (name)
        {

            // 请求背包信息
            case "rFayinInfo":
                {

                    getView().UpdateData();
                    break;
                }

            case "updateFayinDataBag":
                {
                    getView().UpdateBagData();
                    break;
                }

            case "updateFayinTelvarelHua":
                {
                    getView().UpdateTelvarelHua();
                    getView().TanFenJieSay();
                    break;
                }

            case "rFayinDecompose":
                {
                    getView().PlayResolveFayinEffect();
                    break;
                }
        }


    }

}
