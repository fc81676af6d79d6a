using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using Facebook.Unity;
using GoogleMobileAds.Api;
using GS;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests : IDisposable
{
	readonly LeaderboardServer server = new LeaderboardServer();

	public GameTests()
	{
		Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Path.GetTempPath(), "game-tests"));
		PlayerPrefs.DeleteAll();
		FB.IsLoggedIn = false;
		// A new process: the store is initialised again for this scene's Purchaser.
		typeof(Purchaser).GetField("m_StoreController", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
	}

	public void Dispose()
	{
		server.Dispose();
	}

	GameStateManager Start(string culture = "en-US")
	{
		CultureInfo.CurrentUICulture = new CultureInfo(culture);
		Scenes.Start(server.url);
		Engine.Frame();
		Engine.Frame();
		return Find<GameStateManager>();
	}

	static T Find<T>() where T : Component
	{
		return (T)Engine.Objects().Select(go => go.GetComponent(typeof(T))).First(c => c != null);
	}

	static GameObject Panel(string name)
	{
		return Engine.roots.Single(go => go.name == name);
	}

	static void Frames(int n)
	{
		for (int i = 0; i < n; i++) Engine.Frame();
	}

	[Fact]
	public void SplashPicksTheSystemLanguageAndLoadsTheGame()
	{
		Start("fr-FR");
		Assert.Same(LangData.langFrench, LangData.currentSystemLang);
		Assert.Same(LangData.achDetailFrench, LangData.currSystemAchDetail);
		Assert.NotNull(Component.FindObjectOfType<GameStateManager>());

		Start("de-DE");
		Assert.Same(LangData.termsEnglishDefault, LangData.currentSystemLang);
		Assert.Same(LangData.achTitleEngDefault, LangData.currSystemAchTitle);
	}

	[Fact]
	public void TextsComeFromTheChosenTableAndArabicIsShapedForDisplay()
	{
		Start("fr-FR");
		Assert.Equal("Maintenant obtenir", LangData.GetLocalValue(2));
		Assert.Equal("Acrobate", LangData.GetAchTitle(1));
		Assert.Equal(LangData.achDetailFrench[1], LangData.GetAchDetail(1));

		Start("ar-SA");
		// "20 الماس الحر": joined forms, right to left, the number kept in reading order.
		Assert.Equal("\uFEAE\uFEA4\uFEDF\uFE8D \uFEB1\uFE8E\uFEE4\uFEDF\uFE8D 20", LangData.GetLocalValue(9));
		// "احصل الان": lam-alef as one ligature.
		Assert.Equal("\uFEE5\uFEFB\uFE8D \uFEDE\uFEBC\uFEA3\uFE8D", LangData.GetLocalValue(2));
	}

	[Fact]
	public void WalletStartsAt100Diamonds20LivesAndIsKeptOnPauseAndQuit()
	{
		GameStateManager state = Start();
		Assert.Equal("100", state.txtDiamonds[0].text);
		Assert.Equal("20", state.txtLife[0].text);

		state.GameDiamonds = 250;
		Engine.Send("OnApplicationPause", true);
		Assert.Equal(250, PlayerPrefs.GetInt("Diamonds"));
		state.LooseLife();
		Engine.Send("OnApplicationQuit");

		state = Start();
		Assert.Equal("250", state.txtDiamonds[0].text);
		Assert.Equal("19", state.txtLife[0].text);
	}

	[Fact]
	public void LosingALifeFromFullStartsTheCountdown()
	{
		GameStateManager state = Start();
		state.LooseLife();
		DateTime stamp = state.LostLifeTimeStamp;
		Assert.True(DateTime.Now - stamp < TimeSpan.FromSeconds(5));
		Engine.Frame();
		Assert.Equal("19", state.txtLife[0].text);
		Assert.True(state.timerBar.activeSelf);
		Assert.Equal("9:59", state.txtTimer.text);

		state.LooseLife();
		Assert.Equal(stamp, state.LostLifeTimeStamp);

		state.SetMaxLives();
		Engine.Frame();
		Assert.Equal(20, state.GameLives);
		Assert.False(state.timerBar.activeSelf);
	}

	[Fact]
	public void RefillAddsALifeAfterTenMinutesAndShowsTheRest()
	{
		GameStateManager state = Start();
		state.GameLives = 18;
		state.LostLifeTimeStamp = DateTime.Now.AddSeconds(-54.5);
		Engine.Frame();
		Assert.Equal("9:05", state.txtTimer.text);
		Assert.Equal(18, state.GameLives);

		state.LostLifeTimeStamp = DateTime.Now.AddMinutes(-11);
		Engine.Frame();
		Assert.Equal(19, state.GameLives);
		Assert.True(DateTime.Now - state.LostLifeTimeStamp < TimeSpan.FromSeconds(5));
	}

	[Fact]
	public void ScoreMultiplierAndHighScoreAreShown()
	{
		GameStateManager state = Start();
		state.GameScore = 40;
		Assert.Equal("40", state.txtScore.text);

		state.ScoreMultiplier = 3;
		Assert.True(state.txtMultiplier.gameObject.activeSelf);
		Assert.Equal("3 X", state.txtMultiplier.text);
		Assert.Equal("+3", state.txtScoreAnimated.text);
		Assert.Equal("multiplierZoom", state._multAnim.stateName);
		state.ScoreMultiplier = 1;
		Assert.False(state.txtMultiplier.gameObject.activeSelf);

		state.HighScore = 70;
		Assert.Equal(70, PlayerPrefs.GetInt("HighScore"));
	}

	[Fact]
	public void MultiplierGoesUpOnceEveryScoreMultiplierCalls()
	{
		GameStateManager state = Start();
		state.ScoreMultiplier = 1;
		for (int i = 1; i < GameStateManager.SCORE_MULTIPLIER; i++) state.CheckAndIncreaseMultiplier();
		Assert.Equal(1, state.ScoreMultiplier);

		state.CheckAndIncreaseMultiplier();
		Assert.Equal(2, state.ScoreMultiplier);
		Assert.Equal(0, state.tmpScore);
		Assert.Equal("2 X", state.txtMultiplier.text);
	}

	[Fact]
	public void ShopOpensOnLifePacksAndTradesDiamondsForLives()
	{
		PlayerPrefs.SetInt("Diamonds", 1000);
		GameStateManager state = Start();
		ShopManager shop = Find<ShopManager>();
		Panel("Shop").SetActive(true);
		Assert.Equal(new[] { false, false, true }, shop.screens.Select(s => s.activeSelf));
		Assert.All(AdsMaster.Instance.freeItems, item => Assert.False(item.activeSelf));

		shop.BuyLifePack(0);
		Assert.Equal("850", state.txtDiamonds[0].text);
		Assert.Equal("45", state.txtLife[0].text);
		shop.BuyLifePack(2);
		Assert.Equal(200, state.GameDiamonds);
		Assert.Equal(145, state.GameLives);

		RewardBasedVideoAd.Instance.loaded = true;
		Panel("Shop").SetActive(false);
		Panel("Shop").SetActive(true);
		RewardBasedVideoAd.Instance.loaded = false;
		Assert.All(AdsMaster.Instance.freeItems, item => Assert.True(item.activeSelf));
	}

	[Fact]
	public void ShortOfDiamondsTheShopShowsScreen1AndChangesNothing()
	{
		GameStateManager state = Start();
		ShopManager shop = Find<ShopManager>();
		Panel("Shop").SetActive(true);
		shop.BuyLifePack(1);
		Assert.Equal(new[] { false, true, false }, shop.screens.Select(s => s.activeSelf));
		Assert.Equal(100, state.GameDiamonds);
		Assert.Equal(20, state.GameLives);
	}

	[Fact]
	public void PaidDiamondPacksAddTheirDiamonds()
	{
		GameStateManager state = Start();
		Purchaser purchaser = Find<Purchaser>();
		int[] rewards = { 900, 5000, 15000 };
		for (int i = 0; i < 3; i++)
		{
			int before = state.GameDiamonds;
			StandInStore.PayNextPurchase();
			purchaser.BuyDiamond(i);
			Assert.Equal(before + rewards[i], state.GameDiamonds);
		}
	}

	[Fact]
	public void UnpaidOrUnknownPurchasesAddNoDiamonds()
	{
		GameStateManager state = Start();
		Purchaser purchaser = Find<Purchaser>();
		purchaser.BuyDiamond(2);
		purchaser.ProcessPurchase(new PurchaseEventArgs(new Product(new ProductDefinition("giantDiamondPack"))));
		Assert.Equal("100", state.txtDiamonds[0].text);
	}

	static string Picture()
	{
		string path = Path.Combine(Path.GetTempPath(), "game-tests", "pic.png");
		Directory.CreateDirectory(Path.GetDirectoryName(path));
		File.WriteAllBytes(path, new byte[] { 137, 80, 78, 71, 13, 10, 26, 10, 0, 0, 0, 13, 73, 72, 68, 82, 0, 0, 0, 2, 0, 0, 0, 3 });
		return new Uri(path).AbsoluteUri;
	}

	[Fact]
	public void LeaderboardPostsTheSignedInPlayerAndShowsTheTopPlayers()
	{
		GameStateManager state = Start();
		LeaderboardManager board = Find<LeaderboardManager>();
		Panel("Leaderboard").SetActive(true);
		Frames(3);
		Assert.All(board.listLeaderboard, row => Assert.False(row.gameObject.activeSelf));

		Panel("Leaderboard").SetActive(false);
		FB.IsLoggedIn = true;
		PlayerData.playerImageURL = Picture();
		foreach ((string id, string name, int score) in new[] { ("1", "Ana", 50), ("2", "Ben", 80) })
		{
			PlayerData.playerID = id;
			PlayerData.playerName = name;
			state.HighScore = score;
			Panel("Leaderboard").SetActive(true);
			Frames(3);
			Panel("Leaderboard").SetActive(false);
		}
		Panel("Leaderboard").SetActive(true);
		Frames(3);

		ListItemLeaderboard[] rows = board.listLeaderboard;
		Assert.Equal(new[] { "Ben", "Ana" }, rows.Take(2).Select(r => r.txtName.text));
		Assert.Equal(new[] { "80", "50" }, rows.Take(2).Select(r => r.txtScore.text));
		Assert.Equal(new[] { true, true, false }, rows.Take(3).Select(r => r.gameObject.activeSelf));
		Assert.False(board.loadingLbObj.activeSelf);
		Assert.Equal(2, rows[1].imgPic.sprite.texture.width);
	}

	[Fact]
	public void LeaderboardRanksByScoreAndColoursTheTopThree()
	{
		Start();
		LeaderboardManager board = Find<LeaderboardManager>();
		Panel("Leaderboard").SetActive(true);
		foreach (int score in new[] { 30, 90, 10, 60 })
		{
			PlayerData.playerID = PlayerData.playerName = "p" + score;
			board.gameState.HighScore = score;
			board.PostPlayerData();
			Frames(2);
		}

		ListItemLeaderboard[] rows = board.listLeaderboard;
		Assert.Equal(new[] { "p90", "p60", "p30", "p10" }, rows.Take(4).Select(r => r.txtName.text));
		Assert.Equal(new[] { "1", "2", "3", "4" }, rows.Take(4).Select(r => r.txtRank.text));
		Assert.Equal(board.leaderboardColors, rows.Take(3).Select(r => r.bgImage.color));
		Assert.Equal(new Color(1f, 1f, 1f), rows[3].bgImage.color);
	}

	[Fact]
	public void HelpShowsOnePageAndCloses()
	{
		Start();
		HelpScreenManager help = Find<HelpScreenManager>();
		Panel("Help").SetActive(true);
		help.ShowPage(1);
		Assert.Equal(new[] { false, true, false }, help.pages.Select(p => p.activeSelf));
		help.OnClickClose();
		Assert.False(Panel("Help").activeSelf);
	}

	[Fact]
	public void HeroCardsShowNameDescriptionSpriteAndXP()
	{
		Start();
		Panel("Heroes").SetActive(true);
		Engine.Frame();
		HeroInfo[] cards = Panel("Heroes").GetComponentsInChildren<HeroInfo>();
		ChSelectManager select = Find<ChSelectManager>();
		Assert.Equal(ChSelectManager.chNameList, cards.Select(c => c.textTitle.text));
		Assert.Contains("Piraka is Tough", cards[2].textDesc.text);
		Assert.Same(select.chSprites[4], cards[4].chImage.sprite);
		Assert.Equal("XP " + ChSelectManager.xpUnlock[3], cards[3].textXP.text);

		cards[0].SetValue("Rose", select.chSprites[1], 5);
		Assert.Equal("Unlocks From Level: 5", cards[0].textXP.text);
		Assert.Same(select.chSprites[1], cards[0].chImage.sprite);
		Assert.StartsWith("Zeetish", cards[0].textDesc.text);
	}
}
