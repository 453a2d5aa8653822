/*
 * Each test but the last types commands into a fresh example process through Session.Play and
 * checks screens by index, screen N being what command N printed, with its sound, ad and url
 * lines, and screen 0 the first start. A fresh process starts with empty PlayerPrefs, so nothing
 * stored carries between sessions.
 */
using UnityEngine;
using Xunit;

// One short test for each thing the game does for its player, through the example as a user runs it.
public class JobTests
{
	// Screens 1 to 4: the main menu, the map picker, level choice, level 1 of the parking lot.
	public static readonly string[] InLevel = ["click X", "click Play", "click parkingLot", "click 1"];

	[Fact]
	public void FirstStartShowsThePromoOnce()
	{
		var s = Session.Play("click Download", "click Play", "click Back");
		Assert.Contains("ad: banner", s[0]);
		Assert.Contains("texture \"euTruck\"", s[0]);
		Assert.Contains("button \"X\"", s[0]);
		// Download opens a url and also leaves the promo for the main menu.
		Assert.Contains("url: https://", s[1]);
		Assert.Contains("button \"Play\"", s[1]);
		Assert.Contains("button \"Play\"", s[3]);
		Assert.DoesNotContain("euTruck", s[3]);
	}

	[Fact]
	public void MainMenuOpensItsScreensAndQuits()
	{
		var s = Session.Play("click X", "click Rate", "click Remove Ads", "click Back", "click Options", "click Back", "click Play", "click Back", "click Quit", "click Play");
		Assert.DoesNotContain("url:", s[1]);
		Assert.Contains("url: https://", s[2]);
		Assert.Contains("button \"Unlock\"", s[3]);
		Assert.Contains("label \"Driving Options\"", s[5]);
		Assert.Contains("button \"parkingLot\"", s[7]);
		Assert.Contains("button \"Remove Ads\"", s[8]);
		// Only a quit ends the loop early, since a failed command still lets it read on, so nine
		// screens show that command 9 quit before its screen printed and the tenth was never read.
		Assert.Equal(9, s.Length);
	}

	[Fact]
	public void OptionsStoreTheChoiceOnlyOnApply()
	{
		var s = Session.Play("click X", "click Options", "click Slider", "click Back", "click Options", "click Slider", "click Apply", "click Options");
		Assert.Contains("choice* \"Slider\"", s[3]);
		// Back dropped the Slider choice; Apply then logs the stored 1, which CarInput reads as
		// slider steering.
		Assert.Contains("choice* \"Accelerometer\"", s[5]);
		Assert.Contains("log: 1", s[7]);
		Assert.Contains("choice* \"Slider\"", s[8]);
	}

	[Fact]
	public void UnlockAnswersUnpaidAndDocksStaysLocked()
	{
		var s = Session.Play("click X", "click Remove Ads", "click Unlock", "click Back", "click Play", "click >", "click docks");
		Assert.Contains("payment: not paid", s[3]);
		Assert.Contains("button \"Refresh\"", s[3]);
		Assert.Contains("button \"Play\"", s[4]);
		// Print writes a line break as \n, so the pattern escapes the backslash.
		Assert.Contains("label \"Remove Ads \\nand", s[7]);
		Assert.DoesNotContain("button \"1\"", s[7]);
	}

	[Fact]
	public void MapPickerPagesRoundAndEscapeGoesBack()
	{
		var s = Session.Play("click X", "click Play", "click >", "click >", "click >", "click >", "click >", "click >", "click <", "key Escape");
		// After Play and i clicks of >, maps[i] is on screen i + 2; the sixth > wraps to
		// parkingLot and < goes back to australia.
		string[] maps = ["parkingLot", "docks", "gasTexture", "freeride", "quarry", "australia", "parkingLot", "australia"];
		for (int i = 0; i < maps.Length; i++)
			Assert.Contains("button \"" + maps[i] + "\"", s[i + 2]);
		Assert.Contains("button \"Play\"", s[10]);
	}

