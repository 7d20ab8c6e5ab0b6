using UnityEngine;

public class Platform : MonoBehaviour {

	internal int comindex;
	private bool isFlyStarted = false;

	// Update is called once per frame
	void Update () {
		PlayerControls player = PlayerControls.player;
		if (player.isPause) {
			return;
		}

		transform.Translate (-1 * player.Speed * Vector3.forward * Time.deltaTime, Space.World);

		// The fly-start piece sends the player up once it reaches the player.
		if (comindex == 17 && !isFlyStarted && transform.position.z <= 0) {
			isFlyStarted = true;
			player.startFly ();
		}

		// A whole piece behind the player: the next one goes right after the farthest, and this one goes.
		if (transform.position.z < -player.comlength) {
			PlatformCreator.platformcreator.CreatePlatformNew (transform.position.z + PlatformCreator.platformcreator.NumberOfPlatforms * player.comlength);
			Destroy (gameObject);
		}
	}
}
