/*
 * Holds levelcheck, which levels copies into its own field every frame.
 */
using UnityEngine;

public class gui : MonoBehaviour {
	public static int levelcheck;
}
