/*
 * Sells one rebirth item for hamburgers. Enabling shows its price, taken from index 0 of
 * Daoju_buyhambers, and how many the player holds; each click may buy one.
 */
using UnityEngine;

public class UI_BuyRebirth_Click : MonoBehaviour {


	public UILabel hambersprice;
	public UILabel num;
	private PlayerControls player;

	// Use this for initialization
	void OnEnable () {
		player = GameObject.FindWithTag("Player").GetComponent<PlayerControls>();
		hambersprice.text = "[FFC400]"+player.Daoju_buyhambers[0];
		num.text = "[FFC400]" + player.Daoju_rebirth;
	}
	void OnClick()
	{
		// A purchase needs a count below 99 and a balance that covers the price, so the count tops
		// out at 99. When either check fails the click does nothing.
		if (player.Daoju_rebirth < 99 && player.TotalHambers >= player.Daoju_buyhambers[0])
		{


			player.TotalHambersOld -= player.Daoju_buyhambers[0];
			player.TotalHambers -= player.Daoju_buyhambers[0];
			player.Daoju_rebirth++;
			player.Daoju_savedate_save();
			player.UI_Update();
			OnEnable();
		}
		else
		{

		}
	
	}
}
