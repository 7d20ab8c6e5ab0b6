/*
 * Upgrade button for the speed item. The player's level picks the next price from
 * Daoju_speed_hambers and the value in the title from Daoju_speed_value.
 */
using UnityEngine;

public class UI_DaojuStore_Speed_Click : MonoBehaviour {
	private PlayerControls player;
	public UISprite[] levels;
	public UILabel hambers;
	public UISprite smallhamber;
	public UILabel upgrade;
	public UILabel title;
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	
	void OnEnable()
	{ 
		player = GameObject.FindWithTag ("Player").GetComponent<PlayerControls> ();
		Debug.Log("[player.Daoju_level_speed:"+player.Daoju_level_speed);
		if(player.Daoju_level_speed<5)
		{
				hambers.text ="[FFC400]"+ player.Daoju_speed_hambers[player.Daoju_level_speed];
		}
		else
		{
				hambers.text =string.Empty;
				upgrade.enabled =false;
			smallhamber.enabled=false;
		}
		for(int i =0;i<levels.Length;i++)
		{
				// At level 0 no sprite is lit; at level 5 the first five are.
				levels[i].enabled =i>player.Daoju_level_speed -1?false:true;
		}
		title.text ="Speed up for "+	player.Daoju_speed_value[player.Daoju_level_speed] +" seconds";
	}
	void OnClick()
	{
		Debug.Log("Daoju_level_speed OnClick!");
		// A purchase needs a level under 5 and enough hamburgers. Both totals drop by the price
		// before the level rises, so the price is read at the old level.
		if (player.Daoju_level_speed < 5 && player.TotalHambers >= player.Daoju_speed_hambers[player.Daoju_level_speed])
		{

			
			player.TotalHambersOld -= player.Daoju_speed_hambers[player.Daoju_level_speed];
			player.TotalHambers -= player.Daoju_speed_hambers[player.Daoju_level_speed];
			player.Daoju_level_speed++;
			player.Daoju_savedate_save();
			player.UI_Update();
		  
		}
		OnEnable();

	}
}
