using UnityEngine;

public class ShopController : MonoBehaviour {
	// The weapon in hand: 0 is the starting rifle, GameController shows its model.
	public static int weaponNumber;
}
