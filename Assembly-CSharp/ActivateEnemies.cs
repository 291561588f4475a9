/*
 * Holds enemy references and flags set elsewhere; when any collision begins, it only prints a log
 * message.
 */
using UnityEngine;

public class ActivateEnemies : MonoBehaviour {

    [HideInInspector]
    public GameObject[] enemies;
    [HideInInspector]
    public bool isFirstTimeFly;
    public bool destroy = true;
    public BoxCollider boxCollider;

    void OnCollisionEnter(Collision col)
    {
        print("Box on Collision");
    }

}
