/*
 * A collectible taken by proximity, with the test chosen by whether the player is flying. The
 * PlayerControls reference is a static field shared by every instance, and the first Start that
 * finds it null sets it. While isCitie() holds, items within three pickup ranges along z are
 * pulled toward the player in x and y. Each collection adds Value to the run count, rebuilds the
 * total, plays a sound and destroys the item.
 */
using UnityEngine;

public class Hamber : MonoBehaviour {

	public Transform PickupEffect;
	internal Transform PickUpEffectCopy;
	public Transform PickupAni;
	public  float SpinSpeed = 90f;
	public int Value = 1;
	public float PickupRange = 1.0f;
	private bool isfirstz = true;

	private static PlayerControls Player=null;
	void Start () {
		if (Player == null) 
		{
			Player = PlayerControls.player;
		}
	}
	
	// Update is called once per frame
	void Update () {

		if (Player) {
			if (Player.isCitie()) {
				if (Mathf.Abs (transform.position.z - Player.transform.position.z) < 3 * PickupRange) {
					transform.position = new Vector3 (transform.position.x - (transform.position.x - Player.transform.position.x) * 0.3f, transform.position.y, transform.position.z);
					transform.position = new Vector3 (transform.position.x, transform.position.y - (transform.position.y - Player.transform.position.y) * 0.3f, transform.position.z);
				}
			}
			// On the ground the test is full 3D distance, while in flight only x is compared, at
			// the frame the item crosses z near zero.
			if (!Player.isFly) {

				if (Vector3.Distance (transform.position, Player.transform.position) < PickupRange) {
					if (PickupEffect) {
						PickUpEffectCopy = Instantiate (PickupEffect, transform.position, Quaternion.identity) as Transform;
						PickUpEffectCopy.transform.parent = transform.parent;
					}
					Player.GameHambers += Value;
					Player.TotalHambers = Player.TotalHambersOld + Player.GameHambers;
				Player.asGameBG.PlayOneShot (Player.acEatHamber);
					Destroy (gameObject);
				} 
			} else {
					// framestep is how far the world moves this frame, e.g. speed 20 at 0.05 s gives 1.
					float framestep = Player.Speed * Time.deltaTime ;
					// This collects only when the last frame ended at z > 0 and this one is below
					// framestep, so each pass is tested once.
					if(isfirstz){
						// The window is one frame's travel wide, so with a framestep of 1 an item
						// at z 0.4 is tested and one at z 1.2 waits a frame.
						if(transform.position.z<framestep){
							if (Mathf.Abs (transform.position.x - Player.transform.position.x)  < PickupRange) {
									if (PickupEffect) {
											PickUpEffectCopy = Instantiate (PickupEffect, transform.position, Quaternion.identity) as Transform;
											PickUpEffectCopy.transform.parent = transform.parent;
									}
									Player.GameHambers += Value;
									Player.TotalHambers = Player.TotalHambersOld + Player.GameHambers;
									Player.asGameBG.PlayOneShot (Player.acEatHamber);
									Destroy (gameObject);
							} 
						}
					}
				}
			// This is set after the tests, so the next frame knows whether this one ended ahead of
			// z 0. Once the item is behind, flight no longer collects it.
			isfirstz = transform.position.z>0;
		}
	}
}
