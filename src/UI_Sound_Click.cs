/*
 * Sound toggle whose on/off state is kept in PlayerPrefs under "soundon" and defaults to on. Each
 * click flips the state, swaps the button sprites, saves it and tells the player to recheck sound.
 */
using UnityEngine;

public class UI_Sound_Click : MonoBehaviour {
	private PlayerControls player;

	private bool soundon=true;
	// Use this for initialization
	void OnEnable () {
		player = GameObject.FindWithTag("Player").GetComponent<PlayerControls>();
	
		soundon=PlayerPrefs.GetInt("soundon",1)==1;
		
		UIImageButton b =gameObject.GetComponent<UIImageButton>();
		
		b.normalSprite =soundon==true?"soundno":"soundoff";
		b.hoverSprite =soundon==true?"soundno":"soundoff";
		// The pressed sprite is always the opposite of the normal sprite for the current state.
		b.pressedSprite =soundon==true?"soundoff":"soundno";
		b.OnHover (true);
		
	}

	void OnClick()
	{
		Debug.Log("OnClick!");
		soundon=!soundon;
		UIImageButton b =gameObject.GetComponent<UIImageButton>();
		
		b.normalSprite =soundon==true?"soundno":"soundoff";
		b.hoverSprite =soundon==true?"soundno":"soundoff";
		b.pressedSprite =soundon==true?"soundoff":"soundno";
		b.OnHover (true);
		PlayerPrefs.SetInt("soundon",soundon==true?1:0);
		player.checkSoundOn ();

	}
}
