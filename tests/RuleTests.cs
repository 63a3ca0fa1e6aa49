/*
 * Each test drives the game through Host.Play, which runs a script of commands (pref, load, wait,
 * click, hit, press, key, look, prefs) and returns one text log, then searches that log.
 * Host.Looks splits the log into the snapshots taken by each "look", in order, so looks[0] is the
 * first look of the script. Prefs set before a load decide the state the loaded scene starts with.
 */
using Xunit;

/// <summary>
/// The rules that the jobs rest on: targets and round times by score, the team picker's ends, the
/// locks, high scores, notices, the challenge's failed round, muting and the score of a new game.
/// </summary>
public class RuleTests
{
	/// <summary>
	/// A swipe from 0.5 0.9 up to 0.5 0.5; the high-score test repeats it ten times, three seconds
	/// apart, before reading the end-of-round labels.
	/// </summary>
	const string Kick = "swipe 0.5 0.9 0.5 0.5";

	/// <summary>
	/// In every row the score is above the target, so the round is cleared; for example target 150
	/// is followed by 500, and target 0 by 150.
	/// </summary>
	[Theory]
	[InlineData(150, 200, 500)]
	[InlineData(200, 300, 800)]
	[InlineData(7, 10, 1007)]
	[InlineData(2, 5, 202)]
	[InlineData(1, 5, 151)]
	[InlineData(0, 5, 150)]
	public void ClearedChallenge_NextTarget_FollowsTheCurrentTarget(int target, int score, int next)
	{
		// The 25-second wait runs the challenge round out, and the click at 0.6 0.75 presses the
		// end panel's button; the same click retries after a failed round.
		string output = Host.Play("pref TargetScore " + target, "pref PScore " + score, "pref s 1", "load 1.Shoot", "wait 25",
			"click 0.6 0.75", "prefs");
		// The trailing newline keeps a value such as 500 from also matching 5000.
		Assert.Contains("pref TargetScore " + next + "\n", output);
	}

	[Fact]
	public void ChallengeRoundTime_FollowsTheSavedScoreBand()
	{
		// Scores and seconds pair by index and include both edges of a band: 3000 gives 25 seconds
		// but 3001 gives 30, and 25000 gives 130 but 25001 gives 140.
		int[] scores = { 3000, 3001, 5001, 7001, 9001, 12001, 13001, 15001, 17001, 19001, 21001, 23001, 25000, 25001 };
		int[] seconds = { 25, 30, 40, 50, 60, 70, 80, 90, 100, 110, 120, 130, 130, 140 };
		string output = Host.Play("pref s 1", "pref araceunlock 1",
			string.Join("\n", System.Array.ConvertAll(scores, score => "pref PScore " + score + "\nload 1.Shoot\nlook")));
		string[] looks = Host.Looks(output);
		for (int i = 0; i < scores.Length; i++)
			Assert.Contains("Label 10 \"    " + (seconds[i] - 1) + "\"", looks[i]);
	}

	[Fact]
	public void TeamPicker_StopsAtBrazilAndUsa_AndRestoresASavedChoice()
	{
		string output = Host.Play("load countryselect", "click 0.16 0.5", "wait 0.02", "look",
			"pref country 39", "pref f_value 81", "load countryselect", "click 0.84 0.5", "wait 0.02", "look", "prefs",
			"pref country 5", "pref f_value 47", "load countryselect", "look");
		string[] looks = Host.Looks(output);
		// The first label's number matches f_value: 43 at Brazil, then 81 and 47 after f_value is
		// saved as 81 and 47.
		Assert.Contains("Label 43 \"\" at 0.25 0.275 size 0.5 0.5\nLabel 82 \"Brazil\"", looks[0]);
		Assert.Contains("Label 81 \"\" at 0.25 0.275 size 0.5 0.5\nLabel 82 \"USA\"", looks[1]);
		Assert.Contains("pref country 39\npref f_value 81\n", output);
		Assert.Contains("Label 47 \"\" at 0.25 0.275 size 0.5 0.5\nLabel 82 \"Argentina\"", looks[2]);
	}

	[Fact]
	public void LockedModes_StayLockedUntilTheirFlag_AndDevtesterUnlocksAll()
	{
		// Pressing the locked ar button and waiting 7.1 seconds must never reach loading or team
		// selection; araceunlock then unlocks ar without a reload.
		string output = Host.Play("load ModeScene", "press ar", "wait 7.1", "look", "pref araceunlock 1", "wait 0.02", "look",
			"pref devtester 1", "load ModeScene", "look");
		string[] looks = Host.Looks(output);
		Assert.Contains("object ar (0, 0, 0) button locked", looks[0]);
		Assert.DoesNotContain("loading", output);
		Assert.DoesNotContain("countryselect", output);
		Assert.Contains("object ar (0, 0, 0) button\nobject do (0, 0, 0) button locked\nobject tim (0, 0, 0) button locked\nobject lock2", looks[1]);
		Assert.DoesNotContain("lock1", looks[1]);
		Assert.Contains("object tim (0, 0, 0) button", looks[2]);
		Assert.DoesNotContain("lock", looks[2]);
	}

