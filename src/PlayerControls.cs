/*
 * Runs the one player: its jump and flight, the power-up timers, the screen switching, and the
 * hamburger count, items and prices kept in PlayerPrefs. Awake publishes the instance in the
 * static player and loads the saved values. Start needs PlatformCreator.platformcreator already
 * set, remembers where the menu scenery stands and opens the main menu. Each goto method calls
 * showState, and the isPause it sets stops Update's input and timers and the pieces' motion on
 * every screen but the run. resetWorld clears a run before a new game or the main menu, and
 * gotoScoreEnd saves and counts the finished run.
 */
using UnityEngine;

public class PlayerControls : MonoBehaviour {

	static internal PlayerControls player;

	// Screens: 0 main menu, 1 run, 2 pause, 3 score end, 4 help, 5 high score, 6 hamburger store, 7 money store.
	public GameObject[] UI_states;
	public GameObject UI_ISGOTOSTORE;
	public GameObject UI_Prompt;
	/// <summary>
	/// UI_curState and UI_lastState hold screen indices into UI_states, and gotoBack opens the
	/// screen in UI_lastState.
	/// </summary>
	internal int UI_curState = 0;
	private int UI_lastState = 0;
	internal bool isPause = true;

	public UILabel UI_gamehambers;
	public UILabel UI_score;
	public UILabel[] UI_besthambers;
	public UILabel[] UI_totalhambers;
	public GameObject[] player_models;

	public AudioSource asGameBG;
	public AudioClip acEatHamber;
	public AudioClip acEatBigHamber;
	public AudioClip acEatUntiles;

	// Set each frame of the run by PlatformCreator from its tables.
	internal float Speed;
	internal float normalspeed;
	internal float g;
	internal float upspeed;
	internal int JumpState = 0;
	/// <summary>
	/// The starting height, read once in Awake; landings and resets put the body back at it.
	/// </summary>
	private float groundy;

	public float comlength = 40f;

	// Flight: up at flyupspeed under flyg_up, on at flyzspeed, down under flyg_down.
	internal bool isFly = false;
	public float flyupspeed = 30f;
	public float flyzspeed = 60f;
	public float flyg_up = 30f;
	public float flyg_down = 15f;
	internal float flyendzpos = 0;
	internal int flyendplatformindex = 0;
	public Transform flyhamber;

	/// <summary>
	/// A power-up is on while its timer is below its time, so with a time of 0, as after
	/// resetWorld, it is off.
	/// </summary>
	private float citie_daoju_timer;
	private float citie_daoju_time;
	internal float speed_daoju_timer;
	private float speed_daoju_time;
	public float speeddaoju_blankstart_time = 1f;
	public float[] startspeed_time = new float[]{ 5, 10 };

	internal int GameHambers;
	internal int TotalHambers;
	internal int TotalHambersOld;
	private int HighScore;
	private int runs = 0;
	private bool isRunCounted = false;

	// Prices: rebirth, start speed 1, start speed 2, second character.
	internal int[] Daoju_buyhambers = new int[]{ 500, 300, 600, 3000 };
	/// <summary>
	/// Upgrade prices, one for each level step. The value tables below have one more entry and are
	/// read at level − 1; for example, citie level 2 gives 6 seconds.
	/// </summary>
	internal int[] Daoju_bighamber_hambers = new int[]{ 200, 500, 1000, 2000, 4000 };
	internal int[] Daoju_citie_hambers = new int[]{ 200, 500, 1000, 2000, 4000 };
	internal int[] Daoju_speed_hambers = new int[]{ 200, 500, 1000, 2000, 4000 };
	internal int[] Daoju_bighamber_value = new int[]{ 20, 30, 40, 60, 80, 100 };
	internal int[] Daoju_citie_value = new int[]{ 5, 6, 7, 8, 9, 10 };
	internal int[] Daoju_speed_value = new int[]{ 3, 4, 5, 6, 7, 8 };

	internal int Daoju_rebirth;
	internal int Daoju_startspeed1;
	internal int Daoju_startspeed2;
	internal int Daoju_level_bighamber;
	internal int Daoju_level_citie;
	internal int Daoju_level_speed;
	internal int Daoju_playerinfo;
	internal int player_id = 0;

