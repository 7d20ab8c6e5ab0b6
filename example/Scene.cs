// Builds the game's scene, as Unity would load it, with placeholders for the art: the camera, the player,
// the menu scenery, the PlatformCreator with its prefabs, the localisation and every screen with its buttons.
// Each button is a GameObject named after its script.
using System.Linq;
using UnityEngine;

public static class Scene
{
	/// <summary>
	/// The parent is set before the local position because the parent setter keeps the world
	/// position; setting localPosition afterwards makes y and z relative to the parent, so y 2.66
	/// under the piece lies 2.66 above it.
	/// </summary>
	static GameObject Make (string name, Transform parent = null, float y = 0, float z = 0)
	{
		var go = new GameObject (name);
		go.transform.parent = parent;
		go.transform.localPosition = new Vector3 (0, y, z);
		return go;
	}

	static T Add<T> (string name, Transform parent = null, float y = 0, float z = 0) where T : Component, new() => Make (name, parent, y, z).AddComponent<T> ();

	static UILabel Label (string name, Component parent) => Add<UILabel> (name, parent.transform);

	/// <summary>
	/// The sprite name is the object's name, which is what Print lists for sprites.
	/// </summary>
	static UISprite Sprite (string name, Component parent)
	{
		UISprite sprite = Add<UISprite> (name, parent.transform);
		sprite.spriteName = name;
		return sprite;
	}

	/// <summary>
	/// The eight screens in PlayerControls order come first, then the store prompt and the general
	/// prompt; Find relies on the prompts being last.
	/// </summary>
	public static GameObject[] Panels => PlayerControls.player.UI_states.Append (PlayerControls.player.UI_ISGOTOSTORE).Append (PlayerControls.player.UI_Prompt).ToArray ();

	// The active object of that name on the screens, the prompts first.
	public static GameObject Find (string name) => Panels.Reverse ().SelectMany (panel => panel.GetComponentsInChildren<Transform> ())
		.FirstOrDefault (t => t.name == name && t.gameObject.activeInHierarchy)?.gameObject;

	// A touch is handled within a frame, after the buttons that came into view have started.
	public static bool Click (string name)
	{
		// Several screens share button names (NewGame, Back, Help, StoreHamber), so the one found
		// is the first active match in Find's order.
		GameObject button = Find (name);
		if (button) {
			// The frame runs before OnClick so a button just shown has had Start, and the button
			// is checked again after it; the result is still true because the button was found.
			Engine.Frame ();
			if (button.activeInHierarchy)
				button.SendMessage ("OnClick");
		}
		return button;
	}

