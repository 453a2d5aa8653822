/*
 * Draws a paged grid of level buttons for the current map and lets the player page through it,
 * open the truck chooser or go back. Picking a level stores it in Level.currentLevel and passes
 * control to Loading by swapping which components are enabled. page is static, so the chosen page
 * survives leaving and reopening the menu until Back resets it to 1.
 */
using UnityEngine;

public class LevelChooser : MonoBehaviour {

	/// <summary>
	/// Current page, 1 to 3; page p shows levels 8(p-1)+1 to 8p.
	/// </summary>
	public static int page = 1;
	public GUISkin mySkin;
	public Texture2D locked;
	public GUITexture backgroundTexture;
		
	/// <summary>
	/// Stretches the background over the whole screen with a pixel inset that starts at minus half
	/// the screen size and is as large as the screen.
	/// </summary>
	public void Start () {
		Rect inset = backgroundTexture.pixelInset;
		inset.x = -Screen.width / 2;
		inset.y = -Screen.height / 2;
		inset.width = Screen.width;
		inset.height = Screen.height;
		backgroundTexture.pixelInset = inset;
		
		
	}
	
	/// <summary>
	/// Hides the eight truck showroom models, looked up by name.
	/// </summary>
	public void OnEnabled(){
	
	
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
	
	/// <summary>
	/// Used by both the Back button and Escape; it resets paging and returns to the map chooser.
	/// </summary>
	public void Back(){
		page=1;
		((LevelChooser)GetComponent(typeof(LevelChooser))).enabled=false;
		((MapChooser)GetComponent(typeof(MapChooser))).enabled=true;
	}
	
	public void OnGUI () {
		
		GUI.skin = mySkin;
		
		
		float _width=180;
		float _height=60;
		
		// Puts the bottom row of buttons 30 px above the screen's bottom edge.
		float _down=Screen.height-_height-30;
		
		
		// Escape is polled inside OnGUI, which can run several times in one frame; repeated Back
		// calls give the same result.
		if(Input.GetKeyDown(KeyCode.Escape))
		Back();
		
		if(GUI.Button(new Rect(30,_down,_width,_height),"Back")){
				Back();
		}
		
		if(GUI.Button(new Rect(Screen.width/2-_width/2,_down,_width,_height),"Choose Truck")){
		
			// The static flags are set before the swap, so TruckChooser has them when it first
			// draws.
			TruckChooser.visible=true;
			TruckChooser.comingFrom=1;
			((LevelChooser)GetComponent(typeof(LevelChooser))).enabled=false;
			((TruckChooser)GetComponent(typeof(TruckChooser))).enabled=true;
			
		}
		
		// Map 4 gets no paging buttons, so it shows whatever page is current, which is page 1
		// after Back.
		if(Level.map!=4){
			if(GUI.Button(new Rect(Screen.width-_width/2-20,_down,_width/2,_height),">")){
				// The arrows wrap: > goes 1 to 2 to 3 to 1, and < goes the other way.
				if(page==1)
					page=2;
				else if(page==2)
					page=3;
				else if(page==3)
					page=1;
			}
			
			
			if(GUI.Button(new Rect(Screen.width-_width/2*2-60,_down,_width/2,_height),"<")){
				if(page==3)
					page=2;
				else if(page==2)
					page=1;
				else if(page==1)
					page=3;
			}
			
			
		}
		
		
		
		float _wA = 120;
		float _hA= 120;
		
		
		// _i is the level number shown, _j the grid row and _k the column.
		int _i=1;
		int _j=0;
		int _k=0;
		
		// Map 0 reads unlock progress from parking lot, map 1 from docks and map 4 from quarry;
		// other maps draw no grid.
		if(Level.map==0)
		{
		
		if(page==1){
		
		_i=1;
			
			
		
		
		// Two rows of four cells; _i advances after every cell, locked or not, so page 1 covers
		// levels 1 to 8.
		for(_j=0; _j<2 ; _j++)
		{
			for(_k=0; _k<4 ; _k++)
			{
				// A level is open when its number is at most the stored unlock count; with parking
				// lot at 5, levels 1 to 5 are buttons and 6 to 8 show the locked texture.
				if(_i <= Level.GetParkinglot()){
					
					// A cell's origin is x = width/2 - 360 + 210k and y = 90 + 160j, which gives
					// 120 px cells with 90 px and 40 px gaps; columns start at width/2 - 360,
					// -150, +60 and +270.
					if(GUI.Button(new Rect(Screen.width/2-_wA*3 + _wA*_k+90*_k,90+_hA*_j+40*_j,_wA,_hA),(_i).ToString())){
						// currentLevel is zero-based, so button 1 stores 0.
						Level.currentLevel=_i-1;
						((LevelChooser)GetComponent(typeof(LevelChooser))).enabled=false;
						((Loading)GetComponent(typeof(Loading))).enabled=true;
					}
	
				}else GUI.Button(new Rect(Screen.width/2-_wA*3 + _wA*_k+90*_k,90+_hA*_j+40*_j,_wA,_hA),locked);
				
				_i++;
			}
		}
		}
		
		if(page==2){
		
		// Page 2 numbers its cells 9 to 16; the layout and unlock test are the same as on page 1.
		_i=9;
		
		
		for(_j=0; _j<2 ; _j++)
		{
			for(_k=0; _k<4 ; _k++)
			{
				if(_i <= Level.GetParkinglot()){
					
					if(GUI.Button(new Rect(Screen.width/2-_wA*3 + _wA*_k+90*_k,90+_hA*_j+40*_j,_wA,_hA),(_i).ToString())){
						Level.currentLevel=_i-1;
						((LevelChooser)GetComponent(typeof(LevelChooser))).enabled=false;
						((Loading)GetComponent(typeof(Loading))).enabled=true;
					}
	
				}else GUI.Button(new Rect(Screen.width/2-_wA*3 + _wA*_k+90*_k,90+_hA*_j+40*_j,_wA,_hA),locked);
				
				_i++;
			}
		}
		}
		
		if(page==3){
		
		// Page 3 numbers its cells 17 to 24.
		_i=17;
		
		for(_j=0; _j<2 ; _j++)
		{
			for(_k=0; _k<4 ; _k++)
			{
				if(_i <= Level.GetParkinglot()){
					
					if(GUI.Button(new Rect(Screen.width/2-_wA*3 + _wA*_k+90*_k,90+_hA*_j+40*_j,_wA,_hA),(_i).ToString())){
						Level.currentLevel=_i-1;
						((LevelChooser)GetComponent(typeof(LevelChooser))).enabled=false;
						((Loading)GetComponent(typeof(Loading))).enabled=true;
					}
	
				}else GUI.Button(new Rect(Screen.width/2-_wA*3 + _wA*_k+90*_k,90+_hA*_j+40*_j,_wA,_hA),locked);
				
				_i++;
			}
		}
		}
		}
		
		if(Level.map==1)
		{
		
		if(page==1){
		
		_i=1;
		
		
		for(_j=0; _j<2 ; _j++)
		{
			for(_k=0; _k<4 ; _k++)
			{
				if(_i <= Level.GetDocks()){
					
					if(GUI.Button(new Rect(Screen.width/2-_wA*3 + _wA*_k+90*_k,90+_hA*_j+40*_j,_wA,_hA),(_i).ToString())){
						Level.currentLevel=_i-1;
						((LevelChooser)GetComponent(typeof(LevelChooser))).enabled=false;
						((Loading)GetComponent(typeof(Loading))).enabled=true;
					}
	
				}else GUI.Button(new Rect(Screen.width/2-_wA*3 + _wA*_k+90*_k,90+_hA*_j+40*_j,_wA,_hA),locked);
				
				_i++;
			}
		}
		}
		
		if(page==2){
		
		_i=9;
		
		
		for(_j=0; _j<2 ; _j++)
		{
			for(_k=0; _k<4 ; _k++)
			{
				if(_i <= Level.GetDocks()){
					
					if(GUI.Button(new Rect(Screen.width/2-_wA*3 + _wA*_k+90*_k,90+_hA*_j+40*_j,_wA,_hA),(_i).ToString())){
						Level.currentLevel=_i-1;
						((LevelChooser)GetComponent(typeof(LevelChooser))).enabled=false;
						((Loading)GetComponent(typeof(Loading))).enabled=true;
					}
	
				}else GUI.Button(new Rect(Screen.width/2-_wA*3 + _wA*_k+90*_k,90+_hA*_j+40*_j,_wA,_hA),locked);
				
				_i++;
			}
		}
		}
		
		if(page==3){
		
		_i=17;
		
		for(_j=0; _j<2 ; _j++)
		{
			for(_k=0; _k<4 ; _k++)
			{
				if(_i <= Level.GetDocks()){
					
					if(GUI.Button(new Rect(Screen.width/2-_wA*3 + _wA*_k+90*_k,90+_hA*_j+40*_j,_wA,_hA),(_i).ToString())){
						Level.currentLevel=_i-1;
						((LevelChooser)GetComponent(typeof(LevelChooser))).enabled=false;
						((Loading)GetComponent(typeof(Loading))).enabled=true;
					}
	
				}else GUI.Button(new Rect(Screen.width/2-_wA*3 + _wA*_k+90*_k,90+_hA*_j+40*_j,_wA,_hA),locked);
				
				_i++;
			}
		}
		}
		}
		
		if(Level.map==4)
		{
				
				if(page==1){
		
		_i=1;
		
		
		for(_j=0; _j<2 ; _j++)
		{
			for(_k=0; _k<4 ; _k++)
			{
				// Quarry progress defaults to 1, so level 1 is open even when no value is stored.
				if(_i <= Level.GetQuarry()){
					
					if(GUI.Button(new Rect(Screen.width/2-_wA*3 + _wA*_k+90*_k,90+_hA*_j+40*_j,_wA,_hA),(_i).ToString())){
						Level.currentLevel=_i-1;
						((LevelChooser)GetComponent(typeof(LevelChooser))).enabled=false;
						((Loading)GetComponent(typeof(Loading))).enabled=true;
					}
	
				}else GUI.Button(new Rect(Screen.width/2-_wA*3 + _wA*_k+90*_k,90+_hA*_j+40*_j,_wA,_hA),locked);
				
				_i++;
			}
		}
		}
		
		if(page==2){
		
		_i=9;
		
		
		for(_j=0; _j<2 ; _j++)
		{
			for(_k=0; _k<4 ; _k++)
			{
				if(_i <= Level.GetQuarry()){
					
					if(GUI.Button(new Rect(Screen.width/2-_wA*3 + _wA*_k+90*_k,90+_hA*_j+40*_j,_wA,_hA),(_i).ToString())){
						Level.currentLevel=_i-1;
						((LevelChooser)GetComponent(typeof(LevelChooser))).enabled=false;
						((Loading)GetComponent(typeof(Loading))).enabled=true;
					}
	
				}else GUI.Button(new Rect(Screen.width/2-_wA*3 + _wA*_k+90*_k,90+_hA*_j+40*_j,_wA,_hA),locked);
				
				_i++;
			}
		}
		}
		
		if(page==3){
		
		_i=17;
		
		for(_j=0; _j<2 ; _j++)
		{
			for(_k=0; _k<4 ; _k++)
			{
				if(_i <= Level.GetQuarry()){
					
					if(GUI.Button(new Rect(Screen.width/2-_wA*3 + _wA*_k+90*_k,90+_hA*_j+40*_j,_wA,_hA),(_i).ToString())){
						Level.currentLevel=_i-1;
						((LevelChooser)GetComponent(typeof(LevelChooser))).enabled=false;
						((Loading)GetComponent(typeof(Loading))).enabled=true;
					}
	
				}else GUI.Button(new Rect(Screen.width/2-_wA*3 + _wA*_k+90*_k,90+_hA*_j+40*_j,_wA,_hA),locked);
				
				_i++;
			}
		}
		}
		}
		
		
	}
}
