/*
 * Yes/no button for a go-to-store prompt: yes opens the hamburger store, and no hides that prompt
 * object.
 */
using UnityEngine;

public class UI_IsGoToStore_Click : MonoBehaviour {
	private PlayerControls player;
	public bool isYes;
	// Use this for initialization
	void OnEnable () {
		player = GameObject.FindWithTag("Player").GetComponent<PlayerControls>();
	}

	void OnClick()
	{
		if(isYes)
			player.gotoStoreHamber(false);
		else
		{
			NGUITools.SetActive(player.UI_ISGOTOSTORE,false);
		}
	}
}
