/*
 * Scrolls the main-menu scenery toward the camera while the player's UI state is 0.
 */
using UnityEngine;

public class PlatformMainmenu : MonoBehaviour
{
	internal float PlatformSpeed;
	PlayerControls player;

	void Start() {

	}

	void OnEnable(){
		player=GameObject.FindWithTag("Player").GetComponent<PlayerControls>();
	}

	void LateUpdate()
	{
		if(player.UI_curState==0){
			PlatformSpeed=-23.3f;
			
			transform.Translate(Vector3.forward * PlatformSpeed * Time.deltaTime);

			if(transform.position.z<-250f){
				// Wraps the scenery forward, keeping any overshoot past -250.
				transform.position=new Vector3 (0,0,50-(-250-transform.position.z));
			}

		}
	}
}
