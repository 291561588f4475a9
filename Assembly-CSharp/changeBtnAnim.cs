using UnityEngine;

/// <summary>
/// Only holds a clip reference, and Start and Update do nothing.
/// </summary>
public class changeBtnAnim : MonoBehaviour {

	public AnimationClip clip_1;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	}
}
