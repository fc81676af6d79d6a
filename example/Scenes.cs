// The host's part of the scenes that Unity's scene files would hold: scene 0 is the splash,
// scene 1 the game's HUD, services and its four panels. Art is a blank 1x1 sprite.
using GS;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Scenes
{
	static string apiURL;

	// Builds scene 0; the splash loads scene 1 on its first frame.
	public static void Start(string leaderboardURL)
	{
		apiURL = leaderboardURL;
		SceneManager.sceneBuilder = Build;
		SceneManager.LoadScene(0);
	}

	static T Add<T>(string name, GameObject parent) where T : Component, new()
	{
		return new GameObject(name, parent).AddComponent<T>();
	}

	static GameObject Panel(string name)
	{
		GameObject panel = new GameObject(name);
		panel.SetActive(false);
		return panel;
	}

	static Sprite Blank()
	{
		return Sprite.Create(new Texture2D(1, 1), new Rect(0f, 0f, 1f, 1f), new Vector2(0.5f, 0.5f));
	}

	static void Build(int scene)
	{
		if (scene == 0)
		{
			new GameObject("Splash").AddComponent<SplashScript>();
			return;
		}
		GameObject hud = new GameObject("HUD");
		GameStateManager state = hud.AddComponent<GameStateManager>();
		state._multAnim = hud.AddComponent<Animator>();
		state.txtScore = Add<Text>("Score", hud);
		state.txtMultiplier = Add<Text>("Multiplier", hud);
		state.txtMultiplier.gameObject.SetActive(false);
		state.txtScoreAnimated = Add<Text>("ScoreAdded", hud);
		state.txtLife = new[] { Add<Text>("Lives", hud) };
		state.txtDiamonds = new[] { Add<Text>("Diamonds", hud) };
		state.timerBar = new GameObject("TimerBar", hud);
		state.txtTimer = Add<Text>("Timer", state.timerBar);

		GameObject shop = Panel("Shop");
		GameObject[] freeItems = { new GameObject("FreeDiamonds", shop), new GameObject("FreeLives", shop) };
		new GameObject("Ads").AddComponent<AdsMaster>().freeItems = freeItems;
		new GameObject("Purchaser").AddComponent<Purchaser>();

		ShopManager shopManager = shop.AddComponent<ShopManager>();
		shopManager.screens = new GameObject[3];
		for (int i = 0; i < 3; i++)
		{
			shopManager.screens[i] = new GameObject("Screen" + i, shop);
			shopManager.screens[i].SetActive(false);
		}

		GameObject board = Panel("Leaderboard");
		LeaderboardManager leaderboard = board.AddComponent<LeaderboardManager>();
		leaderboard.apiURL = apiURL;
		leaderboard.leaderboardColors = new[] { new Color(1f, 0.84f, 0f), new Color(0.75f, 0.75f, 0.75f), new Color(0.8f, 0.5f, 0.2f) };
		leaderboard.loadingLbObj = Add<Text>("Loading", board).gameObject;
		leaderboard.loadingLbObj.SetActive(false);
		leaderboard.lbParent = new GameObject("List", board);
		for (int i = 1; i <= 10; i++)
		{
			GameObject row = new GameObject("Row" + i, leaderboard.lbParent);
			ListItemLeaderboard item = row.AddComponent<ListItemLeaderboard>();
			item.bgImage = row.AddComponent<Image>();
			item.imgPic = Add<Image>("Picture", row);
			item.txtRank = Add<Text>("Rank", row);
			item.txtName = Add<Text>("Name", row);
			item.txtScore = Add<Text>("Score", row);
		}

		GameObject help = Panel("Help");
		HelpScreenManager helpManager = help.AddComponent<HelpScreenManager>();
		helpManager.pages = new GameObject[3];
		for (int i = 0; i < 3; i++)
		{
			helpManager.pages[i] = new GameObject("Page" + i, help);
		}

		GameObject heroes = Panel("Heroes");
		HeroInfoLoader loader = heroes.AddComponent<HeroInfoLoader>();
		loader.chSM = heroes.AddComponent<ChSelectManager>();
		loader.chSM.chSprites = new Sprite[5];
		for (int i = 0; i < 5; i++)
		{
			loader.chSM.chSprites[i] = Blank();
			GameObject card = new GameObject("Card" + (i + 1), heroes);
			HeroInfo info = card.AddComponent<HeroInfo>();
			info.chImage = Add<Image>("Image", card);
			info.textTitle = Add<Text>("Title", card);
			info.textDesc = Add<Text>("Description", card);
			info.textXP = Add<Text>("XP", card);
		}
	}
}
