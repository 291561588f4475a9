/*
 * Pans the object opposite to a drag of the first finger by the touch delta times speed.
 */
using UnityEngine;

public class touchevent : MonoBehaviour {

    public float speed = 0.1f;
    // Use this for initialization
	public void Start () {
	}
	
	// Update is called once per frame
	public void Update () {
        if(Input.touchCount>0)
        {
            Vector2 touchdelta;
            if(Input.GetTouch(0).phase==TouchPhase.Moved)
            {
                touchdelta = Input.GetTouch(0).deltaPosition;
                // For example, a 20-pixel drag to the right at speed 0.1 moves the object 2 units
                // left in local space.
                transform.Translate(-touchdelta.x * speed, -touchdelta.y * speed, 0);
                
            }
        }
	}

    public void Main()
    {
    }
}
