/*
 * A pickup collected once its position, with y fixed at 2.66, comes within PickupRange of the
 * player. Collecting spawns an optional effect parented to the player so it follows them, calls
 * the player's startCitie(), plays a sound and destroys the item.
 */
using UnityEngine;

public class CitieDaoju : MonoBehaviour {

	internal PlayerControls Player;
	public Transform PickupEffect;
	internal Transform PickUpEffectCopy;
	public  float SpinSpeed = 90f;
	public int Value = 1;
	
	public float PickupRange = 1.0f;

	
	
	// Use this for initialization
	void Start () {
		Player = PlayerControls.player;
		
	}
	
	// Update is called once per frame
	void Update () {
		
  if (Player) {
						
			if (Vector3.Distance (new Vector3(transform.position.x,2.66f,transform.position.z), Player.transform.position) < PickupRange) {
						
				if (PickupEffect) {
					PickUpEffectCopy = Instantiate (PickupEffect, Player.transform.position, Quaternion.identity) as Transform;
					PickUpEffectCopy.transform.parent = Player.transform ;
				}
						Player.startCitie();
						Player.asGameBG.PlayOneShot(Player.acEatUntiles);
						Destroy (gameObject);
			} 
		}		
	}
}