	public string[] Money_productids = new string[]{ "hambers.small", "hambers.medium", "hambers.large" };
	public int[] Money_hambers = new int[]{ 1000, 3000, 10000 };
	public int share_hambers = 500;
	public string share_url = "https://twitter.com/intent/tweet?text=";
	public string rating_url = "https://example.com/rate";
	public string leaderboard_id = "highscore";

	/// <summary>
	/// Taken in Start so that resetWorld can put the menu scenery back.
	/// </summary>
	private Vector3 mainmenusence_pos;

	void Awake () {
		player = this;
		// A key never saved reads as 0, so a first start has no hamburgers, items or levels.
		TotalHambers = PlayerPrefs.GetInt ("TotalHambers");
		TotalHambersOld = TotalHambers;
		Daoju_rebirth = PlayerPrefs.GetInt ("Daoju_rebirth");
		Daoju_startspeed1 = PlayerPrefs.GetInt ("Daoju_startspeed1");
		Daoju_startspeed2 = PlayerPrefs.GetInt ("Daoju_startspeed2");
		Daoju_level_bighamber = PlayerPrefs.GetInt ("Daoju_level_bighamber");
		Daoju_level_citie = PlayerPrefs.GetInt ("Daoju_level_citie");
		Daoju_level_speed = PlayerPrefs.GetInt ("Daoju_level_speed");
		Daoju_playerinfo = PlayerPrefs.GetInt ("Daoju_playerinfo");
		HighScore = PlayerPrefs.GetInt ("HighScore");
		groundy = transform.position.y;
	}

	void Start () {
		mainmenusence_pos = PlatformCreator.platformcreator.mainmenusence.position;
		checkSoundOn ();
		SelectPlayer (Daoju_playerinfo == 1 ? 1 : 0);
		UI_Update ();
		showState (0, true);
	}

	void Update () {
		if (UI_curState == 1 && !isPause) {
			// A press jumps only from the ground and never during a flight; the velocity takes
			// effect once the body stops being kinematic below.
			if (Input.GetMouseButtonDown (0) && JumpState == 0 && !isFly) {
				rigidbody.velocity = new Vector3 (0, upspeed, 0);
				JumpState = 1;
			}
			// The timers advance only while running, so pausing freezes the power-ups' remaining
			// time.
			citie_daoju_timer += Time.deltaTime;
			speed_daoju_timer += Time.deltaTime;
			UI_gamehambers.text = "[FFC400]" + GameHambers;
		}
		// The body stays where it is on the ground, and while paused or dead.
		rigidbody.isKinematic = isPause || JumpState == 0;
	}

	void LateUpdate () {
		// Back down at the starting height: the jump or the flight is over.
		if (JumpState == 1 && rigidbody.velocity.y <= 0 && transform.position.y <= groundy) {
			transform.position = new Vector3 (transform.position.x, groundy, transform.position.z);
			rigidbody.velocity = Vector3.zero;
			JumpState = 0;
			isFly = false;
		}
	}

	public void Daoju_savedate_save () {
		PlayerPrefs.SetInt ("TotalHambers", TotalHambers);
		PlayerPrefs.SetInt ("Daoju_rebirth", Daoju_rebirth);
		PlayerPrefs.SetInt ("Daoju_startspeed1", Daoju_startspeed1);
		PlayerPrefs.SetInt ("Daoju_startspeed2", Daoju_startspeed2);
		PlayerPrefs.SetInt ("Daoju_level_bighamber", Daoju_level_bighamber);
		PlayerPrefs.SetInt ("Daoju_level_citie", Daoju_level_citie);
		PlayerPrefs.SetInt ("Daoju_level_speed", Daoju_level_speed);
		PlayerPrefs.SetInt ("Daoju_playerinfo", Daoju_playerinfo);
	}

	public void UI_Update () {
		foreach (UILabel label in UI_totalhambers) {
			label.text = "[FFC400]" + TotalHambers;
		}
		foreach (UILabel label in UI_besthambers) {
			label.text = "[FFC400]" + HighScore;
		}
	}

