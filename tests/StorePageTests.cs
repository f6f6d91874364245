using GameVanilla.Game.Scenes;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class StorePageTests : SceneTest {
	// The store over whichever scene is loaded, opened and run to rest.
	static StorePage Open(Config config, bool goCoinPanel = false) {
		// Both statics outlive a test, so each test sets both before the store's first frame.
		Config.SharedConfig = config;
		StorePage.GoCoinPanel = goCoinPanel;
		StorePage store = StoreScene.Load();
		Engine.Run();
		return store;
	}

	static StorePage OpenOverMenu(Config config, bool goCoinPanel = false) {
		// Loading MainMenu alone also clears the objects of the previous test.
		Program.LoadMainMenu();
		return Open(config, goCoinPanel);
	}

	static void Tap(string button) {
		// Find sees active objects only; a missing or hidden button makes this line throw
		// NullReferenceException.
		Engine.Tap(GameObject.Find(button).transform.position);
		Engine.Run();
	}

	static void AssertStoreGone() {
		Assert.False(StorePage.Valid);
		Assert.Null(GameObject.Find("StoreBack"));
		Assert.Null(GameObject.Find("StoreUIRoot"));
		Assert.Null(GameObject.Find("StorePageCamera"));
	}

	[Fact]
	public void ExampleBuysPropsAndLeavesToTheMainMenu() {
		Config.SharedConfig = new Config();
		// 100 coins less 10 for a hint and 30 for a bomb leaves 60; Escape then closes the store.
		Program.Main(new[] { "--coins", "100", "btnBuyHint", "btnBuyBomb", "Escape" });
		Assert.Contains("Store | BuyGold | coins 60, hints 1, bombs 1, refreshes 0, time 0", log.ToString());
		Assert.EndsWith("store closed; main menu: page Main\n", log.ToString());
		AssertStoreGone();
	}

	[Fact]
	public void OpeningShowsTheBalances() {
		StorePage store = OpenOverMenu(new Config { MyCoin = 5, MyHint = 1, MyBomb = 2, MyRefresh = 3, MyAddTime = 4 });
		// Both coin labels show the one coin balance.
		Assert.Equal(new[] { "5", "5", "1", "2", "3", "4" },
			new[] { store.CoinLabel.text, store.CoinLabel1.text, store.HintLabel.text, store.BombLabel.text, store.RefreshLabel.text, store.TimeLabel.text });
		Assert.True(StorePage.Valid);
		Assert.Equal(12f, store.BuyCoinPanel.transform.position.x);
		Assert.Equal(new Vector3(1f, 1f, 1f), store.transform.localScale);
	}

	[Fact]
	public void OpeningForCoinsOnAFullScreenShowsTheCoinPanelScaled() {
		StorePage store = OpenOverMenu(new Config { SupportIAP = true, IsFullScreen = true }, goCoinPanel: true);
		// Opening for coins puts the prop panel aside at -12 and brings the coin panel to 0; the
		// full screen scales the whole store to 0.9.
		Assert.Equal(-12f, store.BuyPropPanel.transform.position.x);
		Assert.Equal(0f, store.BuyCoinPanel.transform.position.x);
		Assert.Equal(new Vector3(0.9f, 0.9f, 0.9f), store.transform.localScale);
	}

	[Theory]
	[InlineData("btnBuyHint", 10)]
	[InlineData("btnBuyBomb", 30)]
	[InlineData("btnBuyRefresh", 30)]
	[InlineData("btnBuyTime", 90)]
	public void BuyingAPropSpendsItsPrice(string button, int price) {
		// From 100 coins each button buys one prop, so the coins left are 100 less its price.
		StorePage store = OpenOverMenu(new Config { MyCoin = 100 });
		Tap(button);
		Config config = Config.SharedConfig;
		(UILabel label, int count) = button switch {
			"btnBuyHint" => (store.HintLabel, config.MyHint),
			"btnBuyBomb" => (store.BombLabel, config.MyBomb),
			"btnBuyRefresh" => (store.RefreshLabel, config.MyRefresh),
			_ => (store.TimeLabel, config.MyAddTime),
		};
		Assert.Equal(100 - price, config.MyCoin);
		Assert.Equal((100 - price).ToString(), store.CoinLabel.text);
		Assert.Equal(1, count);
		Assert.Equal("1", label.text);
		Assert.Contains("sound: click", log.ToString());
	}

	[Theory]
	[InlineData(true, "你可以去金币商店去购买金币")]
	[InlineData(false, "游戏通关、消除草坪或者连击消除都可以获得金币")]
	public void BuyingWithTooFewCoinsBuysNothingAndSaysWhy(bool iap, string message) {
		// 9 coins is one short of the hint's price of 10.
		StorePage store = OpenOverMenu(new Config { MyCoin = 9, SupportIAP = iap });
		Tap("btnBuyHint");
		Assert.Equal(9, Config.SharedConfig.MyCoin);
		Assert.Equal(0, Config.SharedConfig.MyHint);
		Assert.Equal("0", store.HintLabel.text);
		Assert.Contains("alert: 金币不足 | ", log.ToString());
		Assert.Contains(message, log.ToString());
		// With purchases on, the alert's button leads to the coin panel.
		Assert.Equal(iap ? 0f : 12f, store.BuyCoinPanel.transform.position.x);
	}

	[Theory]
	[InlineData(false, "alert: Not available now. | Buying coins is not supported in your region now")]
	[InlineData(true, "alert: 暂不支持 | 暂不支持购买金币")]
	public void CoinPanelWithoutPurchasesSaysNotAvailable(bool chinese, string alert) {
		// Purchases are off by default, so the alert comes in the Config's language and neither
		// panel moves.
		StorePage store = OpenOverMenu(new Config { IsChinese = chinese });
		Tap("BuyCoinText");
		Assert.Contains(alert, log.ToString());
		Assert.Equal(0f, store.BuyPropPanel.transform.position.x);
		Assert.Equal(12f, store.BuyCoinPanel.transform.position.x);
	}

	[Fact]
	public void CoinPanelOpensAndClosesBack() {
		StorePage store = OpenOverMenu(new Config { SupportIAP = true });
		Tap("BuyCoinText");
		Assert.Equal(-12f, store.BuyPropPanel.transform.position.x);
		Assert.Equal(0f, store.BuyCoinPanel.transform.position.x);
		Tap("btnCloseBuyCoin");
		Assert.Equal(0f, store.BuyPropPanel.transform.position.x);
		Assert.Equal(12f, store.BuyCoinPanel.transform.position.x);
		Assert.NotNull(GameObject.Find("StoreBack"));
	}

	[Fact]
	public void ClosingTheCoinPanelLeavesAStoreOpenedForCoins() {
		// A store opened straight to coins closes fully from the coin panel, and GoCoinPanel is
		// reset.
		OpenOverMenu(new Config { SupportIAP = true }, goCoinPanel: true);
		Tap("btnCloseBuyCoin");
		Assert.False(StorePage.GoCoinPanel);
		AssertStoreGone();
	}

	[Theory]
	[InlineData("buy3", 3, 96)]
	[InlineData("buy6", 6, 199)]
	[InlineData("buy15", 15, 599)]
	[InlineData("buy20", 20, 999)]
	public void BuyingCoinsAsksToPayAndCreditsOnlyWhenPaid(string button, int price, int coins) {
		// The pack's button only asks the Android bridge to pay its price. For buy6, doPay(6) is
		// logged, and CoinsBought later credits 199, making 200.
		StorePage store = OpenOverMenu(new Config { MyCoin = 1, SupportIAP = true });
		Tap("BuyCoinText");
		Tap(button);
		Assert.Contains("currentActivity.doPay(" + price + ") asked; unpaid", log.ToString());
		Assert.Equal(1, Config.SharedConfig.MyCoin);
		Assert.Equal("1", store.CoinLabel.text);

		store.CoinsBought();
		Assert.Equal(1 + coins, Config.SharedConfig.MyCoin);
		Assert.Equal((1 + coins).ToString(), store.CoinLabel.text);
		Assert.Equal((1 + coins).ToString(), store.CoinLabel1.text);
		Assert.Contains("alert: 购买金币成功 | " + coins + "金币已经放入您的账户", log.ToString());
	}

	[Fact]
	public void HomeButtonBringsTheMainMenuBack() {
		// Opened over the menu as LoadMainMenu leaves it: page Store, mask on.
		MainMenu menu = Program.LoadMainMenu();
		Open(new Config());
		Tap("btnHomeStore");
		Assert.Equal(MainMenu.Page.Main, menu.currentPage);
		Assert.False(menu.Mask.enabled);
		AssertStoreGone();
	}

	[Fact]
	public void LeavingOverThePlaygroundHandsItThePropsBought() {
		// The Playground is loaded alone, and its objects are made by hand before the store opens.
		SceneManager.LoadScene("Playground");
		ToolBar toolBar = new GameObject("ToolBar").AddComponent<ToolBar>();
		Playground playground = new GameObject("Playground").AddComponent<Playground>();
		playground.Mask = new GameObject("PlaygroundMask").AddComponent<SpriteRenderer>();
		playground.IsShowingStorePage = true;
		UILabel addTime = new GameObject("AddTimeLabel").AddComponent<UILabel>();
		toolBar.HintNumber = 2;
		// Here 10 + 30 + 30 + 30 + 90 spends 190 of 200 coins. The toolbar's hints go 2 to 3, its
		// bombs to 1 and its refreshes to 2, and the add-time count goes 3 to 4 on AddTimeLabel.
		Open(new Config { MyCoin = 200, MyAddTime = 3 });
		foreach (string button in new[] { "btnBuyHint", "btnBuyBomb", "btnBuyRefresh", "btnBuyRefresh", "btnBuyTime" }) {
			Tap(button);
		}
		// The key counts only for the next frame, so it is pressed just before Run.
		Engine.Press(KeyCode.Escape);
		Engine.Run();
		Assert.Equal((3, 1, 2), (toolBar.HintNumber, toolBar.BombNumber, toolBar.RefreshNumber));
		Assert.Same(playground, Playground.Instance);
		Assert.False(playground.IsShowingStorePage);
		Assert.False(playground.Mask.enabled);
		Assert.Equal("4", addTime.text);
		AssertStoreGone();
	}

	[Theory]
	[InlineData(1)]
	[InlineData(2)]
	[InlineData(3)]
	[InlineData(4)]
	[InlineData(5)]
	public void LeavingOverTheGameSceneTakesUpTheLastButton(int lastButton) {
		// The game's pools and tiles start hidden; leaving the store must show them again.
		SceneManager.LoadScene("GameScene");
		GameScene game = new GameObject("GameScene").AddComponent<GameScene>();
		game.gamePools = new GameObject("GamePools").transform;
		game.gamePools.gameObject.SetActive(false);
		game.backgroundTiles = new GameObject("BackgroundTiles");
		game.backgroundTiles.SetActive(false);
		GameScene.lastButton = lastButton;
		Open(new Config());
		Tap("btnHomeStore");
		Assert.True(game.gamePools.gameObject.activeSelf);
		Assert.True(game.backgroundTiles.activeSelf);
		// lastButton 1 to 4 presses that booster; 5 presses none and opens the no-moves popup
		// instead.
		Assert.Equal(lastButton < 5 ? lastButton : 0, game.pressedBooster);
		Assert.Equal(lastButton == 5, game.isNoMovesOrTimePopupOpen);
		AssertStoreGone();
	}

	[Fact]
	public void StoreBarShowsTheNotSupportedNoticeTillItIsTapped() {
		OpenOverMenu(new Config());
		Tap("storeBar");
		Assert.NotNull(GameObject.Find("StoreBack").transform.Find("SupportNot"));
		// The second storeBar tap must leave the notice, since Tap("SupportNot") would throw if it
		// were gone.
		Tap("storeBar");
		Tap("SupportNot");
		Assert.Null(GameObject.Find("SupportNot"));
		Tap("storeBar");
		Assert.NotNull(GameObject.Find("SupportNot"));
	}
}
