/*
 * Each GUI pass draws a large Fire button. Each press spawns a bullet copy at this object's
 * position and pushes it along this object's forward direction with force speed times two, which
 * is 1200 at the default.
 */
using UnityEngine;

public class e : MonoBehaviour {
	
	public Transform gun;
	public Transform bullet;
	public int speed = 600;
	
    public int count;
	
	// Use this for initialization
	public void Start () {
	
    	count=0;
	
	}
	
	public void OnGUI () {
	
		if (GUI.Button(new Rect(10,10,500,400), "Fire")){
		        Transform clone= (Transform)Instantiate(bullet, transform.position, Quaternion.identity);
		        clone.rigidbody.AddForce(transform.forward*speed*2);  
	
		}
		
		
	}

	public void Destroy () {
		count= count+1;
		
		MonoBehaviour.print("Count"+count);
	}
	
	
	public void Main () {
	
	}
}
