/*
 * Startup macro command whose only sub-command, InitProxyCommand, registers the proxies.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;

using UnityEngine;


namespace AssemblyCSharp
{
	/// <summary>
	/// 启动指令
	/// </summary>
	class StartUpCommand:  MacroCommand
	{
		protected override void InitializeMacroCommand ()
		{
			base.InitializeMacroCommand ();
			AddSubCommand (typeof(InitProxyCommand));

		}
	}
}
