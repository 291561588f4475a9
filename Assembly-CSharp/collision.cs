/*
 * Moves the object forward each frame until a collider named AS_Bullet(Clone) hits it. It then
 * plays a death animation, sinks downward instead, and destroys itself four seconds later.
 */
using UnityEngine;

public class collision : MonoBehaviour {
	
	public Transform bird;
	public int anim;
	
	// Use this for initialization
	public void Start () {
		anim = 1;
	}
	
	// Update is called once per frame
	public void Update () {
		if(anim==1)
			transform.Translate(0,0, Time.deltaTime*0.8f);
		else if(anim==2)
			transform.Translate(0,-Time.deltaTime*0.8f,0);
	}
	
	public void OnCollisionEnter (Collision collision)
	{
		bird=GameObject.FindWithTag("CROW").transform;
	
		if (collision.other.name=="AS_Bullet(Clone)")
		{	
			MonoBehaviour.print ("collision Detected");
		
			animation.Stop("fly");
			animation.Play("inAirDeathHitTheFloor");
			// Invoke calls the Destroy method below by name.
			Invoke("Destroy", 4);
			anim=2;
		}
	}
	
	public void Destroy(){
		Destroy(gameObject);
		MonoBehaviour.print("Destroy-----");
	}
	
	public void Main () {
	
	}
}
