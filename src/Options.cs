/*
 * Lets the player choose between the two driving modes in selStrings, held as index 0 or 1 in
 * selGridInt and saved through Level.SetOptions. The grid changes only the on-screen choice. Apply
 * saves it, while Back reloads the saved value so the change is dropped; both return to the main
 * menu.
 */
using UnityEngine; 
public class Options : MonoBehaviour
{
	public GUISkin mySkin;
	private int selGridInt;
	private string[] selStrings = new string[] {"Accelerometer", "Slider"};
	
	public GUITexture backgroundTexture;
	
	public virtual void Start()
	{
		selGridInt = Level.GetOptions();
		Rect inset = backgroundTexture.pixelInset;
		inset.x=-Screen.width/2;
     	inset.y=-Screen.height/2;
     	inset.width=Screen.width;
     	inset.height=Screen.height;
		backgroundTexture.pixelInset = inset;
	}
	public virtual void OnEnabled()
	{
		selGridInt = Level.GetOptions();
	}
	public virtual void OnGUI()
	{
		
		GUI.skin=mySkin;
		float wDist = 180;
		float hDist = 60;
		float rPos = Screen.height - hDist - 30;
		if(GUI.Button(new Rect(30, rPos, wDist, hDist), "Back"))
		{
			selGridInt = Level.GetOptions();
			((Options)this.GetComponent(typeof(Options))).enabled = false;
			((MainMenu)this.GetComponent(typeof(MainMenu))).enabled = true;
		}
		if(GUI.Button(new Rect(Screen.width-wDist-30, rPos, wDist, hDist), "Apply"))
		{
			Level.SetOptions(selGridInt);
			((Options)this.GetComponent(typeof(Options))).enabled = false;
			((MainMenu)this.GetComponent(typeof(MainMenu))).enabled = true;
			Debug.Log(Level.GetOptions());
		}
		GUI.Box(new Rect(Screen.width/2-200, Screen.height/2-100, 400, 200), "");
		GUI.Label(new Rect(Screen.width/2-80, Screen.height/2-90, 300, 40), "Driving Options");
		// One column stacks the two choices vertically in a 300 by 100 area.
		selGridInt = GUI.SelectionGrid(new Rect(Screen.width/2-150, Screen.height/2-50, 300, 100), selGridInt, selStrings, 1);
	}
}
