/*
 * PureMVC mediator named by its view component's hash code, so each view gets its own
 * registration. It forwards two notifications to the view only when the view has the matching
 * type: a FightModeWindow is destroyed, and a QuickBuyWindow refreshes its panel.
 */
using System.Collections;
using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns;


using UnityEngine;

namespace AssemblyCSharp
{
	public class SimpleMediaor : Mediator
	{
		public override string MediatorName
		{
			get { return ViewComponent.GetHashCode().ToString(); }
		}

		public SimpleMediaor(object viewComponent):base(viewComponent.GetHashCode().ToString(), viewComponent)
		{
		}

		/// <summary>
		/// Plain cast: a view of another type throws InvalidCastException, which is why each call
		/// is preceded by a type check.
		/// </summary>
		public T GetView<T>()
		{
			return (T)ViewComponent;
		}
		
		public override IList<string> ListNotificationInterests()
		{
			
			IList<string> m_list = new List<string>();			
			m_list.Add("hideFightModeWindow");
			m_list.Add("RefreshPackItem");
			
			return m_list;
		}
		
		public override void HandleNotification( INotification notification )
		{
			string noti = notification.Name;
			object param = notification.Body;
			
			switch (noti)
			{
				case "hideFightModeWindow":
				{
					if(ViewComponent is FightModeWindow)
						this.GetView<FightModeWindow>().destroy();
				}
					break;
				case "RefreshPackItem":
				{
					if(ViewComponent is QuickBuyWindow){
						this.GetView<QuickBuyWindow>().UpdatePanel();
					}
					
				}
					break;
			}
		}
	}
}
