/*
 * A click passes isGetHambers to the player's share method; the player is looked up again on each
 * enable.
 */
using UnityEngine;

public class UI_Share_Click : MonoBehaviour {
	private PlayerControls player;
	public bool isGetHambers;
	// Use this for initialization
	void OnEnable () {
		player = GameObject.FindWithTag("Player").GetComponent<PlayerControls>();
	}
	

	void OnClick()
	{	
		player.share (isGetHambers);
	}
}
