/*
 * Runs each job of the game end to end: Host.Play starts a fresh host process with the listed
 * commands, and the assertions read its standard output, mostly through Host.Looks. A control line
 * gives its kind, its style name (its index in the placeholder skin), its text, then position and
 * size as fractions of the 1280×720 screen. Time passes only as 0.02 s frames, so wait 3 runs 150
 * frames. Statics such as Shoot.playerchances start over in every test only because each test gets
 * its own process.
 */
using Xunit;

/// <summary>
/// One short test a job of the game, each played through the host's scenes and commands.
/// </summary>
public class JobTests
{
	/// <summary>
	/// A swipe up the middle of the screen. Touch turns it into mouse positions (640, 72) then
	/// (640, 360), a swipe of (0, 288, 0) with magnitude 288, so Shoot kicks with (0, 288, 288) ×
	/// 0.05 = (0, 14.4, 14.4).
	/// </summary>
	const string Kick = "swipe 0.5 0.9 0.5 0.5";

	[Fact]
	public void MainMenu_TogglesSound_OpensLinks_AndQuitsFromTheExitPrompt()
	{
		string output = Host.Play("press soundon", "look", "prefs", "press soundoff", "look", "prefs",
			"press rate", "press more", "press ad1", "press ad2", "press ad3", "press fb", "press twitter",
			"key Escape", "look", "press no", "look", "press yes", "look");
		string[] looks = Host.Looks(output);
		Assert.Contains("object soundoff", looks[0]);
		Assert.DoesNotContain("object soundon", looks[0]);
		// PlayerPrefs keeps its keys in ordinal order, so SoundOff ('f') lists before SoundOn
		// ('n'). The text after the first look holds the prefs printed right after it.
		Assert.Contains("pref SoundOff 1\npref SoundOn 0", output.Split("look: ")[1]);
		Assert.Contains("object soundon", looks[1]);
		Assert.DoesNotContain("object soundoff", looks[1]);
		Assert.Contains("pref SoundOff 0\npref SoundOn 1", output.Split("look: ")[2]);
		// Seven link buttons are pressed, rate through the last one, and each is expected to print
		// one https link.
		Assert.Equal(7, output.Split("\nurl https://").Length - 1);
		Assert.Contains("url https://twitter.com/ExampleStudio\n", output);
		Assert.Contains("Panel2 (0, 0, 0) exit=True", looks[2]);
		Assert.Contains("Panel2 (0, 0, 0) exit=False", looks[3]);
		Assert.EndsWith("\nquit\n", output);
	}

	[Fact]
	public void StartScreen_SetsSoundPrefs_ShowsAndClosesTheExitPrompt_AndPlays()
	{
		// Clicks are fractions from the top left with no flip, as IMGUI rects use, so click 0.3
		// 0.43 lands at (384, 309.6) pixels. wait 0.02 runs one frame, so the next OnGUI redraws
		// after the click.
		string output = Host.Play("pref SoundOn 5", "load StartScene", "prefs", "key Escape", "look",
			"click 0.3 0.43", "wait 0.02", "look", "click 0.85 0.55");
		string[] looks = Host.Looks(output);
		Assert.Contains("pref SoundOn 1", output);
		Assert.Contains("Box 25", looks[0]);
		Assert.DoesNotContain("Box 25", looks[1]);
		Assert.Contains("Button 1", looks[1]);
		Assert.EndsWith("scene 2 ModeScene\n", output);
	}

	[Fact]
	public void ModeSelect_ShowsLoadingAndBanners_ThenTheTeamPicker7sLater_AndEscapeGoesToTheMenu()
	{
		// wait 6.9 runs 345 frames, just short of the 7 s after which the team picker is expected,
		// and wait 0.1 adds the last 5.
		string output = Host.Play("press play", "press ch", "look", "wait 6.9", "look", "wait 0.1",
			"load ModeScene", "key Escape");
		Assert.Contains("ad: ShowStartappSplash\nscene 2 ModeScene\nad: ShowNativeBanner_Large gameplay\nad: ShowNativeBanner_Large2 loading\n", output);
		Assert.Contains("object loading", Host.Looks(output)[0]);
		Assert.DoesNotContain("countryselect", Host.Looks(output)[1]);
		Assert.Contains("ad: HideNativeBanner loading\nscene 3 countryselect\n", output);
		Assert.EndsWith("scene 0 menu\nad: ShowInterstitial\n", output);
	}

