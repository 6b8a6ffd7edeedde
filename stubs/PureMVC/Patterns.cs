// Stand-in for PureMVC (PureMVC.Patterns): the facade, notifications, mediators, proxies and commands.
using System;
using System.Collections.Generic;
using PureMVC.Interfaces;

namespace PureMVC.Patterns
{
	public class Notification : INotification
	{
		public Notification(string name, object body = null)
		{
			Name = name;
			Body = body;
		}

		public string Name { get; private set; }
		public object Body { get; private set; }
	}

	public class Facade
	{
		static Facade instance;
		protected Core.View m_view;
		protected Core.Model m_model;
		protected Core.Controller m_controller;

		// the facade made last is the one Instance and every notifier reach
		public Facade()
		{
			instance = this;
			m_model = new Core.Model();
			m_view = new Core.View();
			InitializeController();
		}

		public static Facade Instance { get { return instance ?? new Facade(); } }

		protected virtual void InitializeController() { m_controller = new Core.Controller(); }

		public virtual void RegisterCommand(string notificationName, Type commandType) { m_controller.RegisterCommand(notificationName, commandType); }
		public void RemoveCommand(string notificationName) { m_controller.RemoveCommand(notificationName); }
		public virtual void RegisterProxy(IProxy proxy) { m_model.RegisterProxy(proxy); }
		public IProxy RetrieveProxy(string proxyName) { return m_model.RetrieveProxy(proxyName); }
		public virtual void RegisterMediator(IMediator mediator) { m_view.RegisterMediator(mediator); }
		public IMediator RetrieveMediator(string mediatorName) { return m_view.RetrieveMediator(mediatorName); }
		public void RemoveMediator(string mediatorName) { m_view.RemoveMediator(mediatorName); }

		// the command registered for the name runs first, then every mediator interested in it
		public void SendNotification(string name, object body = null, string type = null)
		{
			// The type argument is dropped: the Notification built here carries only a name and a
			// body, while PureMVC's Facade passes the type on with the notification.
			INotification notification = new Notification(name, body);
			m_controller.ExecuteCommand(notification);
			m_view.NotifyMediators(notification);
		}
	}

	public class Notifier
	{
		public Facade Facade { get { return Facade.Instance; } }

		public void SendNotification(string name, object body = null) { Facade.SendNotification(name, body); }
	}

	public class Mediator : Notifier, IMediator
	{
		public const string NAME = "Mediator";
		readonly string mediatorName;

		public Mediator(string mediatorName = NAME, object viewComponent = null)
		{
			this.mediatorName = mediatorName;
			ViewComponent = viewComponent;
		}

		public virtual string MediatorName { get { return mediatorName; } }
		public object ViewComponent { get; set; }
		public virtual IList<string> ListNotificationInterests() { return new List<string>(); }
		public virtual void HandleNotification(INotification notification) { }
		public virtual void OnRegister() { }
		public virtual void OnRemove() { }
	}

	public class Proxy : Notifier, IProxy
	{
		public Proxy(string proxyName, object data = null)
		{
			ProxyName = proxyName;
			Data = data;
		}

		public string ProxyName { get; private set; }
		public object Data { get; set; }
		public virtual void OnRegister() { }
		public virtual void OnRemove() { }
	}

	public class SimpleCommand : Notifier, ICommand
	{
		public virtual void Execute(INotification notification) { }
	}

	// runs its sub-commands, a new instance each, in the order they were added
	public class MacroCommand : Notifier, ICommand
	{
		readonly List<Type> subCommands = new List<Type>();

		public MacroCommand() { InitializeMacroCommand(); }

		protected virtual void InitializeMacroCommand() { }
		protected void AddSubCommand(Type commandType) { subCommands.Add(commandType); }

		public void Execute(INotification notification)
		{
			foreach (Type commandType in subCommands) ((ICommand)Activator.CreateInstance(commandType)).Execute(notification);
		}
	}
}