	[Fact]
	public void LevelChoicePagesAndStartsOpenLevels()
	{
		var s = Session.Play("click X", "click Play", "click parkingLot", "click >", "click locked", "click <", "click <", "click >", "key Escape", "click parkingLot", "click 1");
		Assert.Contains("button \"1\"", s[3]);
		// The closing quote keeps "10" or "12" from matching "1".
		Assert.Contains("button \"locked\" 490,90", s[3]);
		Assert.DoesNotContain("button \"1\"", s[4]);
		// A locked level ignores the click, down to the objects line.
		Assert.Equal(s[4], s[5]);
		Assert.Contains("button \"1\"", s[6]);
		Assert.DoesNotContain("button \"1\"", s[7]);
		Assert.Contains("button \"1\"", s[8]);
		Assert.Contains("button \"parkingLot\"", s[9]);
		Assert.Contains("sound: idle plays", s[11]);
		Assert.Contains("truck, life1, life2, life3", s[11]);
	}

	[Fact]
	public void ShowroomShowsChangesAndStoresTheTruck()
	{
		var s = Session.Play("click X", "click Play", "click Choose Truck", "click >", "click >", "click Select", "click Choose Truck", "click <", "click Back", "click Choose Truck");
		Assert.Contains("truck1(Clone)", s[3]);
		Assert.DoesNotContain("exception", s[3]);
		Assert.Contains("truck3(Clone)", s[5]);
		Assert.Contains("button \"parkingLot\"", s[6]);
		Assert.DoesNotContain("(Clone)", s[6]);
		// Select stored truck3, and Back at command 9 drops the move to truck2.
		Assert.Contains("truck3(Clone)", s[7]);
		Assert.Contains("truck2(Clone)", s[8]);
		Assert.DoesNotContain("(Clone)", s[9]);
		Assert.Contains("truck3(Clone)", s[10]);
	}

	[Fact]
	public void TimerFailsTheLevelAtZero()
	{
		// wait 170 runs round(170 / 0.02) = 8500 frames of 0.02 s, so screen 5 comes just past 170
		// s and screen 6 past 180 s.
		var s = Session.Play([.. InLevel, "wait 170", "wait 10"]);
		Assert.Contains("TimerText \"179\"", s[4]);
		Assert.DoesNotContain("Retry", s[5]);
		Assert.Contains("TimerText \"0\"", s[6]);
		Assert.Contains("button \"Retry\"", s[6]);
	}

	[Fact]
	public void CrashesIntoTheWallCostLives()
	{
		// The cone, unlike the wall, has no "dur" tag in Program.Proba, and costs no life.
		var s = Session.Play([.. InLevel, "hit wall", "hit cone", "hit wall", "hit wall", "click Retry"]);
		Assert.Contains("sound: crash plays", s[5]);
		Assert.Contains("truck, life1, life2, finish1", s[5]);
		Assert.DoesNotContain("crash plays", s[6]);
		Assert.Contains("truck, life1, life2, finish1", s[6]);
		Assert.Contains("truck, life1, finish1", s[7]);
		Assert.Contains("texture \"failTexture\"", s[8]);
		Assert.Contains("truck, life1, life2, life3", s[9]);
	}

	[Fact]
	public void FinishingWinsAndUnlocksTheNextLevel()
	{
		var s = Session.Play([.. InLevel, "enter finish1", "click Choose Level", "click 1", "enter finish1", "click Choose Level"]);
		Assert.Contains("texture \"winTexture\"", s[5]);
		Assert.Contains("button \"2\"", s[6]);
		// With two levels open the first locked button sits at x 700, one 210-pixel cell right of
		// the 490 seen with one open.
		Assert.Contains("button \"locked\" 700,90", s[6]);
		// A replayed earlier level opens nothing more.
		Assert.Contains("button \"locked\" 700,90", s[9]);

		// gasTexture opens its level at once; each entered station leaves the objects line, and
		// the fifth wins with no next level.
		s = Session.Play("click X", "click Play", "click >", "click >", "click gasTexture", "enter finish1", "key Escape", "click Restart", "enter finish1", "enter finish2", "enter finish3", "enter finish4", "enter finish5");
		Assert.Contains("box \"Filled 1 /5 Gas Stations!\\nGo to the next!\"", s[6]);
		Assert.DoesNotContain("finish1", s[6]);
		// A restart counts the stations from none again.
		Assert.Contains("box \"Filled 1 /5", s[9]);
		Assert.Contains("box \"Filled 4 /5", s[12]);
		Assert.Contains("texture \"winTexture\"", s[13]);
		Assert.DoesNotContain("Next Level", s[13]);
	}

