using AssemblyCSharp;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class FacadeTests
	{
		[Fact]
		public void StartUpRegistersTheProxiesAndACommandGetsTheBody()
		{
			// what the proxies bind to before start-up: the game connection, the RPC objects, the logged-in player
			ConnectionManager.setManager(new Net());
			// Must exist before startUp, which the proxies bind during.
			new InitRpcObject();
			CoreTests.login();
			AppFacade app = AppFacade.getInstance();
			app.startUp();
			Assert.IsType<PackProxy>(app.RetrieveProxy(PackProxy.NAME));
			Assert.IsType<SoulProxy>(app.RetrieveProxy(SoulProxy.NAME));

			// menuOpen while an NPC talk is open: MenuOpenCommand keeps the request for later
			NpcTalkPopup.instance = new GameObject("npcTalk").AddComponent<NpcTalkPopup>();
			ModuleParam param = new ModuleParam("packView", 0, 1);
			app.SendNotification("menuOpen", param);
			// Destroyed right away so no open NPC talk is left for later tests.
			Object.DestroyImmediate(NpcTalkPopup.instance.gameObject);
			Assert.Same(param, MainWinUtil.openMenuParams);
			// Cleared so the held request does not reach other tests.
			MainWinUtil.openMenuParams = null;
		}
	}
}
