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
		 
		 
		float zspeed = 0;
		if (Player) {
			// Moves toward -z at the player's speed; with no player, zspeed stays 0 and it does not
			// move.
			zspeed = -1 * Player.Speed;
		}
		
		transform.Translate (zspeed * Vector3.forward * Time.deltaTime, Space.World);
		
		// Destroyed once it is more than 200 units behind the origin.
		if(transform.position.z<-200){
		
			Destroy(gameObject);
		}
	}
}
