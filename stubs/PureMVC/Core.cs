// Stand-in for PureMVC (PureMVC.Core): the registries behind the facade (mediators, proxies, commands).
using System;
using System.Collections.Generic;
using PureMVC.Interfaces;

namespace PureMVC.Core
{
	public class View
	{
		readonly Dictionary<string, IMediator> mediators = new Dictionary<string, IMediator>();
		readonly Dictionary<string, List<IMediator>> interested = new Dictionary<string, List<IMediator>>();

		// a name already registered keeps its mediator (AppFacade removes the old one first)
		public void RegisterMediator(IMediator mediator)
		{
			if (HasMediator(mediator.MediatorName)) return;
			mediators[mediator.MediatorName] = mediator;
			foreach (string name in mediator.ListNotificationInterests()) {
				if (!interested.ContainsKey(name)) interested[name] = new List<IMediator>();
				interested[name].Add(mediator);
			}
			mediator.OnRegister();
		}

		public IMediator RetrieveMediator(string mediatorName)
		{
			IMediator mediator;
			mediators.TryGetValue(mediatorName, out mediator);
			return mediator;
		}

		public bool HasMediator(string mediatorName) { return mediators.ContainsKey(mediatorName); }

		/// <summary>
		/// Gives nothing back in this stub, unlike PureMVC, whose RemoveMediator returns the
		/// mediator it removed (or null if none was registered under that name).
		/// </summary>
		public void RemoveMediator(string mediatorName)
		{
			IMediator mediator = RetrieveMediator(mediatorName);
			if (mediator == null) return;
			mediators.Remove(mediatorName);
			foreach (List<IMediator> list in interested.Values) list.Remove(mediator);
			mediator.OnRemove();
		}

		// a copy: handlers often register or remove mediators
		public void NotifyMediators(INotification notification)
		{
			List<IMediator> list;
			if (interested.TryGetValue(notification.Name, out list))
				foreach (IMediator mediator in list.ToArray()) mediator.HandleNotification(notification);
		}

		public void Clear()
		{
			mediators.Clear();
			interested.Clear();
		}
	}

	public class Model
	{
		readonly Dictionary<string, IProxy> proxies = new Dictionary<string, IProxy>();

		public void RegisterProxy(IProxy proxy)
		{
			proxies[proxy.ProxyName] = proxy;
			proxy.OnRegister();
		}

		public IProxy RetrieveProxy(string proxyName)
		{
			IProxy proxy;
			proxies.TryGetValue(proxyName, out proxy);
			return proxy;
		}

		public bool HasProxy(string proxyName) { return proxies.ContainsKey(proxyName); }

		/// <summary>
		/// Gives nothing back in this stub, unlike PureMVC, whose RemoveProxy returns the proxy it
		/// removed.
		/// </summary>
		public void RemoveProxy(string proxyName)
		{
			IProxy proxy = RetrieveProxy(proxyName);
			if (proxy == null) return;
			proxies.Remove(proxyName);
			proxy.OnRemove();
		}
	}

	public class Controller
	{
		readonly Dictionary<string, Type> commands = new Dictionary<string, Type>();

		public void RegisterCommand(string notificationName, Type commandType) { commands[notificationName] = commandType; }
		public bool HasCommand(string notificationName) { return commands.ContainsKey(notificationName); }
		public void RemoveCommand(string notificationName) { commands.Remove(notificationName); }

		// each notification gets a new instance of its command
		public void ExecuteCommand(INotification notification)
		{
			Type commandType;
			if (commands.TryGetValue(notification.Name, out commandType))
				((ICommand)Activator.CreateInstance(commandType)).Execute(notification);
		}
	}
}
