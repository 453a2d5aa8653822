/*
 * Each OnGUI call first checks the stored premium flag and, once it is 1, hands control back to
 * MainMenu; until then it draws the offer, a payment button and Back.
 */
using UnityEngine;

public class GetPremium : MonoBehaviour {

	public GUISkin mySkin;
	private bool waiting;

	public void Start () {

	}
	
	public void OnGUI () {

		// A successful payment request below writes the flag, so the switch to MainMenu happens on
		// the next OnGUI call.
		if(Level.GetPremium()==1){
		GUI.Label(new Rect(100,100,100,100),"TRUE");
		Level.SetPremium(1);
		((GetPremium)GetComponent(typeof(GetPremium))).enabled=false;
					
		((MainMenu)GetComponent(typeof(MainMenu))).enabled=true;
		}
		
		GUI.skin=mySkin;
		
		GUI.Box(new Rect(Screen.width/2-190,Screen.height/2-120,380,240),"");
		
		GUI.Label(new Rect(Screen.width/2-150,Screen.height/2-130,300,200),"Remove Ads \nand\n Unlock Docks Levels Pack for only\n €1.00",GUI.skin.GetStyle("getpremium"));
		
			float _width = 180;
			float _height = 60;
			
			// Places the Back button 30 px above the bottom edge.
			float _down = Screen.height - _height - 30;
		
		// After the first press the button reads Refresh but sends the same request again.
		if(!waiting){
		
			if(GUI.Button(new Rect(Screen.width/2-_width/2,Screen.height/2+50,_width,_height),"Unlock")){
				waiting=true;
				RequestPayment payment = new RequestPayment();
				if(payment.Request()){
						PlayerPrefs.SetInt("premium", 1);
				}
				
				
			}
			}else{
				if(GUI.Button(new Rect(Screen.width/2-_width/2,Screen.height/2+50,_width,_height),"Refresh")){
				waiting=true;
				RequestPayment payment = new RequestPayment();
				if(payment.Request()){
						PlayerPrefs.SetInt("premium", 1);
				}
				
				
			}
				
				}
		
		if(GUI.Button(new Rect(30,_down,_width,_height),"Back")){
				
				((GetPremium)GetComponent(typeof(GetPremium))).enabled=false;
					
				((MainMenu)GetComponent(typeof(MainMenu))).enabled=true;
				
		}
		

				
		
		
	}
}
