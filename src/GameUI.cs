/*
 * Runs the in-level HUD and the level's lifecycle for a flight mission. Start calls StartLevel to
 * set per-level limits, targets and the briefing, then a 20-second ready countdown in Update hands
 * over to GamePlay. Each frame Update reads shared GlobalScripts state that other scripts set
 * (Mode, Levelsuccesflag, LevelTargetCount, player and enemy health). From it, Update refreshes
 * the bars, runs the level timer and shows the pause, failed or success panel once, guarded by
 * isWinShow. Button handlers undo that state or reload scenes, and ring scripts call ShowRingDir
 * and RingPassed.
 */
using System.Collections;
using UnityEngine;

public class GameUI : MonoBehaviour
{
	public UILabel ttt;

	public GameObject[] cylinder;

	public GameObject healthbar;

	public UIButton feulButton;

	public AnimationClip MyAnimation;

	public GameObject radarSystem;

	public UILabel failedText;

	public UILabel bulletLimitLabel;

	public UILabel missileLimitLabel;

	public UILabel levelLabel;

	public UILabel timeUILabel;

	public GameObject[] levels;

	public int[] bulletLimit;

	public int[] missileLimit;

	public GameObject[] nextAttack;

	public float[] timeLimit;

	public TypewriterEffect missionTextScript;

	public GameObject typeListener;

	public GameObject deadCamera;

	public GameObject parkking_down;

	public GameObject parkking_up;

	public GameObject balloon_missileTarget;

	public bool aoudioflag1 = true;

	public bool timeGuyFlag = true;

	private int loopIndex;

	public PlayerFlighter playerFlighter;

	public UISprite player_healthbar;

	public UISprite enemy_healthbar;

	public GameObject SoundGameOJ;

	public GameObject SoundGameOJ1;

	private bool levelPlus;

	/// <summary>
	/// Seconds of the GameReady phase before GamePlay runs; it counts down with scaled time, so it
	/// stalls while Time.timeScale is 0.
	/// </summary>
	private float Logo_time = 20f;

	public GameObject uiLabel;

	public int levelAirPlaneCount;

	public GameObject bulletButton;

	public GameObject missileButton;

	public GameObject bombButton;

	public GameObject playerfly;

	public GameObject missile;

	public GameObject pauseButton;

	public GameObject cMainCamera;

	public GameObject MobileCamera;

	private EnemyIndicator enemyIndicator;

	private FlightSystem flsystem;

	private PlayerController play;

	private bool logo_show_flag = true;

	public GUISkin skin;

	public Texture2D Logo;

	public AudioSource timeAudioSource;

	private bool isTimeAudio;

	public AudioClip[] SoundGun;

	public bool aoudioflag2;

	public bool stopsoundflag;

	private AudioSource audio1;

	private static bool ads = true;

	/// <summary>
	/// Alpha of the timer label once 10 or fewer seconds remain; it falls from 1 toward 0 and wraps
	/// back to 1.
	/// </summary>
	private float fadeTimer = 1f;

	private Color timeColor;

	public GameObject Pause_Panel;

	public GameObject Dead_Panel;

	public GameObject Succes_Panel;

	public GameObject Every_Panel;

	public GameObject Speed_Panel;

	public GameObject LastCompleate_Panel;

	public UILabel berifLabel;

	public AudioSource otherAudioSource;

	public AudioClip ringPassedSound;

	public AudioClip typeSound;

	public GameObject next_bttn;

	public GameObject double_collider;

	public UILabel uiLabel_other;

	public GameObject sprite_logo;

	public GameObject jetCamera_Obj;

	/// <summary>
	/// Set when a pause, failed or success panel has been shown, so Update shows it only once;
	/// Resume_Button clears it.
	/// </summary>
	private bool isWinShow;

	public bool showRingDirection;

	public Transform aktRingPos;

	public int ringsRemaining;

	/// <summary>
	/// Hides the banner and loads the end-of-game interstitial ahead of time, so later showAd calls
	/// from the panels have it ready.
	/// </summary>
	private void Awake()
	{
		MoPubAds.hideBanner ();
		MoPubAds.loadAd (MoPubAds._interstitialOnGpEndId);
	}

