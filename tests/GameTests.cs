/*
 * Drives the whole game headless under xUnit. The static constructor points PlayerPrefs at a file
 * of its own, wipes it, seeds a saved bank and sound setting, builds the scene and runs one frame.
 * Each fact then resets what it needs through NewGame or gotoMainMenu, places prefab copies ahead
 * with Put, presses controls with Click, taps with Input.Tap and advances time with Run or Play,
 * one Engine.Frame per step. Output captures console text, where opened links, store replies and
 * the board appear. All cases share one player and creator, so parallel runs are turned off and
 * saved values carry from case to case.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// One scene for all cases (the game keeps the player in statics); each case starts from a known state.
public class GameTests
{
	static readonly PlayerControls player;
	static readonly PlatformCreator creator;
	static readonly int startTotal;
	static readonly bool startMute;
	static readonly List<Transform> put = new List<Transform> ();

	static GameTests ()
	{
		// The file must be set before anything reads prefs, and DeleteAll keeps values from an
		// earlier run out of the start state; soundon 0 is what the first case expects to load as
		// muted.
		PlayerPrefs.file = "test-prefs.txt";
		PlayerPrefs.DeleteAll ();
		PlayerPrefs.SetInt ("TotalHambers", 1234);
		PlayerPrefs.SetInt ("soundon", 0);
		Scene.Build ();
		Engine.Frame ();
		// The loaded total and mute flag are taken here, before any case changes them, so the
		// start check holds whatever order the cases run in.
		player = PlayerControls.player;
		creator = PlatformCreator.platformcreator;
		(startTotal, startMute) = (player.TotalHambers, player.asGameBG.mute);
	}

	/// <summary>
	/// With the fixed frame time of 1/30 s, 30 frames make one second of game time.
	/// </summary>
	static void Run (int frames)
	{
		for (int i = 0; i < frames; i++)
			Engine.Frame ();
	}

	// Runs the game, tapping to jump over each obstacle that comes.
	static void Play (int frames)
	{
		// Stops early once the run leaves state 1, for example after a crash, and taps only on the
		// ground (JumpState 0) with an obstacle between 1.5 and 4 units ahead.
		for (int i = 0; i < frames && player.UI_curState == 1; i++) {
			if (player.JumpState == 0 && creator.GetComponentsInChildren<ObstacleNew> ().Any (o => o.transform.position.z > 1.5f && o.transform.position.z < 4))
				Input.Tap ();
			Engine.Frame ();
		}
	}

	/// <summary>
	/// The control's name is the failure message, so a click that Scene.Click reports as not done
	/// names its button.
	/// </summary>
	static void Click (string name) => Assert.True (Scene.Click (name), name);

	static void NewGame (int bank = 0)
	{
		// Copies left by Put in an earlier case are destroyed so they cannot hit or feed the new
		// run.
		put.ForEach (t => UnityEngine.Object.Destroy (t.gameObject));
		put.Clear ();
		player.gotoMainMenu (true);
		// Both totals get the bank and all upgrade levels go to 0, so pickups act at their base
		// strength unless a case raises a level.
		player.TotalHambers = player.TotalHambersOld = bank;
		player.Daoju_level_bighamber = player.Daoju_level_citie = player.Daoju_level_speed = 0;
		Click ("NewGame");
		Run (1);
	}

	// Puts a copy of a prefab in the player's lane, z ahead, moving with the world.
	static Transform Put (Transform prefab, float z, float x = 0)
	{
		// Parenting to mainmenusence makes the copy scroll toward the player with the world; y
		// 2.66 is the height the player stands at, and x 1 puts it outside the lane.
		Transform copy = UnityEngine.Object.Instantiate (prefab) as Transform;
		copy.parent = creator.mainmenusence;
		copy.position = new Vector3 (x, 2.66f, z);
		put.Add (copy);
		return copy;
	}

	static void Die ()
	{
		// Keeps the current total as the bank; the obstacle 3 ahead with no tap ends the run
		// within 10 frames, which also counts as one finished run.
		NewGame (player.TotalHambers);
		Put (creator.obstacle_obj, 3);
		Run (10);
	}

	static string Output (Action action)
	{
		// Debug.Log and Application.OpenURL write to Console in this setup, so swapping
		// Console.Out catches them.
		TextWriter console = Console.Out;
		var output = new StringWriter ();
		Console.SetOut (output);
		action ();
		Console.SetOut (console);
		return output.ToString ();
	}

	[Fact]
	public void StartsAtTheMainMenuWithSavedValuesAndScrollingScenery ()
	{
		Assert.Equal (1234, startTotal);
		Assert.True (startMute);
		player.gotoMainMenu (true);
		Assert.Equal (new[] { "MainMenuPanel" }, Scene.Panels.Where (p => p.activeSelf).Select (p => p.name));
		Transform menu = creator.mainmenusence.GetChild (0);
		float z = menu.position.z;
		Run (3);
		// The scenery moves 23.3 units a second: 3 frames of 1/30 s give 3 × 23.3 / 30 = 2.33
		// units.
		Assert.Equal (z - 3 * 23.3f / 30, menu.position.z, 3);
	}

	[Fact]
	public void NewGameBringsPiecesEndlesslyAndSpeedFollowsTheTimeTable ()
	{
		NewGame ();
		Assert.Equal (1, player.UI_curState);
		// A new run starts with three pieces with comindex 20, 20, 19 at 23.3 units a second.
		Assert.Equal (new[] { 20, 20, 19 }, creator.GetComponentsInChildren<Platform> ().Select (p => p.comindex));
		Assert.Equal (23.3f, player.Speed);
		Platform first = creator.GetComponentsInChildren<Platform> () [0];
		Play (200);
		// A destroyed Unity object tests false, so this checks the first piece was removed after
		// passing.
		Assert.False (first);
		Assert.Equal (new[] { 20, 19, 18 }, creator.GetComponentsInChildren<Platform> ().Select (p => p.comindex));
		Play (330);
		// After 530 frames, about 17.7 s, the run still goes and the speed has stepped up to 25.5
		// with three pieces kept.
		Assert.Equal ((1, 25.5f), (player.UI_curState, player.Speed));
		Assert.Equal (3, creator.GetComponentsInChildren<Platform> ().Length);
	}

	[Fact]
	public void NewGameFromTheScoreEndClearsTheOldRun ()
	{
		Die ();
		Platform[] old = creator.GetComponentsInChildren<Platform> ();
		Click ("NewGame");
		Assert.All (old, p => Assert.False (p));
		Assert.Equal (0, creator.mainmenusence.position.z);
		Assert.True (creator.mainmenusence.gameObject.activeSelf);
		Assert.Equal ((1, 0), (player.UI_curState, player.GameHambers));
	}

	[Fact]
	public void TapJumpsOverAnObstacleAndLandsBack ()
	{
		NewGame ();
		Put (creator.obstacle_obj, 3);
		Input.Tap ();
		Run (5);
		// The ground height is 2.66, so above 4 after 5 frames shows a jump; 30 frames later it is
		// back on the ground with JumpState 0.
		Assert.True (player.transform.position.y > 4);
		Run (30);
		Assert.Equal ((1, 0, 2.66f), (player.UI_curState, player.JumpState, player.transform.position.y));
	}

	[Fact]
	public void EatingHamburgersCountsThemAndTheIconFollowsTheLabel ()
	{
		NewGame (10);
		Put (creator.Gem [0], 3);
		Run (10);
		Assert.Equal ((1, 11), (player.GameHambers, player.TotalHambers));
		Assert.Equal (player.acEatHamber, player.asGameBG.played.Last ());
		// The count carries the [FFC400] colour tag; the icon sits at 0.5 × 20 × digits + 30, so
		// 40 for "1" and 50 for "10".
		Assert.Equal ("[FFC400]1", player.UI_gamehambers.text);
		Transform icon = Scene.Find ("HamberIcon").transform;
		Assert.Equal (0.5f * 20 + 30, icon.localPosition.x);
		// Nine more at z 3 to 27 bring the run's count to 10.
		for (int z = 3; z < 30; z += 3)
			Put (creator.Gem [0], z);
		Run (40);
		Assert.Equal ("[FFC400]10", player.UI_gamehambers.text);
		Assert.Equal (2 * 0.5f * 20 + 30, icon.localPosition.x);
	}

	[Fact]
	public void HamburgersOutsideTheLaneStayAndTheOnesAheadFaceTheCamera ()
	{
		NewGame ();
		Transform side = Put (creator.Gem [0], 3, 1);
		Transform ahead = Put (creator.Gem [0], 30);
		Run (10);
		Assert.True (side);
		Assert.Equal (0, player.GameHambers);
		Vector3 d = Camera.main.transform.position - ahead.position;
		// The far hamburger's yaw equals atan2 of the offset to the camera, in degrees, so it
		// turns to face the camera.
		Assert.Equal (Math.Atan2 (d.x, d.z) * 180 / Math.PI, ahead.rotation.eulerAngles.y, 3);
	}

	[Fact]
	public void PickupEffectGoesWhenItsAnimationEnds ()
	{
		NewGame ();
		Put (creator.Gem [0], 1);
		Run (2);
		// Counts pickup effects under the moving world; one appears within 2 frames and is gone 31
		// frames later.
		Func<int> effects = () => creator.mainmenusence.GetComponentsInChildren<HamberUIAni> ().Length;
		Assert.Equal (1, effects ());
		Run (31);
		Assert.Equal (0, effects ());
	}

	[Fact]
	public void PowerUpsGiveBigHamburgersMagnetAndSpeed ()
	{
		NewGame ();
		player.Daoju_level_bighamber = 1;
		Put (creator.daoju_objs [2], 3);
		Run (10);
		// With the big-hamburger level at 1, one hamburger counts as 20.
		Assert.Equal (20, player.GameHambers);

		NewGame ();
		player.Daoju_level_citie = 1;
		Put (creator.daoju_objs [1], 3);
		Run (10);
		Assert.True (player.isCitie ());
		Transform side = Put (creator.Gem [0], 5, 1);
		Run (10);
		// The magnet pulls in the hamburger at x 1 that would otherwise stay, as the lane case
		// shows.
		Assert.False (side);
		Assert.Equal (1, player.GameHambers);
		// Adding the 10 frames already run gives 150 frames, so the magnet lasts 5 s at level 1.
		Run (5 * 30 - 10);
		Assert.False (player.isCitie ());

		NewGame ();
		player.Daoju_level_speed = 1;
		Put (creator.daoju_objs [0], 3);
		Run (10);
		Assert.True (player.isSpeed ());
		ObstacleNew obstacle = Put (creator.obstacle_obj, 5).GetComponent<ObstacleNew> ();
		Run (15);
		// While boosted, hitting the obstacle plays its "die" animation and the run goes on in
		// state 1; the boost ends by 90 frames, 3 s.
		Assert.Equal (("die", 1), (obstacle.ani.playing, player.UI_curState));
		Run (3 * 30 - 10);
		Assert.False (player.isSpeed ());
	}

	[Fact]
	public void SpeedBoostRampsUpToItsSpeed ()
	{
		NewGame ();
		player.Daoju_startspeed1 = 1;
		Click ("StartSpeed1");
		Run (1);
		// One frame after StartSpeed1 the speed lies between 23.3 and 37.8, and it reaches 37.8
		// within 30 more frames.
		Assert.True (player.Speed > 23.3f && player.Speed < 37.8f);
		Run (30);
		Assert.Equal (37.8f, player.Speed);
	}

	[Fact]
	public void FlyStartPieceSendsThePlayerUpOverAirHamburgersToALandingPiece ()
	{
		NewGame ();
		var made = new List<Platform> ();
		// Plays up to 1500 frames until flying, recording each piece once; the last piece at or
		// behind z 0 is the fly start piece, comindex 17.
		for (int i = 0; i < 1500 && !player.isFly; i++) {
			Play (1);
			made.AddRange (creator.GetComponentsInChildren<Platform> ().Except (made));
		}
		Assert.Equal (17, made.Last (p => p.transform.position.z <= 0).comindex);
		// flyendplatformindex counts the pieces made while flying, so made[before + pieces - 1] is
		// the one landed on.
		int before = made.Count, eaten = player.GameHambers, pieces = player.flyendplatformindex;
		Assert.True (creator.GetComponentsInChildren<KongzhongHanbao> ().Length > 10);
		Run (5);
		// Five frames after takeoff the speed and gravity have taken the fly values.
		Assert.Equal ((player.flyzspeed, player.flyg_up), (player.Speed, player.g));
		for (int i = 0; i < 300 && player.isFly; i++) {
			Run (1);
			made.AddRange (creator.GetComponentsInChildren<Platform> ().Except (made));
		}
		Assert.Contains (made [before + pieces - 1].comindex, new[] { 2, 4, 18, 19 });
		Assert.True (player.GameHambers > eaten + 10);
		Assert.Equal ((1, 2.66f), (player.UI_curState, player.transform.position.y));
	}

	[Fact]
	public void HittingAnObstacleEndsTheRunAndKeepsTheBest ()
	{
		NewGame (100);
		Put (creator.Gem [0], 2);
		Put (creator.obstacle_obj, 6);
		Run (15);
		// State 3 is the score end; the bank of 100 plus one hamburger is saved as 101.
		Assert.Equal (3, player.UI_curState);
		Assert.Equal ("[FFC400]1", player.UI_score.text);
		Assert.Equal ("[FFC400]" + PlayerPrefs.GetInt ("HighScore"), player.UI_besthambers [0].text);
		Assert.True (PlayerPrefs.GetInt ("HighScore") >= 1);
		Assert.Equal (101, PlayerPrefs.GetInt ("TotalHambers"));
	}

	[Fact]
	public void RebirthGoesOnWithTheSameRun ()
	{
		Die ();
		player.Daoju_rebirth = 1;
		int eaten = player.GameHambers;
		Click ("Rebirth");
		// Rebirth uses the item, returns to state 1 and keeps the run's count, and the run is
		// still going a second later.
		Assert.Equal ((1, 0, eaten), (player.UI_curState, player.Daoju_rebirth, player.GameHambers));
		Run (30);
		Assert.Equal (1, player.UI_curState);
	}

	[Fact]
	public void RebirthWithoutAnItemAsksToGoToTheStore ()
	{
		Die ();
		player.Daoju_rebirth = 0;
		Click ("Rebirth");
		Assert.True (player.UI_ISGOTOSTORE.activeSelf);
		Click ("IsGoToStoreNo");
		Assert.False (player.UI_ISGOTOSTORE.activeSelf);
		Assert.Equal (3, player.UI_curState);
		Click ("Rebirth");
		Click ("IsGoToStoreYes");
		// Yes opens the store as state 6, and Back returns to the score end, state 3.
		Assert.Equal (6, player.UI_curState);
		Click ("Back");
		Assert.Equal (3, player.UI_curState);
	}

	[Fact]
	public void NothingMovesWhilePaused ()
	{
		NewGame ();
		Input.Tap ();
		Run (3);
		Click ("Pause");
		// Tapped 3 frames earlier, the player is mid-jump; in state 2 neither height nor piece
		// position changes over 20 frames.
		float y = player.transform.position.y, z = creator.GetComponentsInChildren<Platform> () [0].transform.position.z;
		Run (20);
		Assert.Equal ((2, y, z), (player.UI_curState, player.transform.position.y, creator.GetComponentsInChildren<Platform> () [0].transform.position.z));
		Click ("Resume");
		Run (1);
		Assert.NotEqual (y, player.transform.position.y);
		Assert.True (creator.GetComponentsInChildren<Platform> () [0].transform.position.z < z);
		Run (30);
		Assert.Equal (0, player.JumpState);
	}

	[Fact]
	public void StartSpeedItemsEachGiveABoostOfTheirLength ()
	{
		NewGame ();
		player.Daoju_startspeed1 = 1;
		player.Daoju_startspeed2 = 1;
		Click ("StartSpeed1");
		Assert.Equal (0, player.Daoju_startspeed1);
		// The item is used at once; the 5 s boost holds at frame 149 and is over by frame 151, and
		// StartSpeed1 with no item left starts nothing.
		Run (5 * 30 - 1);
		Assert.True (player.isSpeed ());
		Run (2);
		Assert.False (player.isSpeed ());
		Click ("StartSpeed1");
		Assert.False (player.isSpeed ());
		Click ("StartSpeed2");
		Run (10 * 30 - 1);
		Assert.True (player.isSpeed ());
		Assert.Equal (0, PlayerPrefs.GetInt ("Daoju_startspeed2"));
	}

	[Fact]
	public void HamburgerStoreSellsItemsForTheirPrice ()
	{
		NewGame (800);
		player.gotoMainMenu (true);
		player.Daoju_rebirth = player.Daoju_startspeed1 = 0;
		Click ("StoreHamber");
		Click ("BuyRebirth");
		// The first rebirth costs 500 (800 to 300); the second click changes nothing, StartSpeed1
		// costs 300, and with 99 held StartSpeed2 leaves bank and count untouched.
		Assert.Equal ((300, 1), (player.TotalHambers, player.Daoju_rebirth));
		Assert.Equal (1, PlayerPrefs.GetInt ("Daoju_rebirth"));
		Assert.Equal ("[FFC400]300", Scene.Find ("hambers").GetComponent<UILabel> ().text);
		Click ("BuyRebirth");
		Assert.Equal ((300, 1), (player.TotalHambers, player.Daoju_rebirth));
		Click ("BuyStartSpeed1");
		Assert.Equal ((0, 1), (player.TotalHambers, player.Daoju_startspeed1));
		player.Daoju_startspeed2 = 99;
		player.TotalHambers = 1000;
		Click ("BuyStartSpeed2");
		Assert.Equal ((1000, 99), (player.TotalHambers, player.Daoju_startspeed2));
	}

	[Fact]
	public void UpgradesRaiseLevelsUpToFive ()
	{
		NewGame (10000);
		player.gotoStoreHamber (true);
		Transform speed = Scene.Find ("DaojuStore_Speed").transform;
		Click ("DaojuStore_Speed");
		// The first speed level costs 200 (10000 to 9800) and lights the first of five level
		// sprites; child 5 then shows 500.
		Assert.Equal ((1, 9800), (player.Daoju_level_speed, player.TotalHambers));
		Assert.Equal (new[] { true, false, false, false, false }, speed.GetComponentsInChildren<UISprite> ().Take (5).Select (s => s.enabled));
		Assert.Equal ("[FFC400]500", speed.GetChild (5).GetComponent<UILabel> ().text);
		Assert.Equal ("Speed up for 4 seconds", speed.GetChild (8).GetComponent<UILabel> ().text);
		for (int i = 0; i < 5; i++)
			Click ("DaojuStore_Speed");
		// Of five more clicks only four raise the level, together costing 7500, and at level 5
		// children 6 and 7 are hidden.
		Assert.Equal ((5, 2300), (player.Daoju_level_speed, player.TotalHambers));
		Assert.False (speed.GetChild (6).GetComponent<UISprite> ().enabled);
		Assert.False (speed.GetChild (7).GetComponent<UILabel> ().enabled);
	}

	[Fact]
	public void SecondCharacterIsUnlockedOnceThenSwitchesFreely ()
	{
		NewGame (3000);
		player.gotoStoreHamber (true);
		player.Daoju_playerinfo = 0;
		Click ("SelectPlayer0");
		Click ("SelectPlayer1");
		// Unlocking the second character takes all 3000; switching back costs nothing and sets
		// Daoju_playerinfo to 2, and the score end shows the chosen character's sprite.
		Assert.Equal ((0, 1, 1), (player.TotalHambers, player.Daoju_playerinfo, player.player_id));
		Assert.True (player.player_models [1].activeSelf);
		Click ("SelectPlayer0");
		Assert.Equal ((0, 2, 0), (player.TotalHambers, player.Daoju_playerinfo, player.player_id));
		Assert.False (player.player_models [1].activeSelf);
		Click ("SelectPlayer1");
		Die ();
		Assert.True (Scene.Find ("dead1").GetComponent<UISprite> ().enabled);
		Assert.False (Scene.Find ("dead0").GetComponent<UISprite> ().enabled);
	}

	[Fact]
	public void MoneyStoreAsksTheStoreWhichLeavesItUnpaid ()
	{
		NewGame (5);
		player.gotoStoreMoney (true);
		Assert.Contains ("not paid", Output (() => Click ("Buy1")));
		Assert.Equal (5, player.TotalHambers);
		player.Money_BuySuccess (1);
		// A reported purchase of pack 1 adds 3000 to the bank of 5 and saves it.
		Assert.Equal (3005, PlayerPrefs.GetInt ("TotalHambers"));
		Transform spinner = Scene.Find ("spinner").transform;
		float angle = spinner.rotation.eulerAngles.z;
		Run (3);
		// The spinner turns 12 degrees a frame, 36 over 3 frames.
		Assert.Equal (angle + 36, spinner.rotation.eulerAngles.z, 3);
	}

	[Fact]
	public void BackReturnsToTheScreenItCameFrom ()
	{
		player.gotoMainMenu (true);
		Click ("Help");
		Click ("Back");
		// Back from help returns to the main menu (0), or to the pause screen (2) when help was
		// opened from it.
		Assert.Equal (0, player.UI_curState);
		NewGame ();
		Click ("Pause");
		Click ("Help");
		Click ("Back");
		Assert.Equal (2, player.UI_curState);
		Click ("MainMenu");
		// Going to the main menu from pause stops the player, with speed 0.
		Assert.Equal ((0, 0f), (player.UI_curState, player.Speed));
		Die ();
		Click ("HighScore");
		Assert.Equal ("[FFC400]" + PlayerPrefs.GetInt ("HighScore"), Scene.Find ("best").GetComponent<UILabel> ().text);
		Click ("Back");
		Assert.Equal (3, player.UI_curState);
	}

	[Fact]
	public void SoundButtonTurnsTheSoundOffAndOn ()
	{
		player.gotoMainMenu (true);
		bool mute = player.asGameBG.mute;
		Click ("Sound");
		Assert.Equal (!mute, player.asGameBG.mute);
		// soundon holds 1 when sound is on and 0 when muted, and the button sprite follows.
		Assert.Equal (mute ? 1 : 0, PlayerPrefs.GetInt ("soundon"));
		Assert.Equal (mute ? "soundno" : "soundoff", Scene.Find ("Sound").GetComponent<UISprite> ().spriteName);
		Click ("Sound");
		Assert.Equal (mute, player.asGameBG.mute);
	}

	[Fact]
	public void ShareRewardsOnce ()
	{
		NewGame (0);
		player.gotoMainMenu (true);
		Assert.Contains ("OpenURL https://", Output (() => Click ("Share")));
		Click ("Share");
		// After two clicks from a bank of 0, the total is 500.
		Assert.Equal (500, player.TotalHambers);
	}

	[Fact]
	public void RatingPromptShowsAtEveryFifthRunUntilRated ()
	{
		int runs = 0;
		for (; !player.UI_Prompt.activeSelf; runs++)
			Die ();
		// Runs from earlier cases count, so the first prompt may come in fewer than five runs;
		// after No it returns after exactly five.
		Assert.True (runs <= 5);
		Click ("PromptNo");
		for (runs = 0; !player.UI_Prompt.activeSelf; runs++)
			Die ();
		Assert.Equal (5, runs);
		Assert.Contains ("OpenURL", Output (() => Click ("PromptYes")));
		Assert.False (player.UI_Prompt.activeSelf);
		// After Yes, five more runs bring no prompt.
		for (runs = 0; runs < 5; runs++)
			Die ();
		Assert.False (player.UI_Prompt.activeSelf);
	}

	[Fact]
	public void Top10SignsInAndShowsTheReportedBest ()
	{
		Die ();
		player.gotoMainMenu (true);
		string board = Output (() => Click ("Top10"));
		Assert.True (GameCenterBinding.isPlayerAuthenticated ());
		// Top10 signs the player in and writes a board to the console whose first entry is the
		// saved high score.
		Assert.Contains ("1. " + PlayerPrefs.GetInt ("HighScore"), board);
	}

	[Fact]
	public void LanguageIsPickedFromThePopupAndKept ()
	{
		player.gotoMainMenu (true);
		UIPopupList list = Scene.Find ("Language").GetComponent<UIPopupList> ();
		Assert.Equal (new[] { "English", "Chinese" }, list.items);
		list.selection = "Chinese";
		Assert.Equal ("Chinese", Localization.instance.currentLanguage);
		Assert.Equal ("Chinese", PlayerPrefs.GetString ("Language"));
	}

	[Fact]
	public void ProgressIsSavedForTheNextStart ()
	{
		NewGame (1000);
		player.gotoStoreHamber (true);
		Click ("DaojuStore_Citie");
		// Setting the file drops the cached values, so the next reads come from disk as after a
		// restart; the magnet level cost 200.
		PlayerPrefs.file = PlayerPrefs.file;
		Assert.Equal ((800, 1), (PlayerPrefs.GetInt ("TotalHambers"), PlayerPrefs.GetInt ("Daoju_level_citie")));
	}
}
