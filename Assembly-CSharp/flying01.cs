/*
 * Keeps this bird idle until flying02 or flying03 sets its static hit flag to 1, then starts
 * flying up and forward. A bullet hitting this bird sets hitnext01, which the other birds read.
 */
using UnityEngine;

public class flying01 : MonoBehaviour {
	
	public Rigidbody bird;
	static public int hitnext01=0;
	
	public int check01;
	public int check02;
	public bool isDone;
	
	// Use this for initialization
	public void Start () {
		hitnext01 = 0;
	}
	
	// Update is called once per frame
	public void Update () {
		
		check01=flying02.hitnext02;
		check02=flying03.hitnext03;
		
		if (check01==1||check02==1)
		{
			if (!isDone)
			{
				// isDone limits the animation switch to the first frame of flight, while the
				// movement continues every frame.
				isDone=true;
				transform.animation.Stop ("idle3");
				transform.animation.Play ("fly");
			}
			transform.Translate(0,Time.deltaTime*0.8f,Time.deltaTime*3);
		}

	}
	public void OnCollisionEnter (Collision collision)
	{
		if (collision.other.name=="AS_Bullet(Clone)")
		{	
			hitnext01 = 1;

		}
	}
		
	public void Main(){
	}
}