	private void Start()
	{
		timeColor = timeUILabel.color;
		double_collider.gameObject.SetActive(false);
		// Must be found before StartLevel runs, because StartLevel enables it.
		enemyIndicator = (EnemyIndicator)UnityEngine.Object.FindObjectOfType(typeof(EnemyIndicator));
		// StartLevel sets Time.timeScale to 0; the end of Start sets it back to 1, so the
		// countdown in Update advances.
		StartLevel();
		GlobalScripts.timebombflag = false;
		GlobalScripts.inShowFlag = true;
		timeGuyFlag = true;
		GlobalScripts.weelOpenflag = true;
		levelAirPlaneCount = 0;
		GlobalScripts.changGGFlag = false;
		GlobalScripts.weapOkLocked = false;
		GlobalScripts.focusShowflag = false;
		GlobalScripts.Levelsuccesflag = false;
		GlobalScripts.LanddingSuccesFlag = false;
		GlobalScripts.landdingfindFlag = false;
		play = (PlayerController)UnityEngine.Object.FindObjectOfType(typeof(PlayerController));
		flsystem = (FlightSystem)UnityEngine.Object.FindObjectOfType(typeof(FlightSystem));
		enemyIndicator.IndiCatDontShowFlag = true;
		GlobalScripts.Mode = 0;
		Time.timeScale = 1f;
		Pause_Panel.SetActive(false);
	}

	/// <summary>
	/// Formats the whole seconds as mm:ss, writes it to timeUILabel and returns it; for 75.4,
	/// minutes is 1 and seconds 15, giving "01:15".
	/// </summary>
	private string GetTimeString(float sec)
	{
		int minutes = (int)sec / 60;
		int seconds = (int)sec - minutes * 60;
		int hundredths = (int)((sec - (int)sec) * 100f);
		string hundredthsText = hundredths.ToString();
		if (hundredths < 10)
		{
			hundredthsText = "0" + hundredths;
		}
		string secondsText = seconds.ToString();
		if (seconds < 10)
		{
			secondsText = "0" + seconds;
		}
		string minutesText = minutes.ToString();
		if (minutes < 10)
		{
			minutesText = "0" + minutes;
		}
		string text = minutesText + ":" + secondsText;
		timeUILabel.text = text;
		return text;
	}