	[Fact]
	public void HighScore_IsKeptWhenNotBeaten()
	{
		// One target90 hit scores 90, below the saved 500, so the panel shows both values and the
		// saved high stays at 500.
		string output = Host.Play("pref high 500", "pref ar 1", "load 1.Shoot arcade", "hit target90", Host.Repeat(10, Kick, "wait 3"),
			"wait 0.1", "look", "prefs");
		Assert.Contains("Label 15 \" 90\" at 0.45 0.57 size 0.2 0.1\nLabel 15 \" 500\"", Host.Looks(output)[0]);
		Assert.Contains("pref high 500\n", output);
	}

	[Fact]
	public void ScoreBandNotice_ShowsOnceABandForFiveSeconds()
	{
		// Replace joins the repeats onto one hit command: 34 hits give 3060 points and 23 more
		// give 5130, each total in a new band.
		string output = Host.Play("pref ar 1", "load 1.Shoot arcade", "hit" + Host.Repeat(34, " target90").Replace("\n", ""), "wait 0.1", "look",
			"wait 5", "look", "prefs", "wait 2", "look", "hit" + Host.Repeat(23, " target90").Replace("\n", ""), "wait 0.1", "look");
		string[] looks = Host.Looks(output);
		Assert.Contains("object notice", looks[0]);
		Assert.DoesNotContain("notice", looks[1]);
		Assert.Contains("pref g1 1\n", output);
		Assert.Contains("pref gklevel 1\n", output);
		Assert.DoesNotContain("notice", looks[2]);
		Assert.Contains("object notice", looks[3]);
	}

	[Fact]
	public void FailedChallenge_ShowsItsPanel_RetriesAtTheSameScore_AndThePauseMenuResumesOrLeaves()
	{
		// Target 150 and a single 50-point hit make the round fail; Escape keeps the failed panel
		// (Box 90) on screen.
		string output = Host.Play("pref TargetScore 150", "pref s 1", "load 1.Shoot", "hit target50", "wait 25", "look", "key Escape", "look",
			"click 0.6 0.75", "wait 0.02", "key Escape", "look", "click 0.5 0.42", "wait 0.02", "look", "key Escape", "click 0.5 0.67");
		string[] looks = Host.Looks(output);
		Assert.Contains("Box 90", looks[0]);
		Assert.Contains("Label 15 \" 150\" at 0.55 0.33 size 0.25 0.13\nLabel 15 \" 50\"", looks[0]);
		Assert.Contains("Box 90", looks[1]);
		Assert.Contains("Label 9 \"0\"", looks[2]);
		Assert.Contains("Box 19", looks[2]);
		Assert.DoesNotContain("Box 19", looks[3]);
		// The retry reloads the same challenge scene, shown in the log after the second look.
		Assert.Contains("scene 4 1.Shoot\n", output.Split("look: ")[2]);
		Assert.EndsWith("scene 0 menu\nad: ShowInterstitial\n", output);
	}

	[Fact]
	public void MutedSound_PlaysNothing()
	{
		string output = Host.Play("press soundon", "load 1.Shoot arcade", "hit net out target10", "wait 1");
		Assert.DoesNotContain("sound ", output);
	}

	[Fact]
	public void ArcadeAndTimer_EnteredAgainFromTheMenu_StartAtScoreZero()
	{
		string toArcade = "press play\nwait 0.1\npress ar\nwait 7\nclick 0.8 0.84\npress hint";
		string toTimer = "press play\nwait 0.1\npress tim\nwait 7\nclick 0.8 0.84";
		// Escape and the click at 0.5 0.78 leave each mode after scoring, so the next entry must
		// show a score label of 0.
		string output = Host.Play("pref araceunlock 1", "pref timergame 1", toArcade, "hit target90", "key Escape", "click 0.5 0.78",
			toArcade, "look", "key Escape", "click 0.5 0.78", toTimer, "hit target60", "key Escape", "click 0.5 0.78", toTimer, "wait 0.02", "look");
		string[] looks = Host.Looks(output);
		Assert.Contains("scene 5 1.Shoot arcade", looks[0]);
		Assert.Contains("Button 9 \"0\"", looks[0]);
		Assert.Contains("scene 7 1.Shoot _timer", looks[1]);
		Assert.Contains("Button 9 \"0\"", looks[1]);
	}
}
