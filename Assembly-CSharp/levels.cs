using UnityEngine;
 
 
public class levels : MonoBehaviour
{
	public static int score;

	public static int levelcheck;
	public static int levelpreviouscount;
	public static int levelcount;
	public static int levelTemp;
		public Texture level1; 
		public Texture level2; 
		public Texture level3; 
		public Texture level4; 
		public Texture level5; 
		public Texture level6; 
		public Texture level7; 
		public Texture level8; 
		public Texture locked; 
		public Texture levelText; 

	void Start(){
		
		levelpreviouscount = PlayerPrefs.GetInt("L2");
		levelcount = levelpreviouscount ;	
	}
	
	void Update(){
		
		score= DummyTarget.score;
		levelcheck= gui.levelcheck;
		if(levelpreviouscount>levelcount)
		{
		levelcount = levelpreviouscount;	
		}
	}



	void OnGUI()
	{
	if(levelcount>=0)
		{
			if(GUI.Button(new Rect(Screen.width*0.13f, Screen.height*0.3f, Screen.width/6, Screen.height/5), level1,"level1"))
			{
				DummyTarget.score=0;
		FireButtonScript.levelTemp = 0;				
				hideADs();
				Load();
				Application.LoadLevel(2);
			}
		}
	
		if(levelcount>=1)
			{
					if(GUI.Button(new Rect(Screen.width*0.33f, Screen.height*0.3f, Screen.width/6, Screen.height/5),level2 ,"level2"))
				{
		DummyTarget.score=0;
		FireButtonScript.levelTemp = 1;
					hideADs();
					Load();
					Application.LoadLevel(3);
				}
			}
		else
			{
						if(GUI.Button(new Rect(Screen.width*0.33f, Screen.height*0.3f, Screen.width/6, Screen.height/5),locked  ,"level2"))
				{
				}
		
			}
		if(levelcount>=2)
			{
					if(GUI.Button(new Rect(Screen.width*0.53f, Screen.height*0.3f, Screen.width/6, Screen.height/5),level3 ,"level3"))
				{
		DummyTarget.score=0;
		FireButtonScript.levelTemp =2;
					hideADs();
					Load();
					Application.LoadLevel(4);
				
				}
			}
		else
			{
				if(GUI.Button(new Rect(Screen.width*0.53f, Screen.height*0.3f, Screen.width/6, Screen.height/5), locked  ,"level3"))
				{
				}
			}
		if(levelcount>=3)
			{
					if(GUI.Button(new Rect(Screen.width*0.73f, Screen.height*0.3f, Screen.width/6, Screen.height/5), level4 ,"level4"))
				{
		DummyTarget.score=0;
		FireButtonScript.levelTemp = 3;
					hideADs();
					Load();
					Application.LoadLevel(5);
				}
			}
		else
			{
						if(GUI.Button(new Rect(Screen.width*0.73f, Screen.height*0.3f, Screen.width/6, Screen.height/5), locked  ,"level4"))
				{
				}
		
			}
		if(levelcount >=4)
			{
					if(GUI.Button(new Rect(Screen.width*0.13f, Screen.height*0.65f, Screen.width/6, Screen.height*0.2f),level5 ,"level5"))
				{
		DummyTarget.score=0;
		FireButtonScript.levelTemp = 4;
					hideADs();
					Load();
					Application.LoadLevel(6);
				}
			}
		else
			{
						if(GUI.Button(new Rect(Screen.width*0.13f, Screen.height*0.65f, Screen.width/6, Screen.height*0.2f), locked  ,"level5"))
				{
				}
		
			}
		if(levelcount >=5)
			{
					if(GUI.Button(new Rect(Screen.width*0.33f, Screen.height*0.65f, Screen.width/6, Screen.height*0.2f), level6 ,"level6"))
				{
		DummyTarget.score=0;
		FireButtonScript.levelTemp = 5;
					hideADs();
					Load();
					Application.LoadLevel(7);
				}
			}
		else
			{
						if(GUI.Button(new Rect(Screen.width*0.33f, Screen.height*0.65f, Screen.width/6, Screen.height*0.2f), locked  ,"level6"))
				{
				}
		
			}
		if(levelcount >=6)
			{
					if(GUI.Button(new Rect(Screen.width*0.53f, Screen.height*0.65f, Screen.width/6, Screen.height*0.2f), level7 ,"level7"))
				{
		DummyTarget.score=0;
		FireButtonScript.levelTemp = 6;
					hideADs();
					Load();
					Application.LoadLevel(8);
				}
			}
		else
			{
						if(GUI.Button(new Rect(Screen.width*0.53f, Screen.height*0.65f, Screen.width/6, Screen.height*0.2f), locked  ,"level7"))
				{
				}
		
			}
		if(levelcount >=7)
			{
					if(GUI.Button(new Rect(Screen.width*0.73f, Screen.height*0.65f, Screen.width/6, Screen.height*0.2f), level8 ,"level8"))
				{
		DummyTarget.score=0;
		FireButtonScript.levelTemp = 7;
					hideADs();
					Load();
					Application.LoadLevel(9);
				}
			}
		else
			{
						if(GUI.Button(new Rect(Screen.width*0.73f, Screen.height*0.65f, Screen.width/6, Screen.height*0.2f), locked  ,"level8"))
				{
				}
		
			}

		
		if(Input.GetKeyDown(KeyCode.Escape))
		{
		Load();
		Application.LoadLevel(0);
		}
			
				

			
	}
	
	void hideADs(){
	}
	void Load(){
		#if UNITY_ANDROID
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		#endif
		#if UNITY_IOS
		Handheld.SetActivityIndicatorStyle(UnityEngine.iOS.ActivityIndicatorStyle.Gray);
		#endif
		Handheld.StartActivityIndicator();

	}

}