	private void Update()
	{
		// Runs first, so a held number key can reload the level before the rest of the frame.
		KeyboardInput();
		if (GlobalScripts.gameState == GlobalScripts.GameState.GameReady)
		{
			// After 20 seconds of GameReady, GamePlay switches to GamePlaying and shows the HUD.
			if (Logo_time < 0f)
			{
				GamePlay();
			}
			Logo_time -= Time.deltaTime;
		}
		// damage_player holds health on a 0 to 100 scale, and StartLevel sets it to 100, so full
		// health fills the bar.
		player_healthbar.fillAmount = GlobalScripts.damage_player * 0.01f;
		// Eases toward the remaining share of total enemy health, for example 150 of 3 enemies at
		// 100 each fills to 0.5. With zero enemies the divisor is kept at 1, so the bar empties.
		enemy_healthbar.fillAmount = Mathf.Lerp(enemy_healthbar.fillAmount, GlobalScripts.currEnemyHealth / Mathf.Max(GlobalScripts.initEnemyCount * 100, 1f), Time.deltaTime);
		// The double collider appears once changGGFlag is set while the player is off the landing
		// box, and is hidden again while on it.
		if (GlobalScripts.changGGFlag && !GlobalScripts.landingBoxFlag && double_collider)
		{
			double_collider.gameObject.SetActive(true);
		}
		if (GlobalScripts.landingBoxFlag && double_collider)
		{
			double_collider.gameObject.SetActive(false);
		}
		// When every target is cleared after changGGFlag is set, both parking markers are shown.
		if (GlobalScripts.LevelTargetCount == 0 & GlobalScripts.changGGFlag)
		{
			parkking_up.gameObject.SetActive(true);
			parkking_down.gameObject.SetActive(true);
		}
		// Level index 3 fails with "Time is up" at 2 seconds or less while targets remain, ahead
		// of the general check at 0.
		if (GlobalScripts.CurrLevelIndex == 3 && playerFlighter && timeLimit[GlobalScripts.CurrLevelIndex] <= 2f && GlobalScripts.LevelTargetCount > 0 && !isWinShow)
		{
			GlobalScripts.failedText = "Time is up";
			GlobalScripts.Mode = 1;
		}
		if (!GlobalScripts.landingBoxFlag)
		{
			bombButton.SetActive(true);
			missileButton.SetActive(true);
		}
		if (GlobalScripts.Mode == 2)
		{
			GlobalScripts.focusShowflag = true;
		}
		else
		{
			GlobalScripts.focusShowflag = false;
		}
		// Mode 2, set by StopFunc, is the pause: it shows Pause_Panel with the briefing and the
		// banner, mutes audio when sound is on, disables player input and freezes time.
		if (GlobalScripts.Mode == 2 && GlobalScripts.Mode != 1 && !isWinShow)
		{
			isWinShow = true;
			enemyIndicator.IndiCatDontShowFlag = false;
			Every_Panel.SetActive(false);
			radarSystem.SetActive(false);
			berifLabel.text = GetBerif();
			Pause_Panel.gameObject.SetActive(true);
			MoPubAds.showBanner ();
			GlobalScripts.inShowFlag = false;
			if (GlobalScripts.soundBool)
			{
				AudioListener.volume = 0f;
			}
			if (play)
			{
				play.Active = false;
			}
			Screen.lockCursor = false;
			Time.timeScale = 0f;
		}
		else if (GlobalScripts.Mode == 1 && !isWinShow)
		{
			// Mode 1 is failure, set by GameOver, the timer or crash scripts: it switches to
			// deadCamera, shows Dead_Panel with failedText when one was given, and shows the
			// interstitial; time keeps running here.
			isWinShow = true;
			radarSystem.SetActive(false);
			deadCamera.gameObject.SetActive(true);
			Pause_Panel.gameObject.SetActive(false);
			Every_Panel.gameObject.SetActive(false);
			Speed_Panel.gameObject.SetActive(false);
			if (GlobalScripts.failedText != string.Empty)
			{
				failedText.text = GlobalScripts.failedText;
			}
			MoPubAds.showAd (MoPubAds._interstitialOnGpEndId);
			Dead_Panel.gameObject.SetActive(true);
			Succes_Panel.gameObject.SetActive(false);
			GlobalScripts.inShowFlag = false;
			if (cMainCamera.transform != null)
			{
				cMainCamera.gameObject.SetActive(false);
			}
		}
		// On level success, player input and time are frozen as in the pause; on Android an
		// interstitial is shown, and level index 4 gets LastCompleate_Panel instead of
		// Succes_Panel.
		if (GlobalScripts.Levelsuccesflag && !isWinShow)
		{
			isWinShow = true;
			if (play)
			{
				play.Active = false;
			}
			Screen.lockCursor = false;
			Time.timeScale = 0f;
			Every_Panel.gameObject.SetActive(false);
			Speed_Panel.gameObject.SetActive(false);
			GlobalScripts.inShowFlag = false;
			if (GlobalScripts.CurrLevelIndex == 4)
			{
				if(Application.platform == RuntimePlatform.Android)
				{
					MoPubAds.showAd (MoPubAds._interstitialOnGpEndId);
					Debug.Log ("*** Chartboost Interstitial() Called  ");
				}
				
				LastCompleate_Panel.gameObject.SetActive(true);
			}
			else
			{
				if(Application.platform == RuntimePlatform.Android)
				{
					MoPubAds.showAd (MoPubAds._interstitialOnGpEndId);
					Debug.Log ("*** Chartboost Interstitial() Called  ");
				}
				Succes_Panel.gameObject.SetActive(true);
			}
			if (GlobalScripts.soundBool)
			{
				AudioListener.volume = 0f;
			}
			GlobalScripts.focusShowflag = true;
		}
		// The per-level budget in timeLimit is decremented in place, and only during GamePlaying.
		if (GlobalScripts.gameState == GlobalScripts.GameState.GamePlaying)
		{
			// Once the budget reaches 0, Mode is set to 1 on every frame, but the failure block
			// above runs only once because of isWinShow.
			if (timeLimit[GlobalScripts.CurrLevelIndex] <= 0f)
			{
				print("gggg  " + isWinShow);
				if (GlobalScripts.CurrLevelIndex == 2)
				{
					GlobalScripts.failedText = "Time Over!";
				}
				else
				{
					GlobalScripts.failedText = "Time Over!";
				}
				GlobalScripts.Mode = 1;
				timeAudioSource.Stop();
				isTimeAudio = false;
			}
			else
			{
				if (timeLimit[GlobalScripts.CurrLevelIndex] <= 10f)
				{
					// Blinks the timer: alpha drops by 2 per second, so from 1 it reaches 0 after
					// 0.5 s and wraps to 1, which gives two blinks per second.
					fadeTimer = Mathf.Max(fadeTimer - Time.deltaTime * 2f, 0f);
					if (fadeTimer == 0f)
					{
						fadeTimer = 1f;
					}
					timeColor.a = fadeTimer;
					timeUILabel.color = timeColor;
					// isTimeAudio makes the warning coroutine start only once per countdown.
					if (!isTimeAudio)
					{
						StartCoroutine(TimeLimitSound());
						isTimeAudio = true;
					}
				}
				timeLimit[GlobalScripts.CurrLevelIndex] -= Time.deltaTime;
				GetTimeString(timeLimit[GlobalScripts.CurrLevelIndex]);
			}
		}
	}