	[Fact]
	public void TeamPicker_WalksTheTeams_RemembersTheChoice_AndStartsTheChallenge()
	{
		// Each click is taken by the first GUI.Button under it in that frame's OnGUI, so its
		// effect shows only in the next frame's controls, which wait 0.02 runs before look.
		string output = Host.Play("load ModeScene", "press ch", "wait 7", "click 0.84 0.5", "click 0.84 0.5", "wait 0.02", "look",
			"click 0.8 0.84", "prefs", "load countryselect", "look", "key Escape");
		string[] looks = Host.Looks(output);
		Assert.Contains("Label 45 \"\"", looks[0]);
		Assert.Contains("Label 82 \"Belgium\"", looks[0]);
		Assert.Contains("scene 4 1.Shoot\nsound typing\npref Level 1\n", output);
		// Ordinal order puts upper-case keys first, hence Level and TargetScore before ar, country
		// and f_value.
		Assert.Contains("pref TargetScore 150\npref ar 0\npref country 3\npref f_value 45\n", output);
		Assert.Contains("Label 82 \"Belgium\"", looks[1]);
		Assert.EndsWith("scene 2 ModeScene\n", output);
	}

	[Fact]
	public void Challenge_ClearedRoundSavesTheScore_AndTheNextLevelHasTheNewTarget()
	{
		// hit target90 target90 sends OnTriggerEnter to the same target twice in one frame, which
		// the expected PScore of 180 = 2 × 90 reflects. wait 25 runs 1250 frames.
		string output = Host.Play("pref TargetScore 150", "pref Level 1", "load 1.Shoot", "look", "press hint", "look",
			"hit target90 target90", "key Escape", "look", "click 0.5 0.42", "wait 25", "look", "prefs", "click 0.6 0.75", "wait 0.02", "look", "prefs");
		string[] looks = Host.Looks(output);
		Assert.DoesNotContain("Label 93", looks[0]);
		Assert.Contains("Label 93 \"150\" at 0 0.25 size 0.2 0.085\nLabel 9 \"0\" at 0 0.35 size 0.2 0.085\nLabel 10 \"    24\"", looks[1]);
		Assert.Contains("Box 19", looks[2]);
		Assert.Contains("Box 13", looks[3]);
		Assert.Contains("Button 15 \" 150\" at 0.55 0.33 size 0.25 0.13\nButton 15 \" 180\"", looks[3]);
		Assert.Contains("ad: GameplayAd", output);
		Assert.Contains("pref PScore 180", output.Split("look: ")[4]);
		Assert.Contains("Label 93 \"480\" at 0 0.25 size 0.2 0.085\nLabel 9 \"180\"", looks[4]);
		Assert.Contains("pref Level 2\npref PScore 180\n", output.Split("look: ")[5]);
	}

	[Fact]
	public void Arcade_EndsAfterTenChances_WithShotsGoalsAccuracyScoreAndHighScore()
	{
		// Three scripted kicks and seven bare ones use up the ten chances. wait 0.1 then adds 5
		// frames after the last shot's 150-frame reset before the panel is looked at.
		string output = Host.Play("pref ar 1", "load 1.Shoot arcade", "press hint", "key Escape", "look", "click 0.5 0.38",
			Kick, "hit line net target50", "wait 3", "look", Kick, "hit line net target10", "wait 3", Kick, "hit line out", "wait 3",
			Host.Repeat(7, Kick, "wait 3"), "wait 0.1", "look", "prefs", "click 0.6 0.9", "press hint", "look");
		string[] looks = Host.Looks(output);
		Assert.Contains("Box 19", looks[0]);
		Assert.Contains("Button 26 \"9\" at 0 0.3 size 0.2 0.085\nButton 9 \"50\"", looks[1]);
		// The expected 66% is 2 of 3 cut to a whole percent, and the score 60 is the 50 and 10
		// targets that were hit.
		Assert.Contains("Box 27 \"\" at 0.1 0.1 size 0.8 0.8\nLabel 15 \"  3\" at 0.45 0.28 size 0.2 0.1\nLabel 15 \"  2\" at 0.45 0.37 size 0.2 0.1\n"
			+ "Label 15 \"66%\" at 0.45 0.47 size 0.2 0.1\nLabel 15 \" 60\" at 0.45 0.57 size 0.2 0.1\nLabel 15 \" 60\" at 0.45 0.68", looks[2]);
		Assert.Contains("pref high 60\n", output);
		Assert.Contains("Button 26 \"10\" at 0 0.3 size 0.2 0.085\nButton 9 \"0\"", looks[3]);
	}

