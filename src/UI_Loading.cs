using UnityEngine;

public class UI_Loading : MonoBehaviour {

	public Transform loading;

	// Use this for initialization
	void Start () {

	
	}
	
	// Update is called once per frame
	void Update () {
		// Spins 360 degrees per second around Z, whatever the frame rate.
		loading.Rotate(new Vector3(0,0,360* Time.deltaTime));
	}
}
