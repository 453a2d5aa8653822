/*
 * Entering the trigger wins the level, except on map 3, where the first four entries count
 * refuelling stops instead.
 */
using UnityEngine;

public class FinishLevel : MonoBehaviour {


	public void  OnTriggerEnter ( Collider collision ){

		if(Level.map==3)
		{

			// If gas starts at 0, entries one to four raise it to 4 and show Filling; the fifth
			// entry finds 4 and wins.
			if(WinFail.gas<4)
			{
				Filling f = GameObject.Find("Main").GetComponent(typeof(Filling)) as Filling; 
				f.enabled=true;
				gameObject.SetActiveRecursively(false);
				WinFail.gas+=1;
					
			}else{
			WinFail winFail = GameObject.Find("Main").GetComponent(typeof(WinFail)) as WinFail;
						WinFail.win=true;
						winFail.enabled=true;
						Time.timeScale=0;
						
			}
			
			
		}else{
			WinFail winFail = GameObject.Find("Main").GetComponent(typeof(WinFail)) as WinFail;
						WinFail.win=true;
						winFail.enabled=true;
						Time.timeScale=0;
			}
	}
}
