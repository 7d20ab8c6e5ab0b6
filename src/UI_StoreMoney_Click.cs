using UnityEngine;

public class UI_StoreMoney_Click : MonoBehaviour {
	private PlayerControls player;


	// Use this for initialization
	void Start ()
	{
		// Cached once in Start; the button depends on the Player tag.
		player = GameObject.FindWithTag ("Player").GetComponent<PlayerControls> ();
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	void OnClick()
	{
		Debug.Log("OnClick!");
		player.gotoStoreMoney (false);

	}
}
