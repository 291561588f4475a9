using UnityEngine;

public class RenderHaloBehindMoon : MonoBehaviour {
	// Use this for initialization
	public void Main () {
		// Queue 1000 is Unity's Background queue, drawn before opaque geometry at 2000.
		renderer.material.renderQueue = 1000;
	}
}
