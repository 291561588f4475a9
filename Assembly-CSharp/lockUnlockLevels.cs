/*
 * Sets up the level-select buttons from saved progress each time it is enabled, and keeps the
 * selected button dimmed every frame.
 */
using UnityEngine;

public class lockUnlockLevels : MonoBehaviour {
	public GameObject Next;
	public UnityEngine.UI.Button[] buttons;
	public GameObject[] lockSprite, unlockSprite;
	int index;
	/// <summary>
	/// Unlocked levels past the first lose their lock sprite, the rest show it, and selectedLevel
	/// ends on the highest unlocked button. Example: UnlockLevel 3 with six buttons hides the locks
	/// at indexes 1 and 2, shows 3 to 5, and sets selectedLevel to 3.
	/// </summary>
	void OnEnable(){
		MenuController.selectedLevel = PlayerPrefs.GetInt ("UnlockLevel");
		buttons [MenuController.selectedLevel - 1].image.color = new Color (buttons [MenuController.selectedLevel - 1].image.color.r, buttons [MenuController.selectedLevel - 1].image.color.g, buttons [MenuController.selectedLevel - 1].image.color.b, 0.5f);
		for (int i = 0; i < buttons.Length; i++) 
		{
			if(PlayerPrefs.GetInt ("UnlockLevel")>i)
			{	
				if(i!=0 ) lockSprite[i].SetActive(false);
				if(i==0)
					index=i;
				else if(MenuController.selectedLevel>i){
					lockSprite[i].GetComponent<UnityEngine.UI.Image>().color = new Color (buttons [i].image.color.r, buttons [i].image.color.g, buttons [i].image.color.b, 1f);
					index=i;	
				}
			}
			else
			{
				lockSprite[i].SetActive(true);
			}
		}
		MenuController.selectedLevel=index+1;
	}


	void Update()
	{
		// Sets the selected button to alpha 0.5 and the others to 1 every frame, so alpha changes
		// made elsewhere to these buttons do not last.
		for (int i = 0; i < buttons.Length; i++) 
		{
			if(i==MenuController.selectedLevel-1)
				buttons[i].image.color = new Color(buttons[i].image.color.r, buttons[i].image.color.g , buttons[i].image.color.b , 0.5f);
			else
				buttons[i].GetComponent<UnityEngine.UI.Image>().color = new Color(buttons[i].image.color.r, buttons[i].image.color.g , buttons[i].image.color.b , 1f);

		}
	}


}
