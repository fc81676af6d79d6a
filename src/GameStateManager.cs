/*
 * Tracks the player's lives, diamonds, score and score multiplier, and mirrors each onto UI text.
 * Lives, diamonds, the high score and the time a life was lost are kept in PlayerPrefs. While
 * lives are below the maximum, Update counts down a ten-minute refill from the stored timestamp,
 * shows it on the timer bar and adds a life when it runs out. Life changes reach the labels
 * through a private event that OnEnable subscribes to, and Unity runs OnEnable before Start's
 * first GameLives write.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public class GameStateManager : MBEnhancer {

	public GameObject timerBar;
	public Text txtTimer;
	public Text txtScore;
	public Text txtMultiplier;
	public Text txtScoreAnimated;
	public Animator _multAnim;

	public Text[] txtLife;
	public Text[] txtDiamonds;

	private TimeSpan remainingTime;

	/// <summary>
	/// Refill period for one life; if a life was lost at 12:00:00, Update at 12:04:30 shows "5:30".
	/// </summary>
	private static TimeSpan newLifeInterval = new TimeSpan(0, 10, 0); 

	private delegate void LifeValueChanged();
	private event LifeValueChanged LifeValueUpdated;

	private delegate void LifeTimerValueChanged(string timerString);
	private event LifeTimerValueChanged LifeTimerValueUpdated;

	private const int MAX_LIVES = 20;
	private const int START_LIVES = 20;
	private const int START_DIAMONDS = 100;

	public const int SCORE_MULTIPLIER = 10;

	private DateTime _lostLifeStamp;
	public DateTime LostLifeTimeStamp {
		get { return _lostLifeStamp; }
		// Stored as DateTime.ToString text and read back with DateTime.TryParse in Start.
		set { _lostLifeStamp = value; PlayerPrefs.SetString("LostLifeTimeStamp", _lostLifeStamp.ToString()); }
	}

	private int _gameLives;
	public int GameLives {
		get { return _gameLives; }
		// Clamped at zero; raising LifeValueUpdated runs LifeUpdate, which redraws every txtLife
		// label.
		set { _gameLives = value < 0 ? 0 : value; LifeValueUpdated(); }
	}
	public bool isLifeLost;
	public int lifeLostLevel;

	private int _gameDiamonds;
	public int GameDiamonds {
		get { return _gameDiamonds; }
		set {
			_gameDiamonds = value < 0 ? 0 : value;
			foreach (Text t in txtDiamonds) { t.text = _gameDiamonds.ToString(); }
		}
	}

	/// <summary>
	/// Counts calls toward the next multiplier step and goes back to zero each time it reaches
	/// SCORE_MULTIPLIER.
	/// </summary>
	[HideInInspector]
	public int tmpScore = 0;
	private int _gameScore = 0;
	public int GameScore {
		get { return _gameScore; }
		set { _gameScore = value > 0 ? value : 0; txtScore.text = _gameScore.ToString(); }
	}

	private int _multiplier;
	public int ScoreMultiplier {
		get { return _multiplier; }
		// Never below 1; the multiplier label is hidden at 1, and every set replays the zoom
		// animation, even when the value is unchanged.
		set { _multiplier = value > 1 ? value : 1; txtMultiplier.gameObject.SetActive(_multiplier > 1); txtMultiplier.text = _multiplier + " X"; this.txtScoreAnimated.text = "+" + _multiplier; _multAnim.Play("multiplierZoom"); }
	}

	public int HighScore {
		get { return PlayerPrefs.GetInt("HighScore"); }
		set { PlayerPrefs.SetInt("HighScore", value); PlayerPrefs.Save(); }
	}

	/// <summary>
	/// Every tenth call raises the multiplier by one, for example from 1 to 2, and restarts the
	/// count.
	/// </summary>
	public void CheckAndIncreaseMultiplier() {
		tmpScore++;
		if(tmpScore >= SCORE_MULTIPLIER) {
			ScoreMultiplier++;
			tmpScore = 0;
		}
	}

	void Start() {

		if(PlayerPrefs.HasKey("Diamonds")) {
			GameDiamonds = PlayerPrefs.GetInt("Diamonds");
		}
		else {
			GameDiamonds = START_DIAMONDS;
			PlayerPrefs.SetInt("Diamonds", GameDiamonds);
		}
		LifeValueUpdated();

		if(PlayerPrefs.HasKey("Lives")) {
			GameLives = PlayerPrefs.GetInt("Lives");
		}
		else {
			GameLives = MAX_LIVES;
			PlayerPrefs.SetInt("Lives", GameLives);
		}

		// If parsing fails the stamp becomes DateTime's default, so the elapsed time exceeds the
		// interval and the next Update with missing lives grants one at once.
		DateTime.TryParse(PlayerPrefs.GetString("LostLifeTimeStamp"), out _lostLifeStamp);
		lifeLostLevel = Util.GetLastLevelPlayed();
	}

	void OnEnable() {
		LifeValueUpdated += LifeUpdate;
		LifeTimerValueUpdated += TimerUpdate;
	}

	public void OnDisable() {
		LifeValueUpdated -= LifeUpdate;
		LifeTimerValueUpdated -= TimerUpdate;
	}

	void TimerUpdate(string timerString) {
		txtTimer.text = timerString;
	}

	void LifeUpdate() {
        foreach (Text t in txtLife) { t.text = GameLives.ToString(); }
	}

	void Update() {

		if(this.GameLives < MAX_LIVES) {
			TimeSpan timeSpan = DateTime.Now - LostLifeTimeStamp;

			try {
				this.SetTimerState(true);
				this.remainingTime = newLifeInterval - timeSpan;

				this.LifeTimerValueUpdated(string.Format("{0:D1}:{1:D2}", remainingTime.Minutes, remainingTime.Seconds));

				// When the interval has run out, one life is added and the stamp is reset to now,
				// so each further life needs another full interval.
				if(remainingTime.TotalMinutes <= 0) {
					this.SetLivesCount();
				}
			} catch(Exception ex) {
				print(ex.StackTrace);
				this.SetMaxLives();
			}
		} else {
			this.SetTimerState(false);
		}
	}

	void SetLivesCount()
	{
		if(GameLives + 1 <= MAX_LIVES)
			GameLives++;
		LostLifeTimeStamp = System.DateTime.Now;
	}

	public void LooseLife() {
		this.isLifeLost = true;
		this.lifeLostLevel = Util.GetLastLevelPlayed();
		// The post-decrement compares the old count, so the countdown starts only when dropping
		// from full (20 to 19); later losses keep the running countdown.
		if(this.GameLives-- == MAX_LIVES) {
			print(">>>>>>>>>>>>>> Saving Live Time");
			this.LostLifeTimeStamp = System.DateTime.Now;
		}
	}

	public void SetMaxLives() {
		GameLives = MAX_LIVES;
		this.SetTimerState(false);
	}

	public void SetTimerState(bool state) {
		timerBar.SetActive(state);
	}

	/// <summary>
	/// Only lives and diamonds are written here; the timestamp and high score are saved as soon as
	/// they are set.
	/// </summary>
	void OnApplicationPause(bool pause) {
		if(pause) {
			PlayerPrefs.SetInt("Lives", GameLives);
			PlayerPrefs.SetInt("Diamonds", GameDiamonds);
			PlayerPrefs.Save();
		}
	}
    
    void OnApplicationQuit()
    {
        OnApplicationPause(true);
    }
}
