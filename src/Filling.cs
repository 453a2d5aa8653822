/*
 * Shows a gas-station message for five of the Timer's countdown seconds, then disables itself;
 * OnEnable restarts the count whenever it is enabled again.
 */
using UnityEngine;

public class Filling : MonoBehaviour {

	public GUISkin mySkin;
	
	int doneSeconds = 5;
	int currentSec;
	int oldSec;
	
	public void  OnEnable () {
		doneSeconds = 5;
		oldSec = 0;
	}
	
	public void  OnGUI (){
	GUI.skin=mySkin;
		if (doneSeconds >0){
				Rect myRect = new Rect(Screen.width/2-250, Screen.height/2-150, 500,300);
				GUI.Box(myRect,"Filled "+WinFail.gas.ToString()+" /5 Gas Stations!\nGo to the next!");
						
				Timer timer = GameObject.Find("Main").GetComponent(typeof(Timer)) as Timer;	
					// oldSec 0 means no reading yet, so the first call only records the timer;
					// each later change of restSeconds uses up one second.
					if(oldSec==0)
					{
						oldSec=timer.restSeconds;
					   
					}
					else{
					       currentSec=timer.restSeconds;
					       if(currentSec!=oldSec)
					       {
					       	doneSeconds--;
					        oldSec=timer.restSeconds;
					        }
					        
					}		 
					
		}else{
			enabled=false;
		}
	
		}
	
	
}
