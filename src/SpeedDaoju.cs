using UnityEngine;

/// <summary>
/// Pickup that starts the player's speed boost once the player comes within PickupRange, then
/// removes itself from the scene.
/// </summary>
public class SpeedDaoju : MonoBehaviour
{
    internal PlayerControls Player;

    // Effect played on Hamber pickup
    public Transform PickupEffect;
    internal Transform PickUpEffectCopy;
    public float SpinSpeed = 90.0f;

    // Score value
    public int Value = 1;
    // Distance at which Hamber is picked up
    public float PickupRange = 1.0f;

    // Setup the needed variables
    void Start()
    {
        // Cached only once here; if PlayerControls.player is still unset at Start, Update never
        // does anything for this object.
        Player = PlayerControls.player;
    }

    // Check variables are OK and for Hamber pickup
    void Update()
    {
        if (Player)
        {
            // Base the position of the Hamber has the same Y positon as the player to pick up the Hamber
            Vector3 HamberPosition = new Vector3(transform.position.x, 2.66f , transform.position.z);

			// Check distance between Hamber and player
            if (Vector3.Distance(HamberPosition, Player.transform.position) < PickupRange)
            {
                // Show the Hamber Pickup effect at the Player's position
                if (PickupEffect)
                {
                    PickUpEffectCopy = Instantiate(PickupEffect, Player.transform.position, Quaternion.identity) as Transform;
                    // Make the Hamber Pickup effect a child of the player so that it moves with the Player
                    PickUpEffectCopy.transform.parent = Player.transform;
                }
                // Call the Player function that starts the speed boost

                Player.startSpeed();
                // The pickup sound plays through the player's audio source.
                Player.asGameBG.PlayOneShot(Player.acEatUntiles);
                // Destroying the object stops Update, so the boost and sound fire only once.
                GameObject.Destroy(gameObject);
            }
        }
    }
}