	/// <summary>
	/// Plays the warning clip three times, one second apart; WaitForSeconds uses scaled time, so it
	/// halts while Time.timeScale is 0.
	/// </summary>
	private IEnumerator TimeLimitSound()
	{
		for (int i = 0; i < 3; i++)
		{
			timeAudioSource.Play();
			yield return new WaitForSeconds(1f);
		}
	}

	/// <summary>
	/// Undoes the pause state: mode 0, player controls on, timeScale back to 1, HUD panels shown
	/// again.
	/// </summary>
	public void Resume_Button()
	{
		// Cleared so that a later pause or ending can show its panel again.
		isWinShow = false;
		if (GlobalScripts.soundBool)
		{
			AudioListener.volume = 1f;
			AudioListener.pause = false;
		}
		MoPubAds.hideBanner ();
		enemyIndicator.IndiCatDontShowFlag = true;
		GlobalScripts.inShowFlag = true;
		GlobalScripts.Mode = 0;
		if (play)
		{
			play.Active = true;
		}
		Time.timeScale = 1f;
		radarSystem.SetActive(true);
		Pause_Panel.SetActive(false);
		Every_Panel.gameObject.SetActive(true);
		Speed_Panel.gameObject.SetActive(true);
	}

	/// <summary>
	/// Time.timeScale is global and survives scene loads, so it is restored to 1 before LevelSelect
	/// loads.
	/// </summary>
	public void Main_Button()
	{
		Time.timeScale = 1f;
		GlobalScripts.Mode = 0;
		Application.LoadLevel("LevelSelect");
	}

	public void Next_Level()
	{
		if (GlobalScripts.soundBool)
		{
			AudioListener.volume = 1f;
		}
		Time.timeScale = 1f;
		GlobalScripts.Mode = 0;
		Succes_Panel.SetActive(false);
		Application.LoadLevel("AllLevels");
		// The index is advanced here, not on success, so Replay_Button keeps the same level.
		GlobalScripts.CurrLevelIndex++;
		// level_num stores the highest level index reached and is only ever raised; finishing
		// index 2 makes 3, which is saved if the stored value was 2.
		if (GlobalScripts.CurrLevelIndex > PlayerPrefs.GetInt("level_num"))
		{
			PlayerPrefs.SetInt("level_num", GlobalScripts.CurrLevelIndex);
		}
	}

