/*
 * At startup, optionally wipes all saved data, then loads or seeds the unlock level into a static
 * and keeps this object across scene loads.
 */
using UnityEngine;

public class staticGameValue : MonoBehaviour {
	public bool PrefDel;
	public static int UnlockLevel = 1;

  void Awake () {
			if(PrefDel)
				PlayerPrefs.DeleteAll();

			if (PlayerPrefs.HasKey("UnlockLevel")){
				UnlockLevel = PlayerPrefs.GetInt("UnlockLevel");
			}
			else{
				PlayerPrefs.SetInt("UnlockLevel",UnlockLevel);
			}    
        DontDestroyOnLoad(gameObject);
        }
		
}
