using UnityEngine;

public class KongzhongHanbao : MonoBehaviour {

	internal PlayerControls Player;
	// Use this for initialization
	void Start () {
	
		Player = PlayerControls.player;
	}
	
	// Update is called once per frame
	void Update () {
		if(Player.isPause){
			return;
		}
		 
		 
		float ele = 0;
		if (Player) {
			// Moves toward -z at the player's speed; with no player, ele stays 0 and it does not
			// move.
			ele = -1 * Player.Speed;
		}
		
		transform.Translate (ele * Vector3.forward * Time.deltaTime, Space.World);
		
		// Destroyed once it is more than 200 units behind the origin.
		if(transform.position.z<-200){
		
			Destroy(gameObject);
		}
	}
}
