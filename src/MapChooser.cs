/*
 * Lets the player pick a map, shown one card per page across six pages. The arrow buttons change
 * the page with wraparound. Tapping the shown card sets Level.map and opens LevelChooser for maps
 * 0, 1 and 4, or Loading for maps 2, 3 and 5; page 2 holds map 3 and page 3 holds map 2. When the
 * player is not premium, the page 1 card opens GetPremium instead. Choose Truck sets
 * TruckChooser's static flags so that screen shows its truck and returns here, and Back or Escape
 * clears MainMenu.chooseLevel and reopens the main menu.
 */
using UnityEngine; 
public class MapChooser : MonoBehaviour
{
	public GUISkin mySkin;
	int page = 0;
	
	public Texture2D parkingLot;
	public Texture2D docks;
	public Texture2D freeride;
	public Texture2D gasTexture;
	public Texture2D quarry;
	public Texture2D australia;
	
	public GUITexture backgroundTexture;
	
	public virtual void Start()
	{
		Rect inset = backgroundTexture.pixelInset;
		inset.x=-Screen.width/2;
     	inset.y=-Screen.height/2;
     	inset.width=Screen.width;
     	inset.height=Screen.height;
		backgroundTexture.pixelInset = inset;
	}
	public virtual void OnEnabled()
	{
		GameObject.Find("truck1_showroom").SetActiveRecursively(false);
		GameObject.Find("truck1_showroom").SetActiveRecursively(false);
		GameObject.Find("truck2_showroom").SetActiveRecursively(false);
		GameObject.Find("truck3_showroom").SetActiveRecursively(false);
		GameObject.Find("truck4_showroom").SetActiveRecursively(false);
		GameObject.Find("truck5_showroom").SetActiveRecursively(false);
		GameObject.Find("truck6_showroom").SetActiveRecursively(false);
		GameObject.Find("truck7_showroom").SetActiveRecursively(false);
		GameObject.Find("truck8_showroom").SetActiveRecursively(false);
	}
	
	public virtual void Back()
	{
		MainMenu.chooseLevel=false;
		((MapChooser)this.GetComponent(typeof(MapChooser))).enabled = false;
		((MainMenu)this.GetComponent(typeof(MainMenu))).enabled = true;
	}
	
	public virtual void OnGUI()
	{
		GUI.skin=mySkin;
		float wDist = 180;
		float hDist = 60;
		// rPos is the top of the bottom button row, leaving 30 pixels below a 60-pixel-tall
		// button.
		float rPos = Screen.height - hDist - 30;
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Back();
		}
		if(GUI.Button(new Rect(30, rPos, wDist, hDist), "Back"))
		{
			Back();
		}
		if(GUI.Button(new Rect(Screen.width/2-wDist/2, rPos, wDist, hDist), "Choose Truck"))
		{
			TruckChooser.visible=true;
			// comingFrom 0 makes TruckChooser return to this screen instead of to LevelChooser.
			TruckChooser.comingFrom=0;
			((MapChooser)this.GetComponent(typeof(MapChooser))).enabled = false;
			((TruckChooser)this.GetComponent(typeof(TruckChooser))).enabled = true;
		}
		if(GUI.Button(new Rect(Screen.width-wDist/2-20, rPos, wDist/2, hDist), ">"))
			page = (page+1)%6;
		// Steps back one page, the same as (page+5)%6: page 0 wraps to 5 and page 3 goes to 2.
		if(GUI.Button(new Rect(Screen.width-wDist/2*2-60, rPos, wDist/2, hDist), "<"))
			if(page==0)
				page = 5;
			else if(page==1)
				page = 0;
			else if(page==2)
				page = 1;
			else if(page==3)
				page = 2;
			else if(page==4)
				page = 3;
			else if(page==5)
				page = 4;
		float newW = 270;
		float newH = 270;
		// Each card checks its page number first, so only one 270-pixel square card, centered on
		// the screen, is drawn per frame.
		if(page == 0 && GUI.Button(new Rect(Screen.width/2-newW/2, Screen.height/2-newH/2, newW, newH), parkingLot))
		{
			Level.map = 0;
			((MapChooser)this.GetComponent(typeof(MapChooser))).enabled = false;
			((LevelChooser)this.GetComponent(typeof(LevelChooser))).enabled = true;
		}
		if(page == 1 && GUI.Button(new Rect(Screen.width/2-newW/2, Screen.height/2-newH/2, newW, newH), docks))
		{
			// The page 1 map needs premium; without it, the tap leads to GetPremium and Level.map
			// stays unchanged.
			if(Level.GetPremium() == 0)
			{
				((MapChooser)this.GetComponent(typeof(MapChooser))).enabled = false;
				((GetPremium)this.GetComponent(typeof(GetPremium))).enabled = true;
			}
			else
			{
				Level.map = 1;
				((MapChooser)this.GetComponent(typeof(MapChooser))).enabled = false;
				((LevelChooser)this.GetComponent(typeof(LevelChooser))).enabled = true;
			}
		}
		if(page == 2 && GUI.Button(new Rect(Screen.width/2-newW/2, Screen.height/2-newH/2, newW, newH), gasTexture))
		{
			Level.map = 3;
			((MapChooser)this.GetComponent(typeof(MapChooser))).enabled = false;
			((Loading)this.GetComponent(typeof(Loading))).enabled = true;
		}
		if(page == 3 && GUI.Button(new Rect(Screen.width/2-newW/2, Screen.height/2-newH/2, newW, newH), freeride))
		{
			Level.map = 2;
			((MapChooser)this.GetComponent(typeof(MapChooser))).enabled = false;
			((Loading)this.GetComponent(typeof(Loading))).enabled = true;
		}
		if(page == 4 && GUI.Button(new Rect(Screen.width/2-newW/2, Screen.height/2-newH/2, newW, newH), quarry))
		{
			Level.map = 4;
			((MapChooser)this.GetComponent(typeof(MapChooser))).enabled = false;
			((LevelChooser)this.GetComponent(typeof(LevelChooser))).enabled = true;
		}
		if(page == 5 && GUI.Button(new Rect(Screen.width/2-newW/2, Screen.height/2-newH/2, newW, newH), australia))
		{
			Level.map = 5;
			((MapChooser)this.GetComponent(typeof(MapChooser))).enabled = false;
			((Loading)this.GetComponent(typeof(Loading))).enabled = true;
		}
	}
}
