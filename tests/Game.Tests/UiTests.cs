using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using AssemblyCSharp;
using msg;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using UnityEngine;
using UnityEngineInternal;
using Xunit;

namespace Game.Tests
{
	public class UiTests
	{
		// Keeps the bodies of one notification the UI sends.
		class Catcher : Mediator
		{
			readonly string note;
			public readonly List<object> bodies = new List<object>();
			/// <summary>
			/// Every Catcher registers under one name, so only one can be registered at a time.
			/// </summary>
			public Catcher(string note) : base("UiTestsCatcher") { this.note = note; }
			public override IList<string> ListNotificationInterests() { return new List<string> { note }; }
			public override void HandleNotification(INotification n) { bodies.Add(n.Body); }
		}

		static void frames(int n)
		{
			// Each step advances 1/30 s, so frames(30) is one second of game time.
			for (int i = 0; i < n; i++) EngineLoop.Step(1 / 30f);
		}

		static TcpListener gameServer;

		// What the game has loaded before a window opens: the atlases UICreate looks sprites up in, the label
		// styles createLabelType reads (the labelTemple config the game ships), the texts, the login scene that drives the frame timers,
		// and the login: connected to the game server (a request on no connection tears the timers down for a re-login),
		// the player set, the facade started.
		static void gameLoaded()
		{
			// The atlas is made once and kept across tests, and all four atlas slots share it.
			if (MyUISettings.atlas == null) MyUISettings.atlas = new GameObject("atlas").AddComponent<UIAtlas>();
			MyUISettings.atlas2 = MyUISettings.atlas3 = MyUISettings.atlas4 = MyUISettings.atlas;
			// The config goes in gzip-compressed. ToArray runs after the using so the stream has
			// written its last block.
			MemoryStream ms = new MemoryStream();
			using (GZipStream gz = new GZipStream(ms, CompressionLevel.Optimal))
				gz.Write(File.ReadAllBytes(Path.Combine(GameFixture.root(), "002_Assets", "lyResources", "configs", "labelTemple.data")));
			FieldInfo files = typeof(ConfigManager).GetField("objDic", BindingFlags.NonPublic | BindingFlags.Instance);
			((Dictionary<string, object>)files.GetValue(ConfigManager.getInstance()))["labelTemple"] = ms.ToArray();
			// The cached styles are cleared so they are read again from the config just put in.
			typeof(UILabelUtil).GetField("templetDic", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
			// The panel's labels asserted below join these texts with the faction's values, as
			// "仙盟:" and "青云" make "仙盟:青云".
			LanUtil.setData("108111=仙盟:\n108112=等级:\n108182=在线\n108178=成员");
			if (GameObject.Find("LoginCamera") == null) new GameObject("LoginCamera", typeof(Camera)).AddComponent<LoginAinmation2>();
			// Port 0 takes a free port; LocalEndpoint gives the one chosen.
			gameServer = new TcpListener(IPAddress.Loopback, 0);
			gameServer.Start();
			Net net = new Net();
			ConnectionManager.setManager(net);
			net.connect("127.0.0.1", ((IPEndPoint)gameServer.LocalEndpoint).Port);
			new InitRpcObject();
			CoreTests.login();
			AppFacade.getInstance().startUp();
		}

		// The faction window's member page: the panel shows the faction the server sent, its DragList makes one
		// FactionMemberCell a member, the auto-accept box shows the faction's setting and a click on it asks the server.
		[Fact]
		public void FactionMemberPanelShowsTheFactionItsMembersAndAutoAcceptAndSendsTheBoxClick()
		{
			gameLoaded();
			FactionManager fm = FactionManager.GetInstance();
			fm._FactionMemberEx = new FactionMemberEx();
			fm.MFactionInfo = new FactionInfo();
			fm.MFactionInfo.introduce.name = "青云";
			fm.MFactionInfo.introduce.level = 3;
			fm.MFactionInfo.autoAccept = 1;
			fm.MFactionInfo.memList.Add(new FactionMember { objId = 11, name = "张三", level = 52 });
			fm.MFactionInfo.memList.Add(new FactionMember { objId = 12, name = "李四", level = 40 });

			// the window's layers the panel reads its depth from: panel (UIPanel) / window / content / page
			GameObject root = NGUITools.AddChild<UIPanel>(null).gameObject;
			GameObject window = NGUITools.AddChild(root);
			window.AddComponent<Window>().enabled = false;
			FactionmemberlistPanel panel = UICreate.create<FactionmemberlistPanel>(NGUITools.AddChild(window));
			frames(1);                                          // Start: OnStart builds the page
			panel.Updatashowdata();
			frames(10);                                         // the list makes its cells, they build and take their data

			List<string> texts = new List<string>();
			foreach (UILabel label in panel.transform.Find("LeftPanel").GetComponentsInChildren<UILabel>()) texts.Add(label.text);
			Assert.Contains("仙盟:青云", texts);
			Assert.Contains("等级:3", texts);
			List<string> members = new List<string>();
			foreach (FactionMemberCell cell in panel.GetComponentsInChildren<FactionMemberCell>())
				members.Add(cell.name + ":" + cell.transform.Find("nameLabel").GetComponent<UILabel>().text + ":" + cell.transform.Find("levelLabel").GetComponent<UILabel>().text);
			Assert.Equal(new[] { "11:张三:52", "12:李四:40" }, members);
			CheckBox autoAccept = panel.GetComponentInChildren<CheckBox>();
			Assert.True(autoAccept.Selected);

			Catcher server = new Catcher("SsetfactionAutoAccept");
			AppFacade.getInstance().RegisterMediator(server);
			UICamera.Click(autoAccept.gameObject);
			// The Catcher is removed before the assertions, so a failing one does not leave it
			// registered for the next test.
			AppFacade.getInstance().RemoveMediator(server.MediatorName);
			Assert.False(autoAccept.Selected);
			// One notification whose body is 0, the box's new cleared state.
			Assert.Equal(new object[] { 0 }, server.bodies);
			Object.DestroyImmediate(root);
		}

		// Boxes of one group are radio buttons: a click selects its box and clears the others, a second click keeps it.
		[Fact]
		public void CheckBoxesOfAGroupKeepOneSelected()
		{
			GameObject parent = new GameObject("boxes");
			CheckBox copper = UICreate.createCheckBox(parent, "copper");
			CheckBox gold = UICreate.createCheckBox(parent, "gold");
			copper.groupName = gold.groupName = "UiTestsMoney";
			List<bool> goldStates = new List<bool>();
			gold.onStateChange = s => goldStates.Add(s);
			UICamera.Click(gold.gameObject);
			UICamera.Click(copper.gameObject);
			// A second click on the selected box keeps it. Gold only ever sees true, then false,
			// so the repeat raises no change there.
			UICamera.Click(copper.gameObject);
			Assert.True(copper.Selected);
			Assert.False(gold.Selected);
			Assert.Equal(new[] { true, false }, goldStates);
			Object.DestroyImmediate(parent);
		}

		// Building a DragNewSet list again on the same panel hands the kept cells their new data and drops the extra ones.
		[Fact]
		public void DragNewSetRefillsItsCellsAndDropsTheExtraOnes()
		{
			GameObject dragPanel = UICreate.initDragPanel(new GameObject("window").transform, "", new Vector4(0, 0, 400, 300), 0);
			List<DragNewCell> first = DragNewSet.CreateDragList<DragNewCell>(dragPanel, 2, 100, 200, "", new List<object> { "a", "b", "c" });
			List<DragNewCell> second = DragNewSet.CreateDragList<DragNewCell>(dragPanel, 2, 100, 200, "", new List<object> { "x", "y" });
			// The kept cell is the same object, refilled rather than rebuilt.
			Assert.Same(first[0], second[0]);
			Assert.Equal(new object[] { "x", "y" }, new[] { second[0].data, second[1].data });
			Assert.Equal(new Vector3(200, 0, 0), second[1].transform.localPosition);
			// The third cell of the first build is gone from the grid.
			Assert.Equal(2, dragPanel.transform.Find("grid").childCount);
			// The panel's parent is the window made above, so this removes the whole tree.
			Object.DestroyImmediate(dragPanel.transform.parent.gameObject);
		}
	}
}
