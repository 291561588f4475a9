using UnityEngine;

/// <summary>
/// Logs trigger and collision entries. Unity fires these only if a collider is present, with a
/// rigidbody on one side.
/// </summary>
public class collisionDetect : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnTriggerEnter(Collider other)
    {
        print("OnTrigger Enter on CollisionDetect");
    }

    void OnCollisionEnter(Collision col)
    {
        print("Collision Detect on CollisionDetect");
    }
}