	/// <summary>
	/// Clears the success and landing flags, then reloads through the Loading scene with the same
	/// CurrLevelIndex.
	/// </summary>
	public void Replay_Button()
	{
		if (ads) {
			ads = false;
		} else {
			ads = true;
		}
		MoPubAds.showAd (MoPubAds._interstitialOnGpEndId);
		GlobalScripts.Levelsuccesflag = false;
		GlobalScripts.LanddingSuccesFlag = false;
		GlobalScripts.landdingfindFlag = false;
		Application.LoadLevel("Loading");
	}

	public void Menu_Button()
	{
		Application.LoadLevel(0);
	}

	public void Showdead()
	{
	}

	/// <summary>
	/// Pause entry point: Mode 2 is turned into the pause panel by Update.
	/// </summary>
	public void StopFunc()
	{
		enemyIndicator.IndiCatDontShowFlag = false;
		Speed_Panel.gameObject.SetActive(false);
		GlobalScripts.Mode = 2;
	}

	/// <summary>
	/// Index must fall within SoundGun; this swaps the clip on this object's AudioSource and plays
	/// it.
	/// </summary>
	public void SoundFunc(int Index)
	{
		base.audio.clip = SoundGun[Index];
		base.audio.Play();
	}

	public void StopSoundFunc(int Index)
	{
		base.audio.clip = SoundGun[Index];
		base.audio.Stop();
	}

	/// <summary>
	/// Changes state only when show flips; the Transform is taken only when turning on, so
	/// aktRingPos keeps the last ring after hiding. RingSign calls it each frame with show true
	/// while its ring is off screen.
	/// </summary>
	public void ShowRingDir(Transform pos, bool show)
	{
		if (showRingDirection != show)
		{
			if (show)
			{
				aktRingPos = pos;
			}
			showRingDirection = show;
		}
	}

	/// <summary>
	/// RingCollision calls this for every passed ring except the end ring.
	/// </summary>
	public void RingPassed()
	{
		ringsRemaining--;
		otherAudioSource.PlayOneShot(ringPassedSound);
	}

	/// <summary>
	/// Resets shared GlobalScripts state for CurrLevelIndex, freezes time and shows only the
	/// briefing until GamePlay restores the HUD. The arrays levels, bulletLimit and missileLimit
	/// need an entry at CurrLevelIndex.
	/// </summary>
	public void StartLevel()
	{
		cMainCamera.SetActive(false);
		Time.timeScale = 0f;
		GlobalScripts.playerOnTriggerGround = false;
		GlobalScripts.damage_player = 100f;
		GlobalScripts.landingBoxFlag = true;
		GlobalScripts.island_flag = false;
		GlobalScripts.Mode = 0;
		// Zeroed here, so the check below always counts the tagged enemies.
		GlobalScripts.LevelTargetCount = 0;
		GlobalScripts.gameState = GlobalScripts.GameState.GameReady;
		GlobalScripts.failedText = string.Empty;
		GlobalScripts.playerFind = true;
		GlobalScripts.playerOnLand = false;
		otherAudioSource.clip = typeSound;
		otherAudioSource.Play();
		Every_Panel.gameObject.SetActive(false);
		pauseButton.SetActive(false);
		radarSystem.SetActive(false);
		levelLabel.text = "Level" + (GlobalScripts.CurrLevelIndex + 1);
		// The level is activated before the count, because FindGameObjectsWithTag finds only
		// active objects.
		levels[GlobalScripts.CurrLevelIndex].SetActive(true);
		playerFlighter.ringIndicateArrow.SetActive(false);
		Speed_Panel.SetActive(false);
		GlobalScripts.useMissile = true;
		bombButton.SetActive(false);
		missileButton.SetActive(false);
		bulletLimitLabel.text = bulletLimit[GlobalScripts.CurrLevelIndex].ToString();
		missileLimitLabel.text = missileLimit[GlobalScripts.CurrLevelIndex].ToString();
		uiLabel_other.text = GetBerif();
		enemyIndicator.enabled = true;
		if (GlobalScripts.LevelTargetCount == 0)
		{
			GlobalScripts.LevelTargetCount = GameObject.FindGameObjectsWithTag("Enemy").Length;
		}
		GlobalScripts.initEnemyCount = GlobalScripts.LevelTargetCount;
		// Each enemy counts as 100 health, so 3 enemies give 300, the divisor Update uses for the
		// enemy bar.
		GlobalScripts.currEnemyHealth = GlobalScripts.initEnemyCount * 100;
	}

