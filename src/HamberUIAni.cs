using UnityEngine;

public class HamberUIAni : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
		
	}
	void OnDisable()
	{
		Destroy (gameObject);
	}
	// Update is called once per frame
	void Update () {
		
		// Removes itself once its animation stops, and also when disabled.
		if (!this.animation.isPlaying) {
			Destroy(gameObject);
		}
	}
}
