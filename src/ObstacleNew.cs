/*
 * An obstacle that reacts to a trigger contact from an object tagged Player by playing its die
 * animation and showing its seven meshes. Unless the player's isSpeed() holds, it marks itself hit
 * so later contacts do nothing. It then leaves the next Update to call gotoScoreEnd(false) once.
 */
using UnityEngine;

public class ObstacleNew : MonoBehaviour
{
	internal PlayerControls Player;
	public Animation ani;

	private bool HitPlayer;

	public MeshRenderer mesh0;
	public MeshRenderer mesh1;
	public MeshRenderer mesh2;
	public MeshRenderer mesh3;
	public MeshRenderer mesh4;
	public MeshRenderer mesh5;
	public MeshRenderer mesh6;

	private bool isGotoScoreEnd = false;
	// Use this for initialization
	void Start ()
	{
		Player = PlayerControls.player;
		HitPlayer = false;
	}

	void OnTriggerEnter (Collider collision)
	{

		if (collision.tag == "Player") {
			if ((!HitPlayer) && Player) {

					ani.CrossFade ("die");
					mesh0.enabled = true;
					mesh1.enabled = true;
					mesh2.enabled = true;
					mesh3.enabled = true;
					mesh4.enabled = true;
					mesh5.enabled = true;
					mesh6.enabled = true;
		
					// With isSpeed() true, HitPlayer stays false, so a later contact replays the
					// die animation and can still end the run.
					if (!Player.isSpeed ()) {
						HitPlayer = true;
						isGotoScoreEnd = true;
					}
		
			}
		}
	}

	void Update(){
		if(isGotoScoreEnd){

			// The call runs from Update rather than the trigger callback, and clearing the flag
			// afterward makes it run once per hit.
			Player.gotoScoreEnd(false);
			isGotoScoreEnd = false;

		}
	}

	void OnTriggerExit (Collider collision)
	{
     
	}
}