	/// <summary>
	/// Returns the briefing text by level index; index 4 and above share the last text.
	/// </summary>
	private string GetBerif()
	{
		if (GlobalScripts.CurrLevelIndex == 0)
		{
			return "Low Fuel in F 16! Provide fuel to F 16 immediately. Good luck pilot!";
		}
		if (GlobalScripts.CurrLevelIndex == 1)
		{
			return "Low Fuel in F 16! Provide fuel to F 16 immediately. Good luck pilot!!";
		}
		if (GlobalScripts.CurrLevelIndex == 2)
		{
			return "Low Fuel in F 16! Provide fuel to F 16 immediately.";
		}
		if (GlobalScripts.CurrLevelIndex == 3)
		{
			return "Low Fuel in F 16! Provide fuel to F 16 immediately";
		}
		return "Low Fuel in F 16! Provide fuel to F 16 immediately.";
	}

	/// <summary>
	/// Keys 1 to 5 select level index 0 to 4 and reload through Loading; GetKey is true on every
	/// frame the key is held.
	/// </summary>
	private void KeyboardInput()
	{
		if (Input.GetKey(KeyCode.Alpha1))
		{
			GlobalScripts.CurrLevelIndex = 0;
			Application.LoadLevel("Loading");
		}
		if (Input.GetKey(KeyCode.Alpha2))
		{
			GlobalScripts.CurrLevelIndex = 1;
			Application.LoadLevel("Loading");
		}
		if (Input.GetKey(KeyCode.Alpha3))
		{
			GlobalScripts.CurrLevelIndex = 2;
			Application.LoadLevel("Loading");
		}
		if (Input.GetKey(KeyCode.Alpha4))
		{
			GlobalScripts.CurrLevelIndex = 3;
			Application.LoadLevel("Loading");
		}
		if (Input.GetKey(KeyCode.Alpha5))
		{
			GlobalScripts.CurrLevelIndex = 4;
			Application.LoadLevel("Loading");
		}
	}

	/// <summary>
	/// Update sees Mode 1 and shows the failure panel.
	/// </summary>
	public void GameOver()
	{
		GlobalScripts.Mode = 1;
	}

	/// <summary>
	/// Called once Logo_time runs out: it stops the typing sound, hides the logo and turns on the
	/// HUD and the main camera that StartLevel turned off.
	/// </summary>
	public void GamePlay()
	{
		TypeSoundStop();
		GlobalScripts.gameState = GlobalScripts.GameState.GamePlaying;
		sprite_logo.gameObject.SetActive(false);
		Speed_Panel.SetActive(true);
		pauseButton.SetActive(true);
		if (radarSystem)
		{
			radarSystem.SetActive(true);
		}
		Every_Panel.gameObject.SetActive(true);
		cMainCamera.SetActive(true);
	}

	public void TypeSoundStop()
	{
		otherAudioSource.Stop();
		if (typeListener)
		{
			typeListener.SetActive(false);
		}
	}

	/// <summary>
	/// Turning off the BoxCollider makes the button single use. The level's cylinder plays "Take
	/// 001" at a tenth of normal speed and healthbar is revealed; cylinder needs an entry at
	/// CurrLevelIndex.
	/// </summary>
	public void onOilButtonClick()
	{
		feulButton.normalSprite = "fuel1";
		feulButton.GetComponent<BoxCollider>().enabled = false;
		cylinder[GlobalScripts.CurrLevelIndex].animation["Take 001"].speed = 0.1f;
		cylinder[GlobalScripts.CurrLevelIndex].animation.Play();
		healthbar.SetActive(true);
	}
}