	[Fact]
	public void DontMiss_AMissedShotEndsTheRound_WithItsPanelAndHighScore()
	{
		// The second kick hits only out, and the round is expected to end through Shoot's
		// don't-miss check in EndShot. wait 3.1 gives 5 frames beyond the 150-frame reset.
		string output = Host.Play("pref s2 1", "load 1.Shoot _dontmiss", "key Escape", "look", "click 0.5 0.38",
			Kick, "hit line net target30", "wait 3", "look", Kick, "hit line out", "wait 3.1", "look", "prefs");
		string[] looks = Host.Looks(output);
		Assert.Contains("Box 19", looks[0]);
		Assert.Contains("Button 9 \"30\"", looks[1]);
		Assert.DoesNotContain("Box 27", looks[1]);
		Assert.Contains("Box 27 \"\" at 0.1 0.1 size 0.8 0.8\nLabel 15 \"  2\" at 0.45 0.28 size 0.2 0.09\nLabel 15 \"  1\" at 0.45 0.37 size 0.2 0.09\n"
			+ "Label 15 \"50%\" at 0.45 0.47 size 0.2 0.09\nLabel 15 \" 30\" at 0.45 0.57 size 0.2 0.09\nLabel 15 \" 30\" at 0.45 0.68", looks[2]);
		Assert.Contains("pref highDont 30\n", output);
	}

	[Fact]
	public void Timer_Ends60sLater_WithItsPanel_NoShotsShowingZeroAccuracy()
	{
		// The target is hit before the first look, so the score shows 60 with no shot taken. wait
		// 58.5 and then wait 1 fall on either side of the 60 s limit.
		string output = Host.Play("load 1.Shoot _timer", "hit target60", "key Escape", "look", "click 0.5 0.38", "wait 58.5", "look", "wait 1", "look", "prefs");
		string[] looks = Host.Looks(output);
		Assert.Contains("Button 9 \"60\" at 0 0.3 size 0.2 0.1\nButton 10 \"      59\"", looks[0]);
		Assert.Contains("Box 19", looks[0]);
		Assert.Contains("Button 10 \"      1\"", looks[1]);
		Assert.Contains("Box 27 \"\" at 0.1 0.1 size 0.8 0.8\nLabel 15 \"  0\" at 0.45 0.28 size 0.2 0.09\nLabel 15 \"  0\" at 0.45 0.37 size 0.2 0.09\n"
			+ "Label 15 \"0%\" at 0.45 0.47 size 0.2 0.09\nLabel 15 \" 60\" at 0.45 0.57 size 0.2 0.09\nLabel 15 \" 60\" at 0.45 0.68", looks[2]);
		Assert.Contains("pref highTime 60\n", output);
	}

	[Fact]
	public void Shooting_OneKickAtATime_CountsOneGoalAShot_PlaysTheMiss_AndUsesAChance()
	{
		// The second Kick is ignored because Shoot.Update returns while a shot is in flight, so
		// only one chance goes, 10 to 9. The repeated line and net hits in that one shot still
		// give a single crowd_goal; the second shot's net hit gives the other.
		string output = Host.Play("load 1.Shoot arcade", "press hint", Kick, Kick, "hit line line net net out", "wait 3", "look",
			Kick, "hit net", "wait 3", "look");
		string[] looks = Host.Looks(output);
		Assert.Contains("Button 26 \"9\"", looks[0]);
		Assert.Contains("Button 26 \"8\"", looks[1]);
		Assert.Equal(2, Host.Count(output, "sound crowd_goal"));
		Assert.Equal(1, Host.Count(output, "sound crowd_out"));
	}

	[Fact]
	public void ScoreTargets_AddTheirPointsToTheModeOfTheScene_AndFlashThem()
	{
		// 10, then 30 + 50 + 60 + 90 = 230 more, gives 240. wait 1.1 runs 55 frames, past
		// ScoreFlash's 1 s (50 frames), so no +points label is left.
		string output = Host.Play("pref ar 1", "load 1.Shoot arcade", "press hint", "hit target10", "look",
			"hit target30 target50 target60 target90", "wait 1.1", "look",
			"pref ar 0", "pref s 1", "load 1.Shoot", "hit target50", "look", "load 1.Shoot _timer", "hit target30", "look");
		string[] looks = Host.Looks(output);
		Assert.Contains("sound crowd_goal\nlook: ", output);
		Assert.Contains("Button 9 \"10\"", looks[0]);
		Assert.Contains("Label 15 \"+10\"", looks[0]);
		Assert.Contains("Button 9 \"240\"", looks[1]);
		Assert.DoesNotContain("\"+", looks[1]);
		Assert.Contains("Label 9 \"50\"", looks[2]);
		Assert.Contains("Button 9 \"30\"", looks[3]);
	}

