using UnityEngine;

public class Life : MonoBehaviour {


	public GUITexture life1;
	public GUITexture life2;
	public GUITexture life3;
	

	public static int lifes = 3;
	

	public void Start () {
	lifes = 3;
	
		int x = -Screen.width / 2+110;
		Rect inset = life1.pixelInset;
		inset.x =x ;
		life1.pixelInset = inset;
	
		int yy = Screen.height / 2-120;
		inset = life1.pixelInset;
		inset.y = yy;
		life1.pixelInset = inset;
		
		
		int xx = -Screen.width / 2+170 ;
		inset = life2.pixelInset;
		inset.x =xx ;
		life2.pixelInset = inset;
	
		int yyy = Screen.height / 2-120;
		inset = life2.pixelInset;
		inset.y = yyy;
		life2.pixelInset = inset;
		
		
		int xxx = -Screen.width / 2+230 ;
		inset = life3.pixelInset;
		inset.x =xxx;
		life3.pixelInset = inset;
	
		int yyyy = Screen.height / 2-120 ;
		inset = life3.pixelInset;
		inset.y = yyyy;
		life3.pixelInset = inset;
		
		
	}
	
	public void OnCollisionEnter ( Collision collision ){
	

			if(collision.gameObject.tag == "dur"){
				
				CarInput carInput = (CarInput)GameObject.Find("Main").GetComponent(typeof(CarInput));
				carInput.crash.Play();
				
				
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
				WinFail wf = (WinFail)GameObject.Find("Main").GetComponent(typeof(WinFail));
				WinFail.win=false;
				wf.enabled=true;
				}
				
				
			}
	
}
}
