// Stand-in for the platform's share sheet (SocialNetworks): prints what would be shared.
using UnityEngine;

public static class SocialNetworks {
	public static void ShareURL (string title, string url) {
		Debug.Log("Share: " + title + " " + url);
	}
}