	public static void Build ()
	{
		// The camera carries the MainCamera tag because Camera.main is found by that tag.
		GameObject camera = Make ("Main Camera", null, 6, -10);
		camera.tag = "MainCamera";
		camera.AddComponent<Camera> ();

		// The player starts 2.66 high; PlayerControls.Awake takes that as groundy, and the piece
		// markers use the same height.
		GameObject body = Make ("Player", null, 2.66f);
		body.tag = "Player";
		// The body is kinematic from the start, so gravity does not pull the player down before
		// PlayerControls.Update first sets the flag.
		body.AddComponent<Rigidbody> ().isKinematic = true;
		body.AddComponent<Collider> ();
		PlayerControls player = body.AddComponent<PlayerControls> ();
		player.asGameBG = body.AddComponent<AudioSource> ();
		player.acEatHamber = new AudioClip { name = "eat hamburger" };
		player.acEatBigHamber = new AudioClip { name = "eat big hamburger" };
		player.acEatUntiles = new AudioClip { name = "power-up" };
		player.player_models = new[] { Make ("Player0", body.transform), Make ("Player1", body.transform) };

		// Prefabs sit under an inactive root, so their scripts never run.
		Transform prefabs = Make ("Prefabs").transform;
		prefabs.gameObject.SetActive (false);
		GameObject effect = Make ("PickupEffect", prefabs);
		effect.AddComponent<Animation> ();
		effect.AddComponent<HamberUIAni> ();

		Hamber gem = Add<Hamber> ("Gem", prefabs);
		gem.PickupEffect = effect.transform;
		gem.gameObject.AddComponent<LookAtCamera> ();
		// The hamburgers that startFly lays along the flight path are copies of this prefab.
		Hamber flyhamber = Add<Hamber> ("FlyHamber", prefabs);
		flyhamber.PickupEffect = effect.transform;
		flyhamber.gameObject.AddComponent<KongzhongHanbao> ();
		player.flyhamber = flyhamber.transform;

		ObstacleNew obstacle = Add<ObstacleNew> ("Obstacle", prefabs);
		obstacle.ani = obstacle.gameObject.AddComponent<Animation> ();
		obstacle.gameObject.AddComponent<Collider> ();
		// Seven meshes, all switched off here and handed to mesh0 through mesh6 in order.
		MeshRenderer[] meshes = Enumerable.Range (0, 7).Select (i => Add<MeshRenderer> ("mesh" + i, obstacle.transform)).ToArray ();
		foreach (MeshRenderer mesh in meshes)
			mesh.enabled = false;
		(obstacle.mesh0, obstacle.mesh1, obstacle.mesh2, obstacle.mesh3, obstacle.mesh4, obstacle.mesh5, obstacle.mesh6) = (meshes [0], meshes [1], meshes [2], meshes [3], meshes [4], meshes [5], meshes [6]);

		SpeedDaoju speed = Add<SpeedDaoju> ("SpeedDaoju", prefabs);
		CitieDaoju citie = Add<CitieDaoju> ("CitieDaoju", prefabs);
		BigHamberDaoju big = Add<BigHamberDaoju> ("BigHamberDaoju", prefabs);
		speed.PickupEffect = citie.PickupEffect = big.PickupEffect = effect.transform;

		// One platform piece with two pos and two coin markers 2.66 high, at z 4, 8, 22 and 26
		// along it; its child ww sits at its origin.
		GameObject piece = Make ("Piece", prefabs);
		piece.AddComponent<Platform> ();
		Make ("pos_1", piece.transform, 2.66f, 4);
		Make ("coin_1", piece.transform, 2.66f, 8);
		Make ("pos_2", piece.transform, 2.66f, 22);
		Make ("coin_2", piece.transform, 2.66f, 26);
		Make ("ww", piece.transform);

		GameObject menu = Make ("mainmenusence");
		// Platform321 is added switched off, so it gets no OnEnable or Start until it is enabled.
		menu.AddComponent<Platform321> ().enabled = false;
		// Six menu platforms 50 apart, from z −200 to 50.
		for (int i = 0; i < 6; i++)
			Add<PlatformMainmenu> ("menu" + i, menu.transform, 0, -200 + 50 * i);

		PlatformCreator creator = Add<PlatformCreator> ("PlatformCreator");
		creator.Gem = new[] { gem.transform };
		creator.mainmenusence = menu.transform;
		// There are twenty-one slots, all holding the same piece prefab.
		creator.platformnews = Enumerable.Repeat (piece.transform, 21).ToArray ();
		creator.daoju_objs = new[] { speed.transform, citie.transform, big.transform };
		creator.obstacle_obj = obstacle.transform;
		creator.player = player;

		Localization localization = Add<Localization> ("Localization");
		// When no language is saved, Localization.Awake falls back to the first asset's name,
		// English.
		localization.languages = new[] { new TextAsset { name = "English" }, new TextAsset { name = "Chinese" } };

		Transform ui = Make ("UI").transform;
		// The panel order gives the screen numbers PlayerControls uses, from 0 for the main menu
		// to 7 for the money store.
		player.UI_states = new[] { "MainMenu", "Run", "Pause", "ScoreEnd", "Help", "HighScore", "StoreHamber", "StoreMoney" }
			.Select (name => Make (name + "Panel", ui)).ToArray ();
		player.UI_ISGOTOSTORE = Make ("IsGoToStorePanel", ui);
		player.UI_Prompt = Make ("PromptPanel", ui);
		// Only the main menu stays active; both prompt panels also start hidden.
		foreach (GameObject panel in player.UI_states.Skip (1).Append (player.UI_ISGOTOSTORE).Append (player.UI_Prompt))
			panel.SetActive (false);
		Transform mainmenu = player.UI_states [0].transform, run = player.UI_states [1].transform, pause = player.UI_states [2].transform,
			scoreend = player.UI_states [3].transform, help = player.UI_states [4].transform, highscore = player.UI_states [5].transform,
			store = player.UI_states [6].transform, money = player.UI_states [7].transform;

		Add<UI_NewGame_Click> ("NewGame", mainmenu);
		Add<UI_Help_Click> ("Help", mainmenu);
		Add<UI_HighScore_Click> ("HighScore", mainmenu);
		Add<UI_StoreHamber_Click> ("StoreHamber", mainmenu);
		Add<UI_StoreMoney_Click> ("StoreMoney", mainmenu);
		Add<UI_Top10_Click> ("Top10", mainmenu);
		// Only the main-menu Share has isGetHambers set; the score-end one keeps the default.
		Add<UI_Share_Click> ("Share", mainmenu).isGetHambers = true;
		UI_Sound_Click sound = Add<UI_Sound_Click> ("Sound", mainmenu);
		// The sound button's own sprite is the image button's target.
		sound.gameObject.AddComponent<UIImageButton> ().target = sound.gameObject.AddComponent<UISprite> ();
		Add<UIPopupList> ("Language", mainmenu).gameObject.AddComponent<LanguageSelection> ();

		Add<UI_Pause_Click> ("Pause", run);
		Add<UI_StartSpeed1_Click> ("StartSpeed1", run);
		Add<UI_StartSpeed2_Click> ("StartSpeed2", run);
		// The run counter label sits 300 above the run panel and is also handed to the icon's
		// HamberPosCheck.
		player.UI_gamehambers = Add<UILabel> ("GameHambers", run, 300);
		HamberPosCheck icon = Sprite ("HamberIcon", run).gameObject.AddComponent<HamberPosCheck> ();
		icon.label = player.UI_gamehambers;
		icon.font = icon.gameObject.AddComponent<UIFont> ();

		Add<UI_Resume_Click> ("Resume", pause);
		Add<UI_Mainmenu_Click> ("MainMenu", pause);
		Add<UI_Help_Click> ("Help", pause);
		Add<UI_StoreHamber_Click> ("StoreHamber", pause);

		UI_Rebirth_Click rebirth = Add<UI_Rebirth_Click> ("Rebirth", scoreend);
		rebirth.deadpic = new[] { Sprite ("dead0", rebirth), Sprite ("dead1", rebirth) };
		Add<UI_NewGame_Click> ("NewGame", scoreend);
		Add<UI_Mainmenu_Click> ("MainMenu", scoreend);
		Add<UI_HighScore_Click> ("HighScore", scoreend);
		Add<UI_StoreHamber_Click> ("StoreHamber", scoreend);
		Add<UI_Share_Click> ("Share", scoreend);
		player.UI_score = Add<UILabel> ("score", scoreend);
		UILabel scoreendbest = Add<UILabel> ("best", scoreend);
		// The best score shows in two places, index 0 on the score end and index 1 on the high
		// score screen; UI_Update writes both.
		player.UI_besthambers = new[] { scoreendbest, Add<UILabel> ("best", highscore) };

		Add<UI_Back_Click> ("Back", help);
		Add<UI_Back_Click> ("Back", highscore);
		Add<UI_Back_Click> ("Back", store);
		Add<UI_Back_Click> ("Back", money);

		// The store buttons of each kind have fields of the same names.
		foreach (MonoBehaviour button in new MonoBehaviour[] { Add<UI_BuyRebirth_Click> ("BuyRebirth", store), Add<UI_BuyStartSpeed1_Click> ("BuyStartSpeed1", store), Add<UI_BuyStartSpeed2_Click> ("BuyStartSpeed2", store) }) {
			// Dynamic binding assigns these fields by name at run time, so a type without such a
			// field fails only when this line runs.
			dynamic buy = button;
			buy.hambersprice = Label ("price", button);
			buy.num = Label ("num", button);
		}
		foreach (MonoBehaviour button in new MonoBehaviour[] { Add<UI_DaojuStore_Bighumber_Click> ("DaojuStore_Bighumber", store), Add<UI_DaojuStore_Citie_Click> ("DaojuStore_Citie", store), Add<UI_DaojuStore_Speed_Click> ("DaojuStore_Speed", store) }) {
			dynamic upgrade = button;
			// Each upgrade button gets five level marks, named level1 to level5.
			upgrade.levels = Enumerable.Range (1, 5).Select (i => Sprite ("level" + i, button)).ToArray ();
			upgrade.hambers = Label ("price", button);
			upgrade.smallhamber = Sprite ("smallhamber", button);
			upgrade.upgrade = Label ("upgrade", button);
			upgrade.upgrade.text = "UPGRADE";
			upgrade.title = Label ("title", button);
		}
		// Both character buttons share one price label, one icon and the two character labels.
		UILabel playerprice = Label ("price", store), player1 = Label ("player0", store), player2 = Label ("player1", store);
		UISprite playericon = Sprite ("hambericon", store);
		for (int id = 0; id < 2; id++) {
			UI_SelectPlayer_Click select = Add<UI_SelectPlayer_Click> ("SelectPlayer" + id, store);
			(select.playerid, select.hambersprice, select.hambericon, select.player1lable, select.player2lable) = (id, playerprice, playericon, player1, player2);
		}

		for (int id = 0; id < 3; id++)
			Add<UI_Buy_Click> ("Buy" + id, money).buy_id = id;
		Add<UI_Loading> ("Loading", money).loading = Sprite ("spinner", money).transform;
		// The total shows on the main menu, the hamburger store and the money store, in that
		// order.
		player.UI_totalhambers = new[] { mainmenu, store, money }.Select (panel => Add<UILabel> ("hambers", panel)).ToArray ();

		// The Yes buttons are the ones with isYes set; the No buttons keep the default false.
		Add<UI_IsGoToStore_Click> ("IsGoToStoreYes", player.UI_ISGOTOSTORE.transform).isYes = true;
		Add<UI_IsGoToStore_Click> ("IsGoToStoreNo", player.UI_ISGOTOSTORE.transform);
		Add<UI_Prompt_Click> ("PromptYes", player.UI_Prompt.transform).isYes = true;
		Add<UI_Prompt_Click> ("PromptNo", player.UI_Prompt.transform);
	}
}