	[Fact]
	public void WinScreenStopsTheEngineAndNextLevelStartsIt()
	{
		var s = Session.Play([.. InLevel, "enter finish1", "key Escape", "click Next Level", "key Escape"]);
		Assert.Contains("sound: idle stops", s[5]);
		Assert.Contains("sound: stop plays", s[5]);
		Assert.Contains("ad: interstitial", s[5]);
		Assert.Contains("button \"Choose Level\"", s[5]);
		// CarInput pauses only at a time scale other than 0, so Escape on the win screen opens no
		// pause menu.
		Assert.DoesNotContain("Resume", s[6]);
		Assert.Contains("sound: idle plays", s[7]);
		Assert.Contains("box \"Level 2\"", s[8]);
	}

	[Fact]
	public void PauseStopsResumesRestartsAndLeaves()
	{
		var s = Session.Play([.. InLevel, "hit wall", "key Escape", "click Resume", "key Escape", "key Escape", "key Escape", "click Restart", "key Escape", "click Choose Level"]);
		Assert.Contains("sound: idle stops", s[6]);
		Assert.Contains("button \"Resume\"", s[6]);
		Assert.Contains("sound: idle plays", s[7]);
		Assert.DoesNotContain("Resume", s[7]);
		Assert.Contains("button \"Resume\"", s[8]);
		Assert.Contains("sound: idle plays", s[9]);
		Assert.DoesNotContain("Resume", s[9]);
		// The crash at command 5 cost a life, so three lives here show that Restart reloads the
		// level.
		Assert.Contains("truck, life1, life2, life3", s[11]);
		Assert.Contains("button \"locked\"", s[13]);
	}

	[Fact]
	public void SliderSteersOnlyInSliderMode()
	{
		var s = Session.Play(["click X", "click Options", "click Slider", "click Apply", .. InLevel[1..], "click 400 660", "key Escape", "key Escape", "enter finish1"]);
		Assert.Contains("slider \"0\" 30,630 426x60", s[7]);
		// The slider sits at x 30, y 720 - 90 = 630, 1280 / 3 = 426 wide, so a click at x 400
		// gives -1 + 370 / 426 * 2 ≈ 0.737; it hides while paused and comes back with steer
		// unchanged.
		Assert.Contains("slider \"0.73", s[8]);
		Assert.DoesNotContain("slider", s[9]);
		Assert.Contains("slider \"0.73", s[10]);
		Assert.DoesNotContain("slider", s[11]);

		// A new session keeps the default option, which draws no slider.
		s = Session.Play(InLevel);
		Assert.DoesNotContain("slider", s[4]);
	}

	[Fact]
	public void ArrowAndShowroomTruckTurn()
	{
		// Runs in the test's own process; 50 frames of 0.02 s make one second of game time.
		Program.Scenes();
		Engine.Load(1);
		for (int i = 0; i < 50; i++)
			Engine.Frame();
		var arrow = GameObject.Find("arrow").transform.rotation.eulerAngles;
		Assert.InRange(arrow.z, 78, 81);
		Assert.Equal(0, arrow.x + arrow.y);

		// Enabling TruckChooser outside a load sends OnEnable at once, and the next frame starts
		// it.
		Engine.Load(0);
		((Behaviour)GameObject.Find("Main").GetComponent(typeof(TruckChooser))).enabled = true;
		for (int i = 0; i < 50; i++)
			Engine.Frame();
		var truck = GameObject.Find("truck1(Clone)").transform.rotation.eulerAngles;
		Assert.InRange(truck.y, 38, 41);
		Assert.Equal(0, truck.x + truck.z);
	}
}
