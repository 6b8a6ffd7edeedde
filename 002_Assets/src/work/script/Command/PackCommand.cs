/*
 * Routes pack-related notification names to PackProxy requests and to a few local updates, as a
 * PureMVC SimpleCommand. The body is cast differently in each case: as a string for item swaps, as
 * an int for sGetPackInfo and sPackSort, as UpdateVO for UpdatePackItem, and passed through
 * unchanged elsewhere. Names without a case, and the cases whose body is empty, do nothing.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;

namespace AssemblyCSharp
{
	public class PackCommand : SimpleCommand
	{
		private PackProxy proxy;
		/// <summary>
		/// The proxy is fetched from the Facade when the command is built, so PackProxy must
		/// already be registered under PackProxy.NAME.
		/// </summary>
		public PackCommand ()
		{proxy = Facade.RetrieveProxy (PackProxy.NAME) as PackProxy;}
		public override void Execute (INotification notification)
		{
			object body = notification.Body;
			switch (notification.Name) {
			case "sGetMoney":
				proxy.sGetMoneyMsg(); 
				break;
			case "sGetonEquip":
				// All bag moves use sSwapBagItem with a direction value; "as string" turns a body
				// that is not a string into null rather than throwing.
				proxy.sSwapBagItem(body as string,swapToPackType.PackToBodyBag);
				break;
			case "sGetoffEquip":
				proxy.sSwapBagItem(body as string,swapToPackType.BodyBagToPack);
				break;
			case "sGetPackInfo":
				// Unboxing with (int) throws if the body is null or is not a boxed int.
				proxy.sGetPackInfo((int)body);
				break;	
			case "sSplitItem":
				proxy.sSplitItem(body);
				break;	
			case "sOpenPackCell":
				proxy.sOpenGrid(body);
				break;
			case "sPackSort":
				proxy.sPackSort((int)body);
				break;	
			case "sUsePackItem":
				proxy.sUsePackItem(body);
				break;	
			case "sDropPackItem":
				proxy.sDropPackItem(body);
				break;	
			case "sResolveWing":
				proxy.ResolveWing_Send(body);
				break;	
			case "sOpenHole ":
				proxy.SendEquipOpenHole(body);       
				break;	
			case "sTackOutBall":
				proxy.SendTackOutBall(body);       
				break;	
			case "UpdatePackItem":
				// The shared pack list is updated first, so handlers of RefreshPackItem and
				// HookControl receive the same body after the list already holds it.
				PackListUtil.getInstance().update(body as UpdateVO);
				this.SendNotification("RefreshPackItem",body);
				HookControl.Instance.refreshPackItem(body as UpdateVO);
				break;	
			case "UpdateFashionItem":
				break;	
			case "sinlayJCBall":
				proxy.SendInlayJCBall(body);        
				break;	
			case "sSellAllEquip":
				proxy.sSellAll(body as msg.SoldItemList);        
				break;	
			case "sGetDailInfo":
				break;	
			case "sUseDail":
				break;						
			case "sChangeRoleNameByCard":
				break;
			case "sOpenPackItemTips":
				break;
			case "sPutInWarehouse":
				//由背包去仓库
				proxy.sSwapBagItem(body as string,swapToPackType.PackToWarehouse);
				break;
			case "sTakeOutWarehouse":
				//由仓库去背包
				proxy.sSwapBagItem(body as string,swapToPackType.WarehouseToPack);
				break;
			case "sShakingsTackOutToPack ":
				//抉择宝箱单个取出
				proxy.sSwapBagItem(body as string,swapToPackType.ShakingToPack);   
				break;	
			case "sShakingsTackOutToPackAll ":
				//抉择宝箱全部取出
				proxy.sShakingBagToPack(swapToPackType.ShakingToPack);   
				break;	
			case "GetAllFlagState":
				//获得轩辕坟所有的状态
				proxy.GetAllFlagsInfo();
				break;	
			case "SetOneFlagState":
				//设置某个格子开启状态
				proxy.SetFlagInfo(body);
				break;
			}
		}
	}
}
