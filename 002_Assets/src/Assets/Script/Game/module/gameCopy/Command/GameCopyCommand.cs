/*
 * Defines notification-name strings for copy (副本) features: the single copy gift bag state and
 * purchase, entering a copy, hell-model and gift-bag effect visibility, and opening the experience
 * copy page. As a PureMVC SimpleCommand, its constructor looks up the FuBenProxy from the facade,
 * and Execute reads the incoming notification's name and body.
 */
using UnityEngine;
using PureMVC.Patterns;
using PureMVC.Interfaces;
using AssemblyCSharp;

/// <summary>
/// 副本相关
/// </summary>
public class GameCopyCommand : SimpleCommand
{
	public const string COMMAND_SINGLE_BAG_STATE = "sSingleCopyBagState";	//单人副本礼包状态
	public const string SEND_BUYSINGLECOPY_BAG = "sBuySingleCopyBag";	//买单人副本礼包
	public const string SEND_EXCHALLENGE_COPY = "sExchallengeFuben";	//进副本 {entryID, mapID}
	public const string SEND_SETHELL_MODEL = "sSetHellTelvarelModel";	//地狱模型显隐
	public const string SEND_SINGLEBAG_EFF = "rSingleBagEff";	//礼包特效显隐
	public const string JUMP_EXP = "jingyan";	//打开经验副本页
	private FuBenProxy proxy;

    private GameCopyCommand()
		: base()
    {
		proxy = Facade.RetrieveProxy(FuBenProxy.NAME) as FuBenProxy;
	}

    public override void Execute(PureMVC.Interfaces.INotification notification)
    {
        object body = notification.Body;
		string name = notification.Name;
        int x = 0, y = 0;
	}
}
