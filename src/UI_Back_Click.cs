using UnityEngine;

public class UI_Back_Click : MonoBehaviour {
	private PlayerControls player;
	// Use this for initialization
	void OnEnable () {
		// The player is looked up on every enable, so an object tagged Player must exist.
		player = GameObject.FindWithTag("Player").GetComponent<PlayerControls>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnClick()
	{
		Debug.Log("back OnClick!");
		player.gotoBack();

	}
}
