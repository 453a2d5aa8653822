/*
 * Draws the pause dialog over the game while enabled, stopping the three car sounds every frame.
 * Resume or Escape calls Back, which restores time, restarts the idle sound and disables this
 * component. Restart reloads the current scene, and Choose Level loads scene 0.
 */
using UnityEngine; 
public class PauseMenu : MonoBehaviour
{
	public GUISkin mySkin;
	static public bool win;
	static public bool canPressBack;
	public virtual void OnGUI()
	{
		CarInput carInput;
		carInput = (CarInput)GameObject.Find("Main").GetComponent(typeof(CarInput));
		carInput.idle.Stop();
		carInput.hi.Stop();
		carInput.low.Stop();
		GUI.skin=mySkin;
		Rect rect = new Rect(Screen.width/2-300, Screen.height/2-150, 600, 300);
		GUI.Box(rect, "");
		float wDist = 180;
		float hDist = 60;
		// step is 300/8 = 37.5, so the items on odd steps are centered at 37.5, 112.5, 187.5 and
		// 262.5 pixels down the box.
		float step = rect.height / 8;
		GUI.Box(new Rect(rect.width/2-wDist/2+rect.x, 1 * step - hDist/2+rect.y, wDist, hDist), "Level "+(Level.currentLevel+1));
		if(Input.GetKeyUp(KeyCode.Escape))
		{
			canPressBack = true;
		}
		// Escape resumes only after a key-up has been seen since the last Back, so a press already
		// held when the menu appeared does not close it.
		if(canPressBack && Input.GetKeyDown(KeyCode.Escape))
		{
			Back();
		}
		if(GUI.Button(new Rect(rect.width/2-wDist/2+rect.x, 3 * step - hDist/2+rect.y, wDist, hDist), "Resume"))
		{
			Back();
		}
		if(GUI.Button(new Rect(rect.width/2-wDist/2+rect.x, 5 * step - hDist/2+rect.y, wDist, hDist), "Restart"))
		{
			Time.timeScale = 1;
			Application.LoadLevel(Application.loadedLevel);
		}
		if(GUI.Button(new Rect(rect.width/2-wDist/2+rect.x, 7 * step - hDist/2+rect.y, wDist, hDist), "Choose Level"))
		{
			Time.timeScale = 1;
			// Maps with no level list return to the main menu; the others reopen level choice.
			if(Level.map == 2 || Level.map == 3 || Level.map==5)
				MainMenu.chooseLevel = false;
			else
				MainMenu.chooseLevel = true;
			Application.LoadLevel(0);
		}
	}
	public virtual void Back()
	{
		canPressBack=false;
		CarInput carInput;
		carInput = (CarInput)GameObject.Find("Main").GetComponent(typeof(CarInput));
		Time.timeScale = 1;
		carInput.idle.Play();
		carInput.DisableGui(true);
		this.enabled = false;
	}
}
