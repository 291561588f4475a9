using UnityEngine;

public class DummyTarget : MonoBehaviour {
	
	/// <summary>
	/// Saved pose is taken from this object at Start and restored onto it in Update, and
	/// DestroyBird destroys it; while it is missing, Update does nothing.
	/// </summary>
	public GameObject Target;
	private Vector3 positionTemp;
	private Quaternion rotationTemp;
	private float timeTemp;
	private bool hited = false;
	/// <summary>
	/// Static counters are shared by every instance, so score and noOfDeath add up across all birds
	/// in the scene.
	/// </summary>
	public static int gameend=0;
	public static int score = 0;
	public static int noOfDeath = 0;
	public static int TotalNoOfCrow;
	public bool isDead = false ;
	/// <summary>
	/// Stays 0 until the first death is counted, so a bird adds its 25 points and one kill only
	/// once, even if the death block runs again.
	/// </summary>
	int chk02=0;
	public bool flyBird;
	public bool MoveWhenHit=false;
	/// <summary>
	/// With MoveWhenHit set, the first bullet sets this and only sends the bird to its next patrol
	/// point, and the second bullet kills it.
	/// </summary>
	bool isMoveWhenHit = false;
	
	void Start ()
	{
		if (Target){
			positionTemp = Target.transform.position;
			rotationTemp = Target.transform.rotation;
		};
		timeTemp = Time.time;

		if(!GameController.instance.canvas_menu.activeSelf)
		{
			GameObject.Find("Text_killed").GetComponent<UnityEngine.UI.Text>().text=noOfDeath+" / "+TotalNoOfCrow;
		}
	}
	
	

	void Update ()
	{
		if (Target){
			
			if (!hited){
		
				// isDead is set in OnTriggerEnter, so the fall, the scoring and the ten-second
				// destroy start on the next frame.
				if (isDead){
					hited = true;
					timeTemp = Time.time;
					transform.rigidbody.useGravity = true;
					if(animation.IsPlaying("fly"))
					{
						animation.Stop("fly");
						animation.Play("inAirDeathGoToFall");
					}
					else if(animation.IsPlaying("idle1"))
					{
						animation.Stop("idle1");
						animation.Play("groundedDeath");
					}
					else if(animation.IsPlaying("idle2"))
					{
						animation.Stop("idle2");
						animation.Play("inAirDeathGoToFall");
					}
					else if(animation.IsPlaying("idle3"))
					{
						animation.Stop("idle3");
						animation.Play("groundedDeath");
					}
					if(chk02==0){
						score=score+25;
						noOfDeath=noOfDeath+1;
						chk02 = 1;
						GameObject.Find("Text_killed").GetComponent<UnityEngine.UI.Text>().text=noOfDeath+" / "+TotalNoOfCrow;
					}
					Invoke("DestroyBird",10f);
				}
				
			} else if (Time.time > timeTemp + 1000*Time.timeScale) {
				Target.transform.position = positionTemp;
				Target.transform.rotation = rotationTemp;
				hited = false;	
			}

		}
	}
	void DestroyBird()
	{
		Destroy(Target);
	}
	void OnTriggerEnter(Collider other)
	{
		if(other.name == "AS_Bullet(Clone)")
		{
			if(!MoveWhenHit)
			{
				isDead = true;
				if(!flyBird)
					GetComponent<changeAnim>().enabled=false;
				if(flyBird)
					GetComponent<PatrolBehavior>().enabled=false;
				Destroy(other.gameObject);
				PlaySound.instance.PlayDeathSound();
			}
			else
			{
				if(!isMoveWhenHit)
				{
					print("!IsMoveWhenHit");
					isMoveWhenHit=true;
					gameObject.GetComponent<PatrolBehavior>().moveNextPoint();
				}
				else
				{
					isDead = true;
					if(!flyBird)
						GetComponent<changeAnim>().enabled=false;
					if(flyBird)
						GetComponent<PatrolBehavior>().enabled=false;
					Destroy(other.gameObject);
					PlaySound.instance.PlayDeathSound();
				}
			}
			// The tag is cleared on every bullet hit, including the one that only moves the bird.
			gameObject.tag = "Untagged";
		}
		else if(other.tag=="AIRPLANE")
		{
			if(!flyBird)
				GetComponent<changeAnim>().enabled=false;
			if(flyBird)
				GetComponent<PatrolBehavior>().enabled=false;
			hited = true;
			timeTemp = Time.time;
			transform.rigidbody.useGravity = true;
			if(animation.IsPlaying("fly"))
			{
				animation.Stop("fly");
				animation.Play("inAirDeathGoToFall");
			}
			else if(animation.IsPlaying("idle1"))
			{
				animation.Stop("idle1");
				animation.Play("groundedDeath");
			}
			else if(animation.IsPlaying("idle2"))
			{
				animation.Stop("idle2");
				animation.Play("inAirDeathGoToFall");
			}
			else if(animation.IsPlaying("idle3"))
			{
				animation.Stop("idle3");
				animation.Play("groundedDeath");
			}
			PlaySound.instance.PlayDeathSound();
			gameObject.tag = "Untagged";
		}
		else if(other.tag=="terrain")
		{
			// Touching terrain schedules destruction after 4 seconds, independently of any earlier
			// scheduled destruction.
			Invoke("DestroyBird",4f);
		}
	}
}
