// Stand-in for the hoMove waypoint-mover asset: start_landing or start_landing1 starts a walk of
// this object through its waypoints, in order, at its speed.
using UnityEngine;

public class hoMove : MonoBehaviour {
	public Transform[] waypoints;
	public float speed = 10;
	int next = -1;

	void start_landing () {
		next = 0;
	}

	void start_landing1 () {
		next = 0;
	}

	void Update () {
		if (next < 0 || next >= waypoints.Length)
			return;
		transform.position = Vector3.MoveTowards(transform.position, waypoints[next].position, speed * Time.deltaTime);
		if (transform.position == waypoints[next].position)
			next++;
	}
}
