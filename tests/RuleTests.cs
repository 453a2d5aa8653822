/*
 * Each test plays a fresh session through Session.Play, often from JobTests.InLevel, and checks
 * the edge cases by screen index, s[^k] counting back from the last screen.
 */
using System.Linq;
using Xunit;

// The rules and branches that JobTests rest on, through the example as a user runs it.
public class RuleTests
{
	[Fact]
	public void QuarryOpensLevelOneOnOnePage()
	{
		// Four > reach quarry, the fifth map; its one page has level 1 open, the locked button at
		// 490 and no >.
		var s = Session.Play("click X", "click Play", "click >", "click >", "click >", "click >", "click quarry");
		Assert.Contains("button \"1\"", s[7]);
		Assert.Contains("button \"locked\" 490,90", s[7]);
		Assert.DoesNotContain("button \">\"", s[7]);
	}

	[Fact]
	public void ProgressStopsAtTheLastLevel()
	{
		var wins = Enumerable.Repeat(new[] { "enter finish1", "click Next Level" }, 23).SelectMany(c => c);
		// Level 1 and 23 wins with Next Level reach level 24: s[^6] is the 23rd win, still
		// offering Next Level, and s[^4] the win on level 24, with none.
		var s = Session.Play([.. JobTests.InLevel, .. wins, "enter finish1", "click Choose Level", "click >", "click >"]);
		Assert.Contains("button \"Next Level\"", s[^6]);
		Assert.Contains("texture \"winTexture\"", s[^4]);
		Assert.DoesNotContain("Next Level", s[^4]);
		Assert.Contains("button \"24\"", s[^1]);
		Assert.DoesNotContain("locked", s[^1]);

		wins = Enumerable.Repeat(new[] { "enter finish1", "click Next Level" }, 7).SelectMany(c => c);
		// Two < go back to quarry, whose level 1 and seven Next Levels end at level 8.
		s = Session.Play(["click X", "click Play", "click <", "click <", "click quarry", "click 1", .. wins, "enter finish1", "click Choose Level"]);
		Assert.Contains("button \"Next Level\"", s[^4]);
		Assert.DoesNotContain("Next Level", s[^2]);
		Assert.Contains("button \"8\"", s[^1]);
		Assert.DoesNotContain("locked", s[^1]);
	}

	[Fact]
	public void TimerIsLongerOnGasAndNoneOnFreerideAndAustralia()
	{
		var s = Session.Play("click X", "click Play", "click >", "click >", "click gasTexture");
		Assert.Contains("TimerText \"499\"", s[5]);

		// wait 200 runs 10,000 frames; freeride and australia still show an empty timer and no
		// fail.
		s = Session.Play("click X", "click Play", "click >", "click >", "click >", "click freeride", "wait 200", "key Escape", "click Choose Level", "click Play", "click <", "click australia", "wait 200");
		Assert.Contains("sound: idle plays", s[6]);
		Assert.Contains("TimerText \"\"", s[7]);
		Assert.DoesNotContain("Retry", s[7]);
		Assert.Contains("button \"Play\"", s[9]);
		Assert.Contains("TimerText \"\"", s[13]);
		Assert.DoesNotContain("Retry", s[13]);
	}

	[Fact]
	public void ShowroomStopsAtFirstAndEighthAndReturnsToLevelChoice()
	{
		var more = Enumerable.Repeat("click >", 8);
		// < on truck1 stays there, and the eighth > still shows truck8; Back returns to the level
		// choice the showroom was opened from.
		var s = Session.Play(["click X", "click Play", "click parkingLot", "click Choose Truck", "click <", .. more, "click Back"]);
		Assert.Contains("truck1(Clone)", s[5]);
		Assert.Contains("truck8(Clone)", s[12]);
		Assert.Contains("truck8(Clone)", s[13]);
		Assert.Contains("button \"locked\"", s[14]);
	}

	[Fact]
	public void CrashingOutAfterAWinIsAFail()
	{
		// The win on level 1 opened level 2, but crashing out of it opens nothing more.
		var s = Session.Play([.. JobTests.InLevel, "enter finish1", "click Next Level", "hit wall", "hit wall", "hit wall", "click Choose Level"]);
		Assert.Contains("texture \"failTexture\"", s[9]);
		Assert.Contains("button \"Retry\"", s[9]);
		Assert.Contains("button \"2\"", s[10]);
		Assert.DoesNotContain("button \"3\"", s[10]);
	}

	[Fact]
	public void ChooseLevelOnMapsWithoutLevelsGoesToTheMainMenu()
	{
		// Gas showed 499 on its timer, so wait 501 runs it out; on a map that opens its level at
		// once, Choose Level goes to the main menu, without the promo.
		var s = Session.Play("click X", "click Play", "click >", "click >", "click gasTexture", "wait 501", "click Choose Level", "click Play", "click <", "click australia", "enter finish1", "click Choose Level");
		Assert.Contains("button \"Retry\"", s[6]);
		Assert.Contains("button \"Play\"", s[7]);
		Assert.DoesNotContain("euTruck", s[7]);
		Assert.Contains("texture \"winTexture\"", s[11]);
		Assert.Contains("button \"Play\"", s[12]);
	}
}
