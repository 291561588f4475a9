/*
 * Cycles through the animation clips every repeatTime seconds after a 5 s delay, wrapping to the
 * first clip, and does nothing while DummyTarget is dead.
 */
using UnityEngine;

public class changeAnim : MonoBehaviour {
	
	public AnimationClip[] anims;
	int index;
	public int repeatTime=5;
	// Use this for initialization
	private void Start () {
		InvokeRepeating ("ChangeAnim", 5f, repeatTime);


	}
	
	void ChangeAnim () {
		if (!GetComponent <DummyTarget> ().isDead) {
			transform.animation.Stop (anims [index].name);
			if (index < anims.Length - 1) {
				index++;
			} else {
				index = 0;
			}
			transform.animation.Play (anims [index].name);
		}
	}
}
