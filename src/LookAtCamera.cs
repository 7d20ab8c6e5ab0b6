using UnityEngine;

public class LookAtCamera : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		transform.localScale = new Vector3 (1,1,1);
	}
	
	// Update is called once per frame
	void Update () {
		// Only objects still in front of the origin turn; passed ones keep their last facing.
		if(transform.position.z > 0)
		{
			gameObject.transform.LookAt(Camera.main.transform);  
		}
	}
}
