using UnityEngine; 
/// <summary>
/// The truck's input: the engine sounds, Escape (the phone's back key) to pause, and the steering,
/// from the on-screen slider or the device's tilt as Options stores it.
/// </summary>
public class CarInput : MonoBehaviour
{
	public GUISkin mySkin;
	public AudioSource idle;
	public AudioSource hi;
	public AudioSource low;
	public AudioSource crash;
	public AudioSource stop;
	// From -1, full left, to 1, full right; the truck's wheels read it.
	public float steer;
	private bool showGui = true;
	public virtual void Start()
	{
		idle.Play();
	}
	public virtual void Update()
	{
		// A time scale of 0 means the pause menu or the win/fail screen is already up.
		if(Input.GetKeyDown(KeyCode.Escape) && Time.timeScale != 0)
		{
			Time.timeScale = 0;
			DisableGui(false);
			((PauseMenu)this.GetComponent(typeof(PauseMenu))).enabled = true;
		}
		// 0 is Accelerometer and 1 is Slider, as Options stores it.
		if(Level.GetOptions()==0)
			steer = Mathf.Clamp(Input.acceleration.x, -1, 1);
	}
	public virtual void OnGUI()
	{
		GUI.skin=mySkin;
		if(showGui && Level.GetOptions()==1)
			steer = GUI.HorizontalSlider(new Rect(30, Screen.height-90, Screen.width/3, 60), steer, -1, 1);
	}
	/// <summary>
	/// False hides the on-screen controls, true shows them again.
	/// </summary>
	public virtual void DisableGui(bool show)
	{
		showGui = show;
	}
}
