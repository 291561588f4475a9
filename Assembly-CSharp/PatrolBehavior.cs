using UnityEngine;

/// <summary>
/// Flies a crow from patrol point to patrol point in a loop. DummyTarget turns it off when the
/// crow dies.
/// </summary>
public class PatrolBehavior : MonoBehaviour {
	public Transform[] points;
	public float speed = 2f;
	int current;

	void Update () {
		if (points.Length == 0)
			return;
		transform.position = Vector3.MoveTowards(transform.position, points[current].position, speed * Time.deltaTime);
		if (transform.position == points[current].position)
			moveNextPoint();
	}

	public void moveNextPoint () {
		current = (current + 1) % points.Length;
	}
}