	// Shows one screen's panel and hides the others and both prompts; every screen but the run pauses.
	void showState (int state, bool isBack) {
		// A back move keeps UI_lastState, so Back does not point at the screen being left. Going
		// from the main menu to help sets it to 0, and Back from help opens the main menu with it
		// still 0.
		if (!isBack) {
			UI_lastState = UI_curState;
		}
		UI_curState = state;
		isPause = state != 1;
		for (int i = 0; i < UI_states.Length; i++) {
			NGUITools.SetActive (UI_states [i], i == state);
		}
		NGUITools.SetActive (UI_ISGOTOSTORE, false);
		NGUITools.SetActive (UI_Prompt, false);
	}

	public void gotoBack () {
		// The order must match the screen numbers; going back to 0 resets the world, and going
		// back to 1 resumes the run.
		System.Action<bool>[] screens = { gotoMainMenu, gotoResumeGame, gotoPause, gotoScoreEnd, gotoHelp, gotoHighScore, gotoStoreHamber, gotoStoreMoney };
		screens [UI_lastState] (true);
	}

	// Clears the run's world: its pieces go, the menu scenery is back where it stood, and the player is on the ground.
	void resetWorld () {
		PlatformCreator creator = PlatformCreator.platformcreator;
		// Counts down from the last child so each index stays valid as destroyed children leave
		// the list.
		for (int i = creator.transform.childCount - 1; i >= 0; i--) {
			Destroy (creator.transform.GetChild (i).gameObject);
		}
		creator.mainmenusence.position = mainmenusence_pos;
		NGUITools.SetActive (creator.mainmenusence.gameObject, true);
		creator.reset ();
		transform.position = new Vector3 (transform.position.x, groundy, transform.position.z);
		rigidbody.velocity = Vector3.zero;
		JumpState = 0;
		isFly = false;
		flyendzpos = 0;
		Speed = 0;
		GameHambers = 0;
		TotalHambersOld = TotalHambers;
		citie_daoju_time = 0;
		speed_daoju_time = 0;
		isRunCounted = false;
	}

	public void gotoNewGame (bool isBack) {
		resetWorld ();
		showState (1, isBack);
	}

	public void gotoMainMenu (bool isBack) {
		resetWorld ();
		showState (0, isBack);
	}

	public void gotoResumeGame (bool isBack) {
		showState (1, isBack);
	}

	public void gotoPause (bool isBack) {
		showState (2, isBack);
	}

	public void gotoScoreEnd (bool isBack) {
		// showState comes first, so the screen changes even on a back move; the rest applies only
		// to a finished run.
		showState (3, isBack);
		if (isBack) {
			return;
		}
		Daoju_savedate_save ();
		// The high score is saved at once under its own key, and it is what the leaderboard
		// receives, not this run's count.
		if (GameHambers > HighScore) {
			HighScore = GameHambers;
			PlayerPrefs.SetInt ("HighScore", HighScore);
		}
		GameCenterBinding.reportScore (HighScore, leaderboard_id);
		UI_score.text = "[FFC400]" + GameHambers;
		UI_Update ();
		// A run that goes on after a rebirth is still one run.
		if (!isRunCounted) {
			isRunCounted = true;
			runs++;
			// While "rated" is still 0, the rating prompt opens after every fifth counted run, for
			// example runs 5 and 10; runs is not saved, so the count restarts at each start.
			if (runs % 5 == 0 && PlayerPrefs.GetInt ("rated") == 0) {
				NGUITools.SetActive (UI_Prompt, true);
			}
		}
	}

	public void gotoHelp (bool isBack) {
		showState (4, isBack);
	}

	public void gotoHighScore (bool isBack) {
		showState (5, isBack);
	}

	public void gotoStoreHamber (bool isBack) {
		showState (6, isBack);
	}

	public void gotoStoreMoney (bool isBack) {
		showState (7, isBack);
	}

	public void ReBirth () {
		// With a rebirth item, one is spent and the run resumes where it stood, with no reset;
		// otherwise the store prompt opens over the score end.
		if (Daoju_rebirth > 0) {
			Daoju_rebirth--;
			Daoju_savedate_save ();
			gotoResumeGame (true);
		}
		else {
			NGUITools.SetActive (UI_ISGOTOSTORE, true);
		}
	}

