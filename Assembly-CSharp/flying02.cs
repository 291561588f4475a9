/*
 * Works like flying01 for another bird: once flying01.hitnext01 or flying03.hitnext03 is 1, it
 * plays fly and moves up and forward each frame. A bullet hit sets hitnext02.
 */
using UnityEngine;

public class flying02 : MonoBehaviour {
	
	
	public Rigidbody bird;
	static public int hitnext02=0;
	
	public int check01;
	public int check02;
		
	// Use this for initialization
	public void Start () {
		// The static flag outlives any one object, so each new instance clears it in Start.
		hitnext02 = 0;
	}
	
	// Update is called once per frame
	public void Update () {
	
		check01=flying01.hitnext01;
		check02=flying03.hitnext03;
		
		if (check01==1||check02==1)
		{
			transform.animation.Stop ("idle1");
			transform.animation.Play ("fly");
			transform.Translate(0,Time.deltaTime*0.8f,Time.deltaTime*3);
		}
		
	}
	public void OnCollisionEnter (Collision collision)
	{
		// This prints on every collision, before the bullet name is checked.
		MonoBehaviour.print("collision Detecteddd "+hitnext02);
		if (collision.other.name=="AS_Bullet(Clone)")
		{	
			hitnext02 = 1;
		}
	}
	
	public void Main () {}
}
