/*
 * Each collision with a dur-tagged object plays the crash sound and hides one of three life icons;
 * losing the last life pauses the game and shows the fail screen.
 */
using UnityEngine;

public class Life : MonoBehaviour {


	public GUITexture life1;
	public GUITexture life2;
	public GUITexture life3;
	

	/// <summary>
	/// Shared static count; Start resets it to 3.
	/// </summary>
	public static int lifes = 3;
	

	public void Start () {
	lifes = 3;
	
		// Places the icons 120 px down and 60 px apart, at offsets 110, 170 and 230 from minus
		// half the screen width.
		Rect inset = life1.pixelInset;
		inset.x = -Screen.width / 2+110;
		inset.y = Screen.height / 2-120;
		life1.pixelInset = inset;
		
		inset = life2.pixelInset;
		inset.x = -Screen.width / 2+170;
		inset.y = Screen.height / 2-120;
		life2.pixelInset = inset;
		
		inset = life3.pixelInset;
		inset.x = -Screen.width / 2+230;
		inset.y = Screen.height / 2-120;
		life3.pixelInset = inset;
		
		
	}
	
	public void OnCollisionEnter ( Collision collision ){
	

			if(collision.gameObject.tag == "dur"){
				
				CarInput carInput = (CarInput)GameObject.Find("Main").GetComponent(typeof(CarInput));
				carInput.crash.Play();
				
				
				// Icons are hidden from the highest first: at 3 lives life3 goes, then life2, then
				// life1.
				if(lifes==3){
					life3.active=false;
				}else
				if(lifes==2){
					life2.active=false;
				}else
				if(lifes==1){
					life1.active=false;
				}
				
				lifes-=1;
				
				if(lifes==0)
				{
				Time.timeScale=0;
				WinFail winFail = (WinFail)GameObject.Find("Main").GetComponent(typeof(WinFail));
				WinFail.win=false;
				winFail.enabled=true;
				}
				
				
			}
	
}
}
