/*
 * Runs the title screen. Start keeps the screen awake, calls Level.FirstTime and stretches the
 * background to the screen; for non-premium players it also turns on Tester and loads ads. OnGUI
 * first checks chooseLevel, which sends control straight to LevelChooser. Until the Eutruck flag
 * is 1, it shows a full-screen promo whose Download and X buttons both set that flag, so the next
 * frame draws the normal menu. Each button switches screens by disabling this component and
 * enabling a sibling component on the same object.
 */
using UnityEngine; 
public class MainMenu : MonoBehaviour
{
	public GUISkin mySkin;
	
	static public bool chooseLevel;
	
	public Texture2D truckTexture;
	public GUITexture backgroundTexture;
	public Texture2D euTruck;
	public Texture2D download;
	public Texture2D close;
	
	public virtual void Start()
	{
		if(Level.GetPremium()==0)
			((Tester)this.GetComponent(typeof(Tester))).enabled=true;
		Screen.sleepTimeout = SleepTimeout.NeverSleep;	
		Level.FirstTime();
		Rect inset = backgroundTexture.pixelInset;
		inset.x=-Screen.width/2;
     	inset.y=-Screen.height/2;
     	inset.width=Screen.width;
     	inset.height=Screen.height;
		backgroundTexture.pixelInset = inset;
		
		if(Level.GetPremium()==0)
		{
			HeyzapLib.load(false);
			HeyzapLib.enableAds();
		}
	}
	
	public virtual void OnGUI()
	{
		GUI.skin=mySkin;
		float wDist = 180;
		float hDist = 60;
		float rPos = Screen.width - wDist - 30;
		// Buttons sit on rows 1 to 4, each centered on its step; at a height of 800, bStep is 160
		// and the Play button's top is at 130.
		float bStep = Screen.height / 5;
		if(chooseLevel)
		{
			if(HeyzapLib.isInterstitialAdAvailable() && Level.GetPremium()==0){
				HeyzapLib.showInterstitialAd();
			}
			((MainMenu)this.GetComponent(typeof(MainMenu))).enabled = false;
			((LevelChooser)this.GetComponent(typeof(LevelChooser))).enabled = true;
		}
		if(Level.GetEutruck()==1)
		{
			GUI.DrawTexture(new Rect(Screen.width/2-truckTexture.width+120,Screen.height/2-truckTexture.height/2-50,truckTexture.width,truckTexture.height), truckTexture);
			if(GUI.Button(new Rect(rPos, 1 * bStep - hDist/2, wDist, hDist), "Play"))
			{
				((MainMenu)this.GetComponent(typeof(MainMenu))).enabled = false;
				((MapChooser)this.GetComponent(typeof(MapChooser))).enabled = true;
			}
			if(GUI.Button(new Rect(rPos, 2 * bStep - hDist/2, wDist, hDist), "Options"))
			{
				((MainMenu)this.GetComponent(typeof(MainMenu))).enabled = false;
				((Options)this.GetComponent(typeof(Options))).enabled = true;
			}
			if(GUI.Button(new Rect(rPos, 3 * bStep - hDist/2, wDist, hDist), "Rate"))
				Application.OpenURL("https://play.google.com/store/apps/details?id=com.drareria.truckparking");
			if(GUI.Button(new Rect(rPos, 4 * bStep - hDist/2, wDist, hDist), "Quit"))
				Application.Quit();
			// Because of &&, the button is drawn only while the player is not premium.
			if(Level.GetPremium()==0 && GUI.Button(new Rect(Screen.width/2-wDist/2, 4 * bStep - hDist/2, wDist, hDist), "Remove Ads"))
			{
				((MainMenu)this.GetComponent(typeof(MainMenu))).enabled = false;
				((GetPremium)this.GetComponent(typeof(GetPremium))).enabled = true;
			}
		}
		else
		{
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), euTruck);
			if(GUI.Button(new Rect(Screen.width/2-100, Screen.height/2+110, wDist, hDist), "Download"))
			{
				Level.SetEutruck(1);
				Application.OpenURL("https://play.google.com/store/apps/details?id=com.drareria.eutruck");
			}
			if(GUI.Button(new Rect(Screen.width-10-60, 10, 60, 60), "X"))
			{
				Level.SetEutruck(1);
			}
		}
	}
}
