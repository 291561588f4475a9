/*
 * Start copies the static camera SkyProject.billboardCamera into a private field; FixedUpdate and
 * Main are empty.
 */
using UnityEngine;

public class Billboard : MonoBehaviour {

    private Camera mainCamera2;

    // Use this for initialization
    public void Start () {
        mainCamera2 = SkyProject.billboardCamera;	
    }
	
    public void FixedUpdate () {
    }

    public void Main () {
    }
}
