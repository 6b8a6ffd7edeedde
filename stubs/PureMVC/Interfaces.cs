// Stand-in for PureMVC (PureMVC.Interfaces): the contracts of notifications, mediators, proxies and commands.
using System.Collections.Generic;

namespace PureMVC.Interfaces
{
	/// <summary>
	/// PureMVC's INotification also has a Type and lets Body be set; this stub has neither.
	/// </summary>
	public interface INotification
	{
		string Name { get; }
		object Body { get; }
	}

	public interface IMediator
	{
		string MediatorName { get; }
		IList<string> ListNotificationInterests();
		void HandleNotification(INotification notification);
		void OnRegister();
		void OnRemove();
	}

	public interface IProxy
	{
		string ProxyName { get; }
		void OnRegister();
		void OnRemove();
	}

	public interface ICommand
	{
		void Execute(INotification notification);
	}
}
