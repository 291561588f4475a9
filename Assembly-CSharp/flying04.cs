/*
 * Moves the bird forward and slightly up each frame while its rigidbody x is below 51. From x 51
 * on, it stops fly and plays idle1 every frame. A bullet hit sets this class's own hitnext03.
 */
using UnityEngine;

public class flying04 : MonoBehaviour {
	
	
	public Rigidbody bird;
	static public int hitnext03=0;

	// Use this for initialization
	public void Start () {
	}
	
	// Update is called once per frame
	public void Update () {

		if(!(rigidbody.position.x>=51f))
		{		
			transform.Translate(Time.deltaTime*1.9f,Time.deltaTime*0.17f,Time.deltaTime*3);
		}
		else if(!(rigidbody.position.x<51f))
		{
			transform.animation.Stop ("fly");
			transform.animation.Play ("idle1");
		}
		
	}
	public void OnCollisionEnter (Collision collision)
	{
		if (collision.other.name=="AS_Bullet(Clone)")
		{	
			hitnext03 = 1;
		}
	}
	
	public void Main () {}
}
