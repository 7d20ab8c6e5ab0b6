/*
 * Prompt button that hides UI_Prompt after any click, first calling RatingShow when isYes is set.
 */
using UnityEngine;

public class UI_Prompt_Click : MonoBehaviour {
	private PlayerControls player;
	public bool isYes;
	// Use this for initialization
	void OnEnable () {
		player = GameObject.FindWithTag("Player").GetComponent<PlayerControls>();
	}

	void OnClick()
	{
		if(isYes)
		{
			player.RatingShow();

		}
		NGUITools.SetActive(player.UI_Prompt,false);
	}
}