	[Fact]
	public void GoalkeeperLevel_FollowsTheScoreBand_And16000OpensTheUnlockPopup()
	{
		// 16000 is expected to set keeper level 5, which GoalKeeperLevel.setLevel saves as the
		// gklevel pref.
		string output = Host.Play("pref PScore 16000", "load 1.Shoot", "look", "prefs", "click 0.8 0.8", "wait 0.02", "look", "prefs");
		string[] looks = Host.Looks(output);
		Assert.Contains("Label 15 \"Round 2 Of Game Has been Unlocked\"", looks[0]);
		Assert.Contains("object notice", looks[0]);
		Assert.Contains("pref gklevel 5\n", output);
		Assert.DoesNotContain("Round 2", looks[1]);
		Assert.Contains("pref araceunlock 1\n", output.Split("look: ")[2]);
	}

	[Fact]
	public void Hint_DismissedSavesItsFlagAndShowsTheHud_AndTheKeeperCanBeHidden()
	{
		string output = Host.Play("load 1.Shoot arcade", "look", "press hint", "press keeperoff", "look", "prefs");
		string[] looks = Host.Looks(output);
		Assert.Contains("object hint", looks[0]);
		Assert.DoesNotContain("Button 26", looks[0]);
		Assert.Contains("object goalkeeper", looks[0]);
		Assert.Contains("Button 26 \"10\"", looks[1]);
		Assert.DoesNotContain("object hint", looks[1]);
		Assert.DoesNotContain("object goalkeeper", looks[1]);
		Assert.Contains("pref s1 1\n", output);
	}

	[Fact]
	public void KeeperResistanceScreen_ShowsTheSavedLevel_AndEscapeGoesToTheMenu()
	{
		// The first load has no gklevel pref, so PlayerPrefs.GetInt gives 0 there.
		string output = Host.Play("load gklevel", "look", "pref gklevel 3", "load gklevel", "look", "pref gklevel 5", "load gklevel", "look", "key Escape");
		string[] looks = Host.Looks(output);
		Assert.Contains("Label 86 \"Goal Keeper Resistence is Normal\"", looks[0]);
		Assert.Contains("Label 86 \"Goal Keeper Resistence is Medium\"", looks[1]);
		Assert.Contains("Label 86 \"Goal Keeper Resistence is full\"", looks[2]);
		Assert.EndsWith("scene 0 menu\nad: ShowInterstitial\n", output);
	}

	[Fact]
	public void Hint_TypesItsTextALetterAtATime_WithASoundUnlessMusicIsOff()
	{
		// "Swipe to shoot" has 14 characters, so all 14 typing sounds come from the first load,
		// and the second load with Music 1 is expected to add none.
		string output = Host.Play("load 1.Shoot arcade", "wait 1", "look", "wait 3", "look", "pref Music 1", "load 1.Shoot arcade", "wait 3");
		string[] looks = Host.Looks(output);
		Assert.Contains("object hint (0, 0, 0) text \"Swipe \" button", looks[0]);
		Assert.Contains("object hint (0, 0, 0) text \"Swipe to shoot\" button", looks[1]);
		Assert.Equal(14, Host.Count(output, "sound typing"));
	}

	[Fact]
	public void Goalkeeper_MovesTowardOnePostThenTheOther()
	{
		// wait 1 is 50 frames, and wait 3 is another 150.
		string[] looks = Host.Looks(Host.Play("load 1.Shoot arcade", "wait 1", "look", "wait 3", "look"));
		Assert.Contains("object goalkeeper (-2.04, 0, 10)", looks[0]);
		Assert.Contains("object goalkeeper (0.2, 0, 10)", looks[1]);
	}

	[Fact]
	public void Ring_IsAClosedCircleOf101Points()
	{
		string look = Host.Looks(Host.Play("load 1.Shoot arcade", "look"))[0];
		// The first and last of the 101 positions are equal, so the line closes on itself.
		Assert.Contains("object ring (0, 0, 0) line of 101 from (2.99, 0.19, 0) to (2.99, 0.19, 0)", look);
	}

	[Fact]
	public void Wall_StandsAbove12000Points_UntilTheTeamPickerClearsIt()
	{
		// DemoShoot.iswall is static and the process keeps it across loads, so it is the team
		// picker's click that is expected to clear it before the arcade scene.
		string output = Host.Play("pref PScore 12000", "load 1.Shoot", "look", "pref PScore 12010", "load 1.Shoot", "look",
			"load countryselect", "click 0.8 0.84", "load 1.Shoot arcade", "look");
		string[] looks = Host.Looks(output);
		Assert.DoesNotContain("object wall", looks[0]);
		Assert.Contains("object wall", looks[1]);
		Assert.DoesNotContain("object wall", looks[2]);
	}
}
