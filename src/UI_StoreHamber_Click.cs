using UnityEngine;

public class UI_StoreHamber_Click : MonoBehaviour {
	private PlayerControls player;


	// Use this for initialization
	void Start ()
	{
		// Cached once in Start, so the Player object must already exist.
		player = GameObject.FindWithTag ("Player").GetComponent<PlayerControls> ();
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	void OnClick()
	{
		Debug.Log("OnClick!");
		player.gotoStoreHamber (false);

	}
}
