/*
 * PureMVC mediator registered under "CreateFactionMediaor". It keeps the view component passed to
 * its constructor and returns it from getView as a CreateFactionWindow, or null for any other
 * type. It subscribes to "rFactionDonate".
 */
using System;
using UnityEngine;
using PureMVC.Interfaces;
using System.Collections.Generic;
using PureMVC.Patterns;

namespace AssemblyCSharp
{
	public class CreateFactionMediaor:Mediator
	{
		public new const string NAME = "CreateFactionMediaor";
		
		public CreateFactionMediaor ( System.Object viewComponent ) : base( NAME ,viewComponent )
		{


		}
		
		public CreateFactionWindow getView()
		{
			return ViewComponent as CreateFactionWindow;
		}
		
		public override IList<String>  ListNotificationInterests()
		{
			return new List<string>{"rFactionDonate"};
		}
		
		public override void  HandleNotification( INotification notification )
		{
			string name = notification.Name;
			object body = notification.Body;

			switch (name)
			{
			}
		}

		
	}
}
