/*
 * Draws the end-of-run panel, choosing win or fail content from the static win flag that other
 * code sets. Each OnGUI pass finds the CarInput on the Main object, hides its GUI and stops the
 * engine loops. On the first pass it may show an interstitial ad to non-premium players and, on a
 * win, saves progress for the current map. Every button sets timeScale to 1 before loading scene 0
 * or reloading this scene.
 */
using UnityEngine;
[System.Serializable]
public class WinFail : MonoBehaviour {
	public GUISkin mySkin;
	public static bool win;
	public static int gas;
	public Texture2D winTexture;
	public Texture2D failTexture;
	private bool playedOnce;
	private bool doneOnce;
	
	public virtual void Awake (){
		// Clears the static gas counter, which keeps its value across scene loads because it is
		// static.
		gas=0;
	}
	public virtual void OnGUI (){
		GUI.skin=mySkin;
		var placement=new Rect(Screen.width/2-250, Screen.height/2-150, 500, 300);
		GUI.Box(placement, string.Empty);
		
		// The lookup by name repeats on every OnGUI call, and Unity makes several such calls per
		// frame.
		CarInput carInput=GameObject.Find("Main").GetComponent(typeof(CarInput)) as CarInput;
		carInput.DisableGui(false);
		carInput.idle.Stop();
		carInput.hi.Stop();
		carInput.low.Stop();
		// Because this block runs on every GUI pass, playedOnce keeps the stop sound from
		// restarting after it ends.
		if(!carInput.stop.isPlaying && !playedOnce)
		{
			carInput.stop.Play();
			playedOnce=true;
		}
		
		float buttonWidth=180;
		float buttonHeight=60;
		// The 300-pixel box splits into 50-pixel rows, and buttons centre on rows 3 and 5, which
		// is 150 and 250 pixels down.
		var step=placement.height/6;
		
		if(win)
		{
			// doneOnce limits the ad and the save to the first pass.
			if(!doneOnce)
			{
				if(HeyzapLib.isInterstitialAdAvailable() && Level.GetPremium()==0)
					HeyzapLib.showInterstitialAd();
				doneOnce=true;
				int num;
				if(Level.map==0)
				{
					num=Level.GetParkinglot();
					num++;
					// Saved progress is capped: a stored value of 24 stays 24, so parking lot and
					// docks never go past 24, quarry never past 8. Only a win on the last open level
					// (currentLevel counts from 0) opens the next; a replayed earlier one opens none.
					if(num<25 && num==Level.currentLevel+2)
						Level.SetParkinglot(num);
				}
				else if(Level.map==1)
				{
					num=Level.GetDocks();
					num++;
					if(num<25 && num==Level.currentLevel+2)
						Level.SetDocks(num);
				}
				else if(Level.map==4)
				{
					num=Level.GetQuarry();
					num++;
					if(num<9 && num==Level.currentLevel+2)
						Level.SetQuarry(num);
				}
			}
			GUI.DrawTexture(new Rect(placement.x+placement.width/2-winTexture.width/2, placement.y-20, winTexture.width, winTexture.height), winTexture, ScaleMode.ScaleToFit, true);

			if(GUI.Button(new Rect(placement.width/2 - buttonWidth/2+placement.x, step*3-buttonHeight/2+placement.y, buttonWidth, buttonHeight),"Choose Level"))
			{
				Time.timeScale=1;
				if(Level.map!=2 && Level.map!=3 && Level.map!=5)
					MainMenu.chooseLevel=true;
				else
					MainMenu.chooseLevel=false;
				Application.LoadLevel(0);
			}
			// Map 3 gets no Next Level, and none shows from index 23. Map 4 stops at index 7, in
			// line with its cap of 8.
			if(Level.currentLevel<23 && Level.map!=3)
			{
				if(Level.map==4)
				{
					if(Level.currentLevel<7 && GUI.Button(new Rect(placement.width/2 - buttonWidth/2+placement.x, step*5-buttonHeight/2+placement.y, buttonWidth, buttonHeight),"Next Level"))
					{
						Time.timeScale=1;
						Level.currentLevel++;
						Application.LoadLevel(Application.loadedLevel);
					}
				}
				else
				{
					if(GUI.Button(new Rect(placement.width/2 - buttonWidth/2+placement.x, step*5-buttonHeight/2+placement.y, buttonWidth, buttonHeight),"Next Level"))
					{
						Time.timeScale=1;
						Level.currentLevel++;
						Application.LoadLevel(Application.loadedLevel);
					}
				}
			}
		}
		else
		{
			if(!doneOnce)
			{
				if(HeyzapLib.isInterstitialAdAvailable() && Level.GetPremium()==0)
					HeyzapLib.showInterstitialAd();
				doneOnce=true;
			}
			GUI.DrawTexture(new Rect(placement.x+placement.width/2-failTexture.width/2, placement.y-20, failTexture.width, failTexture.height), failTexture, ScaleMode.ScaleToFit, true);
			if(GUI.Button(new Rect(placement.width/2 - buttonWidth/2+placement.x, step*3-buttonHeight/2+placement.y, buttonWidth, buttonHeight),"Choose Level"))
			{
				Time.timeScale=1;
				// Maps 2, 3 and 5 return to the menu without the level chooser.
				MainMenu.chooseLevel=Level.map!=2 && Level.map!=3 && Level.map!=5;
				Application.LoadLevel(0);
			}
			if(GUI.Button(new Rect(placement.width/2 - buttonWidth/2+placement.x, step*5-buttonHeight/2+placement.y, buttonWidth, buttonHeight),"Retry"))
			{
				Time.timeScale=1;
				Application.LoadLevel(Application.loadedLevel);
			}
		}
	}
}
