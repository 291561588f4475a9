using UnityEngine;

public class flying03 : MonoBehaviour {
	
	
	public Rigidbody bird;
	static public int hitnext03=0;
	
	public int check01;
	public int check02;
	public bool isDone;

	// Use this for initialization
	public void Start () {
		hitnext03 = 0;
		
	}
	
	// Update is called once per frame
	public void Update () {
		
		check01=flying01.hitnext01;
		check02=flying02.hitnext02;
		
		if (check01==1||check02==1)
		{
			// Flies while x is at most 51.8, otherwise stays idle.
			if(!(rigidbody.position.x>51.8f))
			{
				// isDone is set while flying, so each branch switches the animation once.
				if (!isDone)
				{
					transform.animation.Stop ("idle1");
					transform.animation.Play ("fly");
					isDone=true;
				}
				// Per second: 1.9 right, 0.17 up, 3 forward in local space.
				transform.Translate(Time.deltaTime*1.9f,Time.deltaTime*0.17f,Time.deltaTime*3);
			}
			else if(!(rigidbody.position.x<51.8f))
			{	
				if (isDone)
				{
					transform.animation.Stop ("fly");
					transform.animation.Play ("idle1");
					isDone=false;
				}
			}
		}
		
	}
	public void OnCollisionEnter (Collision collision)
	{
		if (collision.other.name=="AS_Bullet(Clone)")
		{	
			hitnext03 = 1;
		}
	}
	
	public void Main () {
	}
}
