/*
 * Starts the proba scene loading asynchronously and draws a Loading box meanwhile.
 */
using UnityEngine;

public class Loading : MonoBehaviour {

	public GUISkin mySkin;
	private bool started = false;
	
	public void Start () {

	}
	
	public void OnGUI () {

		// OnGUI runs several times per frame, and the flag keeps the load from starting again.
		if(!started){
		started=true;
		Application.LoadLevelAsync("proba");
		}
		
		
		GUI.skin=mySkin;
		GUI.Box(new Rect(Screen.width/2-150,Screen.height/2-120,300,240),"");
		GUI.Label(new Rect(Screen.width/2-50,Screen.height/2-20, 200,60),"Loading...");
		
	}
}
