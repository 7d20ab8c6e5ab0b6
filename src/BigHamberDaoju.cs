/*
 * A pickup drawn toward the player and then collected by distance. While the player's isCitie()
 * holds and it is within three pickup ranges along z, it moves 30% of the remaining x gap and then
 * 30% of the remaining y gap toward the player each frame. It is collected once its position, with
 * y fixed at 2.66, comes within PickupRange of the player. Collecting spawns an effect parented to
 * the player, adds a level-based hamburger bonus, plays a sound and destroys the item.
 */
using UnityEngine;

public class BigHamberDaoju : MonoBehaviour {

	internal PlayerControls Player;
	public Transform PickupEffect;
	internal Transform PickUpEffectCopy;
	public  float SpinSpeed = 90f;
	public float PickupRange = 1.0f;
	
	void Start () {

		Player = PlayerControls.player;
	  
	}
	
	// Update is called once per frame
	void Update () {

		if(Player.isCitie()){
			if(Mathf.Abs(transform.position.z - Player.transform.position.z) < 3*PickupRange){
				transform.position = new Vector3(transform.position.x- (transform.position.x-Player.transform.position.x)*0.3f,transform.position.y,transform.position.z);
				transform.position = new Vector3(transform.position.x,transform.position.y- (transform.position.y-Player.transform.position.y)*0.3f,transform.position.z);
			}
		}


		if (Player) {
			
			if (Vector3.Distance (new Vector3(transform.position.x, 2.66f, transform.position.z), Player.transform.position) < PickupRange) {
						
				if (PickupEffect) {
					
					Vector3 v3 = new Vector3(Player.transform.position.x, Player.transform.position.y + 0.4f, Player.transform.position.z) ; 
					PickUpEffectCopy = Instantiate (PickupEffect, v3 , Quaternion.identity) as Transform;
					PickUpEffectCopy.transform.parent = Player.transform ;
				}
						// Level 0 gives no bonus, and level n reads index n-1, so level 2 adds
						// Daoju_bighamber_value[1].
						if(Player.Daoju_level_bighamber>0){
							Player.GameHambers += Player.Daoju_bighamber_value[Player.Daoju_level_bighamber-1];
							// The total is rebuilt from the saved total plus this run's count, not
							// incremented.
							Player.TotalHambers = Player.TotalHambersOld + Player.GameHambers;
						}
						Player.asGameBG.PlayOneShot(Player.acEatBigHamber);
				Destroy (gameObject);
			} 
		}
		
		
		
	}
}
