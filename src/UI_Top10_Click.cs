using UnityEngine;

public class UI_Top10_Click : MonoBehaviour {
	private PlayerControls player;

	// Use this for initialization
	void OnEnable ()
	{
		player = GameObject.FindWithTag ("Player").GetComponent<PlayerControls> ();
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	void OnClick()
	{
		// Asks Game Center for sign-in if needed, then shows the all-time leaderboard.
		if(! GameCenterBinding.isPlayerAuthenticated() )
		{
			GameCenterBinding.authenticateLocalPlayer ();
		}
		GameCenterBinding.showLeaderboardWithTimeScope (GameCenterLeaderboardTimeScope.AllTime );
	}
}
