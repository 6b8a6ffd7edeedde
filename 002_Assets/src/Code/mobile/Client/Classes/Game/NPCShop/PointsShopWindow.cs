/*
 * On start the window builds a horizontal drag list, registers its mediator and asks for the
 * goods. setData keeps only the items whose shop type equals ShopConfig.POINTS parsed as a number.
 * destroy removes the mediator before disposing of the list.
 */
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

/// <summary>
/// 积分商城 (爱服积分, 商店类型 ShopConfig.POINTS): 打开时要商品 (sGetFactionSiegeStoreInfo),
/// rGetFactionSiegeStoreInfo 带来 ShopItemVO 的列表, 一格一个 ShopListItem
/// </summary>
public class PointsShopWindow : Window
{
	private PointsShopMediator mediator;
	private DragList dragList;

	protected override void OnStart()
	{
		setSize(735, 440);
		gameObject.name = "pointsshopwindow";
		dragList = new DragList(content, new Vector4(367f, -190f, 700f, 360f), DragList.Horizontal, "dragList");
		dragList.setCell<ShopListItem>(150, 230, 3, 2, 85f, -75);
		dragList.setLocation(20, -20, -1);
		// The mediator is registered before the request below, so it is already listening when the
		// reply comes.
		mediator = new PointsShopMediator(this);
		AppFacade.getInstance().RegisterMediator(mediator);
		AppFacade.getInstance().SendNotification("sGetFactionSiegeStoreInfo", int.Parse(ShopConfig.POINTS));
	}

	/// <summary>商品到了: 只要积分商城的</summary>
	public void setData(List<object> list)
	{
		List<object> items = new List<object>();
		foreach (object o in list)
			if ((o as ShopItemVO).shopType == int.Parse(ShopConfig.POINTS))
				items.Add(o);
		dragList.setListData(items);
	}

	public override void destroy()
	{
		AppFacade.getInstance().RemoveMediator(mediator.MediatorName);
		if (dragList != null)
		{
			dragList.dispose();
			dragList = null;
		}
		base.destroy();
	}
}
