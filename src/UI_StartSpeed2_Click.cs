using UnityEngine;

public class UI_StartSpeed2_Click : MonoBehaviour {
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
		Debug.Log("OnClick!");
		// Forwards the press; the player is found again on each enable.
		player.StartSpeed2 ();

	}
}
