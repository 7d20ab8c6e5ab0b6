/*
 * Sells the second start-speed item, priced at index 2 of Daoju_buyhambers, and shows that price
 * and the count held whenever the object is enabled.
 */
using UnityEngine;

public class UI_BuyStartSpeed2_Click : MonoBehaviour {
	public UILabel hambersprice;
	public UILabel num;
	private PlayerControls player;

	// Use this for initialization
	void OnEnable () {
		player= GameObject.FindWithTag("Player").GetComponent<PlayerControls>();
		hambersprice.text = "[FFC400]"+player.Daoju_buyhambers[2];
		num.text = "[FFC400]" +player.Daoju_startspeed2;
	}
	// Update is called once per frame
	void Update () {
	
	}
	void OnClick()
	{
		if ( player.Daoju_startspeed2 < 99  &&  player.TotalHambers >= player.Daoju_buyhambers[2] )
		{
			// Both hamburger totals drop by the same price. The count then rises, is saved and the
			// player UI is refreshed before OnEnable redraws the labels.
			player.TotalHambersOld -= player.Daoju_buyhambers[2];
			player.TotalHambers -= player.Daoju_buyhambers[2];
			player.Daoju_startspeed2 ++;
			player.Daoju_savedate_save();
			player.UI_Update();
		  	OnEnable();
		
		}
		else
		{
		}

	}
}
