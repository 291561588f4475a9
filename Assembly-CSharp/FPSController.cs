using UnityEngine;

/// <summary>
/// Turns the player by touch drag. GameController zeroes the rotations and captures
/// originalRotation at each level start, so every drag turns from the level's look-at direction.
/// </summary>
public class FPSController : MonoBehaviour {
	public static float rotationX, rotationY, rotationXtemp, rotationYtemp;
	public static Quaternion originalRotation = Quaternion.identity;
	public float sensitivityX = 0.2f, sensitivityY = 0.2f;

	void Update () {
		// Pause, fail and complete clear isRectWork, so a drag on those panels does not aim.
		if (GamePlayBtnHandler.isRectWork && Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Moved) {
			rotationX += Input.GetTouch(0).deltaPosition.x * sensitivityX;
			rotationY += Input.GetTouch(0).deltaPosition.y * sensitivityY;
			transform.localRotation = originalRotation * Quaternion.AngleAxis(rotationX, Vector3.up) * Quaternion.AngleAxis(rotationY, Vector3.left);
		}
	}
}
