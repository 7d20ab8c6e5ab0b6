/*
 * A platform that, in each unpaused frame, moves along its local -z at the player's speed. It
 * deactivates itself through NGUI once its world z drops below -100.
 */
using UnityEngine;

public class Platform321 : MonoBehaviour {
	
	internal float PlatformSpeed;
				private PlayerControls player;
	void Start () {
	}
	void OnEnable()
	{
		// The player is looked up on every enable, so a reactivated platform fetches it again.
		player = GameObject.FindWithTag("Player").GetComponent<PlayerControls>();
		
	}
	// Update is called once per frame
	void Update () {
				if (PlayerControls.player.isPause) {
						return;
				}
				
						PlatformSpeed = -1 * player.Speed;
				
						transform.Translate (Vector3.forward * PlatformSpeed * Time.deltaTime);
						if(transform.position.z < -100){

				NGUITools.SetActive(gameObject, false);

						}
	}
}
