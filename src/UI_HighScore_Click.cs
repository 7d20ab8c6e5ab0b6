/*
 * Click handler that asks the player controller to open the high-score screen, passing false.
 */
using UnityEngine;

public class UI_HighScore_Click : MonoBehaviour {
	private PlayerControls player;

	// Use this for initialization
	void OnEnable () {
		player = GameObject.FindWithTag("Player").GetComponent<PlayerControls>();
	}

	void OnClick()
	{
		player.gotoHighScore (false);
		
	}
}
