using System.Linq;
using AssemblyCSharp;
using msg;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	// The stand-in server's replies (stubs/GameServer/replies) as the game meets them: answers written as fields,
	// pushes that follow a request, ByteCode answers, and the blank art a window is built with.
	[Collection("game")]
	public class ReplyTests
	{
		readonly GameFixture game;

		public ReplyTests(GameFixture game) { this.game = game; }

		// start.txt: the bags (nested, repeated fields) and the skills of the gate login's character
		[Fact]
		public void StartUpAnswersGivenAsFieldsReachTheirProxies()
		{
			Assert.True(GameFixture.until(() => PackListUtil.getInstance().getData("b2") != null));
			Assert.Equal(20, PackListUtil.getInstance().getData("b2").counts);
			Assert.Equal("1011050411001", PlayerData.getInstance().data.equipList[1].id);
			Assert.Contains(411109001, SkillDataCenter.skillIDList);
		}

		// the bag window open, a sale: the server answers and pushes the new money (U2CBagControl.updateMoney),
		// which PackProxy hands to the window's mediator: the window shows it
		[Fact]
		public void APushAfterARequestReachesItsMediator()
		{
			AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("pack", 0, 1));
			Assert.True(GameFixture.until(() => AppFacade.getInstance().RetrieveMediator(PackMediator.NAME) != null));
			SoldItemList sold = new SoldItemList();
			sold.itemList.Add(new DelItemByUuid { uuid = "b3" });
			AppFacade.getInstance().SendNotification("sSellAllEquip", sold);
			Assert.True(GameFixture.until(() => PlayerData.getInstance().data.moneyData.copper == 100050));
			Assert.Contains(PackWindow.instance.GetComponentsInChildren<UILabel>(true), l => l.text == "100050");
			AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("pack", 0, 2));
		}

		// a ByteCode request (LoginGiftProxy.sIsHaveLoginGift) answered from the folder with a Proto message's fields
		[Fact]
		public void AByteCodeAnswerFromTheFolderReachesItsProxy()
		{
			AppFacade.getInstance().SendNotification("sIsHaveLoginGift");
			Assert.True(GameFixture.until(() => LoginGiftDataCenter.showIcon));
			Assert.True(game.logged("frame 11400119 "));
		}

		// the dungeon list builds itself once its atlas is in (served empty: a blank one), then asks for its list
		[Fact]
		public void AWindowWhoseAtlasIsServedEmptyOpensWithBlankSprites()
		{
			AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("fuBenList", 0, 1));
			Assert.True(GameFixture.until(() => game.logged("frame 10400918 ")));
			Assert.True(game.logged("get /lyResources/uiatlas/fubenAtlas.web"));
			UISprite newbg = Player.Program.find("fuBenList").GetComponentsInChildren<UISprite>(true).First(s => s.spriteName == "newbg");
			Assert.Null(newbg.GetAtlasSprite());
			AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("fuBenList", 0, 2));
		}
	}
}
