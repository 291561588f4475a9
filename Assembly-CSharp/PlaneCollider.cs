/*
 * Ends the mission when the plane's trigger meets a CROW-tagged object or a bullet, and plays a
 * sound on terrain contact. Start clears the shared static failure code and the sound counter.
 * Each deadly hit records a code and schedules a time freeze at 1.0 s plus the mission-fail call
 * at 1.5 s or 1.2 s. Each hit schedules its own pair of calls.
 */
using UnityEngine;

public class PlaneCollider : MonoBehaviour
{
    public GameObject FireExplosion, Airplane;
    public static int PlaneSound = 0;
    public Transform plane;
    public GameObject camera1, camera2;

    public bool flyBird;
    public bool isDead;

    void Start()
    {
        GamePlayBtnHandler.FailedReason = 0;
        PlaneSound = 0;
    }

    void Time_Scale_zero()
    {
        Time.timeScale = 0;
    }

    void missionFail1()
    {
        GamePlayBtnHandler.instance.missionFail();
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "CROW")
        {
            GamePlayBtnHandler.FailedReason = 2;
            if (camera1)
            {
                camera1.SetActive(true);
            }
            Invoke("missionFail1", 1.5f);
            Invoke("Time_Scale_zero", 1.0f);
        }

        if (other.gameObject.tag == "terrain")
        {
            PlaneSound++;
            PlaySound.instance.PlayAirplaneSound();
        }

        // Matches the name Unity gives instantiated copies, so a renamed bullet prefab no longer
        // counts as a hit.
        if (other.name == "AS_Bullet(Clone)")
        {
            GamePlayBtnHandler.FailedReason = 3;
            GameObject p;
            p = (GameObject)Instantiate(FireExplosion, plane.position, plane.rotation);
            p.transform.position = plane.transform.position;
            PlaySound.instance.PlayExplosionSound();
            Invoke("missionFail1", 1.2f);
            Invoke("Time_Scale_zero", 1.0f);
        }
    }
}
