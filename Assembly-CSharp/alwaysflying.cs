using UnityEngine;

public class alwaysflying : MonoBehaviour {
	
	public Rigidbody bird;
	static public int hitnext01=0;
	
	// Use this for initialization
	public void Start () {
	
		transform.animation.Play ("fly");
		// Static fields outlive scene reloads, so Start clears the flag again.
		hitnext01 = 0;
		
	}
	
	// Update is called once per frame
	public void Update () {


	}
	
	public void Main () {
	
	}
}
