/*
 * Shows one of eight truck models for the player to pick. Start instantiates every prefab at
 * ChoosePoint with GoRoundTruck added and leaves only the saved truck active. The arrows step
 * through indexes 0 to 7 without wrapping, swapping which truck is active. Select saves the shown
 * index while Back keeps the saved one; both hide the truck, clear visible, and return to
 * MapChooser when comingFrom is 0 or to LevelChooser otherwise.
 */
using UnityEngine; 
public class TruckChooser : MonoBehaviour
{
	public GUISkin mySkin;
	static public bool visible=true;
	static public int comingFrom;
	public int currentTruck;
	public GameObject[] trucks;
	private GameObject[] instTrucks;
	
	public GUITexture backgroundTexture;
	
	public virtual void Start()
	{
		// Assumes trucks holds at least eight prefabs and Level.GetTruck returns a value from 0 to
		// 7.
		instTrucks = new GameObject[8];
		for(int i=0;i<8;i++)
		{
			instTrucks[i]=(GameObject)Instantiate(trucks[i], GameObject.Find("ChoosePoint").transform.position, GameObject.Find("ChoosePoint").transform.rotation);
			instTrucks[i].AddComponent(typeof(GoRoundTruck));
			if(i!=Level.GetTruck())
				instTrucks[i].SetActiveRecursively(false);
		}
		currentTruck=Level.GetTruck();
		Rect inset = backgroundTexture.pixelInset;
		inset.x=-Screen.width/2;
     	inset.y=-Screen.height/2;
     	inset.width=Screen.width;
     	inset.height=Screen.height;
		backgroundTexture.pixelInset = inset;
	}
	public virtual void OnEnable()
	{
		currentTruck=Level.GetTruck();
		// visible is false after Back or Select, so the truck shows again only once a caller sets
		// visible back to true. On the first enable Start has not made the trucks yet, and shows
		// the saved one itself.
		if(visible && instTrucks!=null)
			instTrucks[currentTruck].SetActiveRecursively(true);
	}
	public virtual void OnDisable()
	{
	}
	public virtual void Back()
	{
		visible=false;
		// After arrow presses, currentTruck may differ from the saved truck; the shown one is
		// hidden here, and OnEnable later resets the index to the saved truck.
		instTrucks[currentTruck].SetActiveRecursively(false);
		if(comingFrom==0)
		{
			((TruckChooser)this.GetComponent(typeof(TruckChooser))).enabled = false;
			((MapChooser)this.GetComponent(typeof(MapChooser))).enabled = true;
		}
		else
		{
			((TruckChooser)this.GetComponent(typeof(TruckChooser))).enabled = false;
			((LevelChooser)this.GetComponent(typeof(LevelChooser))).enabled = true;
		}
	}
	public virtual void OnGUI()
	{
		GUI.skin=mySkin;
		float wDist = 180;
		float hDist = 60;
		float rPos = Screen.height - hDist - 30;
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Back();
		}
		if(GUI.Button(new Rect(30, rPos, wDist, hDist), "Back"))
		{
			Back();
		}
		if(GUI.Button(new Rect(Screen.width/2-wDist/2, rPos, wDist, hDist), "Select"))
		{
			visible=false;
			instTrucks[currentTruck].SetActiveRecursively(false);
			Level.SetTruck(currentTruck);
			if(comingFrom==0)
			{
				((TruckChooser)this.GetComponent(typeof(TruckChooser))).enabled = false;
				((MapChooser)this.GetComponent(typeof(MapChooser))).enabled = true;
			}
			else
			{
				((TruckChooser)this.GetComponent(typeof(TruckChooser))).enabled = false;
				((LevelChooser)this.GetComponent(typeof(LevelChooser))).enabled = true;
			}
		}
		if(GUI.Button(new Rect(Screen.width-wDist/2-20, rPos, wDist/2, hDist), ">"))
			if(currentTruck<7)
			{
				instTrucks[currentTruck].SetActiveRecursively(false);
				// The old truck is hidden before the index moves, so exactly one truck stays
				// active; at index 7 the press does nothing.
				instTrucks[++currentTruck].SetActiveRecursively(true);
			}
		if(GUI.Button(new Rect(Screen.width-wDist/2*2-60, rPos, wDist/2, hDist), "<"))
			if(currentTruck>0)
			{
				instTrucks[currentTruck].SetActiveRecursively(false);
				instTrucks[--currentTruck].SetActiveRecursively(true);
			}
	}
}
