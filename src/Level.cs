/*
 * Static state shared between scenes (the chosen level, map and truck), plus wrappers that read
 * and write unlock progress and settings in PlayerPrefs.
 */
using UnityEngine;

public class Level : MonoBehaviour {
	
	public static int currentLevel;
	public static int map;
	public static int truck;
	
	public static void FirstTime(){
		
		// Seeds the prefs only once: the firstTime key marks setup as done, each map starts with
		// one unlocked level, and premium, options and truck start at 0.
		if(PlayerPrefs.GetInt("firstTime",0)==0){

			PlayerPrefs.SetInt("firstTime",1);
			PlayerPrefs.SetInt("premium",0);
			PlayerPrefs.SetInt("options",0);
			PlayerPrefs.SetInt("truck",0);
			PlayerPrefs.SetInt("parkinglot",1);
			PlayerPrefs.SetInt("docks",1);
			PlayerPrefs.SetInt("quarry",1);
			
			
		}
	}
	
	public static int GetEutruck(){return PlayerPrefs.GetInt("eutruck",0);}
	public static void SetEutruck(int i){PlayerPrefs.SetInt("eutruck",i);}
	
	public static int GetPremium(){return PlayerPrefs.GetInt("premium",0);}
	public static void SetPremium(int i){PlayerPrefs.SetInt("premium",i);}
	
	
	/// <summary>
	/// These getters return the highest playable level number; when the key is missing, parking lot
	/// and docks default to 0 and quarry to 1.
	/// </summary>
	public static int GetParkinglot(){return PlayerPrefs.GetInt("parkinglot",0);}
	public static void SetParkinglot(int i){PlayerPrefs.SetInt("parkinglot",i);}
	
	public static int GetQuarry(){return PlayerPrefs.GetInt("quarry",1);}
	public static void SetQuarry(int i){PlayerPrefs.SetInt("quarry",i);}
	
	public static int GetDocks(){return PlayerPrefs.GetInt("docks",0);}
	public static void SetDocks(int i){PlayerPrefs.SetInt("docks",i);}
	
	public static int GetTruck(){return PlayerPrefs.GetInt("truck",0);}
	public static void SetTruck(int t){PlayerPrefs.SetInt("truck",t);}
	
	/// <summary>
	/// Only map 1 reports a count, 24, which is three chooser pages of eight; any other map gives
	/// 0.
	/// </summary>
	public static int GetMapTotalLevels () {
		int totalLevels=0;
		
		if(map==1)
			totalLevels=24;
		
		return totalLevels;
	}
	
	public static int GetOptions () {
		return PlayerPrefs.GetInt("options",0);
	}
	
	public static void SetOptions (int o) {
		PlayerPrefs.SetInt("options",o);
	}
	

}
