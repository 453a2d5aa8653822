/*
 * Counts down from countDownSeconds, which is 500 on map 3 and 180 elsewhere, and shows the whole
 * seconds left. At zero it marks a fail, stops time and enables WinFail. Maps 2 and 5 push the
 * text off screen and never count.
 */
using UnityEngine; 
public class Timer : MonoBehaviour
{
	public GUIText text;
	private int startTime;
	public int restSeconds;
	public int countDownSeconds=180;
	private bool notDone = true;
	public virtual void Awake()
	{
		startTime = (int)Time.time;
	}
	public virtual void Start()
	{
		Vector2 offset = text.pixelOffset;
		if(Level.map==2 || Level.map==5)
		{
			offset.x = Screen.width * 2;
			offset.y = Screen.height * 2;
			notDone = false;
		}
		else
		{
			offset.x = 0;
			offset.y = Screen.height/2-70;
		}
		text.pixelOffset = offset;
		if(Level.map==3)
			countDownSeconds=500;
		else
			countDownSeconds=180;
	}
	public virtual void FixedUpdate()
	{
		if(notDone)
		{
			float seconds = Time.time - startTime;
			// Example: a startTime of 3 and a Time.time of 10.6 give 7.6 seconds, so 180 becomes
			// (int)172.4 = 172.
			restSeconds = (int)(countDownSeconds - seconds);
			text.text = ""+restSeconds;
		    if (restSeconds <= 0)
			{
				// notDone turns false, so the fail steps run once.
				notDone = false;
		        WinFail.win=false;
		        Time.timeScale=0;
				((WinFail)GameObject.Find("Main").GetComponent(typeof(WinFail))).enabled=true;
		    }
		}
	}
}
