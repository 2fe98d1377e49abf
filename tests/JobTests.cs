/*
 * Drives the example's Act lines and checks the state line or "show" output it returns; because
 * Build keeps statics, the constructor clears them before each scene.
 */
using UnityEngine;
using Xunit;

// Plays the jobs through the example's own scene and actions, each test from a new scene.
public class JobTests {
	/// <summary>
	/// xUnit makes a new instance for each test, so this runs before every test.
	/// </summary>
	public JobTests(){
		SheepFactory.Score = SheepFactory.SleepScore = 0;
		ScoreTrigger.ScoreOn = Luna.start = Application.quit = false;
		Program.Build();
	}
	/// <summary>
	/// Only the last line's output is returned.
	/// </summary>
	static string Act(params string[] lines){
		string shown = "";
		foreach(string line in lines) shown = Program.Act(line);
		return shown;
	}

	[Fact]
	public void MoonSleepsAndWakesOnlyPastItsThresholds(){
		Act("enter ScoreTrigger Sheep1", "press Moon", "mouse -3", "wait 2");
		// After release, the moon is expected to sit at MoonEnd's height of -2.
		Assert.StartsWith("Moon active y -2.00 layer 3", Act("release Moon", "wait 2", "show Moon"));
		GameObject.Find("Sheep2Head").SetActive(false);
		Assert.Contains("SleepScore 0 ScoreOn False asleep False", Act("press Moon", "mouse 0", "wait 1", "release Moon"));
		Assert.StartsWith("Sheep2Head active", Act("show Sheep2Head"));
		Assert.StartsWith("Sheep3Head2 hidden", Act("show Sheep3Head2"));
		// Layer 3 is expected after 0.3 s, and layer 0 only after a further 2 s.
		Assert.Contains("layer 3", Act("wait 0.3", "show Moon"));
		Assert.Contains("layer 0", Act("wait 2", "show Moon"));
		// Released on the wrong side of its threshold, the moon stays as it was.
		Assert.Contains("asleep False", Act("press Moon", "mouse 1", "wait 2", "release Moon"));
		Assert.Contains("asleep True", Act("mouse -3", "press Moon", "wait 2", "release Moon", "press Moon", "release Moon"));
	}

	[Fact]
	public void SheepScoreByKindOncePerArming(){
		Act("enter ScoreTrigger Sheep1");
		// Sheep1 scores 1 and disarms the trigger, so Sheep2 adds nothing.
		Assert.Contains("Score 1 SleepScore 1 ScoreOn False", Act("enter ScoreTrigger Sheep2"));
		Program.Build();
		SheepFactory.Score = 3;
		// The moon is expected not to score; starting from 3, the x2 sheep is expected to reach 6.
		Assert.Contains("Score 6 SleepScore 2 ScoreOn False", Act("enter ScoreTrigger Moon", "enter ScoreTrigger Sheep2"));
		Program.Build();
		SheepFactory.Score = 7;
		// A half_life_mod sheep is expected to take 7 down to 4 and leave SleepScore at 0.
		Assert.Contains("Score 4 SleepScore 0 ScoreOn False", Act("enter ScoreTrigger Sheep3"));
	}

	[Fact]
	public void TriggersBringSheepToTheFrontAndRemoveWhatLeaves(){
		Act("enter LayerTrigger Sheep3", "enter LayerTrigger Moon");
		// Sheep3's head is expected on layer 1, while the moon stays on layer 0.
		Assert.Contains("layer 1", Act("show Sheep3Head2"));
		Assert.Contains("layer 0", Act("show Moon"));
		Assert.StartsWith("Moon gone", Act("enter DeathTrigger Moon", "show Moon"));
	}

	[Fact]
	public void ButtonsLoadTheLevelFallAsleepAndQuit(){
		Assert.Contains("playing Close_menu clickable False", Act("press Play", "show Play"));
		// Sends the animation event that loads level 1; Act then rebuilds the scene.
		Assert.Contains("level 1", Act("event Play Loadlevel"));
		Assert.Contains("playing Fall_asleep", Act("press Sleep", "show Sleep"));
		Assert.StartsWith("GUI hidden", Act("release Sleep", "show GUI"));
		Assert.Contains("playing Night_fall", Act("show Night"));
		// The pattern spans the "show" line and the state line that follows it.
		Assert.Matches("Close_button_01.*\n.*level 1$", Act("press Close", "show Close"));
		Assert.EndsWith(" quit", Act("release Close"));
	}

	[Fact]
	public void PotHeadPopsUpAndBack(){
		for(int round = 0; round < 2; round++){
			int tenths = 0;
			// Polls every 0.1 s for up to 9 s, counting while PotSheep stays active; the change is
			// expected between 3.8 and 8.3 s.
			for(; tenths < 90 && Act("show PotSheep").StartsWith("PotSheep active"); tenths++) Act("wait 0.1");
			Assert.InRange(tenths, 38, 83);
			Assert.StartsWith("PotHead active", Act("show PotHead"));
			// Sends the head's animation event, then runs one frame.
			Assert.StartsWith("PotSheep active", Act("event PotHead rooot", "wait 0.02", "show PotSheep"));
			Assert.StartsWith("PotHead hidden", Act("show PotHead"));
		}
	}

	[Fact]
	public void FenceTakesItsLayerAndMobileFollowsTheSetting(){
		// (.|\n)* lets the match cross from the "show" line to the state line.
		Assert.Matches("layer 2 order 5(.|\n)*mobile True", Act("show Fence"));
		GameObject.Find("Settings").GetComponent<Settings>()._mobile = false;
		// One frame is expected to pick up the changed setting.
		Assert.Contains("mobile False", Act("wait 0.02"));
	}
}
