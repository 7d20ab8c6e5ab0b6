using UnityEngine;

public class UI_Rebirth_Click : MonoBehaviour {
	public UISprite[] deadpic;
	private PlayerControls player;
	// Use this for initialization
	void OnEnable () {
		player = GameObject.FindWithTag("Player").GetComponent<PlayerControls>();
		// Shows the current character's death picture and hides the other one. player_id must be 0
		// or 1, and deadpic must hold both.
		deadpic[player.player_id].enabled =true;
		deadpic[player.player_id == 0?1:0].enabled = false;
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnClick()
	{
		Debug.Log("OnClick!");
		player.ReBirth();

	}
}
