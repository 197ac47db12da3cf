/*
 * Runs a game's start screen as one Unity component. Start restores saved progress from
 * PlayerPrefs and EncryptedPlayerPrefs, sets tuning values and builds the first sprites. Update
 * then works once per frame: it steps the timers, the bubbles and fish, the turtle and crab
 * helpers with their speech windows, and the pop-up panels, and it sends each new click or touch
 * to the first panel or button that claims it. All panels share one zoom-and-alpha animation, and
 * pinkAnimationDisappearType picks what happens when it ends. Leaving the screen runs a fade to
 * black that destroys the menu and sets allStopped; Update then fades in the loading label, calls
 * PassVariables and loads the chest, farm or map scene, while on the first run the same fade opens
 * a 10 s intro instead.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using zUnity;

public partial class GameLogicStart : MonoBehaviour
{
	/// <summary>
	/// Sets the start screen going: reads back what PassVariables and the other scenes saved,
	/// sets the values Update reads before anything assigns them, then builds the screen.
	/// </summary>
	private void Start()
	{
		// Update moves animations by a fixed step of 1/targetFrameRate per frame rather than by
		// Time.deltaTime, so every per-second speed set below assumes this rate. When the scene is
		// left, the quality step may lower the rate to 30 if the measured average stayed at or
		// below 55 fps.
		Application.targetFrameRate = 60;
		// Quality mode, with 1 as the top step. When the scene is left, an average of at most 55
		// fps in mode 1 drops it to 0 with a 30 fps target, and an average of at most 25 fps in
		// mode 0 drops it to -1. testFPS is refreshed only while the mode is 1.
		currentMode = 1;
		// Chooses between the English and Russian strings that Update writes into labels and
		// helper speech. The later font-size and position checks compare the timer text against
		// both spellings of the full-lives word, so either language must produce one of them.
		isEnglish = true;
		// Only a first guess. Opening the rubies shop starts a connectivity coroutine that
		// overwrites this flag and rebuilds an open shop when the answer differs, because the
		// shop's layout and counter text depend on it.
		isOnline = Application.internetReachability != NetworkReachability.NotReachable;
		firstEncryption = true;
		curTime = DateTime.Now;

		// Tuning values of the scene.
		nextFadingSpeed = 2f;
		// The scene fade rises at nextFadingSpeed per second, so 2 takes it from clear to black in
		// 0.5 s. glSprite swings its alpha from 0 to 1 and back at 1 per second, a 2 s cycle, and
		// the tutorial finger fades in or out at 2 per second, in 0.5 s.
		openGreenAlphaSpeed = 1f;
		tutorialAlphaSpeed = 2f;
		// The tutorial finger's press loop shrinks it by its full real size per second until it is
		// under 0.8 of that size, so each press and each release takes about 0.2 s. Meanwhile it
		// drifts 1 unit per second along the diagonal.
		putorialFingerScaleSpeed = 1f;
		putorialFingerScaleMoveSpeed = 1f;
		putorialFingerMinScale = 0.8f;
		// Idle bubbles breathe: their scale moves 0.1 per second between dialogWindowBaseScale and
		// dialogWindowMaximumScale (0.95 and 1.05), so one half swing lasts about a second.
		bubbleScaleSpeed = 0.1f;
		// A tapped bubble pulses to 1.2 of its real size, down to 0.8 and back to 1.0, at 1.4 real
		// sizes per second, which takes about 0.14 s, 0.29 s and 0.14 s. The same 1.4 also sets
		// how far the black overlay oversizes the screen, so changing it changes both.
		bubblesSuperAnimationSpeed = 1.4f;
		bubblesSuperAnimationMaximum = 1.2f;
		bubblesSuperAnimationMinimum = 0.8f;
		// These two scales are shared by the turtle and crab speech windows and by the idle
		// bubbles. The windows pop from 0.95 to 1.05 and settle at 1.0, and the bubbles breathe
		// between the two values.
		dialogWindowBaseScale = 0.95f;
		dialogWindowMaximumScale = 1.05f;
		// Half the camera height plus a 100 unit margin; for example, a camera height of 960 gives
		// 580. cameraHeight is an inspector value, which Unity has already applied by the time
		// Start runs.
		bubbleDestroyLine = cameraHeight / 2f + 100f;
		// Half the screen height plus 300; for example, a 960 unit screen gives 780.
		fishDestroyLineY = screenHeight / 2f + 300f;
		// After every spawn Update waits a Random.Range between each min and max. That makes a new
		// fish every 3 to 6 s and a new bubble every 1 to 3 s, counted in fixed-step time.
		minGenerationTime = 3f;
		maxGenerationTime = 6f;
		minBubbleGenerationTime = 1f;
		maxBubbleGenerationTime = 3f;
		minFishScale = 0.6f;
		maxFishScale = 1f;
		minFishSpeed = 30f;
		maxFishSpeed = 60f;
		minFishYSpeed = 5f;
		maxFishYSpeed = 15f;
		// aCrabDY (200) is read as a horizontal offset in three places: the crab's intro target
		// measured from the left edge, the super shop close button's x, and the x of the VIP
		// booster window's close button. aSealDY (100) is the turtle's intro inset from the right
		// edge.
		aCrabDY = 200f;
		aSealDY = 100f;
		helpMTime = 1f;
		// One life refills every 1800 s (30 min) while fewer than 5 are held. The refill countdown
		// runs on real Time.deltaTime, not on the fixed step.
		livesTime = 1800f;
		// Every 60 s of real time, Update calls MyNDK.SendTracker when not in the editor and then
		// restarts this countdown from analTime.
		analTime = 60f;
		analTimer = analTime;
		// The first 60 s threshold for the periodic MyNDK report. Each time realDBTimer passes it,
		// Update adds another jellyFishY, so reports come at 60, 120, 180 s and so on of real
		// time, without drifting.
		currentDBTimer = jellyFishY;
		// When the chest timer reaches zero, the chest label first runs its slide-in and only then
		// its wiggle loop.
		chestShowIsAnimating = true;
		// Text the chest label shows at exactly 0:00 in place of a time.
		chestLText = "Open!";
		// The squash-and-stretch pulse shared by the VIP, rubies and shop buttons starts on its
		// growing half.
		saleTimerIsUp = true;

		// Saved values.
		EncryptedPlayerPrefs.keys = new string[5];
		// All five entries are assigned before the first EncryptedPlayerPrefs read further down in
		// this method, so those reads see the complete array.
		EncryptedPlayerPrefs.keys[0] = "KEY_PLACEHOLDER_0";
		EncryptedPlayerPrefs.keys[1] = "KEY_PLACEHOLDER_1";
		EncryptedPlayerPrefs.keys[2] = "KEY_PLACEHOLDER_2";
		EncryptedPlayerPrefs.keys[3] = "KEY_PLACEHOLDER_3";
		EncryptedPlayerPrefs.keys[4] = "KEY_PLACEHOLDER_4";
		// The default of 1 means a first install plays the intro. Update stores 0 under this same
		// key when the intro's 10 s timeline ends, so the intro plays once.
		isFCutScene = PlayerPrefs.GetInt("SFCutSceneZYC", 1) == 1;
		// The chest label belongs to the screen after the intro; the intro tears the labels down.
		chestHeartsMode = !isFCutScene;
		// Stays -1 until a player id has been stored. The value goes into the periodic MyNDK
		// report as it is.
		playerID = PlayerPrefs.GetInt("PlayerIDZZC", -1);
		pIDChanges = PlayerPrefs.GetInt("PIDChangesZYC", 0);
		levelsId = PlayerPrefs.GetInt("LevelsIdZZC", 0);
		ggID = PlayerPrefs.GetInt("GGIDZZC", 0);
		firstDate = PlayerPrefs.GetString("FirstDateZYC", string.Empty);
		retention = PlayerPrefs.GetString("RetentionZYC", string.Empty);
		// Counters such as lives, rubies, gold, money and suns are held as EncodeIntVariable
		// strings. Each default is the encoding of the starting number, so a fresh install starts
		// with 5 lives and 0 of everything else.
		lives = PlayerPrefs.GetString("LivesSZZC", EncodeIntVariable(5));
		// fLives is the plain copy that the lives display and the refill check read every frame.
		// Any change to lives must refresh it, as the refill step does.
		fLives = DecodeIntVariable(lives);
		rubies = PlayerPrefs.GetString("RubiesSZZC", EncodeIntVariable(0));
		gold = PlayerPrefs.GetString("GoldSZZC", EncodeIntVariable(0));
		money = PlayerPrefs.GetString("MoneySZZC", EncodeIntVariable(0));
		suns = PlayerPrefs.GetString("SunsSZZC", EncodeIntVariable(0));
		// fSuns drives the suns bar: at 15 or more the bar switches to the white frame, tints
		// green and pulses.
		fSuns = DecodeIntVariable(suns);
		// Defaults to level 1. The farm button blinks and leads to the farm only from level 6 on,
		// and the chest scene is given openedLevel + 1 as its home level.
		openedLevel = PlayerPrefs.GetInt("OpenedLevelZYC", 1);
		gameSessions = PlayerPrefs.GetInt("GameSessionsZYC", 0);
		// Seconds until the chest opens. Update lowers it by the fixed step and clamps it at 0; at
		// 0 the chest label slides in and becomes tappable.
		chTimer = PlayerPrefs.GetFloat("ChTimerZYC", 0f);
		// Seconds left on the VIP sale. The sale grant sets it to 86400 (24 h) when no sale is
		// running, and its expiry in Update removes the VIP label and the sale sprites.
		saleTimer = PlayerPrefs.GetFloat("SaleTimerZYC", 0f);
		// lvl4CutScene blocks the next bubble and the rubies button, and it lets the chest label
		// be tapped under the overlay. Together with isFirstChest equal to 1, it also aims the
		// tutorial finger at the chest label.
		lvl4CutScene = PlayerPrefs.GetInt("Lvl4CutSceneZYC", 0) == 1;
		isFirstChest = PlayerPrefs.GetInt("IsFirstChestZYC", 0);
		// farmTimer only ever grows. farmPushTimer counts down only from level 6 on, and once it
		// is at or below 0 the farm button starts flipping frames every second.
		farmTimer = PlayerPrefs.GetFloat("FarmTimerZYC", 0f);
		farmPushTimer = PlayerPrefs.GetFloat("FarmPushTimerZYC", 0f);
		// Delay before the super shop drops in. While it is above 0, taps on the VIP sprite are
		// ignored.
		superShopStartTimer = PlayerPrefs.GetFloat("SuperShopStartTimerZYC", 0f);
		// These three timers come from EncryptedPlayerPrefs. infiniteLivesTimer and livesTimer
		// then count down in real seconds, while gtTimer counts down by the fixed step.
		infiniteLivesTimer = EncryptedPlayerPrefs.GetFloat("InfiniteLivesTimerZYC", 0f);
		livesTimer = EncryptedPlayerPrefs.GetFloat("LivesTimerZYC", 0f);
		gtTimer = EncryptedPlayerPrefs.GetFloat("GTTimerZYC", 0f);
		// Booster counters, encoded the same way as lives. The gift grants in Update decode, add
		// 1, re-encode and write back under these exact keys, so a key renamed here must be
		// renamed there too. The super moves key has its own spelling, and its write in Update
		// matches it.
		movesButtonCounter = EncryptedPlayerPrefs.GetString("MovesButtonCounterSZYC", EncodeIntVariable(0));
		paintButtonCounter = EncryptedPlayerPrefs.GetString("PaintButtonCounterSZYC", EncodeIntVariable(0));
		colorButtonCounter = EncryptedPlayerPrefs.GetString("ColorButtonCounterSZYC", EncodeIntVariable(0));
		spawnButtonCounter = EncryptedPlayerPrefs.GetString("SpawnButtonCounterSZYC", EncodeIntVariable(0));
		shuffleButtonCounter = EncryptedPlayerPrefs.GetString("ShuffleButtonCounterSZYC", EncodeIntVariable(0));
		superMovesButtonCounter = EncryptedPlayerPrefs.GetString("SuperMovesButtonCounterZYC", EncodeIntVariable(0));
		// Twenty-four per-hour values read from HoursTimers0ZYC up to HoursTimers23ZYC. The report
		// truncates each one to int and sends all 24 in index order.
		hoursTimers = new float[24];
		for (int i = 0; i < 24; i++)
		{
			hoursTimers[i] = PlayerPrefs.GetFloat("HoursTimers" + i + "ZYC", 0f);
		}
		// One star count per level, keyed StarsOnLevelZYC0 up to StarsOnLevelZYC199 when
		// maximumLevels is 200. Here the index follows the suffix, whereas the hour keys put it
		// before the suffix.
		starsOnLevel = new int[maximumLevels];
		for (int i = 0; i < maximumLevels; i++)
		{
			starsOnLevel[i] = PlayerPrefs.GetInt("StarsOnLevelZYC" + i, 0);
		}
		// A hundred ints that the report joins into "1:v; 2:v; ... 100:v; ", numbering from 1.
		// They hold 0 unless set somewhere else.
		strangeInts = new int[100];
		prevQuaters = new int[4];

		// Bubbles and fish: five slots, three animation keys, one animation each.
		bubbles = new OTSprite[5];
		// Parallel per-slot arrays indexed 0 to 4. Every bubble and fish loop in Update runs to 5,
		// so these lengths and that count must change together.
		bubblesPositions = new Vector2[5];
		bubblesSizes = new Vector2[5];
		bubbleScale = new float[5];
		bubbleScaleUp = new bool[5];
		bubbleSpeed = new float[5];
		bubblesSuperAnimation = new bool[5];
		bubblesSuperAnimationIn = new int[5];
		fishes = new OTSprite[5];
		fishesPositions = new Vector2[5];
		fishesSizes = new Vector2[5];
		fishesAlphas = new float[5];
		fishesAccelerationTimer = new float[5];
		// Each Jagged(5) gives a [slot][animation] table with room for one animation. Update
		// indexes the second level by fishes[i].currentAnimation, so that value must stay 0.
		animX = Jagged(5); animY = Jagged(5); animVX = Jagged(5); animVY = Jagged(5); animRealScale = Jagged(5);
		animDX = Jagged(5); animDY = Jagged(5); animScaleX = Jagged(5); animScaleY = Jagged(5);
		// Keyframe tables laid out as [key][slot][animation], with three keys. Update interpolates
		// between key n and key n + 1, so a fish's animation clock must never pass its last key
		// time, or the key search reads a fourth key that does not exist.
		timers = new float[][][] { Jagged(5), Jagged(5), Jagged(5) };
		dXS = new float[][][] { Jagged(5), Jagged(5), Jagged(5) };
		dYS = new float[][][] { Jagged(5), Jagged(5), Jagged(5) };
		scaleXS = new float[][][] { Jagged(5), Jagged(5), Jagged(5) };
		scaleYS = new float[][][] { Jagged(5), Jagged(5), Jagged(5) };
		angleS = new float[][][] { Jagged(5), Jagged(5), Jagged(5) };

		// Full-screen sprites that Update drives: the black overlay, the fade and the loading label.
		blackFade = CreateHiddenSprite("blackFade", -900);
		// Oversized by 1.4 (bubblesSuperAnimationSpeed) on both axes so the overlay covers the
		// screen while the panels zoom; for example, a visible width of 640 with padTouchKoeff 1
		// gives 896. The overlay fade-out later shrinks it to 10 by 10, and the next fade-in
		// restores this size.
		blackFade.size = new Vector2(ConvertVisibleScreenWidth() * bubblesSuperAnimationSpeed / padTouchKoeff, cameraHeight * bubblesSuperAnimationSpeed);
		// A second full-screen sprite on the same frame carries the scene-leaving fade. Update
		// sets its depth back to -999 on every frame of that fade.
		fadeSprite = CreateHiddenSprite("blackFade", -999);
		fadeSprite.size = blackFade.size;
		// The loading label. Update always switches its renderer and the sprite component on or
		// off together, so both start off here.
		lLabel = CreateHiddenSprite("loadingLabel", -1000);
		lLabel.enabled = false;
		// The background is not hidden and is destroyed only in the last frame before the next
		// scene loads.
		backgroundSprite = OT.CreateObject(OTObjectType.Sprite).GetComponent<OTSprite>();
		backgroundSprite._spriteContainer = SharkTextures;
		backgroundSprite.frameName = "background";
		backgroundSprite.size = new Vector2(ConvertVisibleScreenWidth() / padTouchKoeff, cameraHeight);
		backgroundSprite.depth = 100;

		// Update multiplies every scaled font size by this factor, together with padTouchKoeff and
		// the current panel scale.
		fontSizeMultiplier = FontSizeMultiplier();
		// Update reads bubbles[k] and fishes[i] from its very first frame and destroys all five of
		// each on leaving, so these calls must fill every slot before then.
		CreateBubbles();
		CreateFishes();
		PreGenerateFishes();
		CreateMapTimer();
		CreateRubiesLabel();
		CreateNextButtons();
		CreatePutorial();
		CreateHelpTurtle();
		// Copied after the Create calls, so the base sizes hold whatever dialogWindowSizeX and
		// dialogWindowSizeY contain at this point.
		dialogWindowBaseSizeX = dialogWindowSizeX;
		dialogWindowBaseSizeY = dialogWindowSizeY;
		dialogWindow1BaseSizeX = dialogWindowSizeX;
		dialogWindow1BaseSizeY = dialogWindowSizeY;
		if (isFCutScene)
		{
			// The intro starts with a fade to black; Update then runs its 10 s timeline.
			fadeSprite.size = new Vector2(ConvertVisibleScreenWidth() * 1.4f / padTouchKoeff, cameraHeight + 80f);
			fadeSprite.gameObject.GetComponent<Renderer>().enabled = true;
			// At nextFadingSpeed 2 the screen is black after 0.5 s. The intro branch of the fade
			// then parks the helpers off-screen, starts fCutSceneTimer and turns the fade around.
			isFading = true;
			isFadingIn = true;
		}
	}

	/// <summary>
	/// Builds count inner arrays of length one each, which is the [slot][animation] shape the fish
	/// tables use; Jagged(5) yields five single-entry float arrays, all zero.
	/// </summary>
	float[][] Jagged(int count)
	{
		float[][] array = new float[count][];
		for (int i = 0; i < count; i++)
		{
			array[i] = new float[1];
		}
		return array;
	}

	/// <summary>
	/// A centred sprite, hidden and transparent until Update fades it in.
	/// </summary>
	OTSprite CreateHiddenSprite(string frame, int depth)
	{
		OTSprite sprite = OT.CreateObject(OTObjectType.Sprite).GetComponent<OTSprite>();
		sprite._spriteContainer = SharkTextures;
		sprite.frameName = frame;
		sprite.alpha = 0f;
		sprite.depth = depth;
		sprite.position = new Vector2(0f, 0f);
		// Layer 8 is also given to the super shop sprites, and it is set again on the overlay when
		// the super shop opens.
		sprite.gameObject.layer = 8;
		// The sprite is hidden twice, with alpha 0 and a disabled renderer. Callers enable the
		// renderer when a fade starts, and Update then raises the alpha from 0.
		sprite.gameObject.GetComponent<Renderer>().enabled = false;
		return sprite;
	}

	/// <summary>
	/// Runs one frame. While allStopped is false, it steps every timer and animation and routes
	/// input; once the scene-leaving fade has torn the menu down and set allStopped, it only fades
	/// in the loading label and then loads the next scene. Many input handlers return as soon as
	/// they act, which skips every later block for that frame, so the order of the blocks decides
	/// which panel gets a tap first.
	/// </summary>
	private void Update()
	{
		if (!allStopped)
		{
			// frameTime ends up as the fixed step 1/targetFrameRate, which is 1/60 s at 60 fps.
			// Animations, panel fades and most countdowns advance by it, while the lives timers,
			// the tracker and report clocks and sChestTimer use real Time.deltaTime.
			float frameTime = Time.deltaTime;
			frameTime = 1f / (float)Application.targetFrameRate;
			// Infinite lives count down in real seconds and are clamped at 0, so the display's
			// greater-than-zero checks see them as over.
			if (infiniteLivesTimer > 0f)
			{
				infiniteLivesTimer -= Time.deltaTime;
				if (infiniteLivesTimer <= 0f)
				{
					infiniteLivesTimer = 0f;
				}
			}
			// Refill: when livesTimer crosses 0, one life is added, and the countdown restarts at
			// 1800 s only if fewer than 5 lives are held. For example, with 3 lives an expiry
			// gives 4 and a fresh 1800 s, and the next expiry gives 5 and stops the timer at 0.
			// Any overshoot below 0 is dropped, and each expiry adds exactly one life.
			if (livesTimer > 0f)
			{
				livesTimer -= Time.deltaTime;
				if (livesTimer <= 0f)
				{
					lives = EncodeIntVariable(DecodeIntVariable(lives) + 1);
					fLives = DecodeIntVariable(lives);
					if (fLives < 5)
					{
						livesTimer = livesTime;
					}
					else
					{
						livesTimer = 0f;
					}
				}
			}
			// mapTimerTextsList holds the timer text at index 0 and the lives count at index 1, so
			// both entries must exist before either is written.
			if (mapTimerTextsList.Count > 1)
			{
				if (infiniteLivesTimer > 0f)
				{
					// The lives count is blanked while infinite lives run, because the
					// infinite-lives time is shown instead.
					mapTimerTextsList[1].GetComponent<GUIText>().text = string.Empty;
					// Splits the seconds into h:mm:ss, with rubies1 (10) as the two-digit padding
					// threshold; hours are never padded. For example, 3725 s is 1 h, 2 min and 5
					// s, shown as 1:02:05.
					int totalSeconds = Mathf.RoundToInt(infiniteLivesTimer);
					int hours = totalSeconds / 3600;
					int minutes = (totalSeconds - hours * 3600) / 60;
					int seconds = (totalSeconds - hours * 3600) % 60;
					mapTimerTextsList[0].GetComponent<GUIText>().text = hours + ":";
					if (minutes < rubies1)
					{
						GUIText timerText = mapTimerTextsList[0].GetComponent<GUIText>();
						timerText.text = timerText.text + "0" + minutes + ":";
					}
					else
					{
						GUIText timerText = mapTimerTextsList[0].GetComponent<GUIText>();
						timerText.text = timerText.text + minutes + ":";
					}
					if (seconds < rubies1)
					{
						GUIText timerText = mapTimerTextsList[0].GetComponent<GUIText>();
						timerText.text = timerText.text + "0" + seconds;
					}
					else
					{
						GUIText timerText = mapTimerTextsList[0].GetComponent<GUIText>();
						timerText.text += seconds;
					}
				}
				else
				{
					int currentLives = fLives;
					float currentLivesTimer = livesTimer;
					// With no lives left, the count reads "+".
					if (currentLives == 0)
					{
						mapTimerTextsList[1].GetComponent<GUIText>().text = "+";
					}
					else
					{
						mapTimerTextsList[1].GetComponent<GUIText>().text = string.Empty + currentLives;
					}
					// When the refill timer is at 0, the text changes only when exactly 5 lives
					// are held, to Full or its Russian form. The font-size and position steps
					// further down test for these two strings.
					if (currentLivesTimer <= 0f)
					{
						if (currentLives == 5)
						{
							if (isEnglish)
							{
								mapTimerTextsList[0].GetComponent<GUIText>().text = "Full";
							}
							else
							{
								mapTimerTextsList[0].GetComponent<GUIText>().text = "Все";
							}
						}
					}
					else
					{
						// Minutes are not padded here: 1799 s reads 29:59 and 65 s reads 1:05.
						int timerSeconds = Mathf.RoundToInt(currentLivesTimer);
						if (timerSeconds % 60 < rubies1)
						{
							mapTimerTextsList[0].GetComponent<GUIText>().text = timerSeconds / 60 + ":0" + timerSeconds % 60;
						}
						else
						{
							mapTimerTextsList[0].GetComponent<GUIText>().text = timerSeconds / 60 + ":" + timerSeconds % 60;
						}
					}
				}
			}
			// A tap outside an open panel closes it, but only while no panel animation is running.
			// The booster window takes priority over the help panel, which takes priority over the
			// rubies shop, and only the winning panel's sprites are tested. A closing tap returns,
			// so nothing later in the frame sees it.
			if (!pinkIsAnimating && (secondBoostersShopSpritesList.Count > 0 || helpSpritesList.Count > 0 || shopSpritesList.Count > 0) && useMouse)
			{
				if (Input.GetMouseButtonDown(0))
				{
					float touchX = TouchToWidth(Input.mousePosition.x);
					float touchY = TouchToHeight(Input.mousePosition.y);
					bool isInside = false;
					if (secondBoostersShopSpritesList.Count > 0)
					{
						for (int i = 0; i < secondBoostersShopSpritesList.Count; i++)
						{
							// The hit test used throughout Update: a point counts as inside when
							// it lies strictly within half the sprite's size of its centre on both
							// axes, so a tap exactly on an edge misses.
							if (touchX < secondBoostersShopSpritesList[i].position.x + secondBoostersShopSpritesList[i].size.x / 2f && touchX > secondBoostersShopSpritesList[i].position.x - secondBoostersShopSpritesList[i].size.x / 2f && touchY < secondBoostersShopSpritesList[i].position.y + secondBoostersShopSpritesList[i].size.y / 2f && touchY > secondBoostersShopSpritesList[i].position.y - secondBoostersShopSpritesList[i].size.y / 2f)
							{
								isInside = true;
							}
						}
						if (!isInside)
						{
							// Fading the overlay out and starting disappear type 6 means that,
							// once the panel animation ends, the booster window is removed and, in
							// gift state, its item is granted.
							isBlackFading = true;
							isBlackFadingIn = false;
							StartPinkDisappearing(6);
							return;
						}
					}
					else if (helpSpritesList.Count > 0)
					{
						for (int j = 0; j < helpSpritesList.Count; j++)
						{
							if (touchX < helpSpritesList[j].position.x + helpSpritesList[j].size.x / 2f && touchX > helpSpritesList[j].position.x - helpSpritesList[j].size.x / 2f && touchY < helpSpritesList[j].position.y + helpSpritesList[j].size.y / 2f && touchY > helpSpritesList[j].position.y - helpSpritesList[j].size.y / 2f)
							{
								isInside = true;
							}
						}
						// Outside taps do not close the help panel until helpMTimer has run out,
						// and closing it leaves the overlay alone.
						if (!isInside && helpMTimer <= 0f)
						{
							StartPinkDisappearing(1);
							return;
						}
					}
					else
					{
						for (int k = 0; k < shopSpritesList.Count; k++)
						{
							if (touchX < shopSpritesList[k].position.x + shopSpritesList[k].size.x / 2f && touchX > shopSpritesList[k].position.x - shopSpritesList[k].size.x / 2f && touchY < shopSpritesList[k].position.y + shopSpritesList[k].size.y / 2f && touchY > shopSpritesList[k].position.y - shopSpritesList[k].size.y / 2f)
							{
								isInside = true;
							}
						}
						if (!isInside)
						{
							isBlackFading = true;
							isBlackFadingIn = false;
							StartPinkDisappearing(5);
							return;
						}
					}
				}
			}
			else if (!pinkIsAnimating && (secondBoostersShopSpritesList.Count > 0 || helpSpritesList.Count > 0 || shopSpritesList.Count > 0) && !useMouse)
			{
				// Only touches in the Began phase count, so a finger held down acts once. The
				// first closing touch returns, and any later touches in the same frame are not
				// checked.
				int touchCount = Input.touchCount;
				for (int l = 0; l < touchCount; l++)
				{
					Touch touch = Input.GetTouch(l);
					if (touch.phase == TouchPhase.Began)
					{
						float touchX = 0f;
						float touchY = 0f;
						touchX = TouchToWidth(touch.position.x);
						touchY = TouchToHeight(touch.position.y);
						bool isInside = false;
						if (secondBoostersShopSpritesList.Count > 0)
						{
							for (int m = 0; m < secondBoostersShopSpritesList.Count; m++)
							{
								if (touchX < secondBoostersShopSpritesList[m].position.x + secondBoostersShopSpritesList[m].size.x / 2f && touchX > secondBoostersShopSpritesList[m].position.x - secondBoostersShopSpritesList[m].size.x / 2f && touchY < secondBoostersShopSpritesList[m].position.y + secondBoostersShopSpritesList[m].size.y / 2f && touchY > secondBoostersShopSpritesList[m].position.y - secondBoostersShopSpritesList[m].size.y / 2f)
								{
									isInside = true;
								}
							}
							if (!isInside)
							{
								isBlackFading = true;
								isBlackFadingIn = false;
								StartPinkDisappearing(6);
								return;
							}
						}
						else if (helpSpritesList.Count > 0)
						{
							for (int n = 0; n < helpSpritesList.Count; n++)
							{
								if (touchX < helpSpritesList[n].position.x + helpSpritesList[n].size.x / 2f && touchX > helpSpritesList[n].position.x - helpSpritesList[n].size.x / 2f && touchY < helpSpritesList[n].position.y + helpSpritesList[n].size.y / 2f && touchY > helpSpritesList[n].position.y - helpSpritesList[n].size.y / 2f)
								{
									isInside = true;
								}
							}
							if (!isInside && helpMTimer <= 0f)
							{
								StartPinkDisappearing(1);
								return;
							}
						}
						else
						{
							for (int index = 0; index < shopSpritesList.Count; index++)
							{
								if (touchX < shopSpritesList[index].position.x + shopSpritesList[index].size.x / 2f && touchX > shopSpritesList[index].position.x - shopSpritesList[index].size.x / 2f && touchY < shopSpritesList[index].position.y + shopSpritesList[index].size.y / 2f && touchY > shopSpritesList[index].position.y - shopSpritesList[index].size.y / 2f)
								{
									isInside = true;
								}
							}
							if (!isInside)
							{
								isBlackFading = true;
								isBlackFadingIn = false;
								StartPinkDisappearing(5);
								return;
							}
						}
					}
				}
			}
			// Every frame, the open panel takes the shared pink scale and alpha, applied to its
			// real sizes and base font sizes, so nothing compounds between frames. For example, a
			// base font size of 40 at scale 0.8 with padTouchKoeff 1 and multiplier 1 becomes
			// fontSize 32.
			if (secondBoostersShopSpritesList.Count > 0 || helpSpritesList.Count > 0 || shopSpritesList.Count > 0)
			{
				if (secondBoostersShopSpritesList.Count > 0)
				{
					for (int i = 0; i < secondBoostersShopSpritesList.Count; i++)
					{
						secondBoostersShopSpritesList[i].alpha = pinkAnimationCurrentAlpha;
						secondBoostersShopSpritesList[i].size = new Vector2(secondBoostersShopSpritesList[i].realSizeX * pinkAnimationCurrentScale, secondBoostersShopSpritesList[i].realSizeY * pinkAnimationCurrentScale);
					}
					for (int i = 0; i < secondBoostersShopTextsList.Count; i++)
					{
						secondBoostersShopTextsList[i].GetComponent<GUIText>().color = new Color(secondBoostersShopTextsList[i].GetComponent<GUIText>().color.r, secondBoostersShopTextsList[i].GetComponent<GUIText>().color.g, secondBoostersShopTextsList[i].GetComponent<GUIText>().color.b, pinkAnimationCurrentAlpha);
						secondBoostersShopTextsList[i].GetComponent<GUIText>().fontSize = (int)((float)secondBoostersShopTextsSizesList[i] * pinkAnimationCurrentScale * padTouchKoeff * fontSizeMultiplier);
					}
				}
				else if (helpSpritesList.Count > 0)
				{
					for (int i = 0; i < helpSpritesList.Count; i++)
					{
						helpSpritesList[i].alpha = pinkAnimationCurrentAlpha;
						helpSpritesList[i].size = new Vector2(helpSpritesList[i].realSizeX * pinkAnimationCurrentScale, helpSpritesList[i].realSizeY * pinkAnimationCurrentScale);
					}
					for (int i = 0; i < helpTextsList.Count; i++)
					{
						helpTextsList[i].GetComponent<GUIText>().color = new Color(helpTextsList[i].GetComponent<GUIText>().color.r, helpTextsList[i].GetComponent<GUIText>().color.g, helpTextsList[i].GetComponent<GUIText>().color.b, pinkAnimationCurrentAlpha);
						helpTextsList[i].GetComponent<GUIText>().fontSize = (int)((float)helpTextsSizesList[i] * pinkAnimationCurrentScale * padTouchKoeff * fontSizeMultiplier);
					}
				}
				else
				{
					for (int i = 0; i < shopSpritesList.Count; i++)
					{
						shopSpritesList[i].alpha = pinkAnimationCurrentAlpha;
						shopSpritesList[i].size = new Vector2(shopSpritesList[i].realSizeX * pinkAnimationCurrentScale, shopSpritesList[i].realSizeY * pinkAnimationCurrentScale);
					}
					for (int i = 0; i < shopTextsList.Count; i++)
					{
						shopTextsList[i].GetComponent<GUIText>().color = new Color(shopTextsList[i].GetComponent<GUIText>().color.r, shopTextsList[i].GetComponent<GUIText>().color.g, shopTextsList[i].GetComponent<GUIText>().color.b, pinkAnimationCurrentAlpha);
						shopTextsList[i].GetComponent<GUIText>().fontSize = (int)((float)shopTextsSizesList[i] * pinkAnimationCurrentScale * padTouchKoeff * fontSizeMultiplier);
					}
				}
			}
			// The farm button blink starts only once farmPushTimer has run out. Below level 6 the
			// change timer is set to 1 and never counts down, so the button keeps its frame; from
			// level 6 it flips between its two frames every second.
			if (farmPushTimer <= 0f && farmButtonChangeTimer <= 0f)
			{
				farmButtonChangeTimer = 1f;
			}
			if (farmButtonChangeTimer > 0f && openedLevel >= 6)
			{
				farmButtonChangeTimer -= frameTime;
				if (farmButtonChangeTimer <= 0f)
				{
					if (farmSprite != null)
					{
						if (farmSprite.frameName == "farmPushButton")
						{
							farmSprite.frameName = "farmButton";
						}
						else
						{
							farmSprite.frameName = "farmPushButton";
						}
					}
					farmButtonChangeTimer = 1f;
				}
			}
			// The turtle enters like a two-step spring: step 0 slides left to 10 units past
			// helpTurtlePosX, step 1 comes back to it, and then the speech window pops.
			if (helpTurtle != null && dialogWindow != null)
			{
				if (helpTurtleIsAnimating)
				{
					if (helpTurtleTimer > 0f)
					{
						helpTurtleTimer -= frameTime;
					}
					else if (helpTurtleCurrentStep == 0)
					{
						// From 100 or more units to the right of the target it moves at 900 per
						// second. Closer in it slows to 900 × (0.3 + 0.7 × distance / 100),
						// reusing pinkAnimationDisappearMinimumScale as the 0.7; for example, 50
						// away gives 585.
						if (helpTurtle.position.x >= helpTurtlePosX)
						{
							if (helpTurtle.position.x - helpTurtlePosX >= 100f)
							{
								helpTurtleCurrentSpeed = 900f;
							}
							else
							{
								helpTurtleCurrentSpeed = 900f * (0.3f + pinkAnimationDisappearMinimumScale * (helpTurtle.position.x - helpTurtlePosX) / 100f);
							}
						}
						else
						{
							// Once past the target, it brakes toward the overshoot point at 270 ×
							// (x − (target − 10)) / 10, floored at 50 so it always arrives. For
							// example, 5 units before the overshoot point the speed is 135.
							helpTurtleCurrentSpeed = 270f * (helpTurtle.position.x - (helpTurtlePosX - 10f)) / 10f;
						}
						if (helpTurtleCurrentSpeed <= 50f)
						{
							helpTurtleCurrentSpeed = 50f;
						}
						helpTurtle.position = new Vector2(helpTurtle.position.x - helpTurtleCurrentSpeed * frameTime, helpTurtle.position.y);
						if (helpTurtle.position.x <= helpTurtlePosX - 10f)
						{
							helpTurtleCurrentStep = 1;
							helpTurtle.position = new Vector2(helpTurtlePosX - 10f, helpTurtle.position.y);
						}
					}
					else
					{
						// On the way back, the same formula grows from the floor of 50 at the
						// overshoot point to 270 at the target.
						helpTurtleCurrentSpeed = 270f * (helpTurtle.position.x - (helpTurtlePosX - 10f)) / 10f;
						if (helpTurtleCurrentSpeed <= 50f)
						{
							helpTurtleCurrentSpeed = 50f;
						}
						helpTurtle.position = new Vector2(helpTurtle.position.x + helpTurtleCurrentSpeed * frameTime, helpTurtle.position.y);
						if (helpTurtle.position.x >= helpTurtlePosX)
						{
							helpTurtleCurrentStep = 0;
							helpTurtle.position = new Vector2(helpTurtlePosX, helpTurtle.position.y);
							helpTurtleIsAnimating = false;
							// The window starts at 0.95 of its size, so the pop below grows it to
							// 1.05 and settles it at 1.0. Sound 3 plays only when sound3Timer is
							// at or below 0, and the timer is then set to 0.1.
							dialogWindow.size = new Vector2(dialogWindowSizeX * dialogWindowBaseScale, dialogWindowSizeY * dialogWindowBaseScale);
							dialogWindow.gameObject.GetComponent<Renderer>().enabled = true;
							if (sound3Timer <= 0f)
							{
								PlaySound(3);
								sound3Timer = 0.1f;
							}
							dialogWindowIsAnimating = true;
							dialogWindowIsUp = true;
							testText.GetComponent<GUIText>().enabled = true;
						}
					}
				}
				// The window follows the turtle by a fixed offset every frame, even when neither
				// is animating, so parking the turtle off-screen also hides the window.
				dialogWindow.position = new Vector2(helpTurtle.position.x + dialogWindowDX, helpTurtle.position.y + dialogWindowDY);
			}
			// Pop: the size changes by twice the base size per second, up to 1.05 of base and then
			// back down to 1.0. Starting from 0.95, each half takes 0.05 s, about three frames at
			// 60 fps, and the clamps remove any overshoot.
			if (dialogWindowIsAnimating && dialogWindow != null)
			{
				if (dialogWindowIsUp)
				{
					dialogWindow.size = new Vector2(dialogWindow.size.x + dialogWindowSizeX * 2f * frameTime, dialogWindow.size.y + dialogWindowSizeY * 2f * frameTime);
					if (dialogWindow.size.x >= dialogWindowSizeX * dialogWindowMaximumScale)
					{
						dialogWindowIsUp = false;
						dialogWindow.size = new Vector2(dialogWindowSizeX * dialogWindowMaximumScale, dialogWindowSizeY * dialogWindowMaximumScale);
					}
				}
				else
				{
					dialogWindow.size = new Vector2(dialogWindow.size.x - dialogWindowSizeX * 2f * frameTime, dialogWindow.size.y - dialogWindowSizeY * 2f * frameTime);
					if (dialogWindow.size.x <= dialogWindowSizeX)
					{
						dialogWindowIsAnimating = false;
						dialogWindow.size = new Vector2(dialogWindowSizeX, dialogWindowSizeY);
					}
				}
			}
			farmTimer += frameTime;
			if (farmPushTimer > 0f && openedLevel >= 6)
			{
				farmPushTimer -= frameTime;
			}
			// The chest countdown is clamped at 0 because the label logic treats exactly 0 as
			// open.
			chTimer = Math.Max(chTimer - frameTime, 0f);
			// Sale expiry removes the VIP label, closes an open VIP booster window without
			// granting anything, and strips the sale-only sprite at index 5 and the texts at 5 and
			// 6 from the booster window. Text 6 goes before text 5 so that index 5 still names the
			// right object, and the font-size list is trimmed in step.
			if (saleTimer > 0f)
			{
				saleTimer -= frameTime;
				if (saleTimer <= 0f)
				{
					saleTimer = 0f;
					RemoveVipLabel();
					if (currentShoppingBooster == 6)
					{
						StartPinkDisappearing(7);
						isBlackFading = true;
						isBlackFadingIn = false;
					}
					if (secondBoostersShopSpritesList.Count > 5)
					{
						UnityEngine.Object.Destroy(secondBoostersShopSpritesList[5].gameObject);
						secondBoostersShopSpritesList.RemoveAt(5);
					}
					if (secondBoostersShopTextsList.Count > 6)
					{
						UnityEngine.Object.Destroy(secondBoostersShopTextsList[6]);
						secondBoostersShopTextsList.RemoveAt(6);
						secondBoostersShopTextsSizesList.RemoveAt(6);
						UnityEngine.Object.Destroy(secondBoostersShopTextsList[5]);
						secondBoostersShopTextsList.RemoveAt(5);
						secondBoostersShopTextsSizesList.RemoveAt(5);
					}
				}
			}
			// saleTimerDeltaSize swings between 0 and 0.05 at 0.05 per second, one second each
			// way. A running panel animation resets it to 0 and growing, so the pulsing buttons
			// sit at their true size while panels zoom.
			if (saleTimerIsUp)
			{
				saleTimerDeltaSize += frameTime * 0.05f;
				if (saleTimerDeltaSize >= 0.05f)
				{
					saleTimerIsUp = !saleTimerIsUp;
				}
			}
			else
			{
				saleTimerDeltaSize -= frameTime * 0.05f;
				if (saleTimerDeltaSize <= 0f)
				{
					saleTimerIsUp = !saleTimerIsUp;
				}
			}
			if (pinkIsAnimating)
			{
				saleTimerDeltaSize = 0f;
				saleTimerIsUp = true;
			}
			if (vipSprite != null)
			{
				// Squash and stretch: the width grows by the delta while the height shrinks by it.
				// For example, at 0.05 a 100 by 80 sprite becomes 105 by 76.
				vipSprite.size = new Vector2(vipSprite.realSizeX + saleTimerDeltaSize * vipSprite.realSizeX, vipSprite.realSizeY - saleTimerDeltaSize * vipSprite.realSizeY);
			}
			if (rubiesSprite != null)
			{
				rubiesSprite.size = new Vector2(rubiesSprite.realSizeX + saleTimerDeltaSize * rubiesSprite.realSizeX, rubiesSprite.realSizeY - saleTimerDeltaSize * rubiesSprite.realSizeY);
			}
			// In the VIP booster window the buy button pulses too, but only once the panel has
			// stopped moving.
			if (!pinkIsAnimating && currentShoppingBooster == 6 && secondBoostersShopSpritesList.Count > 1)
			{
				secondBoostersShopSpritesList[1].size = new Vector2(secondBoostersShopSpritesList[1].realSizeX + saleTimerDeltaSize * secondBoostersShopSpritesList[1].realSizeX, secondBoostersShopSpritesList[1].realSizeY - saleTimerDeltaSize * secondBoostersShopSpritesList[1].realSizeY);
			}
			if (rateUsTimer > 0f)
			{
				rateUsTimer -= frameTime;
				if (rateUsTimer <= 0f)
				{
					rateUsTimer = 0f;
				}
			}
			// Every jellyFishY (60) s of fixed-step time, MyNDK.GetNoCheatTimer is called.
			// Subtracting the period rather than resetting to 0 keeps the remainder, so the period
			// does not drift.
			noCheatTimerTimer += frameTime;
			if (noCheatTimerTimer >= jellyFishY)
			{
				noCheatTimerTimer -= jellyFishY;
				MyNDK.GetNoCheatTimer();
			}
			// A single delayed call to the same function once noCheatDelayTimer runs out, with the
			// timer left at 0.
			if (noCheatDelayTimer > 0f)
			{
				noCheatDelayTimer -= frameTime;
				if (noCheatDelayTimer <= 0f)
				{
					noCheatDelayTimer = 0f;
					MyNDK.GetNoCheatTimer();
				}
			}
			// A tap on the visible VIP sprite opens the booster window as a gift for booster 6,
			// the sale. It works only when the scene fade and the overlay are both clear and the
			// super shop delay is over.
			if (fadeAlpha <= 0f && blackFade.alpha <= 0f && superShopStartTimer <= 0f && useMouse && Input.GetMouseButtonDown(0) && (vipSprite != null) && vipSprite.gameObject.GetComponent<Renderer>().enabled && TouchToWidth(Input.mousePosition.x) < vipSprite.position.x + vipSprite.size.x / 2f && TouchToWidth(Input.mousePosition.x) > vipSprite.position.x - vipSprite.size.x / 2f && TouchToHeight(Input.mousePosition.y) < vipSprite.position.y + vipSprite.size.y / 2f && TouchToHeight(Input.mousePosition.y) > vipSprite.position.y - vipSprite.size.y / 2f)
			{
				isGiftState = true;
				currentShoppingBooster = 6;
				CreateBoostersShopLabel(1);
			}
			else if (fadeAlpha <= 0f && blackFade.alpha <= 0f && superShopStartTimer <= 0f && !useMouse)
			{
				int touchCount = Input.touchCount;
				for (int i = 0; i < touchCount; i++)
				{
					Touch touch = Input.GetTouch(i);
					if (touch.phase == TouchPhase.Began)
					{
						float touchX = 0f;
						float touchY = 0f;
						touchX = TouchToWidth(touch.position.x);
						touchY = TouchToHeight(touch.position.y);
						if (vipSprite != null && vipSprite.gameObject.GetComponent<Renderer>().enabled && touchX < vipSprite.position.x + vipSprite.size.x / 2f && touchX > vipSprite.position.x - vipSprite.size.x / 2f && touchY < vipSprite.position.y + vipSprite.size.y / 2f && touchY > vipSprite.position.y - vipSprite.size.y / 2f)
						{
							isGiftState = true;
							currentShoppingBooster = 6;
							CreateBoostersShopLabel(1);
						}
					}
				}
			}
			// When the delay ends, the overlay fades in and two sprites are built 650 units above
			// their resting place: index 0 is the label and index 1 the close button. Later code
			// addresses them by these indexes.
			if (superShopStartTimer > 0f)
			{
				superShopStartTimer -= frameTime;
				if (superShopStartTimer <= 0f)
				{
					blackFade.size = new Vector2(ConvertVisibleScreenWidth() * bubblesSuperAnimationSpeed / padTouchKoeff, cameraHeight * bubblesSuperAnimationSpeed);
					blackFade.gameObject.GetComponent<Renderer>().enabled = true;
					isBlackFading = true;
					isBlackFadingIn = true;
					blackFade.depth = -900;
					blackFade.gameObject.layer = 8;
					superShopDY = 650f;
					OTSprite shopLabel = OT.CreateObject(OTObjectType.Sprite).GetComponent<OTSprite>();
					shopLabel._spriteContainer = SharkTextures;
					shopLabel.frameName = "startShopLabelEng";
					shopLabel.depth = -950;
					shopLabel.position = new Vector2(0f, superShopDY);
					shopLabel.gameObject.layer = 8;
					superShopSpritesList.Add(shopLabel);
					OTSprite closeButton = OT.CreateObject(OTObjectType.Sprite).GetComponent<OTSprite>();
					closeButton._spriteContainer = SharkTextures;
					closeButton.frameName = "shopButtonClose";
					closeButton.depth = -951;
					closeButton.position = new Vector2(aCrabDY, 150f + superShopDY);
					closeButton.gameObject.layer = 8;
					superShopSpritesList.Add(closeButton);
				}
			}
			// Both sprites slide down at 1200 per second, so 650 units take about 0.54 s, and the
			// position is clamped at 0.
			if (superShopDY > 0f && superShopSpritesList.Count > 1)
			{
				superShopDY -= frameTime * 1200f;
				if (superShopDY < 0f)
				{
					superShopDY = 0f;
				}
				superShopSpritesList[0].position = new Vector2(0f, superShopDY);
				superShopSpritesList[1].position = new Vector2(aCrabDY, 150f + superShopDY);
			}
			// Taps count only once the sprites have landed. The close button is tested before the
			// label it may overlap; closing destroys both sprites back to front and fades the
			// overlay out. Tapping the label does the same and then opens the rubies shop.
			if (superShopSpritesList.Count > 1 && superShopDY <= 0f && useMouse && Input.GetMouseButtonDown(0))
			{
				float touchX = TouchToWidth(Input.mousePosition.x);
				float touchY = TouchToHeight(Input.mousePosition.y);
				if (touchX < superShopSpritesList[1].position.x + superShopSpritesList[1].size.x / 2f && touchX > superShopSpritesList[1].position.x - superShopSpritesList[1].size.x / 2f && touchY < superShopSpritesList[1].position.y + superShopSpritesList[1].size.y / 2f && touchY > superShopSpritesList[1].position.y - superShopSpritesList[1].size.y / 2f)
				{
					for (int i = superShopSpritesList.Count - 1; i >= 0; i--)
					{
						UnityEngine.Object.Destroy(superShopSpritesList[i].gameObject);
					}
					superShopSpritesList.Clear();
					isBlackFading = true;
					isBlackFadingIn = false;
					return;
				}
				if (touchX < superShopSpritesList[0].position.x + superShopSpritesList[0].size.x / 2f && touchX > superShopSpritesList[0].position.x - superShopSpritesList[0].size.x / 2f && touchY < superShopSpritesList[0].position.y + superShopSpritesList[0].size.y / 2f && touchY > superShopSpritesList[0].position.y - superShopSpritesList[0].size.y / 2f)
				{
					for (int i = superShopSpritesList.Count - 1; i >= 0; i--)
					{
						UnityEngine.Object.Destroy(superShopSpritesList[i].gameObject);
					}
					superShopSpritesList.Clear();
					isBlackFading = true;
					isBlackFadingIn = false;
					// The shop is built at once from the current isOnline. The coroutine then
					// reports connectivity, and if the result differs from what the shop was built
					// with, the shop is rebuilt with createShopAtZero set only for that rebuild.
					CreateRubiesShop();
					StartCoroutine(checkInternetConnection(delegate(bool isConnected)
					{
						if (isConnected)
						{
							bool wasOnline = isOnline;
							isOnline = true;
							if (shopSpritesList.Count > 0 && !wasOnline)
							{
								createShopAtZero = true;
								RemoveRubiesShop();
								CreateRubiesShop();
								createShopAtZero = false;
							}
						}
						else
						{
							bool wasOnline = isOnline;
							isOnline = false;
							if (shopSpritesList.Count > 0 && wasOnline)
							{
								createShopAtZero = true;
								RemoveRubiesShop();
								CreateRubiesShop();
								createShopAtZero = false;
							}
						}
					}));
					return;
				}
			}
			else if (superShopSpritesList.Count > 1 && superShopDY <= 0f && !useMouse)
			{
				int touchCount = Input.touchCount;
				for (int i = 0; i < touchCount; i++)
				{
					Touch touch = Input.GetTouch(i);
					if (touch.phase == TouchPhase.Began)
					{
						float touchX = 0f;
						float touchY = 0f;
						touchX = TouchToWidth(touch.position.x);
						touchY = TouchToHeight(touch.position.y);
						if (touchX < superShopSpritesList[1].position.x + superShopSpritesList[1].size.x / 2f && touchX > superShopSpritesList[1].position.x - superShopSpritesList[1].size.x / 2f && touchY < superShopSpritesList[1].position.y + superShopSpritesList[1].size.y / 2f && touchY > superShopSpritesList[1].position.y - superShopSpritesList[1].size.y / 2f)
						{
							for (int j = superShopSpritesList.Count - 1; j >= 0; j--)
							{
								UnityEngine.Object.Destroy(superShopSpritesList[j].gameObject);
							}
							superShopSpritesList.Clear();
							isBlackFading = true;
							isBlackFadingIn = false;
							return;
						}
						if (touchX < superShopSpritesList[0].position.x + superShopSpritesList[0].size.x / 2f && touchX > superShopSpritesList[0].position.x - superShopSpritesList[0].size.x / 2f && touchY < superShopSpritesList[0].position.y + superShopSpritesList[0].size.y / 2f && touchY > superShopSpritesList[0].position.y - superShopSpritesList[0].size.y / 2f)
						{
							for (int j = superShopSpritesList.Count - 1; j >= 0; j--)
							{
								UnityEngine.Object.Destroy(superShopSpritesList[j].gameObject);
							}
							superShopSpritesList.Clear();
							isBlackFading = true;
							isBlackFadingIn = false;
							CreateRubiesShop();
							StartCoroutine(checkInternetConnection(delegate(bool isConnected)
							{
								if (isConnected)
								{
									bool wasOnline = isOnline;
									isOnline = true;
									if (shopSpritesList.Count > 0 && !wasOnline)
									{
										createShopAtZero = true;
										RemoveRubiesShop();
										CreateRubiesShop();
										createShopAtZero = false;
									}
								}
								else
								{
									bool wasOnline = isOnline;
									isOnline = false;
									if (shopSpritesList.Count > 0 && wasOnline)
									{
										createShopAtZero = true;
										RemoveRubiesShop();
										CreateRubiesShop();
										createShopAtZero = false;
									}
								}
							}));
							return;
						}
					}
				}
			}
			// The VIP label shows saleTimer as mm:ss. Hours are split off but not shown, so 3725 s
			// reads 02:05.
			if (vipTextsList.Count > 0)
			{
				int totalSeconds = Mathf.RoundToInt(saleTimer);
				int hours = totalSeconds / 3600;
				int minutes = (totalSeconds - hours * 3600) / 60;
				int seconds = (totalSeconds - hours * 3600) % 60;
				string timeText = string.Empty;
				if (minutes < rubies1)
				{
					timeText = timeText + "0" + minutes + ":";
				}
				else
				{
					timeText = timeText + minutes + ":";
				}
				if (seconds < rubies1)
				{
					timeText = timeText + "0" + seconds;
				}
				else
				{
					timeText = timeText + seconds;
				}
				vipTextsList[0].GetComponent<GUIText>().text = timeText;
			}
			// Keeps the turtle's speech text over its window every frame. Type 0 uses a separate
			// offset for one two-line message in either language.
			if (dialogWindow != null && testText != null)
			{
				switch (dialogWindowType)
				{
				case 0:
					if (testText.GetComponent<GUIText>().text == "Nice job!\nHere we go!" || testText.GetComponent<GUIText>().text == "Отличное начало!\nДавай продолжать!")
					{
						testText.GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(dialogWindow.position.x - 2f), HeightToScreen(dialogWindow.position.y + 8f), -200f);
					}
					else
					{
						testText.GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(dialogWindow.position.x - 6f), HeightToScreen(dialogWindow.position.y), -200f);
					}
					break;
				case 1:
					testText.GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(dialogWindow.position.x - 10f), HeightToScreen(dialogWindow.position.y), -200f);
					break;
				case 2:
					testText.GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(dialogWindow.position.x - 10f), HeightToScreen(dialogWindow.position.y), -200f);
					break;
				}
			}
			// The chest countdown reads m:ss, and at exactly 0 it shows chestLText. For example,
			// at 600 s the seconds are 0, which is under 10, but the minutes are 10, not 0, so the
			// label reads 10:00.
			if (chestHeartsMode && fadeAlpha <= 0f)
			{
				if (chLabelTextsList.Count > 0)
				{
					int totalSeconds = Mathf.RoundToInt(chTimer);
					int minutes = totalSeconds / 60;
					int seconds = totalSeconds % 60;
					if (seconds >= rubies1)
					{
						chLabelTextsList[0].GetComponent<GUIText>().text = minutes + ":" + seconds;
					}
					else if (minutes == 0 && seconds == 0)
					{
						chLabelTextsList[0].GetComponent<GUIText>().text = chestLText;
					}
					else
					{
						chLabelTextsList[0].GetComponent<GUIText>().text = minutes + ":0" + seconds;
					}
				}
				// At 0 the label first slides right at 200 per second until its left edge is 10
				// units inside the screen's left edge. It then waits 0.75 s before the wiggle
				// starts.
				if (chTimer <= 0f)
				{
					if (chestShowIsAnimating)
					{
						chLabelSpritesList[0].position = new Vector2(chLabelSpritesList[0].position.x + frameTime * 200f, chLabelSpritesList[0].position.y);
						// The text sits 128 units right of the sprite's left edge and is moved
						// along with the sprite on every step.
						chLabelTextsList[0].GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(chLabelSpritesList[0].position.x + 128f - chLabelSpritesList[0].size.x / 2f), chLabelTextsList[0].GetComponent<GUIText>().transform.position.y, chLabelTextsList[0].GetComponent<GUIText>().transform.position.z);
						if (chLabelSpritesList[0].position.x > -visibleScreenWidth / (2f * padTouchKoeff) + 10f + chLabelSpritesList[0].size.x / 2f)
						{
							chLabelSpritesList[0].position = new Vector2(-visibleScreenWidth / (2f * padTouchKoeff) + 10f + chLabelSpritesList[0].size.x / 2f, cameraHeight / 2f - 264f);
							chLabelTextsList[0].GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(chLabelSpritesList[0].position.x + 128f - chLabelSpritesList[0].size.x / 2f), chLabelTextsList[0].GetComponent<GUIText>().transform.position.y, chLabelTextsList[0].GetComponent<GUIText>().transform.position.z);
							chestShowIsAnimating = false;
							chstLT = 0.75f;
							chLabelIsRight = true;
							chLabelCurrentDY = 0f;
							chstLTries = 0;
						}
					}
					else if (chstLT > 0f)
					{
						chstLT -= frameTime;
					}
					else if (chLabelIsRight)
					{
						// Wiggle: the label moves right at 80 per second until chLabelCurrentDY
						// reaches chLabelMaximumDY (20), about 0.25 s, and then moves back. After
						// two round trips it pauses for 0.5 s and starts again.
						chLabelCurrentDY += frameTime * 80f;
						if (chLabelCurrentDY >= chLabelMaximumDY)
						{
							chLabelIsRight = !chLabelIsRight;
						}
						if (chLabelSpritesList.Count > 0)
						{
							chLabelSpritesList[0].position = new Vector2(chLabelSpritesList[0].position.x + frameTime * 80f, chLabelSpritesList[0].position.y);
							chLabelTextsList[0].GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(chLabelSpritesList[0].position.x + 128f - chLabelSpritesList[0].size.x / 2f), chLabelTextsList[0].GetComponent<GUIText>().transform.position.y, chLabelTextsList[0].GetComponent<GUIText>().transform.position.z);
						}
					}
					else
					{
						chLabelCurrentDY -= frameTime * 80f;
						if (chLabelCurrentDY <= 0f)
						{
							chLabelIsRight = !chLabelIsRight;
							chstLTries++;
							if (chstLTries >= 2)
							{
								chstLT = 0.5f;
								chstLTries = 0;
							}
						}
						if (chLabelSpritesList.Count > 0)
						{
							chLabelSpritesList[0].position = new Vector2(chLabelSpritesList[0].position.x - frameTime * 80f, chLabelSpritesList[0].position.y);
							chLabelTextsList[0].GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(chLabelSpritesList[0].position.x + 128f - chLabelSpritesList[0].size.x / 2f), chLabelTextsList[0].GetComponent<GUIText>().transform.position.y, chLabelTextsList[0].GetComponent<GUIText>().transform.position.z);
						}
					}
				}
				// A chest tap needs the chest timer at 0, the overlay clear unless lvl4CutScene is
				// set, and no rubies shop open. It starts the scene-leaving fade with
				// goingForChest set, so the chest scene loads afterwards; a fade that is already
				// partway is restarted from clear.
				if (useMouse && Input.GetMouseButtonDown(0) && chTimer <= 0f && chLabelSpritesList.Count > 0 && (blackFade.alpha <= 0f || lvl4CutScene) && shopSpritesList.Count == 0 && TouchToWidth(Input.mousePosition.x) < chLabelSpritesList[0].position.x + chLabelSpritesList[0].size.x / 2f && TouchToWidth(Input.mousePosition.x) > chLabelSpritesList[0].position.x - chLabelSpritesList[0].size.x / 2f && TouchToHeight(Input.mousePosition.y) < chLabelSpritesList[0].position.y + chLabelSpritesList[0].size.y / 2f && TouchToHeight(Input.mousePosition.y) > chLabelSpritesList[0].position.y - chLabelSpritesList[0].size.y / 2f)
				{
					goingForChest = true;
					isFading = true;
					isFadingIn = true;
					fadeSprite.size = new Vector2(ConvertVisibleScreenWidth() * 1.4f / padTouchKoeff, cameraHeight + 80f);
					if (fadeAlpha != 0f)
					{
						fadeAlpha = 0f;
						fadeSprite.alpha = 0f;
					}
					fadeSprite.gameObject.GetComponent<Renderer>().enabled = true;
				}
				else
				{
					if (!useMouse)
					{
						int touchCount = Input.touchCount;
						for (int i = 0; i < touchCount; i++)
						{
							Touch touch = Input.GetTouch(i);
							if (touch.phase == TouchPhase.Began)
							{
								float touchX = 0f;
								float touchY = 0f;
								touchX = TouchToWidth(touch.position.x);
								touchY = TouchToHeight(touch.position.y);
								if (chTimer <= 0f && chLabelSpritesList.Count > 0 && (blackFade.alpha <= 0f || lvl4CutScene) && shopSpritesList.Count == 0 && touchX < chLabelSpritesList[0].position.x + chLabelSpritesList[0].size.x / 2f && touchX > chLabelSpritesList[0].position.x - chLabelSpritesList[0].size.x / 2f && touchY < chLabelSpritesList[0].position.y + chLabelSpritesList[0].size.y / 2f && touchY > chLabelSpritesList[0].position.y - chLabelSpritesList[0].size.y / 2f)
								{
									goingForChest = true;
									isFading = true;
									isFadingIn = true;
									fadeSprite.size = new Vector2(ConvertVisibleScreenWidth() * 1.4f / padTouchKoeff, cameraHeight + 80f);
									if (fadeAlpha != 0f)
									{
										fadeAlpha = 0f;
										fadeSprite.alpha = 0f;
									}
									fadeSprite.gameObject.GetComponent<Renderer>().enabled = true;
								}
							}
						}
					}
				}
			}
			// sChestTimer counts down in real seconds and is not clamped.
			if (sChestTimer > 0f)
			{
				sChestTimer -= Time.deltaTime;
			}
			// gtTimer stops at 0.01 rather than 0, so once it has counted down it stays at 0.01.
			if (gtTimer > 0.01f)
			{
				gtTimer -= frameTime;
				if (gtTimer <= 0.01f)
				{
					gtTimer = 0.01f;
				}
			}
			if (helpMTimer > 0f)
			{
				helpMTimer -= frameTime;
			}
			// The help panel layout is rebuilt every frame from fixed offsets times the pink
			// scale, so the panel zooms about the screen centre. Which sprite sits at which index
			// depends on currentHelpLabel, and labels 19 and 20 add extra sprites at indexes 3 to
			// 5.
			if (isHelpLabel)
			{
				if (helpSpritesList.Count > 0)
				{
					helpSpritesList[0].position = new Vector2(0f * pinkAnimationCurrentScale, (-130f + helpLabelDY4) * pinkAnimationCurrentScale);
					helpSpritesList[1].position = new Vector2(0f * pinkAnimationCurrentScale, 0f * pinkAnimationCurrentScale);
					// Labels 50 and 109 move sprite 2 to (290, 190), the top-right spot the
					// booster window also uses for its close button.
					if (currentHelpLabel == 50 || currentHelpLabel == 109)
					{
						helpSpritesList[2].position = new Vector2(290f * pinkAnimationCurrentScale, 190f * pinkAnimationCurrentScale);
					}
					else
					{
						helpSpritesList[2].position = new Vector2(0f * pinkAnimationCurrentScale, (84f + helpLabelDY2) * pinkAnimationCurrentScale);
					}
					if (currentHelpLabel == 19 || currentHelpLabel == 20)
					{
						if (currentHelpLabel == 19)
						{
							helpSpritesList[2].position = new Vector2(0f * pinkAnimationCurrentScale, (62f + helpLabelDY2) * pinkAnimationCurrentScale);
						}
						else
						{
							helpSpritesList[2].position = new Vector2(0f * pinkAnimationCurrentScale, (74f + helpLabelDY2) * pinkAnimationCurrentScale);
						}
					}
					if (currentHelpLabel == 20)
					{
						if (helpSpritesList.Count > 4)
						{
							// Placed in the top-right corner, inset by chLabelMaximumDY (20) and
							// by half the sprite's own size, and scaled with the panel.
							helpSpritesList[3].position = new Vector2((visibleScreenWidth / 2f - chLabelMaximumDY) * pinkAnimationCurrentScale - helpSpritesList[3].size.x / 2f, (cameraHeight / 2f - chLabelMaximumDY) * pinkAnimationCurrentScale - helpSpritesList[3].size.y / 2f);
							helpSpritesList[4].position = new Vector2(30f * pinkAnimationCurrentScale, -130f * pinkAnimationCurrentScale);
						}
					}
					else if (currentHelpLabel == 19 && helpSpritesList.Count > 3)
					{
						helpSpritesList[3].position = new Vector2((visibleScreenWidth / 2f - chLabelMaximumDY) * pinkAnimationCurrentScale - helpSpritesList[3].size.x / 2f, (cameraHeight / 2f - chLabelMaximumDY) * pinkAnimationCurrentScale - helpSpritesList[3].size.y / 2f);
					}
					if (currentHelpLabel == 19)
					{
						// Label 19 places sprite 4, and label 20 places sprite 5, with its left
						// edge on sprite 1's left edge and at the same height as sprite 3.
						helpSpritesList[4].position = new Vector2(helpSpritesList[1].position.x - helpSpritesList[1].size.x / 2f + helpSpritesList[4].size.x / 2f, (cameraHeight / 2f - chLabelMaximumDY) * pinkAnimationCurrentScale - helpSpritesList[3].size.y / 2f);
					}
					else if (currentHelpLabel == 20)
					{
						helpSpritesList[5].position = new Vector2(helpSpritesList[1].position.x - helpSpritesList[1].size.x / 2f + helpSpritesList[5].size.x / 2f, (cameraHeight / 2f - chLabelMaximumDY) * pinkAnimationCurrentScale - helpSpritesList[3].size.y / 2f);
					}
				}
				if (helpTextsList.Count > 0)
				{
					if (currentHelpLabel == 19)
					{
						helpTextsList[0].GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(0f * pinkAnimationCurrentScale), HeightToScreen(130f * pinkAnimationCurrentScale), -200f);
						helpTextsList[helpTextsList.Count - 1].GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(0f * pinkAnimationCurrentScale), HeightToScreen(172f * pinkAnimationCurrentScale), -200f);
					}
					else
					{
						helpTextsList[0].GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(0f * pinkAnimationCurrentScale), HeightToScreen((160f + helpLabelDY1) * pinkAnimationCurrentScale), -200f);
					}
					helpTextsList[1].GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(0f * pinkAnimationCurrentScale), HeightToScreen((-30f + helpLabelDY3) * pinkAnimationCurrentScale), -200f);
					if (currentHelpLabel == 20)
					{
						helpTextsList[2].GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(-30f * pinkAnimationCurrentScale), HeightToScreen(-144f * pinkAnimationCurrentScale), -200f);
					}
					else
					{
						helpTextsList[2].GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(0f * pinkAnimationCurrentScale), HeightToScreen((-134f + helpLabelDY4) * pinkAnimationCurrentScale), -200f);
					}
					if (currentHelpLabel == 20)
					{
						helpTextsList[3].GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(helpSpritesList[1].position.x - helpSpritesList[1].size.x / 2f + 128f * pinkAnimationCurrentScale), HeightToScreen((cameraHeight / 2f - 25f) * pinkAnimationCurrentScale - helpSpritesList[3].size.y / 2f), -200f);
					}
					else if (currentHelpLabel == 19)
					{
						helpTextsList[3].GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(helpSpritesList[1].position.x - helpSpritesList[1].size.x / 2f + 128f * pinkAnimationCurrentScale), HeightToScreen((cameraHeight / 2f - 25f) * pinkAnimationCurrentScale - helpSpritesList[3].size.y / 2f), -200f);
					}
				}
				// Taps inside the help panel count only once helpMTimer has run out. Sprite 3
				// closes the panel except on label 45; sprite 2 closes it when its frame is the
				// close button; sprite 0 moves label 19 on to 20 and label 2 on to 3, and
				// otherwise closes the panel. Any click while the panel has sprites ends the frame
				// here, so nothing under the panel reacts.
				if (useMouse && Input.GetMouseButtonDown(0))
				{
					float touchX = TouchToWidth(Input.mousePosition.x);
					float touchY = TouchToHeight(Input.mousePosition.y);
					if (helpSpritesList.Count > 0)
					{
						if (helpMTimer <= 0f)
						{
							if (helpSpritesList.Count > 3 && currentHelpLabel != 45 && touchX < helpSpritesList[3].position.x + helpSpritesList[3].size.x / 2f && touchX > helpSpritesList[3].position.x - helpSpritesList[3].size.x / 2f && touchY < helpSpritesList[3].position.y + helpSpritesList[3].size.y / 2f && touchY > helpSpritesList[3].position.y - helpSpritesList[3].size.y / 2f)
							{
								StartPinkDisappearing(1);
							}
							if (helpSpritesList.Count > 0)
							{
								if (!isFading && helpSpritesList.Count > 2 && helpSpritesList[2].frameName == "shopButtonClose" && touchX < helpSpritesList[2].position.x + helpSpritesList[2].size.x / 2f && touchX > helpSpritesList[2].position.x - helpSpritesList[2].size.x / 2f && touchY < helpSpritesList[2].position.y + helpSpritesList[2].size.y / 2f && touchY > helpSpritesList[2].position.y - helpSpritesList[2].size.y / 2f)
								{
									StartPinkDisappearing(1);
									return;
								}
								if (!isFading && touchX < helpSpritesList[0].position.x + helpSpritesList[0].size.x / 2f && touchX > helpSpritesList[0].position.x - helpSpritesList[0].size.x / 2f && touchY < helpSpritesList[0].position.y + helpSpritesList[0].size.y / 2f && touchY > helpSpritesList[0].position.y - helpSpritesList[0].size.y / 2f && isHelpLabel)
								{
									if (currentHelpLabel == 19)
									{
										StartPinkDisappearing(2);
									}
									else if (currentHelpLabel == 2)
									{
										StartPinkDisappearing(3);
									}
									else
									{
										StartPinkDisappearing(1);
									}
								}
							}
						}
						return;
					}
				}
				else if (!useMouse)
				{
					// The touch version of the mouse branch above: while the panel has sprites,
					// the first Began touch ends the frame.
					int touchCount = Input.touchCount;
					for (int i = 0; i < touchCount; i++)
					{
						Touch touch = Input.GetTouch(i);
						if (touch.phase == TouchPhase.Began)
						{
							float touchX = 0f;
							float touchY = 0f;
							touchX = TouchToWidth(touch.position.x);
							touchY = TouchToHeight(touch.position.y);
							if (helpSpritesList.Count > 0)
							{
								if (helpMTimer <= 0f)
								{
									if (helpSpritesList.Count > 3 && currentHelpLabel != 45 && touchX < helpSpritesList[3].position.x + helpSpritesList[3].size.x / 2f && touchX > helpSpritesList[3].position.x - helpSpritesList[3].size.x / 2f && touchY < helpSpritesList[3].position.y + helpSpritesList[3].size.y / 2f && touchY > helpSpritesList[3].position.y - helpSpritesList[3].size.y / 2f)
									{
										StartPinkDisappearing(1);
									}
									if (helpSpritesList.Count > 0)
									{
										if (!isFading && helpSpritesList.Count > 2 && helpSpritesList[2].frameName == "shopButtonClose" && touchX < helpSpritesList[2].position.x + helpSpritesList[2].size.x / 2f && touchX > helpSpritesList[2].position.x - helpSpritesList[2].size.x / 2f && touchY < helpSpritesList[2].position.y + helpSpritesList[2].size.y / 2f && touchY > helpSpritesList[2].position.y - helpSpritesList[2].size.y / 2f)
										{
											StartPinkDisappearing(1);
											return;
										}
										if (!isFading && touchX < helpSpritesList[0].position.x + helpSpritesList[0].size.x / 2f && touchX > helpSpritesList[0].position.x - helpSpritesList[0].size.x / 2f && touchY < helpSpritesList[0].position.y + helpSpritesList[0].size.y / 2f && touchY > helpSpritesList[0].position.y - helpSpritesList[0].size.y / 2f && isHelpLabel)
										{
											if (currentHelpLabel == 19)
											{
												StartPinkDisappearing(2);
											}
											else if (currentHelpLabel == 2)
											{
												StartPinkDisappearing(3);
											}
											else
											{
												StartPinkDisappearing(1);
											}
										}
									}
								}
								return;
							}
						}
					}
				}
			}
			// Booster window layout: index 0 is the close button (x 200 in the VIP window, 290
			// otherwise), 1 the main button, 2 and 3 the centre plates, 4 the rubies plate at the
			// top left of 3, and 5 the sale plate at its top right.
			if (currentBoosterWindow > 0)
			{
				if (secondBoostersShopSpritesList.Count > 0)
				{
					if (currentShoppingBooster == 6)
					{
						secondBoostersShopSpritesList[0].position = new Vector2(aCrabDY * pinkAnimationCurrentScale, 190f * pinkAnimationCurrentScale);
					}
					else
					{
						secondBoostersShopSpritesList[0].position = new Vector2(290f * pinkAnimationCurrentScale, 190f * pinkAnimationCurrentScale);
					}
					if (currentShoppingBooster == 6)
					{
						secondBoostersShopSpritesList[1].position = new Vector2(0f * pinkAnimationCurrentScale, -150f * pinkAnimationCurrentScale);
					}
					else
					{
						secondBoostersShopSpritesList[1].position = new Vector2(0f * pinkAnimationCurrentScale, -130f * pinkAnimationCurrentScale);
					}
					secondBoostersShopSpritesList[2].position = new Vector2(0f * pinkAnimationCurrentScale, 62f * pinkAnimationCurrentScale);
					secondBoostersShopSpritesList[3].position = new Vector2(0f * pinkAnimationCurrentScale, 0f * pinkAnimationCurrentScale);
					if (secondBoostersShopSpritesList.Count > 4)
					{
						secondBoostersShopSpritesList[4].position = new Vector2(secondBoostersShopSpritesList[3].position.x - secondBoostersShopSpritesList[3].size.x / 2f + secondBoostersShopSpritesList[4].size.x / 2f, (cameraHeight / 2f - chLabelMaximumDY) * pinkAnimationCurrentScale - secondBoostersShopSpritesList[0].size.y / 2f);
						if (secondBoostersShopSpritesList.Count > 5)
						{
							secondBoostersShopSpritesList[5].position = new Vector2(secondBoostersShopSpritesList[3].position.x + secondBoostersShopSpritesList[3].size.x / 2f - secondBoostersShopSpritesList[5].size.x / 2f, (cameraHeight / 2f - chLabelMaximumDY) * pinkAnimationCurrentScale - secondBoostersShopSpritesList[0].size.y / 2f);
						}
					}
				}
				if (secondBoostersShopTextsList.Count > 0)
				{
					// Text 3 holds the sale time in the VIP window and sits lower there; text 4
					// sits on the rubies plate, and texts 5 and 6 sit just above and below the
					// centre of sale plate 5.
					secondBoostersShopTextsList[0].GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(0f * pinkAnimationCurrentScale), HeightToScreen(160f * pinkAnimationCurrentScale), -200f);
					secondBoostersShopTextsList[1].GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(82f * pinkAnimationCurrentScale), HeightToScreen(30f * pinkAnimationCurrentScale), -200f);
					secondBoostersShopTextsList[2].GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(0f * pinkAnimationCurrentScale), HeightToScreen(-134f * pinkAnimationCurrentScale), -200f);
					if (currentShoppingBooster == 6)
					{
						secondBoostersShopTextsList[3].GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(0f * pinkAnimationCurrentScale), HeightToScreen(-96f * pinkAnimationCurrentScale), -200f);
						// The same mm:ss format as the VIP label, with hours dropped.
						int totalSeconds = Mathf.RoundToInt(saleTimer);
						int hours = totalSeconds / 3600;
						int minutes = (totalSeconds - hours * 3600) / 60;
						int seconds = (totalSeconds - hours * 3600) % 60;
						string timeText = string.Empty;
						if (minutes < rubies1)
						{
							timeText = timeText + "0" + minutes + ":";
						}
						else
						{
							timeText = timeText + minutes + ":";
						}
						if (seconds < rubies1)
						{
							timeText = timeText + "0" + seconds;
						}
						else
						{
							timeText = timeText + seconds;
						}
						secondBoostersShopTextsList[3].GetComponent<GUIText>().text = timeText;
					}
					else
					{
						secondBoostersShopTextsList[3].GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(0f * pinkAnimationCurrentScale), HeightToScreen(-38f * pinkAnimationCurrentScale), -200f);
					}
					if (secondBoostersShopTextsList.Count > 4)
					{
						secondBoostersShopTextsList[4].GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(secondBoostersShopSpritesList[3].position.x - secondBoostersShopSpritesList[3].size.x / 2f + 128f * pinkAnimationCurrentScale), HeightToScreen((cameraHeight / 2f - 24f) * pinkAnimationCurrentScale - secondBoostersShopSpritesList[0].size.y / 2f), -200f);
						if (secondBoostersShopTextsList.Count > 6)
						{
							secondBoostersShopTextsList[5].GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(secondBoostersShopSpritesList[5].position.x), HeightToScreen(secondBoostersShopSpritesList[5].position.y - 24f * pinkAnimationCurrentScale), -200f);
							secondBoostersShopTextsList[6].GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(secondBoostersShopSpritesList[5].position.x), HeightToScreen(secondBoostersShopSpritesList[5].position.y + 14f * pinkAnimationCurrentScale), -200f);
						}
					}
				}
				if (secondBoostersShopTextsList.Count > 3 && currentShoppingBooster == 6)
				{
					int totalSeconds = Mathf.RoundToInt(saleTimer);
					int hours = totalSeconds / 3600;
					int minutes = (totalSeconds - hours * 3600) / 60;
					int seconds = (totalSeconds - hours * 3600) % 60;
					string timeText = string.Empty;
					if (minutes < rubies1)
					{
						timeText = timeText + "0" + minutes + ":";
					}
					else
					{
						timeText = timeText + minutes + ":";
					}
					if (seconds < rubies1)
					{
						timeText = timeText + "0" + seconds;
					}
					else
					{
						timeText = timeText + seconds;
					}
					secondBoostersShopTextsList[3].GetComponent<GUIText>().text = timeText;
				}
				// The rubies count is decoded from its encoded string every frame for display.
				if (secondBoostersShopTextsList.Count > 4)
				{
					secondBoostersShopTextsList[4].GetComponent<GUIText>().text = string.Empty + DecodeIntVariable(rubies);
					if (secondBoostersShopTextsList.Count > 5)
					{
						int totalSeconds = Mathf.RoundToInt(saleTimer);
						int hours = totalSeconds / 3600;
						int minutes = (totalSeconds - hours * 3600) / 60;
						int seconds = (totalSeconds - hours * 3600) % 60;
						string timeText = string.Empty;
						if (minutes < rubies1)
						{
							timeText = timeText + "0" + minutes + ":";
						}
						else
						{
							timeText = timeText + minutes + ":";
						}
						if (seconds < rubies1)
						{
							timeText = timeText + "0" + seconds;
						}
						else
						{
							timeText = timeText + seconds;
						}
						secondBoostersShopTextsList[5].GetComponent<GUIText>().text = timeText;
					}
				}
				// Taps on the window count only once its animation has stopped. The close button
				// counts only while it is drawn and closes through type 6, which grants the item
				// in gift state. The main button closes through type 8 for ordinary boosters, or
				// in the VIP window sets lastItem and calls BuyProduct with rubies1, which is
				// product 10.
				if (useMouse)
				{
					if (Input.GetMouseButtonDown(0))
					{
						float touchX = TouchToWidth(Input.mousePosition.x);
						float touchY = TouchToHeight(Input.mousePosition.y);
						if (!pinkIsAnimating && secondBoostersShopSpritesList.Count > 0)
						{
							if (secondBoostersShopSpritesList[0].gameObject.GetComponent<Renderer>().enabled && touchX < secondBoostersShopSpritesList[0].position.x + secondBoostersShopSpritesList[0].size.x / 2f && touchX > secondBoostersShopSpritesList[0].position.x - secondBoostersShopSpritesList[0].size.x / 2f && touchY < secondBoostersShopSpritesList[0].position.y + secondBoostersShopSpritesList[0].size.y / 2f && touchY > secondBoostersShopSpritesList[0].position.y - secondBoostersShopSpritesList[0].size.y / 2f)
							{
								isBlackFading = true;
								isBlackFadingIn = false;
								StartPinkDisappearing(6);
								return;
							}
							if (touchX < secondBoostersShopSpritesList[1].position.x + secondBoostersShopSpritesList[1].size.x / 2f && touchX > secondBoostersShopSpritesList[1].position.x - secondBoostersShopSpritesList[1].size.x / 2f && touchY < secondBoostersShopSpritesList[1].position.y + secondBoostersShopSpritesList[1].size.y / 2f && touchY > secondBoostersShopSpritesList[1].position.y - secondBoostersShopSpritesList[1].size.y / 2f)
							{
								if (currentShoppingBooster != 6)
								{
									isBlackFading = true;
									isBlackFadingIn = false;
									StartPinkDisappearing(8);
								}
								else
								{
									lastItem = rubies1;
									BuyProduct(rubies1);
								}
								return;
							}
						}
					}
				}
				else
				{
					int touchCount = Input.touchCount;
					for (int i = 0; i < touchCount; i++)
					{
						Touch touch = Input.GetTouch(i);
						if (touch.phase == TouchPhase.Began)
						{
							float touchX = 0f;
							float touchY = 0f;
							touchX = TouchToWidth(touch.position.x);
							touchY = TouchToHeight(touch.position.y);
							if (!pinkIsAnimating && secondBoostersShopSpritesList.Count > 0)
							{
								if (secondBoostersShopSpritesList[0].gameObject.GetComponent<Renderer>().enabled && touchX < secondBoostersShopSpritesList[0].position.x + secondBoostersShopSpritesList[0].size.x / 2f && touchX > secondBoostersShopSpritesList[0].position.x - secondBoostersShopSpritesList[0].size.x / 2f && touchY < secondBoostersShopSpritesList[0].position.y + secondBoostersShopSpritesList[0].size.y / 2f && touchY > secondBoostersShopSpritesList[0].position.y - secondBoostersShopSpritesList[0].size.y / 2f)
								{
									isBlackFading = true;
									isBlackFadingIn = false;
									StartPinkDisappearing(6);
									return;
								}
								if (touchX < secondBoostersShopSpritesList[1].position.x + secondBoostersShopSpritesList[1].size.x / 2f && touchX > secondBoostersShopSpritesList[1].position.x - secondBoostersShopSpritesList[1].size.x / 2f && touchY < secondBoostersShopSpritesList[1].position.y + secondBoostersShopSpritesList[1].size.y / 2f && touchY > secondBoostersShopSpritesList[1].position.y - secondBoostersShopSpritesList[1].size.y / 2f)
								{
									if (currentShoppingBooster != 6)
									{
										isBlackFading = true;
										isBlackFadingIn = false;
										StartPinkDisappearing(8);
									}
									else
									{
										lastItem = rubies1;
										BuyProduct(rubies1);
									}
									return;
								}
							}
						}
					}
				}
			}
			// The finger's show delay counts down only while its dt is at or below 0, and when the
			// delay reaches 0 the finger is drawn.
			if (putorialFingerTimer > 0f && putorialFinger.Count > 0 && putorialFinger[0].dt <= 0f)
			{
				putorialFingerTimer -= frameTime;
				if (putorialFingerTimer <= 0f && putorialFinger.Count > 0)
				{
					putorialFinger[0].gameObject.GetComponent<Renderer>().enabled = true;
				}
			}
			// The tutorial finger keeps its state in the sprite's own fields. realZ 1 means
			// fading, with dt as a start delay and maxDt equal to 3 marking a fade-out; 0 means
			// resting; 2 pressing and 3 releasing, and 2 and 3 alternate. putorialCurrentStep goes
			// from 0 to 1 when the first fade-in ends, and step 1 starts the press loop.
			if (putorialFinger.Count > 0)
			{
				if (putorialCurrentStep == 0)
				{
					if (lvl4CutScene && isFirstChest == 1)
					{
						// Aims the finger at the chest label's resting spot, 40 units left of the
						// label's centre and 6 units below it, and draws it in front at depth
						// -995.
						PutorialFingerMove(putorialFinger[0].position.x, putorialFinger[0].position.y, -visibleScreenWidth / (2f * padTouchKoeff) - 40f + 10f + chLabelSpritesList[0].size.x / 2f, cameraHeight / 2f - 270f, 0.01f);
						putorialFinger[0].depth = -995;
					}
				}
				else if (putorialCurrentStep == 1)
				{
					putorialFinger[0].realZ = 2;
					putorialCurrentStep = 2;
				}
				if (putorialFinger[0].realZ == 1)
				{
					if (putorialFinger[0].dt > 0f)
					{
						putorialFinger[0].dt -= frameTime;
					}
					else if (putorialFinger[0].maxDt == 3f)
					{
						// Fade-out: once hidden, the finger resets to full size at 30 units left
						// and 8 below the end point, and maxDt is cleared so the next pass fades
						// it in.
						putorialFinger[0].alpha -= frameTime * tutorialAlphaSpeed;
						if (putorialFinger[0].alpha <= 0f)
						{
							putorialFinger[0].alpha = 0f;
							putorialFinger[0].maxDt = 0f;
							putorialFinger[0].position = new Vector2(putorialFingerEndX - 30f, putorialFingerEndY - 8f);
							putorialFinger[0].size = new Vector2(putorialFinger[0].realSizeX, putorialFinger[0].realSizeY);
						}
					}
					else if (putorialFingerTimer <= 0f)
					{
						putorialFinger[0].alpha += frameTime * tutorialAlphaSpeed;
						if (putorialFinger[0].alpha >= 1f)
						{
							putorialFinger[0].alpha = 1f;
							putorialFinger[0].realZ = 0;
							if (putorialCurrentStep == 0)
							{
								putorialCurrentStep = 1;
							}
						}
					}
				}
				else if (putorialFinger[0].realZ == 2)
				{
					putorialFinger[0].dt = 0f;
					// Press: the finger shrinks by its real size per second while drifting down
					// and right along the diagonal, and below 0.8 of its real size it switches to
					// release.
					putorialFinger[0].size = new Vector2(putorialFinger[0].size.x - putorialFingerScaleSpeed * putorialFinger[0].realSizeX * frameTime, putorialFinger[0].size.y - putorialFingerScaleSpeed * putorialFinger[0].realSizeY * frameTime);
					putorialFinger[0].position = new Vector2(putorialFinger[0].position.x + Mathf.Sqrt(2f) / 2f * putorialFingerScaleMoveSpeed * frameTime, putorialFinger[0].position.y - Mathf.Sqrt(2f) / 2f * putorialFingerScaleMoveSpeed * frameTime);
					if (putorialFinger[0].size.x < putorialFingerMinScale * putorialFinger[0].realSizeX)
					{
						putorialFinger[0].realZ = 3;
					}
				}
				else if (putorialFinger[0].realZ == 3)
				{
					putorialFinger[0].dt = 0f;
					// Release: the finger grows back and drifts up and left until it reaches full
					// size, then presses again.
					putorialFinger[0].size = new Vector2(putorialFinger[0].size.x + putorialFingerScaleSpeed * putorialFinger[0].realSizeX * frameTime, putorialFinger[0].size.y + putorialFingerScaleSpeed * putorialFinger[0].realSizeY * frameTime);
					putorialFinger[0].position = new Vector2(putorialFinger[0].position.x - Mathf.Sqrt(2f) / 2f * putorialFingerScaleMoveSpeed * frameTime, putorialFinger[0].position.y + Mathf.Sqrt(2f) / 2f * putorialFingerScaleMoveSpeed * frameTime);
					if (putorialFinger[0].size.x >= putorialFinger[0].realSizeX)
					{
						putorialFinger[0].size = new Vector2(putorialFinger[0].realSizeX, putorialFinger[0].realSizeY);
						putorialFinger[0].realZ = 2;
					}
				}
			}
			// With 15 or more suns, a suns tap leaves for the roulette through type 11; with fewer
			// it shows help label 109. The 15 matches the full-bar test further down.
			if (sunsSprite != null && sunsSprite.gameObject.GetComponent<Renderer>().enabled && fadeAlpha <= 0f && blackFade.alpha <= 0f && useMouse && Input.GetMouseButtonDown(0))
			{
				float touchX = TouchToWidth(Input.mousePosition.x);
				float touchY = TouchToHeight(Input.mousePosition.y);
				if (touchX < sunsSprite.position.x + sunsSprite.size.x / 2f && touchX > sunsSprite.position.x - sunsSprite.size.x / 2f && touchY < sunsSprite.position.y + sunsSprite.size.y / 2f && touchY > sunsSprite.position.y - sunsSprite.size.y / 2f)
				{
					if (DecodeIntVariable(suns) >= 15)
					{
						StartPinkDisappearing(11);
					}
					else
					{
						RemoveHelpLabel();
						CreateHelpLabel(109);
					}
					return;
				}
			}
			else if (sunsSprite != null && sunsSprite.gameObject.GetComponent<Renderer>().enabled && fadeAlpha <= 0f && blackFade.alpha <= 0f && !useMouse)
			{
				int touchCount = Input.touchCount;
				for (int i = 0; i < touchCount; i++)
				{
					Touch touch = Input.GetTouch(i);
					if (touch.phase == TouchPhase.Began)
					{
						float touchX = 0f;
						float touchY = 0f;
						touchX = TouchToWidth(touch.position.x);
						touchY = TouchToHeight(touch.position.y);
						if (touchX < sunsSprite.position.x + sunsSprite.size.x / 2f && touchX > sunsSprite.position.x - sunsSprite.size.x / 2f && touchY < sunsSprite.position.y + sunsSprite.size.y / 2f && touchY > sunsSprite.position.y - sunsSprite.size.y / 2f)
						{
							if (DecodeIntVariable(suns) >= 15)
							{
								StartPinkDisappearing(11);
							}
							else
							{
								RemoveHelpLabel();
								CreateHelpLabel(109);
							}
							return;
						}
					}
				}
			}
			// Below level 6 a farm tap shows help label 33 through type 4; from level 6 on it goes
			// to the farm through type 9.
			if (farmSprite != null && fadeAlpha <= 0f && blackFade.alpha <= 0f && useMouse && Input.GetMouseButtonDown(0))
			{
				float touchX = TouchToWidth(Input.mousePosition.x);
				float touchY = TouchToHeight(Input.mousePosition.y);
				if (touchX < farmSprite.position.x + farmSprite.size.x / 2f && touchX > farmSprite.position.x - farmSprite.size.x / 2f && touchY < farmSprite.position.y + farmSprite.size.y / 2f && touchY > farmSprite.position.y - farmSprite.size.y / 2f)
				{
					if (openedLevel < 6)
					{
						StartPinkDisappearing(4);
					}
					else
					{
						StartPinkDisappearing(9);
					}
					return;
				}
			}
			else if (farmSprite != null && fadeAlpha <= 0f && blackFade.alpha <= 0f && !useMouse)
			{
				int touchCount = Input.touchCount;
				for (int i = 0; i < touchCount; i++)
				{
					Touch touch = Input.GetTouch(i);
					if (touch.phase == TouchPhase.Began)
					{
						float touchX = 0f;
						float touchY = 0f;
						touchX = TouchToWidth(touch.position.x);
						touchY = TouchToHeight(touch.position.y);
						if (touchX < farmSprite.position.x + farmSprite.size.x / 2f && touchX > farmSprite.position.x - farmSprite.size.x / 2f && touchY < farmSprite.position.y + farmSprite.size.y / 2f && touchY > farmSprite.position.y - farmSprite.size.y / 2f)
						{
							if (openedLevel < 6)
							{
								StartPinkDisappearing(4);
							}
							else
							{
								StartPinkDisappearing(9);
							}
							return;
						}
					}
				}
			}
			// Scene fade. On the way in, fadeAlpha rises 2 per second, and outside the intro the
			// loading label follows at fadeAlpha − 0.5, so at 0.75 the label shows at 0.25. At
			// full black every menu sprite and text is destroyed and the panel animation is reset.
			if (isFading)
			{
				fadeSprite.depth = -999;
				if (isFadingIn)
				{
					fadeAlpha += nextFadingSpeed * frameTime;
					fadeSprite.alpha = fadeAlpha;
					if (!isFCutScene && lLabel != null)
					{
						if (fadeAlpha - 0.5f < 0f)
						{
							lLabel.alpha = 0f;
							lLabel.gameObject.GetComponent<Renderer>().enabled = false;
							lLabel.enabled = false;
						}
						else
						{
							lLabel.alpha = fadeAlpha - 0.5f;
							lLabel.gameObject.GetComponent<Renderer>().enabled = true;
							lLabel.enabled = true;
						}
					}
					if (fadeAlpha >= 1f)
					{
						if (sunsSprite != null)
						{
							UnityEngine.Object.Destroy(sunsSprite.gameObject);
						}
						if (sunsText != null)
						{
							UnityEngine.Object.Destroy(sunsText);
						}
						if (sunsBar != null)
						{
							UnityEngine.Object.Destroy(sunsBar.gameObject);
						}
						if (sunsBackBar != null)
						{
							UnityEngine.Object.Destroy(sunsBackBar.gameObject);
						}
						pinkAnimationDisappearType = 0;
						pinkIsAnimating = false;
						pinkIsAnimatingUp = false;
						pinkAnimationCurrentScale = 0f;
						pinkAnimationCurrentAlpha = 0f;
						pinkIsAppearing = false;
						// isFading stays true here, so the intro branch can fade back out and the
						// leaving branch keeps the screen black.
						isFading = true;
						if (mapTimerSprite != null)
						{
							UnityEngine.Object.Destroy(mapTimerSprite.gameObject);
						}
						if (rubiesSprite != null)
						{
							UnityEngine.Object.Destroy(rubiesSprite.gameObject);
						}
						if (blackFade != null)
						{
							UnityEngine.Object.Destroy(blackFade.gameObject);
						}
						if (glSprite != null)
						{
							UnityEngine.Object.Destroy(glSprite.gameObject);
						}
						if (nextButtonText != null)
						{
							UnityEngine.Object.Destroy(nextButtonText);
						}
						if (isHelpLabel)
						{
							RemoveHelpLabel();
						}
						helpMTimer = 0f;
						if (farmSprite != null)
						{
							UnityEngine.Object.Destroy(farmSprite.gameObject);
						}
						if (nextMenuBubble != null)
						{
							UnityEngine.Object.Destroy(nextMenuBubble.gameObject);
						}
						for (int i = superShopSpritesList.Count - 1; i >= 0; i--)
						{
							UnityEngine.Object.Destroy(superShopSpritesList[i].gameObject);
						}
						superShopSpritesList.Clear();
						for (int i = moneyList.Count - 1; i >= 0; i--)
						{
							UnityEngine.Object.Destroy(moneyList[i]);
						}
						moneyList.Clear();
						for (int i = shopTextsList.Count - 1; i >= 0; i--)
						{
							UnityEngine.Object.Destroy(shopTextsList[i]);
						}
						shopTextsList.Clear();
						shopTextsSizesList.Clear();
						RemoveGoldLabel();
						for (int i = mapTimerTextsList.Count - 1; i >= 0; i--)
						{
							UnityEngine.Object.Destroy(mapTimerTextsList[i]);
						}
						mapTimerTextsList.Clear();
						for (int i = chLabelTextsList.Count - 1; i >= 0; i--)
						{
							UnityEngine.Object.Destroy(chLabelTextsList[i]);
						}
						chLabelTextsList.Clear();
						for (int i = chLabelSpritesList.Count - 1; i >= 0; i--)
						{
							UnityEngine.Object.Destroy(chLabelSpritesList[i].gameObject);
						}
						chLabelSpritesList.Clear();
						for (int i = putorialFinger.Count - 1; i >= 0; i--)
						{
							UnityEngine.Object.Destroy(putorialFinger[i].gameObject);
						}
						putorialFinger.Clear();
						for (int i = shopSpritesList.Count - 1; i >= 0; i--)
						{
							UnityEngine.Object.Destroy(shopSpritesList[i].gameObject);
						}
						shopSpritesList.Clear();
						// Intro: the fade turns around, the helpers are parked off-screen, and
						// fCutSceneTimer starts the 10 s timeline.
						if (isFCutScene)
						{
							isFading = true;
							isFadingIn = false;
							helpTurtle.position = new Vector2(-9999f, 0f);
							dialogWindow.position = new Vector2(-9999f, 0f);
							fCutSceneTimer = 10f;
							sM.PlayRealSound(15, 1, 1f, true, false, false, false);
						}
						else
						{
							// Leaving: everything that is left is destroyed, and allStopped hands
							// all later frames to the loading branch.
							for (int i = testSprites.Count - 1; i >= 0; i--)
							{
								UnityEngine.Object.Destroy(testSprites[i].gameObject);
							}
							testSprites.Clear();
							if (helpTurtle != null)
							{
								UnityEngine.Object.Destroy(helpTurtle.gameObject);
							}
							if (dialogWindow != null)
							{
								UnityEngine.Object.Destroy(dialogWindow.gameObject);
							}
							for (int i = 0; i < 5; i++)
							{
								UnityEngine.Object.Destroy(fishes[i].gameObject);
							}
							for (int i = 0; i < 5; i++)
							{
								UnityEngine.Object.Destroy(bubbles[i].gameObject);
							}
							for (int i = backgroundsList.Count - 1; i >= 0; i--)
							{
								UnityEngine.Object.Destroy(backgroundsList[i]);
							}
							backgroundsList.Clear();
							if (mText != null)
							{
								UnityEngine.Object.Destroy(mText);
							}
							// The average fps over the scene decides the quality step. For
							// example, 3000 frames summing 150000 average 50, so mode 1 drops to 0
							// with a 30 fps target. The sums restart after each drop.
							if (userFPSValues / (float)userFPSTicks <= 55f && currentMode == 1)
							{
								currentMode = 0;
								Application.targetFrameRate = 30;
								userFPSTicks = 0;
								userFPSValues = 0f;
							}
							else if (userFPSValues / (float)userFPSTicks <= 25f && currentMode == 0)
							{
								currentMode = -1;
								userFPSTicks = 0;
								userFPSValues = 0f;
							}
							allStopped = true;
						}
					}
				}
				else
				{
					fadeAlpha -= nextFadingSpeed * frameTime;
					if (fadeAlpha <= 0f)
					{
						fadeAlpha = 0f;
						isFading = false;
					}
					fadeSprite.alpha = fadeAlpha;
				}
			}
			// Overlay fade: it fades in at 5 per second up to alpha 0.7
			// (pinkAnimationDisappearMinimumScale), about 0.14 s, and fades out at 5 per second,
			// after which it is hidden and shrunk to 10 by 10. A fade-in detects that shrink
			// because the width is below chLabelMaximumDY (20), and then restores the full size.
			if (isBlackFading)
			{
				if (isBlackFadingIn)
				{
					blackFade.alpha += 5f * frameTime;
					if (blackFade.size.x < chLabelMaximumDY)
					{
						blackFade.size = new Vector2(ConvertVisibleScreenWidth() * bubblesSuperAnimationSpeed / padTouchKoeff, cameraHeight * bubblesSuperAnimationSpeed);
					}
					if (blackFade.alpha >= pinkAnimationDisappearMinimumScale)
					{
						blackFade.alpha = pinkAnimationDisappearMinimumScale;
						isBlackFading = false;
					}
				}
				else
				{
					blackFade.alpha -= 5f * frameTime;
					if (blackFade.alpha <= 0f)
					{
						blackFade.alpha = 0f;
						isBlackFading = false;
						blackFade.gameObject.GetComponent<Renderer>().enabled = false;
						blackFade.size = new Vector2(10f, 10f);
					}
				}
			}
			// glSprite pulses its alpha between 0 and 1 at openGreenAlphaSpeed, and the sign of
			// its dt holds the direction.
			if (glSprite != null)
			{
				if (glSprite.dt > 0f)
				{
					glSprite.alpha += openGreenAlphaSpeed * frameTime;
					if (glSprite.alpha >= 1f)
					{
						glSprite.dt *= -1f;
					}
				}
				else
				{
					glSprite.alpha -= openGreenAlphaSpeed * frameTime;
					if (glSprite.alpha <= 0f)
					{
						glSprite.dt *= -1f;
					}
				}
			}
			// A tap on the rubies button opens the shop only while the scene fade is clear,
			// lvl4CutScene is not set and the shop is closed, and it runs the same connectivity
			// recheck as the super shop.
			if (rubiesSprite != null && fadeAlpha <= 0f && !lvl4CutScene)
			{
				if (useMouse)
				{
					if (Input.GetMouseButtonDown(0))
					{
						float touchX = TouchToWidth(Input.mousePosition.x);
						float touchY = TouchToHeight(Input.mousePosition.y);
						if (shopSpritesList.Count == 0 && touchX < rubiesSprite.position.x + rubiesSprite.size.x / 2f && touchX > rubiesSprite.position.x - rubiesSprite.size.x / 2f && touchY < rubiesSprite.position.y + rubiesSprite.size.y / 2f && touchY > rubiesSprite.position.y - rubiesSprite.size.y / 2f)
						{
							CreateRubiesShop();
							StartCoroutine(checkInternetConnection(delegate(bool isConnected)
							{
								if (isConnected)
								{
									bool wasOnline = isOnline;
									isOnline = true;
									if (shopSpritesList.Count > 0 && !wasOnline)
									{
										createShopAtZero = true;
										RemoveRubiesShop();
										CreateRubiesShop();
										createShopAtZero = false;
									}
								}
								else
								{
									bool wasOnline = isOnline;
									isOnline = false;
									if (shopSpritesList.Count > 0 && wasOnline)
									{
										createShopAtZero = true;
										RemoveRubiesShop();
										CreateRubiesShop();
										createShopAtZero = false;
									}
								}
							}));
							return;
						}
					}
				}
				else
				{
					int touchCount = Input.touchCount;
					for (int i = 0; i < touchCount; i++)
					{
						Touch touch = Input.GetTouch(i);
						if (touch.phase == TouchPhase.Began)
						{
							float touchX = 0f;
							float touchY = 0f;
							touchX = TouchToWidth(touch.position.x);
							touchY = TouchToHeight(touch.position.y);
							if (shopSpritesList.Count == 0 && touchX < rubiesSprite.position.x + rubiesSprite.size.x / 2f && touchX > rubiesSprite.position.x - rubiesSprite.size.x / 2f && touchY < rubiesSprite.position.y + rubiesSprite.size.y / 2f && touchY > rubiesSprite.position.y - rubiesSprite.size.y / 2f)
							{
								CreateRubiesShop();
								StartCoroutine(checkInternetConnection(delegate(bool isConnected)
								{
									if (isConnected)
									{
										bool wasOnline = isOnline;
										isOnline = true;
										if (shopSpritesList.Count > 0 && !wasOnline)
										{
											createShopAtZero = true;
											RemoveRubiesShop();
											CreateRubiesShop();
											createShopAtZero = false;
										}
									}
									else
									{
										bool wasOnline = isOnline;
										isOnline = false;
										if (shopSpritesList.Count > 0 && wasOnline)
										{
											createShopAtZero = true;
											RemoveRubiesShop();
											CreateRubiesShop();
											createShopAtZero = false;
										}
									}
								}));
								return;
							}
						}
					}
				}
			}
			// Rubies shop layout. In the online layout, sprite 0 is the close button at (300,
			// 210), and each of four rows has an item sprite, a buy button and two texts, its
			// amount and its price. When offline, a message text and the corner counters are shown
			// instead.
			if (shopSpritesList.Count > 0 && fadeAlpha <= 0f)
			{
				shopSpritesList[0].position = new Vector2(300f * pinkAnimationCurrentScale, 210f * pinkAnimationCurrentScale);
				if (isOnline && shopTextsList.Count > 5)
				{
					for (int i = 0; i < 4; i++)
					{
						// The item sprite sits at y 96 − 80i, using newOFishSizeX as the base, and
						// the buy button at y 89 − 85i, nudged 2 and 4 units up on the last two
						// rows. For example, row 2 puts the item at −64 and the button at −79.
						shopSpritesList[1 + i * 2].position = new Vector2(-200f * pinkAnimationCurrentScale, (newOFishSizeX - (float)i * 80f) * pinkAnimationCurrentScale);
						shopSpritesList[2 + i * 2].position = new Vector2(174f * pinkAnimationCurrentScale, (100f - (float)i * 80f - 10f - (float)i * 5f - 1f) * pinkAnimationCurrentScale);
						if (i == 2)
						{
							shopSpritesList[2 + i * 2].position = new Vector2(shopSpritesList[2 + i * 2].position.x, shopSpritesList[2 + i * 2].position.y + 2f);
						}
						if (i == 3)
						{
							shopSpritesList[2 + i * 2].position = new Vector2(shopSpritesList[2 + i * 2].position.x, shopSpritesList[2 + i * 2].position.y + 4f);
						}
						shopTextsList[i * 2].GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(-230f * pinkAnimationCurrentScale), HeightToScreen((82f - (float)i * 84f) * pinkAnimationCurrentScale), -200f);
						shopTextsList[1 + i * 2].GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(170f * pinkAnimationCurrentScale), HeightToScreen((86f - (float)i * 84f) * pinkAnimationCurrentScale), -200f);
					}
					shopTextsList[8].GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(0f), HeightToScreen(sharkX * pinkAnimationCurrentScale), -200f);
					shopSpritesList[9].position = new Vector2(0f, 0f);
					// Index rubies1 (10) is the rubies plate at the top left of sprite 9, and 11
					// is the sale plate at its top right; text 9 shows the rubies count.
					if (shopSpritesList.Count > rubies1)
					{
						shopSpritesList[rubies1].position = new Vector2(shopSpritesList[9].position.x - shopSpritesList[9].size.x / 2f + shopSpritesList[rubies1].size.x / 2f, (cameraHeight / 2f - chLabelMaximumDY) * pinkAnimationCurrentScale - shopSpritesList[0].size.y / 2f);
						shopTextsList[9].GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(shopSpritesList[9].position.x - shopSpritesList[9].size.x / 2f + 128f * pinkAnimationCurrentScale), HeightToScreen((cameraHeight / 2f - 24f) * pinkAnimationCurrentScale - shopSpritesList[0].size.y / 2f), -200f);
						if (shopSpritesList.Count > 11)
						{
							shopSpritesList[11].position = new Vector2(shopSpritesList[9].position.x + shopSpritesList[9].size.x / 2f - shopSpritesList[11].size.x / 2f, (cameraHeight / 2f - chLabelMaximumDY) * pinkAnimationCurrentScale - shopSpritesList[0].size.y / 2f);
							shopTextsList[rubies1].GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(shopSpritesList[11].position.x), HeightToScreen(shopSpritesList[11].position.y - 24f * pinkAnimationCurrentScale), -200f);
							shopTextsList[11].GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(shopSpritesList[11].position.x), HeightToScreen(shopSpritesList[11].position.y + 14f * pinkAnimationCurrentScale), -200f);
						}
					}
				}
				else if (!isOnline)
				{
					shopTextsList[0].GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(0f), HeightToScreen(0f * pinkAnimationCurrentScale), -200f);
					shopTextsList[1].GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(0f), HeightToScreen(sharkX * pinkAnimationCurrentScale), -200f);
					shopSpritesList[1].position = new Vector2(0f, 0f);
					if (shopSpritesList.Count > 2)
					{
						shopSpritesList[2].position = new Vector2(shopSpritesList[1].position.x - shopSpritesList[1].size.x / 2f + shopSpritesList[2].size.x / 2f, (cameraHeight / 2f - chLabelMaximumDY) * pinkAnimationCurrentScale - shopSpritesList[0].size.y / 2f);
						shopTextsList[2].GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(shopSpritesList[1].position.x - shopSpritesList[1].size.x / 2f + 128f * pinkAnimationCurrentScale), HeightToScreen((cameraHeight / 2f - 24f) * pinkAnimationCurrentScale - shopSpritesList[0].size.y / 2f), -200f);
						if (shopSpritesList.Count > 3)
						{
							shopSpritesList[3].position = new Vector2(shopSpritesList[1].position.x + shopSpritesList[1].size.x / 2f - shopSpritesList[3].size.x / 2f, (cameraHeight / 2f - chLabelMaximumDY) * pinkAnimationCurrentScale - shopSpritesList[0].size.y / 2f);
							shopTextsList[3].GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(shopSpritesList[3].position.x), HeightToScreen(shopSpritesList[3].position.y - 24f * pinkAnimationCurrentScale), -200f);
							shopTextsList[4].GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(shopSpritesList[3].position.x), HeightToScreen(shopSpritesList[3].position.y + 14f * pinkAnimationCurrentScale), -200f);
						}
					}
				}
				if (isOnline)
				{
					if (shopSpritesList.Count > rubies1)
					{
						shopTextsList[9].GetComponent<GUIText>().text = string.Empty + DecodeIntVariable(rubies);
					}
				}
				else if (shopTextsList.Count > 2)
				{
					shopTextsList[2].GetComponent<GUIText>().text = string.Empty + DecodeIntVariable(rubies);
				}
				// Only even-indexed sprites are tested. Sprite 0 closes the shop through type 5,
				// and sprites 2, 4, 6 and 8 buy products 5 to 8, with lastItem set first. With the
				// shop open and still, any mouse click, and any touch at all, ends the frame here.
				if (!pinkIsAnimating)
				{
					if (useMouse)
					{
						if (Input.GetMouseButtonDown(0))
						{
							float touchX = TouchToWidth(Input.mousePosition.x);
							float touchY = TouchToHeight(Input.mousePosition.y);
							for (int i = 0; i < shopSpritesList.Count; i++)
							{
								if (i % 2 == 0 && touchX < shopSpritesList[i].position.x + shopSpritesList[i].size.x / 2f && touchX > shopSpritesList[i].position.x - shopSpritesList[i].size.x / 2f && touchY < shopSpritesList[i].position.y + shopSpritesList[i].size.y / 2f && touchY > shopSpritesList[i].position.y - shopSpritesList[i].size.y / 2f)
								{
									if (i != 0)
									{
										switch (i)
										{
										case 2:
											lastItem = 5;
											BuyProduct(5);
											break;
										case 4:
											lastItem = 6;
											BuyProduct(6);
											break;
										case 6:
											lastItem = 7;
											BuyProduct(7);
											break;
										case 8:
											lastItem = 8;
											BuyProduct(8);
											break;
										}
										return;
									}
									isBlackFading = true;
									isBlackFadingIn = false;
									StartPinkDisappearing(5);
								}
							}
							return;
						}
					}
					else
					{
						int touchCount = Input.touchCount;
						for (int i = 0; i < touchCount; i++)
						{
							Touch touch = Input.GetTouch(i);
							if (touch.phase == TouchPhase.Began)
							{
								float touchX = 0f;
								float touchY = 0f;
								touchX = TouchToWidth(touch.position.x);
								touchY = TouchToHeight(touch.position.y);
								for (int j = 0; j < shopSpritesList.Count; j++)
								{
									if (j % 2 == 0 && touchX < shopSpritesList[j].position.x + shopSpritesList[j].size.x / 2f && touchX > shopSpritesList[j].position.x - shopSpritesList[j].size.x / 2f && touchY < shopSpritesList[j].position.y + shopSpritesList[j].size.y / 2f && touchY > shopSpritesList[j].position.y - shopSpritesList[j].size.y / 2f)
									{
										if (j != 0)
										{
											switch (j)
											{
											case 2:
												lastItem = 5;
												BuyProduct(5);
												break;
											case 4:
												lastItem = 6;
												BuyProduct(6);
												break;
											case 6:
												lastItem = 7;
												BuyProduct(7);
												break;
											case 8:
												lastItem = 8;
												BuyProduct(8);
												break;
											}
											return;
										}
										isBlackFading = true;
										isBlackFadingIn = false;
										StartPinkDisappearing(5);
									}
								}
							}
						}
						if (touchCount > 0)
						{
							return;
						}
					}
				}
			}
			// Tapping the next bubble plays sound 0 and starts the scene-leaving fade, after which
			// the loading branch picks the map unless goingForChest or goToFarm was set.
			// nextMenuBubble is read without a null check, so it must exist whenever the overlay
			// is clear.
			if (!isFading && blackFade.alpha <= 0f && useMouse && Input.GetMouseButtonDown(0))
			{
				float touchX = TouchToWidth(Input.mousePosition.x);
				float touchY = TouchToHeight(Input.mousePosition.y);
				if (!lvl4CutScene && touchX < nextMenuBubble.position.x + nextMenuBubble.size.x / 2f && touchX > nextMenuBubble.position.x - nextMenuBubble.size.x / 2f && touchY < nextMenuBubble.position.y + nextMenuBubble.size.y / 2f && touchY > nextMenuBubble.position.y - nextMenuBubble.size.y / 2f)
				{
					PlaySound(0);
					isFading = true;
					isFadingIn = true;
					fadeSprite.size = new Vector2(ConvertVisibleScreenWidth() * 1.4f / padTouchKoeff, cameraHeight + 80f);
					if (fadeAlpha != 0f)
					{
						fadeAlpha = 0f;
						fadeSprite.alpha = 0f;
					}
					fadeSprite.gameObject.GetComponent<Renderer>().enabled = true;
				}
			}
			else if (!isFading && blackFade.alpha <= 0f && !useMouse)
			{
				int touchCount = Input.touchCount;
				for (int i = 0; i < touchCount; i++)
				{
					Touch touch = Input.GetTouch(i);
					if (touch.phase == TouchPhase.Began)
					{
						float touchX = 0f;
						float touchY = 0f;
						touchX = TouchToWidth(touch.position.x);
						touchY = TouchToHeight(touch.position.y);
						if (!lvl4CutScene && touchX < nextMenuBubble.position.x + nextMenuBubble.size.x / 2f && touchX > nextMenuBubble.position.x - nextMenuBubble.size.x / 2f && touchY < nextMenuBubble.position.y + nextMenuBubble.size.y / 2f && touchY > nextMenuBubble.position.y - nextMenuBubble.size.y / 2f)
						{
							PlaySound(0);
							isFading = true;
							isFadingIn = true;
							fadeSprite.size = new Vector2(ConvertVisibleScreenWidth() * 1.4f / padTouchKoeff, cameraHeight + 80f);
							if (fadeAlpha != 0f)
							{
								fadeAlpha = 0f;
								fadeSprite.alpha = 0f;
							}
							fadeSprite.gameObject.GetComponent<Renderer>().enabled = true;
						}
					}
				}
			}
			// The crab window pops like the turtle's, but it also switches the window and its text
			// on during each growing frame.
			if (crabDialogWindowIsAnimating && crabDialogWindow != null)
			{
				if (crabDialogWindowIsUp)
				{
					crabDialogWindow.gameObject.GetComponent<Renderer>().enabled = true;
					crabTestText.GetComponent<GUIText>().enabled = true;
					crabDialogWindow.size = new Vector2(crabDialogWindow.size.x + crabDialogWindowSizeX * 2f * frameTime, crabDialogWindow.size.y + crabDialogWindowSizeY * 2f * frameTime);
					if (crabDialogWindow.size.x >= crabDialogWindowSizeX * dialogWindowMaximumScale)
					{
						crabDialogWindowIsUp = false;
						crabDialogWindow.size = new Vector2(crabDialogWindowSizeX * dialogWindowMaximumScale, crabDialogWindowSizeY * dialogWindowMaximumScale);
					}
				}
				else
				{
					crabDialogWindow.size = new Vector2(crabDialogWindow.size.x - crabDialogWindowSizeX * 2f * frameTime, crabDialogWindow.size.y - crabDialogWindowSizeY * 2f * frameTime);
					if (crabDialogWindow.size.x <= crabDialogWindowSizeX)
					{
						crabDialogWindowIsAnimating = false;
						crabDialogWindow.size = new Vector2(crabDialogWindowSizeX, crabDialogWindowSizeY);
					}
				}
			}
			// Crab exit: the window pops up to 1.05, shrinks to 0.95 and hides along with its
			// text. After 0.5 s the crab walks left until it is 200 units past the left edge, and
			// it is then parked at x −9999.
			if (helpCrabReverseAnimating && crabDialogWindow != null)
			{
				if (helpCrabReverseCurrentStep == 0)
				{
					crabDialogWindow.size = new Vector2(crabDialogWindow.size.x + crabDialogWindowSizeX * 2f * frameTime, crabDialogWindow.size.y + crabDialogWindowSizeY * 2f * frameTime);
					if (crabDialogWindow.size.x >= crabDialogWindowSizeX * dialogWindowMaximumScale)
					{
						helpCrabReverseCurrentStep = 1;
						crabDialogWindow.size = new Vector2(crabDialogWindowSizeX * dialogWindowMaximumScale, crabDialogWindowSizeY * dialogWindowMaximumScale);
					}
				}
				else if (helpCrabReverseCurrentStep == 1)
				{
					crabDialogWindow.size = new Vector2(crabDialogWindow.size.x - crabDialogWindowSizeX * 2f * frameTime, crabDialogWindow.size.y - crabDialogWindowSizeY * 2f * frameTime);
					if (crabDialogWindow.size.x <= crabDialogWindowSizeX * dialogWindowBaseScale)
					{
						helpCrabReverseCurrentStep = 2;
						crabTestText.GetComponent<GUIText>().enabled = false;
						helpCrabTimer = 0.5f;
						crabDialogWindow.gameObject.GetComponent<Renderer>().enabled = false;
					}
				}
				else if (helpCrabTimer > 0f)
				{
					helpCrabTimer -= frameTime;
				}
				else if (helpCrab != null)
				{
					// Speed is recomputed only while the crab is at or left of helpCrabPosX; to
					// its right, the last speed carries on.
					if (helpCrab.position.x <= helpCrabPosX)
					{
						if (helpCrab.position.x - helpCrabPosX <= -100f)
						{
							helpCrabCurrentSpeed = 900f;
						}
						else
						{
							helpCrabCurrentSpeed = 900f * (0.3f - pinkAnimationDisappearMinimumScale * (helpCrab.position.x - helpCrabPosX) / 100f);
						}
					}
					if (helpCrabCurrentSpeed <= 50f)
					{
						helpCrabCurrentSpeed = 50f;
					}
					helpCrab.position = new Vector2(helpCrab.position.x - helpCrabCurrentSpeed * frameTime, helpCrab.position.y);
					if (helpCrab.position.x <= -visibleScreenWidth / 2f - 200f)
					{
						helpCrabReverseAnimating = false;
						helpCrab.position = new Vector2(-9999f, 0f);
					}
				}
			}
			// Tap pulse: phase 1 grows the bubble to 1.2, phase 2 shrinks it to 0.8 and phase 3
			// returns it to 1.0, at 1.4 real sizes per second, about 0.57 s in all. bubblesSizes
			// follows along so that hit tests match what is drawn.
			for (int i = 0; i < 5; i++)
			{
				if (bubblesSuperAnimation[i])
				{
					switch (bubblesSuperAnimationIn[i])
					{
					case 1:
						bubbles[i].size = new Vector2(bubbles[i].size.x + frameTime * bubblesSuperAnimationSpeed * bubbles[i].realSizeX, bubbles[i].size.y + frameTime * bubblesSuperAnimationSpeed * bubbles[i].realSizeY);
						if (bubbles[i].size.x >= bubblesSuperAnimationMaximum * bubbles[i].realSizeX)
						{
							bubblesSuperAnimationIn[i] = 2;
						}
						bubblesSizes[i] = bubbles[i].size;
						break;
					case 2:
					{
						bubbles[i].size = new Vector2(bubbles[i].size.x - frameTime * bubblesSuperAnimationSpeed * bubbles[i].realSizeX, bubbles[i].size.y - frameTime * bubblesSuperAnimationSpeed * bubbles[i].realSizeY);
						if (bubbles[i].size.x <= bubbles[i].realSizeX * bubblesSuperAnimationMinimum)
						{
							bubblesSuperAnimationIn[i] = 3;
						}
						bubblesSizes[i] = bubbles[i].size;
						break;
					}
					case 3:
						bubbles[i].size = new Vector2(bubbles[i].size.x + frameTime * bubblesSuperAnimationSpeed * bubbles[i].realSizeX, bubbles[i].size.y + frameTime * bubblesSuperAnimationSpeed * bubbles[i].realSizeY);
						if (bubbles[i].size.x >= bubbles[i].realSizeX)
						{
							bubblesSuperAnimation[i] = false;
							bubblesSuperAnimationIn[i] = 0;
						}
						bubblesSizes[i] = bubbles[i].size;
						break;
					}
				}
			}
			// The crab's entrance mirrors the turtle's from the left: it overshoots 10 units right
			// of helpCrabPosX, springs back, and then its window pops.
			if (helpCrab != null && crabDialogWindow != null)
			{
				if (helpCrabIsAnimating)
				{
					if (helpCrabTimer > 0f)
					{
						helpCrabTimer -= frameTime;
					}
					else if (helpCrabCurrentStep == 0)
					{
						if (helpCrab.position.x <= helpCrabPosX)
						{
							if (helpCrab.position.x - helpCrabPosX <= -100f)
							{
								helpCrabCurrentSpeed = 900f;
							}
							else
							{
								helpCrabCurrentSpeed = 900f * (0.3f - pinkAnimationDisappearMinimumScale * (helpCrab.position.x - helpCrabPosX) / 100f);
							}
						}
						else
						{
							helpCrabCurrentSpeed = 270f * (-helpCrab.position.x + helpCrabPosX + 10f) / 10f;
						}
						if (helpCrabCurrentSpeed <= 50f)
						{
							helpCrabCurrentSpeed = 50f;
						}
						helpCrab.position = new Vector2(helpCrab.position.x + helpCrabCurrentSpeed * frameTime, helpCrab.position.y);
						if (helpCrab.position.x >= helpCrabPosX + 10f)
						{
							helpCrabCurrentStep = 1;
							helpCrab.position = new Vector2(helpCrabPosX + 10f, helpCrab.position.y);
						}
					}
					else
					{
						helpCrabCurrentSpeed = 270f * (-helpCrab.position.x + helpCrabPosX + 10f) / 10f;
						if (helpCrabCurrentSpeed <= 50f)
						{
							helpCrabCurrentSpeed = 50f;
						}
						helpCrab.position = new Vector2(helpCrab.position.x - helpCrabCurrentSpeed * frameTime, helpCrab.position.y);
						if (helpCrab.position.x <= helpCrabPosX)
						{
							helpCrabCurrentStep = 0;
							helpCrab.position = new Vector2(helpCrabPosX, helpCrab.position.y);
							helpCrabIsAnimating = false;
							crabDialogWindow.size = new Vector2(crabDialogWindowSizeX * dialogWindowBaseScale, crabDialogWindowSizeY * dialogWindowBaseScale);
							crabDialogWindowIsAnimating = true;
							crabDialogWindowIsUp = true;
						}
					}
				}
				crabDialogWindow.position = new Vector2(helpCrab.position.x + crabDialogWindowDX, helpCrab.position.y + crabDialogWindowDY);
			}
			if (crabDialogWindow != null && crabTestText != null)
			{
				switch (crabDialogWindowType)
				{
				case 0:
					if (crabTestText.GetComponent<GUIText>().text == "Nice job!\nHere we go!" || crabTestText.GetComponent<GUIText>().text == "Отличное начало!\nДавай продолжать!")
					{
						crabTestText.GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(crabDialogWindow.position.x - 2f), HeightToScreen(crabDialogWindow.position.y + 8f), -200f);
					}
					else
					{
						crabTestText.GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(crabDialogWindow.position.x - 6f), HeightToScreen(crabDialogWindow.position.y), -200f);
					}
					break;
				case 1:
					crabTestText.GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(crabDialogWindow.position.x - 10f), HeightToScreen(crabDialogWindow.position.y), -200f);
					break;
				case 2:
					crabTestText.GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(crabDialogWindow.position.x - 10f), HeightToScreen(crabDialogWindow.position.y), -200f);
					break;
				}
			}
			// Each frame adds 1 / deltaTime, so the sum divided by the tick count is the mean fps.
			// testFPS holds that mean times 10 as an int; for example, 59.7 becomes 597.
			userFPSTicks++;
			userFPSValues += 1f / Time.deltaTime;
			if (currentMode == 1)
			{
				testFPS = (int)(userFPSValues * 10f / (float)userFPSTicks);
			}
			// The tracker call is skipped in the editor, but the countdown restarts either way.
			if (analTimer > 0f)
			{
				analTimer -= Time.deltaTime;
				if (analTimer <= 0f)
				{
					if (!isEditor)
					{
						MyNDK.SendTracker();
					}
					analTimer = analTime;
				}
			}
			// Every 60 s of real time, the first session (gameSessions at most 1) records its max
			// level and minutes played, and the report values are assembled.
			realDBTimer += Time.deltaTime;
			if (realDBTimer >= currentDBTimer)
			{
				currentDBTimer += jellyFishY;
				if (gameSessions <= 1)
				{
					maxLevel1s = maxLevel;
					gameTime1s = Mathf.RoundToInt(realDBTimer / jellyFishY);
				}
				int averageEvaluation;
				// averageEvaluation is the truncated mean percent, and it is 0 when there are no
				// tries so that nothing divides by zero.
				if (superEvaluationTotalTries == 0)
				{
					averageEvaluation = 0;
				}
				else
				{
					averageEvaluation = (int)(superEvaluationTotalPercent / (float)superEvaluationTotalTries);
				}
				long firstDateValue;
				// TryParse leaves 0 when firstDate is empty or is not a number.
				long.TryParse(firstDate, out firstDateValue);
				float averageFps = userFPSValues / (float)userFPSTicks;
				averageFps *= 10f;
				if (!isEditor)
				{
					strangeString = string.Empty;
					// Builds "1:a; 2:b; ..." from strangeInts, numbered from 1.
					for (int i = 0; i < 100; i++)
					{
						int index = i + 1;
						string previous = strangeString;
						strangeString = string.Concat(new object[]
						{
							previous,
							index,
							":",
							strangeInts[i],
							"; "
						});
					}
					// The hour values go in as hoursTimers[0] to [23] in order, but indexes 10, 12
					// and 21 are reached through rubies1, noSunsLevel and turtleMaxKeyFrames, so
					// those fields must keep these values.
					MyNDK.WriteToDatabase(playerID, Mathf.RoundToInt(realDBTimer / jellyFishY), gameSessions, maxLevel, mOL, wAT, currentPurchases, (int)averageFps, dataBaseVersion, deviceModel, testFPS, Screen.width, Screen.height, gender, location, hammersBought, bucketsBought, brushesBought, movesBought, livesBought, (int)hoursTimers[0], (int)hoursTimers[1], (int)hoursTimers[2], (int)hoursTimers[3], (int)hoursTimers[4], (int)hoursTimers[5], (int)hoursTimers[6], (int)hoursTimers[7], (int)hoursTimers[8], (int)hoursTimers[9], (int)hoursTimers[rubies1], (int)hoursTimers[11], (int)hoursTimers[noSunsLevel], (int)hoursTimers[13], (int)hoursTimers[14], (int)hoursTimers[15], (int)hoursTimers[16], (int)hoursTimers[17], (int)hoursTimers[18], (int)hoursTimers[19], (int)hoursTimers[20], (int)hoursTimers[turtleMaxKeyFrames], (int)hoursTimers[22], (int)hoursTimers[23], debugString1, debugString2, sourceStore, debugString, gameTime1s, maxLevel1s, firstDateValue, retention, uniqueID, maxDatabaseLevel, installedApps, vkID, DecodeIntVariable(money), moneyString, starsString, mapMoney, nValues, 0, data1String, data2String, firstLevelWasLoaded, averageEvaluation, superEvaluationTotalTries, strangeString, firstDBVersion, totalLooses, totalShopLaunches, totalBuyLaunches, baseFarmLaunches, baseTotalGold, baseTotalFishes, baseTotalBuildings, gatesOpen);
					// The second report is sent only when rPurchases is above 0. It puts ggID
					// where playerID goes and adds playerID before firstDBVersion.
					if (rPurchases > 0)
					{
						MyNDK.WriteToGG(ggID, Mathf.RoundToInt(realDBTimer / jellyFishY), gameSessions, maxLevel, mOL, wAT, currentPurchases, (int)averageFps, dataBaseVersion, deviceModel, testFPS, Screen.width, Screen.height, gender, location, hammersBought, bucketsBought, brushesBought, movesBought, livesBought, (int)hoursTimers[0], (int)hoursTimers[1], (int)hoursTimers[2], (int)hoursTimers[3], (int)hoursTimers[4], (int)hoursTimers[5], (int)hoursTimers[6], (int)hoursTimers[7], (int)hoursTimers[8], (int)hoursTimers[9], (int)hoursTimers[rubies1], (int)hoursTimers[11], (int)hoursTimers[noSunsLevel], (int)hoursTimers[13], (int)hoursTimers[14], (int)hoursTimers[15], (int)hoursTimers[16], (int)hoursTimers[17], (int)hoursTimers[18], (int)hoursTimers[19], (int)hoursTimers[20], (int)hoursTimers[turtleMaxKeyFrames], (int)hoursTimers[22], (int)hoursTimers[23], debugString1, debugString2, sourceStore, debugString, gameTime1s, maxLevel1s, firstDateValue, retention, uniqueID, maxDatabaseLevel, installedApps, vkID, DecodeIntVariable(money), moneyString, starsString, mapMoney, nValues, 0, data1String, data2String, firstLevelWasLoaded, averageEvaluation, superEvaluationTotalTries, strangeString, playerID, firstDBVersion, totalLooses, totalShopLaunches, totalBuyLaunches, baseFarmLaunches, baseTotalGold, baseTotalFishes, baseTotalBuildings, gatesOpen);
					}
				}
			}
			// While no panel animates, the shop buy buttons at indexes 2, 4, 6 and 8 pulse with
			// the sale delta.
			if (!pinkIsAnimating)
			{
				for (int j = 0; j < 4; j++)
				{
					if (shopSpritesList.Count > 2 + j * 2)
					{
						shopSpritesList[2 + j * 2].size = new Vector2(shopSpritesList[2 + j * 2].realSizeX + saleTimerDeltaSize * shopSpritesList[2 + j * 2].realSizeX, shopSpritesList[2 + j * 2].realSizeY - saleTimerDeltaSize * shopSpritesList[2 + j * 2].realSizeY);
					}
				}
			}
			// Idle bubble: the width uses scale s and the height 2 − s, so at 1.05 a bubble is
			// 1.05 wide and 0.95 tall. A tap pulse takes over the size, but the rise at
			// bubbleSpeed carries on.
			if (!disableBubbles)
			{
				currentBubbleGenerationTime -= frameTime;
				if (currentBubbleGenerationTime <= 0f)
				{
					CreateBubble();
					currentBubbleGenerationTime = UnityEngine.Random.Range(minBubbleGenerationTime, maxBubbleGenerationTime);
				}
				for (int k = 0; k < 5; k++)
				{
					if (!bubblesSuperAnimation[k])
					{
						if (bubbleScaleUp[k])
						{
							bubbleScale[k] += bubbleScaleSpeed * frameTime;
							if (bubbleScale[k] > dialogWindowMaximumScale)
							{
								bubbleScaleUp[k] = !bubbleScaleUp[k];
							}
						}
						else
						{
							bubbleScale[k] -= bubbleScaleSpeed * frameTime;
							if (bubbleScale[k] < dialogWindowBaseScale)
							{
								bubbleScaleUp[k] = !bubbleScaleUp[k];
							}
						}
						bubblesSizes[k] = new Vector2(bubbles[k].realSizeX * bubbleScale[k], bubbles[k].realSizeY * (2f - bubbleScale[k]));
						bubbles[k].size = bubblesSizes[k];
					}
					bubblesPositions[k] = new Vector2(bubblesPositions[k].x, bubblesPositions[k].y + bubbleSpeed[k] * frameTime);
					bubbles[k].position = bubblesPositions[k];
				}
			}
			// Bubble taps start the pulse and do not return, so the same tap still reaches the
			// fish handling below.
			if (useMouse && Input.GetMouseButtonDown(0))
			{
				float touchX = TouchToWidth(Input.mousePosition.x);
				float touchY = TouchToHeight(Input.mousePosition.y);
				for (int l = 0; l < 5; l++)
				{
					if (touchX < bubbles[l].position.x + bubbles[l].size.x / 2f && touchX > bubbles[l].position.x - bubbles[l].size.x / 2f && touchY < bubbles[l].position.y + bubbles[l].size.y / 2f && touchY > bubbles[l].position.y - bubbles[l].size.y / 2f)
					{
						bubblesSuperAnimation[l] = true;
						bubblesSuperAnimationIn[l] = 1;
					}
				}
			}
			else if (!useMouse)
			{
				int touchCount = Input.touchCount;
				for (int i = 0; i < touchCount; i++)
				{
					Touch touch = Input.GetTouch(i);
					if (touch.phase == TouchPhase.Began)
					{
						float touchX = 0f;
						float touchY = 0f;
						touchX = TouchToWidth(touch.position.x);
						touchY = TouchToHeight(touch.position.y);
						for (int j = 0; j < 5; j++)
						{
							if (touchX < bubbles[j].position.x + bubbles[j].size.x / 2f && touchX > bubbles[j].position.x - bubbles[j].size.x / 2f && touchY < bubbles[j].position.y + bubbles[j].size.y / 2f && touchY > bubbles[j].position.y - bubbles[j].size.y / 2f)
							{
								bubblesSuperAnimation[j] = true;
								bubblesSuperAnimationIn[j] = 1;
							}
						}
					}
				}
			}
			// The font size and position of the timer text depend on its current string: the
			// full-lives word is drawn at 40, and times are drawn at 28.
			if (mapTimerTextsList.Count > 0)
			{
				if (infiniteLivesTimer > 0f)
				{
					mapTimerTextsList[0].GetComponent<GUIText>().fontSize = (int)(28f * padTouchKoeff * fontSizeMultiplier);
				}
				else if (mapTimerTextsList[0].GetComponent<GUIText>().text == "Все" || mapTimerTextsList[0].GetComponent<GUIText>().text == "Full")
				{
					mapTimerTextsList[0].GetComponent<GUIText>().fontSize = (int)(40f * padTouchKoeff * fontSizeMultiplier);
				}
				else
				{
					mapTimerTextsList[0].GetComponent<GUIText>().fontSize = (int)(28f * padTouchKoeff * fontSizeMultiplier);
				}
				if (mapTimerTextsList[0].GetComponent<GUIText>().text == "Все" || mapTimerTextsList[0].GetComponent<GUIText>().text == "Full")
				{
					mapTimerTextsList[0].GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(-visibleScreenWidth / (2f * padTouchKoeff) + 128f + 7f), HeightToScreen(cameraHeight / 2f - 66f + 19f), -200f);
				}
				else if (infiniteLivesTimer > 0f)
				{
					mapTimerTextsList[0].GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(-visibleScreenWidth / (2f * padTouchKoeff) + 128f + 8f + 7f), HeightToScreen(cameraHeight / 2f - 64f + 19f), -200f);
				}
				else
				{
					mapTimerTextsList[0].GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(-visibleScreenWidth / (2f * padTouchKoeff) + 128f + 7f), HeightToScreen(cameraHeight / 2f - 64f + 19f), -200f);
				}
			}
			// The plate's width switches between newWhaleSizeX (180) for infinite lives and 164
			// otherwise, while its left edge stays 17 units inside the screen, at x = −halfWidth +
			// 17 + width / 2.
			if (mapTimerSprite != null)
			{
				if (infiniteLivesTimer > 0f)
				{
					mapTimerSprite.frameName = "infiniteLivesMenu";
					mapTimerSprite.size = new Vector2(newWhaleSizeX, mapTimerSprite.size.y);
					mapTimerSprite.position = new Vector2(-visibleScreenWidth / (2f * padTouchKoeff) + 17f + mapTimerSprite.size.x / 2f, cameraHeight / 2f - 6f - mapTimerSprite.size.y / 2f);
				}
				else
				{
					mapTimerSprite.frameName = "livesMenu";
					mapTimerSprite.size = new Vector2(164f, mapTimerSprite.size.y);
					mapTimerSprite.position = new Vector2(-visibleScreenWidth / (2f * padTouchKoeff) + 17f + mapTimerSprite.size.x / 2f, cameraHeight / 2f - 6f - mapTimerSprite.size.y / 2f);
				}
			}
			// Intro timeline: each cue fires in the frame the timer crosses its mark, so the
			// turtle enters 1 s in and the crab 5 s in, each once. At 0 the flag is stored, and
			// the fade that follows ends in the leaving branch because isFCutScene is now false.
			if (fCutSceneTimer > 0f)
			{
				float previousTimer = fCutSceneTimer;
				fCutSceneTimer -= frameTime;
				if (previousTimer > 9f && fCutSceneTimer <= 9f)
				{
					if (isEnglish)
					{
						AnimateTurtleToPosition(visibleScreenWidth / (2f * padTouchKoeff) - aSealDY, -160f, 0f, 0, "Rescue us,\nplease!", 64, false);
					}
					else
					{
						AnimateTurtleToPosition(visibleScreenWidth / (2f * padTouchKoeff) - aSealDY, -160f, 0f, 0, "Спасите!\nНас похитил\nзлой маг!", 64, false);
					}
				}
				if (previousTimer > 5f && fCutSceneTimer <= 5f)
				{
					if (isEnglish)
					{
						AnimateCrabToPosition(-visibleScreenWidth / (2f * padTouchKoeff) + aCrabDY, -160f, 0f, 0, "Nobody will\nhelp you!\nHa-ha-ha!", 64, false);
					}
					else
					{
						AnimateCrabToPosition(-visibleScreenWidth / (2f * padTouchKoeff) + aCrabDY, -160f, 0f, 0, "Никто вам\nне поможет!\nХа-ха-ха!", 64, false);
					}
				}
				if (fCutSceneTimer <= 0f)
				{
					PlayerPrefs.SetInt("SFCutSceneZYC", 0);
					isFCutScene = false;
					isFading = true;
					isFadingIn = true;
				}
			}
			// Appearing: the scale rises 1 per second with alpha (scale − 0.8) / 0.2, so 0.9 gives
			// 0.5; at 1 both are clamped and the down half ends on the next frame. Disappearing:
			// the scale drops 2 per second with alpha (scale − 0.7) / 0.3, so it takes 0.15 s from
			// 1, and then the end action runs.
			if (pinkIsAnimating)
			{
				if (pinkIsAppearing)
				{
					if (pinkIsAnimatingUp)
					{
						pinkAnimationCurrentScale += frameTime * 1f;
						if (pinkAnimationCurrentScale >= 1f)
						{
							pinkAnimationCurrentAlpha = 1f;
						}
						else
						{
							pinkAnimationCurrentAlpha = (pinkAnimationCurrentScale - pinkAnimationBaseScale) / 0.19999999f;
						}
						if (pinkAnimationCurrentScale >= 1f)
						{
							pinkAnimationCurrentScale = 1f;
							pinkIsAnimatingUp = !pinkIsAnimatingUp;
						}
					}
					else
					{
						pinkAnimationCurrentScale -= frameTime * 1f;
						pinkAnimationCurrentAlpha = 1f;
						if (pinkAnimationCurrentScale <= 1f)
						{
							pinkAnimationCurrentScale = 1f;
							pinkIsAnimating = false;
						}
					}
				}
				else
				{
					pinkAnimationCurrentScale -= frameTime * 2f;
					pinkAnimationCurrentAlpha = (pinkAnimationCurrentScale - pinkAnimationDisappearMinimumScale) / 0.3f;
					if (pinkAnimationCurrentScale <= pinkAnimationDisappearMinimumScale)
					{
						pinkAnimationCurrentAlpha = 0f;
						pinkIsAnimating = false;
						// End actions: 1 closes help; 2 and 3 move to help labels 20 and 3; 4
						// shows help label 33; 5 closes the rubies shop; 6 and 8 close the booster
						// window and grant its item in gift state; 7 and 10 just close it; 9 and
						// 11 start the scene-leaving fade.
						switch (pinkAnimationDisappearType)
						{
						case 1:
							RemoveHelpLabel();
							break;
						case 2:
							RemoveHelpLabel();
							CreateHelpLabel(20);
							break;
						case 3:
							RemoveHelpLabel();
							CreateHelpLabel(3);
							break;
						case 4:
							RemoveBoostersShopLabel(0);
							RemoveBoostersShopLabel(1);
							RemoveHelpLabel();
							CreateHelpLabel(33);
							break;
						case 5:
							RemoveRubiesShop();
							break;
						case 6:
							RemoveBoostersShopLabel(0);
							RemoveBoostersShopLabel(1);
							// Gift grant: booster ids 1, 2, 3, 21 (turtleMaxKeyFrames), 22 and 4
							// each add 1 to their counter. Each one decodes, adds, re-encodes,
							// refreshes the plain copy where there is one, and stores the result
							// under the key Start reads. Id 6 starts a 24 h sale if none is
							// running and shows the VIP label.
							if (isGiftState)
							{
								if (currentShoppingBooster == 1)
								{
									hamTotalCounter++;
									movesButtonCounter = EncodeIntVariable(DecodeIntVariable(movesButtonCounter) + 1);
									fMovesButtonCounter = DecodeIntVariable(movesButtonCounter);
									EncryptedPlayerPrefs.SetString("MovesButtonCounterSZYC", movesButtonCounter);
								}
								if (currentShoppingBooster == 2)
								{
									bruTotalCounter++;
									paintButtonCounter = EncodeIntVariable(DecodeIntVariable(paintButtonCounter) + 1);
									fPaintButtonCounter = DecodeIntVariable(paintButtonCounter);
									EncryptedPlayerPrefs.SetString("PaintButtonCounterSZYC", paintButtonCounter);
								}
								if (currentShoppingBooster == 3)
								{
									bucTotalCounter++;
									colorButtonCounter = EncodeIntVariable(DecodeIntVariable(colorButtonCounter) + 1);
									fColorButtonCounter = DecodeIntVariable(colorButtonCounter);
									EncryptedPlayerPrefs.SetString("ColorButtonCounterSZYC", colorButtonCounter);
								}
								if (currentShoppingBooster == turtleMaxKeyFrames)
								{
									spaTotalCounter++;
									spawnButtonCounter = EncodeIntVariable(DecodeIntVariable(spawnButtonCounter) + 1);
									fSpawnButtonCounter = DecodeIntVariable(spawnButtonCounter);
									EncryptedPlayerPrefs.SetString("SpawnButtonCounterSZYC", spawnButtonCounter);
								}
								if (currentShoppingBooster == 22)
								{
									shuTotalCounter++;
									shuffleButtonCounter = EncodeIntVariable(DecodeIntVariable(shuffleButtonCounter) + 1);
									fShuffleButtonCounter = DecodeIntVariable(shuffleButtonCounter);
									EncryptedPlayerPrefs.SetString("ShuffleButtonCounterSZYC", shuffleButtonCounter);
								}
								if (currentShoppingBooster == 4)
								{
									superMovesButtonCounter = EncodeIntVariable(DecodeIntVariable(superMovesButtonCounter) + 1);
									EncryptedPlayerPrefs.SetString("SuperMovesButtonCounterZYC", superMovesButtonCounter);
								}
								if (currentShoppingBooster == 6)
								{
									if (saleTimer <= 0f)
									{
										saleTimer = 86400f;
									}
									CreateVipLabel();
								}
							}
							currentBoosterWindow = 0;
							break;
						case 7:
							RemoveBoostersShopLabel(0);
							RemoveBoostersShopLabel(1);
							currentBoosterWindow = 0;
							break;
						case 8:
							RemoveBoostersShopLabel(0);
							RemoveBoostersShopLabel(1);
							// The same grants as type 6, without the sale.
							if (isGiftState)
							{
								if (currentShoppingBooster == 1)
								{
									hamTotalCounter++;
									movesButtonCounter = EncodeIntVariable(DecodeIntVariable(movesButtonCounter) + 1);
									fMovesButtonCounter = DecodeIntVariable(movesButtonCounter);
									EncryptedPlayerPrefs.SetString("MovesButtonCounterSZYC", movesButtonCounter);
								}
								if (currentShoppingBooster == 2)
								{
									bruTotalCounter++;
									paintButtonCounter = EncodeIntVariable(DecodeIntVariable(paintButtonCounter) + 1);
									fPaintButtonCounter = DecodeIntVariable(paintButtonCounter);
									EncryptedPlayerPrefs.SetString("PaintButtonCounterSZYC", paintButtonCounter);
								}
								if (currentShoppingBooster == 3)
								{
									bucTotalCounter++;
									colorButtonCounter = EncodeIntVariable(DecodeIntVariable(colorButtonCounter) + 1);
									fColorButtonCounter = DecodeIntVariable(colorButtonCounter);
									EncryptedPlayerPrefs.SetString("ColorButtonCounterSZYC", colorButtonCounter);
								}
								if (currentShoppingBooster == turtleMaxKeyFrames)
								{
									spaTotalCounter++;
									spawnButtonCounter = EncodeIntVariable(DecodeIntVariable(spawnButtonCounter) + 1);
									fSpawnButtonCounter = DecodeIntVariable(spawnButtonCounter);
									EncryptedPlayerPrefs.SetString("SpawnButtonCounterSZYC", spawnButtonCounter);
								}
								if (currentShoppingBooster == 22)
								{
									shuTotalCounter++;
									shuffleButtonCounter = EncodeIntVariable(DecodeIntVariable(shuffleButtonCounter) + 1);
									fShuffleButtonCounter = DecodeIntVariable(shuffleButtonCounter);
									EncryptedPlayerPrefs.SetString("ShuffleButtonCounterSZYC", shuffleButtonCounter);
								}
								if (currentShoppingBooster == 4)
								{
									superMovesButtonCounter = EncodeIntVariable(DecodeIntVariable(superMovesButtonCounter) + 1);
									EncryptedPlayerPrefs.SetString("SuperMovesButtonCounterZYC", superMovesButtonCounter);
								}
							}
							currentBoosterWindow = 0;
							break;
						case 9:
							RemoveBoostersShopLabel(0);
							RemoveBoostersShopLabel(1);
							// goToFarm makes the loading branch load the farm scene.
							goToFarm = true;
							isFading = true;
							isFadingIn = true;
							fadeSprite.size = new Vector2(ConvertVisibleScreenWidth() * 1.4f / padTouchKoeff, cameraHeight + 80f);
							if (fadeAlpha != 0f)
							{
								fadeAlpha = 0f;
								fadeSprite.alpha = 0f;
							}
							fadeSprite.gameObject.GetComponent<Renderer>().enabled = true;
							break;
						case 10:
							RemoveBoostersShopLabel(0);
							RemoveBoostersShopLabel(1);
							currentBoosterWindow = 0;
							currentShoppingBooster = 0;
							break;
						case 11:
							RemoveBoostersShopLabel(0);
							RemoveBoostersShopLabel(1);
							isFading = true;
							isFadingIn = true;
							fadeSprite.size = new Vector2(ConvertVisibleScreenWidth() * 1.4f / padTouchKoeff, cameraHeight + 80f);
							if (fadeAlpha != 0f)
							{
								fadeAlpha = 0f;
								fadeSprite.alpha = 0f;
							}
							fadeSprite.gameObject.GetComponent<Renderer>().enabled = true;
							// Leaves StartRouletteZYC set; with neither goingForChest nor goToFarm
							// set, this scene then loads the map.
							EncryptedPlayerPrefs.SetInt("StartRouletteZYC", 1);
							break;
						}
					}
				}
			}
			// The alpha cycles from 0 to 1 and back in 2 s, and the suns bar shows it once 15 suns
			// are held.
			if (sunsFullAlphaIsUp)
			{
				sunsFullCurrentAlpha += 1f * frameTime;
				if (sunsFullCurrentAlpha >= 1f)
				{
					sunsFullCurrentAlpha = 1f;
					sunsFullAlphaIsUp = !sunsFullAlphaIsUp;
				}
			}
			else
			{
				sunsFullCurrentAlpha -= 1f * frameTime;
				if (sunsFullCurrentAlpha <= 0f)
				{
					sunsFullCurrentAlpha = 0f;
					sunsFullAlphaIsUp = !sunsFullAlphaIsUp;
				}
			}
			if (sunsBar != null)
			{
				if (fSuns >= 15)
				{
					sunsBar.frameName = "sunsWhiteBar";
					sunsBar.tintColor = new Color(0f, 1f, 0f);
					sunsBar.alpha = sunsFullCurrentAlpha;
				}
				else
				{
					sunsBar.frameName = "sunsLabelBar";
					sunsBar.tintColor = new Color(1f, 1f, 1f);
					sunsBar.alpha = 1f;
				}
			}
			// Fish spawn on the random timer, and a tap gives a fish 2 s of speed-up. The mouse
			// test reads fishesPositions and fishesSizes while the touch test reads the sprites;
			// both are set equal at the end of every frame.
			if (!disableFishes)
			{
				currentGenerationTime -= frameTime;
				if (currentGenerationTime <= 0f)
				{
					CreateFish();
					currentGenerationTime = UnityEngine.Random.Range(minGenerationTime, maxGenerationTime);
				}
				if (useMouse)
				{
					if (Input.GetMouseButtonDown(0))
					{
						float touchX = TouchToWidth(Input.mousePosition.x);
						float touchY = TouchToHeight(Input.mousePosition.y);
						for (int i = 0; i < 5; i++)
						{
							if (touchX < fishesPositions[i].x + fishesSizes[i].x / 2f && touchX > fishesPositions[i].x - fishesSizes[i].x / 2f && touchY < fishesPositions[i].y + fishesSizes[i].y / 2f && touchY > fishesPositions[i].y - fishesSizes[i].y / 2f)
							{
								fishesAccelerationTimer[i] = 2f;
							}
						}
					}
				}
				else
				{
					int touchCount = Input.touchCount;
					for (int i = 0; i < touchCount; i++)
					{
						Touch touch = Input.GetTouch(i);
						if (touch.phase == TouchPhase.Began)
						{
							float touchX = 0f;
							float touchY = 0f;
							touchX = TouchToWidth(touch.position.x);
							touchY = TouchToHeight(touch.position.y);
							for (int j = 0; j < 5; j++)
							{
								if (touchX < fishes[j].position.x + fishes[j].size.x / 2f && touchX > fishes[j].position.x - fishes[j].size.x / 2f && touchY < fishes[j].position.y + fishes[j].size.y / 2f && touchY > fishes[j].position.y - fishes[j].size.y / 2f)
								{
									fishesAccelerationTimer[j] = 2f;
								}
							}
						}
					}
				}
				for (int i = 0; i < 5; i++)
				{
					int animation = fishes[i].currentAnimation;
					if (fishesAccelerationTimer[i] > 0f)
					{
						fishesAccelerationTimer[i] -= frameTime;
					}
					// Speed-up: the fish moves 5 times faster during the first second, then at 1 +
					// 4t, easing back to normal; for example, 3 times faster at t = 0.5. A flipped
					// fish moves left.
					if (fishesAccelerationTimer[i] > 0f)
					{
						if (fishesAccelerationTimer[i] >= 1f)
						{
							if (fishes[i].flipHorizontal)
							{
								animX[i][animation] -= animVX[i][animation] * frameTime * 5f;
								animY[i][animation] += animVY[i][animation] * frameTime * 5f;
							}
							else
							{
								animX[i][animation] += animVX[i][animation] * frameTime * 5f;
								animY[i][animation] += animVY[i][animation] * frameTime * 5f;
							}
						}
						else if (fishes[i].flipHorizontal)
						{
							animX[i][animation] -= animVX[i][animation] * frameTime * (1f + 4f * fishesAccelerationTimer[i]);
							animY[i][animation] += animVY[i][animation] * frameTime * (1f + 4f * fishesAccelerationTimer[i]);
						}
						else
						{
							animX[i][animation] += animVX[i][animation] * frameTime * (1f + 4f * fishesAccelerationTimer[i]);
							animY[i][animation] += animVY[i][animation] * frameTime * (1f + 4f * fishesAccelerationTimer[i]);
						}
					}
					else if (fishes[i].flipHorizontal)
					{
						animX[i][animation] -= animVX[i][animation] * frameTime;
						animY[i][animation] += animVY[i][animation] * frameTime;
					}
					else
					{
						animX[i][animation] += animVX[i][animation] * frameTime;
						animY[i][animation] += animVY[i][animation] * frameTime;
					}
					// The animation clock speeds up by the same factor, so the swim cycle keeps
					// pace with the movement.
					if (fishesAccelerationTimer[i] > 0f)
					{
						if (fishesAccelerationTimer[i] >= 1f)
						{
							fishes[i].dt += frameTime * 5f;
						}
						else
						{
							fishes[i].dt += frameTime * (1f + 4f * fishesAccelerationTimer[i]);
						}
					}
					else
					{
						fishes[i].dt += frameTime;
					}
					// Wraps the clock into the range 0 to maxDt. maxDt must be above 0, or this
					// loop never ends.
					while (fishes[i].dt > fishes[i].maxDt)
					{
						fishes[i].dt -= fishes[i].maxDt;
					}
					// Key search: frame ends as the key just before the first key time that is at
					// least dt. A result of -1 means dt is before key 1 and is treated as frame 0.
					int frame = -1;
					bool found = false;
					while (!found)
					{
						if (timers[frame + 1][i][animation] >= fishes[i].dt)
						{
							found = true;
						}
						else
						{
							frame++;
						}
					}
					if (frame == -1)
					{
						frame = 0;
					}
					// Linear interpolation between key frame and key frame + 1. For example, key
					// times 0, 1 and 2 with dt 1.5 give frame 1 and values halfway between keys 1
					// and 2.
					float frameLength = timers[frame + 1][i][animation] - timers[frame][i][animation];
					float elapsed = fishes[i].dt - timers[frame][i][animation];
					animDX[i][animation] = dXS[frame][i][animation] + (dXS[frame + 1][i][animation] - dXS[frame][i][animation]) * elapsed / frameLength;
					animDY[i][animation] = dYS[frame][i][animation] + (dYS[frame + 1][i][animation] - dYS[frame][i][animation]) * elapsed / frameLength;
					animScaleX[i][animation] = scaleXS[frame][i][animation] + (scaleXS[frame + 1][i][animation] - scaleXS[frame][i][animation]) * elapsed / frameLength;
					animScaleY[i][animation] = scaleYS[frame][i][animation] + (scaleYS[frame + 1][i][animation] - scaleYS[frame][i][animation]) * elapsed / frameLength;
					if (fishes[i].flipHorizontal)
					{
						// The position is the path point plus the key offset times the real scale,
						// with x mirrored when the fish is flipped.
						fishesPositions[i] = new Vector2(animX[i][animation] - animDX[i][animation] * animRealScale[i][animation], animY[i][animation] + animDY[i][animation] * animRealScale[i][animation]);
						fishes[i].position = fishesPositions[i];
						fishesSizes[i] = new Vector2(animScaleX[i][animation] * fishes[i].realSizeX, animScaleY[i][animation] * fishes[i].realSizeY);
						fishes[i].size = fishesSizes[i];
					}
					else
					{
						fishesPositions[i] = new Vector2(animX[i][animation] + animDX[i][animation] * animRealScale[i][animation], animY[i][animation] + animDY[i][animation] * animRealScale[i][animation]);
						fishes[i].position = fishesPositions[i];
						fishesSizes[i] = new Vector2(animScaleX[i][animation] * fishes[i].realSizeX, animScaleY[i][animation] * fishes[i].realSizeY);
						fishes[i].size = fishesSizes[i];
					}
				}
			}
		}
		else
		{
			// Loading branch: the label fades in at 2 per second, then PassVariables runs and the
			// next scene loads. That scene is the chest, with openedLevel + 1 stored as its home
			// level, or the farm, or otherwise the map.
			float frameTime = Time.deltaTime;
			frameTime = 1f / (float)Application.targetFrameRate;
			lLabel.gameObject.GetComponent<Renderer>().enabled = true;
			lLabel.enabled = true;
			lLabel.alpha += nextFadingSpeed * frameTime;
			if (lLabel.alpha >= 1f)
			{
				lLabel.alpha = 1f;
				if (backgroundSprite != null)
				{
					UnityEngine.Object.Destroy(backgroundSprite.gameObject);
				}
				PassVariables();
				int nextLevel = openedLevel + 1;
				if (goingForChest)
				{
					PlayerPrefs.SetInt("ChestHomeSceneZYC", 0);
					PlayerPrefs.SetInt("ChestHomeLevelZYC", nextLevel);
					Application.LoadLevel("ChestScene");
				}
				else if (goToFarm)
				{
					Application.LoadLevel("FarmScene");
				}
				else
				{
					Application.LoadLevel("MapScenePh4s");
				}
			}
		}
	}

	// Scene (inspector) values.
	public GameObject textPrefab;
	/// <summary>
	/// Sprite containers and the sound holder are set in the inspector, and every sprite this file
	/// builds itself draws from SharkTextures.
	/// </summary>
	public OTContainer SharkTextures, SharkTextures2, SunPointTextures;
	public SManager sM;
	/// <summary>
	/// Screen metrics from the inspector. The layout code puts the screen's left and right edges at
	/// minus and plus visibleScreenWidth / (2 × padTouchKoeff).
	/// </summary>
	public float screenWidth, visibleScreenWidth, screenHeight, cameraHeight, padTouchKoeff;
	// Store pack amounts and prices shown in the rubies shop (products 5 to 8).
	private int[] rubiesPackAmounts = { 10, 25, 60, 150 };
	private string[] rubiesPackPrices = { "$0.99", "$1.99", "$3.99", "$7.99" };

	// Values that stand where a literal stood.
	private byte rubies1 = 10;
	/// <summary>
	/// rubies1 (10) is also the two-digit padding threshold in every timer string, the VIP product
	/// id and a rubies shop index. maximumLevels sizes starsOnLevel and its keys. noSunsLevel (12)
	/// and turtleMaxKeyFrames (21) index hoursTimers in the report, and 21 also names the spawn
	/// booster.
	/// </summary>
	private int maximumLevels = 200, maxQuaters = 8, noSunsLevel = 12, turtleMaxKeyFrames = 21;
	/// <summary>
	/// Shared values. chLabelMaximumDY (20) is the chest wiggle range, the corner inset and the
	/// collapsed-overlay test; jellyFishY (60) is the report and check period; newOFishSizeX (96)
	/// is the base y of the shop rows; sharkX (222) is the y of a shop text; 0.8 and 0.7 are the
	/// panel appear base and disappear end.
	/// </summary>
	private float chLabelMaximumDY = 20f, jellyFishX = 52f, jellyFishY = 60f, newLightFishSizeX = 88f,
		newOFishSizeX = 96f, newOFishSizeY = 72f, newWhaleSizeX = 180f, newYBFishSizeX = 92f,
		pinkAnimationBaseScale = 0.8f, pinkAnimationDisappearMinimumScale = 0.7f, sharkX = 222f;

	/// <summary>
	/// allStopped splits Update into its two halves; isFading and isFadingIn drive the scene fade,
	/// and isBlackFading and isBlackFadingIn the overlay; the pink flags drive the shared panel
	/// animation; useMouse picks mouse or touch input in every handler.
	/// </summary>
	private bool allStopped, chestHeartsMode, chestShowIsAnimating, chLabelIsRight, crabDialogWindowIsAnimating,
		crabDialogWindowIsUp, createShopAtZero, dialogWindowIsAnimating, dialogWindowIsUp, disableBubbles,
		disableFishes, firstEncryption, goingForChest, goToFarm, helpCrabIsAnimating, helpCrabReverseAnimating,
		helpTurtleIsAnimating, isBlackFading, isBlackFadingIn, isEditor, isEnglish, isFading, isFadingIn, isFCutScene,
		isGiftState, isHelpLabel, isOnline, lvl4CutScene, notNewSession, pinkIsAnimating, pinkIsAnimatingUp,
		pinkIsAppearing, saleTimerIsUp, sunsFullAlphaIsUp, useMouse;
	/// <summary>
	/// A non-zero currentBoosterWindow turns on the booster window's layout and taps; lastItem
	/// records the product id passed to BuyProduct.
	/// </summary>
	private byte currentBoosterWindow, lastItem;
	/// <summary>
	/// pinkAnimationDisappearType picks the panel end action (1 to 11); currentShoppingBooster
	/// names the booster window's item (1 to 4, 6 for the sale, 21 and 22); currentMode is the
	/// quality step.
	/// </summary>
	private int baseFarmLaunches, baseTotalBuildings, baseTotalFishes, baseTotalGold, baseVersion, brushesBought,
		bruTotalCounter, bubblesCounter, bucketsBought, bucTotalCounter, chstLTries, crabDialogWindowType,
		currentBubble, currentHelpLabel, currentMode, currentPurchases, currentShoppingBooster, dataBaseVersion,
		dialogWindowType, fColorButtonCounter, firstDBVersion, firstLevelWasLoaded, fishesCounter, fLives,
		fMovesButtonCounter, fPaintButtonCounter, fShuffleButtonCounter, fSpawnButtonCounter, fSuns, gameSessions,
		gameTime1s, gatesOpen, gender, ggID, hammersBought, hamTotalCounter, helpCrabCurrentStep,
		helpCrabReverseCurrentStep, helpTurtleCurrentStep, isFirstChest, levelsId, livesBought, mapMoney,
		maxDatabaseLevel, maxLevel, maxLevel1s, mOL, movesBought, nValues, openedLevel, pIDChanges,
		pinkAnimationDisappearType, playerID, putorialCurrentStep, rPurchases, shuTotalCounter, spaTotalCounter,
		superEvaluationTotalTries, testFPS, totalBuyLaunches, totalLooses, totalShopLaunches, userFPSTicks, wAT;
	/// <summary>
	/// Timers are in seconds; fadeAlpha and the pink scale and alpha are fractions of full.
	/// </summary>
	private float aCrabDY, analTime, analTimer, aSealDY, bubbleDestroyLine, bubbleScaleSpeed,
		bubblesSuperAnimationMaximum, bubblesSuperAnimationMinimum, bubblesSuperAnimationSpeed,
		chLabelCurrentDY, chstLT, chTimer, crabDialogWindowDX, crabDialogWindowDY, crabDialogWindowSizeX,
		crabDialogWindowSizeY, currentBubbleGenerationTime, currentDBTimer, currentGenerationTime,
		dialogWindow1BaseSizeX, dialogWindow1BaseSizeY, dialogWindowBaseScale, dialogWindowBaseSizeX,
		dialogWindowBaseSizeY, dialogWindowDX, dialogWindowDY, dialogWindowMaximumScale, dialogWindowSizeX,
		dialogWindowSizeY, fadeAlpha, farmButtonChangeTimer, farmPushTimer, farmTimer, fCutSceneTimer,
		fishDestroyLineY, fontSizeMultiplier, gtTimer, helpCrabCurrentSpeed, helpCrabPosX, helpCrabTimer,
		helpLabelDY1, helpLabelDY2, helpLabelDY3, helpLabelDY4, helpMTime, helpMTimer, helpTurtleCurrentSpeed,
		helpTurtlePosX, helpTurtleTimer, infiniteLivesTimer, labelsDeltaY, livesTime, livesTimer, lvl5CutSceneDY,
		maxBubbleGenerationTime, maxFishScale, maxFishSpeed, maxFishYSpeed, maxGenerationTime,
		minBubbleGenerationTime, minFishScale, minFishSpeed, minFishYSpeed, minGenerationTime, nextFadingSpeed,
		noCheatDelayTimer, noCheatTimerTimer, openGreenAlphaSpeed, pinkAnimationCurrentAlpha,
		pinkAnimationCurrentScale, putorialFingerEndX, putorialFingerEndY, putorialFingerMinScale,
		putorialFingerScaleMoveSpeed, putorialFingerScaleSpeed, putorialFingerTimer, rateUsTimer, realDBTimer,
		saleTimer, saleTimerDeltaSize, sChestTimer, sound22Timer, sound3Timer,
		sunsFullCurrentAlpha, superEvaluationTotalPercent, superShopDY, superShopStartTimer, tutorialAlphaSpeed,
		userFPSValues;
	/// <summary>
	/// Most of these strings are passed through to the report as they are.
	/// </summary>
	private string chestLText, data1String, data2String, debugString, debugString1, debugString2, deviceModel,
		firstDate, gatesEngHeader, gatesRusHeader, installedApps, location, moneyString, pushEngSmallText2,
		pushEngSmallText3, pushEngSmallText4, pushEngText2, pushEngText3, pushEngText4, pushRusSmallText2,
		pushRusSmallText3, pushRusSmallText4, pushRusText2, pushRusText3, pushRusText4, retention, sourceStore,
		starsString, strangeString, uniqueID, vkID;
	// Held encoded (EncodeIntVariable / DecodeIntVariable).
	private string colorButtonCounter, gold, lives, money, movesButtonCounter, paintButtonCounter, rubies,
		shuffleButtonCounter, spawnButtonCounter, suns, superMovesButtonCounter;
	private DateTime curTime;

	/// <summary>
	/// Text objects, each carrying a GUIText that Update fetches with GetComponent every time it
	/// writes one.
	/// </summary>
	private GameObject crabTestText, mText, nextButtonText, sunsText, testText;
	/// <summary>
	/// Single sprites. Update null-checks most of them but uses blackFade, fadeSprite and
	/// nextMenuBubble without checks, so those must exist while the menu runs.
	/// </summary>
	private OTSprite backgroundSprite, blackFade, crabDialogWindow, dialogWindow, fadeSprite, farmSprite, glSprite,
		goldSprite, helpCrab, helpTurtle, lLabel, mapTimerSprite, nextMenuBubble, rubiesSprite, sunsBackBar, sunsBar,
		sunsSprite, vipSprite;
	/// <summary>
	/// Five slots each, filled during Start and destroyed on leaving.
	/// </summary>
	private OTSprite[] bubbles, fishes;
	private Vector2[] bubblesPositions, bubblesSizes, fishesPositions, fishesSizes;
	private bool[] bubbleScaleUp, bubblesSuperAnimation;
	private int[] bubblesSuperAnimationIn, prevQuaters, starsOnLevel, strangeInts;
	private float[] bubbleScale, bubbleSpeed, fishesAccelerationTimer, fishesAlphas, hoursTimers;
	private float[][] animDX, animDY, animRealScale, animScaleX, animScaleY, animVX, animVY, animX, animY;
	private float[][][] angleS, dXS, dYS, scaleXS, scaleYS, timers;

	/// <summary>
	/// Panel sprite lists. Update addresses their members by index, so the order in which they are
	/// created defines each index's role.
	/// </summary>
	private List<OTSprite> chLabelSpritesList = new List<OTSprite>(),
		helpSpritesList = new List<OTSprite>(),
		putorialFinger = new List<OTSprite>(),
		secondBoostersShopSpritesList = new List<OTSprite>(),
		shopSpritesList = new List<OTSprite>(),
		superShopSpritesList = new List<OTSprite>(),
		testSprites = new List<OTSprite>();
	/// <summary>
	/// Text lists that match the sprite lists by panel and are likewise addressed by index.
	/// </summary>
	private List<GameObject> backgroundsList = new List<GameObject>(),
		chLabelTextsList = new List<GameObject>(),
		goldTextsList = new List<GameObject>(),
		helpTextsList = new List<GameObject>(),
		mapTimerTextsList = new List<GameObject>(),
		moneyList = new List<GameObject>(),
		secondBoostersShopTextsList = new List<GameObject>(),
		shopTextsList = new List<GameObject>(),
		vipTextsList = new List<GameObject>();
	/// <summary>
	/// Base font sizes that run parallel to the text lists of the same name, so removing a text
	/// must remove its size at the same index.
	/// </summary>
	private List<int> helpTextsSizesList = new List<int>(),
		secondBoostersShopTextsSizesList = new List<int>(),
		shopTextsSizesList = new List<int>();
}
