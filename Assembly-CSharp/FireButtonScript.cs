/*
 * Holds levelTemp, which the level select sets to the picked level's number minus one.
 */
using UnityEngine;

public class FireButtonScript : MonoBehaviour {
	public static int levelTemp;
}