	public void startCitie () {
		citie_daoju_timer = 0;
		citie_daoju_time = Daoju_citie_value [Daoju_level_citie - 1];
	}

	public bool isCitie () {
		return citie_daoju_timer < citie_daoju_time;
	}

	public void startSpeed () {
		startSpeed (Daoju_speed_value [Daoju_level_speed - 1]);
	}

	void startSpeed (float time) {
		speed_daoju_timer = 0;
		speed_daoju_time = time;
	}

	public bool isSpeed () {
		return speed_daoju_timer < speed_daoju_time;
	}

	public void StartSpeed1 () {
		if (Daoju_startspeed1 > 0) {
			Daoju_startspeed1--;
			Daoju_savedate_save ();
			startSpeed (startspeed_time [0]);
		}
	}

	public void StartSpeed2 () {
		if (Daoju_startspeed2 > 0) {
			Daoju_startspeed2--;
			Daoju_savedate_save ();
			startSpeed (startspeed_time [1]);
		}
	}

	// Sends the player up on a long arc, and puts air hamburgers ahead along it.
	public void startFly () {
		isFly = true;
		JumpState = 1;
		rigidbody.velocity = new Vector3 (0, flyupspeed, 0);
		// With the defaults, uptime is 1 s and the peak is 15 above groundy; the fall takes √2 ≈
		// 1.41 s, so flyendzpos ≈ 60 × 2.41 ≈ 144.9.
		float uptime = flyupspeed / flyg_up, height = 0.5f * flyupspeed * uptime;
		flyendzpos = flyzspeed * (uptime + Mathf.Sqrt (2 * height / flyg_down));
		flyendplatformindex = (int)(flyendzpos / comlength) - PlatformCreator.platformcreator.NumberOfPlatforms + 1;
		// One hamburger is placed every 4 along z, from 10 to just before flyendzpos − 10; with
		// the defaults that is z = 10, 14, …, 134, 32 of them.
		for (float z = 10; z < flyendzpos - 10; z += 4) {
			float t = z / flyzspeed;
			// This is the height on the arc at the moment the player passes z, rising and then
			// falling; at z 10, t = 1/6 s and y ≈ 4.58.
			float y = t < uptime ? flyupspeed * t - 0.5f * flyg_up * t * t : height - 0.5f * flyg_down * (t - uptime) * (t - uptime);
			Transform hamber = Instantiate (flyhamber, new Vector3 (0, groundy + y, z), Quaternion.identity) as Transform;
			// They are parented to the creator so that resetWorld clears them along with the
			// pieces.
			hamber.parent = PlatformCreator.platformcreator.transform;
		}
	}

	public void SelectPlayer (int id) {
		player_id = id;
		for (int i = 0; i < player_models.Length; i++) {
			player_models [i].SetActive (i == id);
		}
	}

	public void Money_StartBuy (int buy_id) {
		// Hamburgers are added only when the store reports the purchase as paid.
		if (AppStore.Buy (Money_productids [buy_id])) {
			Money_BuySuccess (buy_id);
		}
	}

	public void Money_BuySuccess (int buy_id) {
		addHambers (Money_hambers [buy_id]);
	}

	void addHambers (int hambers) {
		TotalHambers += hambers;
		TotalHambersOld += hambers;
		Daoju_savedate_save ();
		UI_Update ();
	}

	public void checkSoundOn () {
		asGameBG.mute = PlayerPrefs.GetInt ("soundon", 1) == 0;
	}

	public void share (bool isGetHambers) {
		Application.OpenURL (share_url + System.Uri.EscapeDataString ("I ate " + HighScore + " hamburgers in one run!"));
		// The bonus is paid only once ever, and only when isGetHambers is set.
		if (isGetHambers && PlayerPrefs.GetInt ("shared") == 0) {
			PlayerPrefs.SetInt ("shared", 1);
			addHambers (share_hambers);
		}
	}

	public void RatingShow () {
		Application.OpenURL (rating_url);
		// Setting rated stops the prompt that gotoScoreEnd opens every fifth run.
		PlayerPrefs.SetInt ("rated", 1);
	}
}
