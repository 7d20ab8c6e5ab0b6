/*
 * Character select button driven by Daoju_playerinfo. From the labels it sets, 0 means the second
 * character is locked, 2 means both are owned with the first in use, and 1 means both are owned
 * with the second in use.
 */
using UnityEngine;

public class UI_SelectPlayer_Click : MonoBehaviour {
	public int playerid=1;
	public UILabel hambersprice;
	public UISprite hambericon;
	public UILabel player1lable;
	public UILabel player2lable;

	private PlayerControls player;
	// Use this for initialization
	void OnEnable () {
		player = GameObject.FindWithTag("Player").GetComponent<PlayerControls>();
		switch(player.Daoju_playerinfo)
		{
		// Only in the locked state are the price, taken from index 3, and the hamburger icon
		// shown.
		case 0:
			hambersprice.enabled =true;
			hambericon.enabled=true;
			hambersprice.text = "[FFC400]"+player.Daoju_buyhambers[3];
			player1lable.text = "CURRENTLY ACTIVE";
			player2lable.text = "UNLOCK";
			break;
		case 2:
			hambersprice.enabled =false;
			hambericon.enabled=false;
			hambersprice.text = "[FFC400]"+player.Daoju_buyhambers[3];
			player1lable.text = "CURRENTLY ACTIVE";
			player2lable.text = "ACTIVE";
			break;
		case 1:
			hambersprice.enabled =false;
			hambericon.enabled=false;
			hambersprice.text = "[FFC400]"+player.Daoju_buyhambers[3];
			player1lable.text = "ACTIVE";
			player2lable.text = "CURRENTLY ACTIVE";
			break;
				
		}

	}
	// Update is called once per frame
	void Update () {
	
	}
	void OnClick()
	{
		switch(player.Daoju_playerinfo)
		{
		case 0:
			// While locked, only the button with playerid 1 can buy, paying the price and then
			// selecting that character.
			if(playerid==1 && player.TotalHambers >= player.Daoju_buyhambers[3] )
			{
				
				player.TotalHambersOld -= player.Daoju_buyhambers[3];
				player.TotalHambers -= player.Daoju_buyhambers[3];
				player.Daoju_playerinfo=1;
				player.Daoju_savedate_save();
				player.UI_Update();
				player.SelectPlayer(playerid);
				OnEnable();
			}
			else
			{
			}
			break;
		case 1:
		case 2:
			// Once unlocked, choosing playerid 0 stores 2 and any other id stores 1, with no
			// charge.
			player.Daoju_playerinfo = playerid == 0?2:1;
			player.Daoju_savedate_save();
			player.SelectPlayer(playerid);
			OnEnable();
			break;
			
		}
		
	}
	
}
