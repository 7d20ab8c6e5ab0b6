using UnityEngine;

public class UI_Buy_Click : MonoBehaviour
{

		public int buy_id;
		private PlayerControls player;
		// Use this for initialization
		void OnEnable ()
		{
				player = GameObject.FindWithTag ("Player").GetComponent<PlayerControls> ();


		}
	
		// Update is called once per frame
		void Update ()
		{
	
		}

		void OnClick ()
		{


				// buy_id is set per button and passed on unchanged to Money_StartBuy.
				player.Money_StartBuy (buy_id);


		}
}
