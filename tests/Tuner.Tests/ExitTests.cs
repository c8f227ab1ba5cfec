/*
 * Checks pausing and leaving the tuner through the example's commands, judged by printed output,
 * the prefs file and the microphone position. What Escape brings depends on the stored launch
 * count and review answer.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class ExitTests{

	[Fact]
	public void PauseStopsAndSavesAndResumeRecordsAgain(){
		Main tuner = Launch.Tuner(440, 10);
		AudioSource source = tuner.GetComponent<AudioSource>();
		// Removing the file lets the pause alone prove that it saved.
		File.Delete(Environment.GetEnvironmentVariable("PLAYERPREFS_FILE"));

		Launch.Run(tuner, "pause");
		Assert.False(source.isPlaying);
		// GetPosition gives 0 only while the microphone is not recording.
		Assert.Equal(0, Microphone.GetPosition(tuner.selectedDevice));
		Assert.Contains("AppStarts\tint\t1", Launch.PrefsFile());

		// The reading is 441 rather than 440 because it is 44100 Hz over a whole lag of 100
		// samples.
		Assert.Contains("Frequency: 441.00 Hz", Launch.Run(tuner, "resume", "frames 10"));
		Assert.True(source.isPlaying);
		Assert.True(Microphone.GetPosition(tuner.selectedDevice) > 0);
	}

	[Fact]
	public void ExitShowsTheAdExceptOnReviewLaunches(){
		// The first frame hears nothing yet; by the third the average has restarted from the tone.
		Main tuner = Launch.Tuner(440, 3);
		// The ad stub fails at once, so quitting follows on the same key press.
		Assert.Equal("Advertisement: no ad network here, no ad shown\nquit\n", Launch.Run(tuner, "press Escape"));
		Assert.Contains("Review: alpha=0 blocksRaycasts=False", Launch.Run(tuner, "show"));

		// Two stored starts make this the third launch.
		tuner = Launch.Tuner(440, 2, Launch.Stored(2, "No"));
		string shown = Launch.Run(tuner, "press Escape", "show");
		Assert.False(Player.quit);
		Assert.Contains("Review: alpha=1 blocksRaycasts=True\nPlaying: Review PopUp", shown);

		tuner = Launch.Tuner(440, 2, Launch.Stored(2, "Yes"));
		Assert.Contains("quit", Launch.Run(tuner, "press Escape"));
	}

	[Fact]
	public void AcceptedReviewIsStoredThenOpensTheStoreAfterTheAnimation(){
		Main tuner = Launch.Tuner(440, 2, Launch.Stored(2, "No"));
		// Twenty frames are 0.33 s, still inside the 0.5 s popup clip, so the store must not be
		// opened yet.
		string waited = Launch.Run(tuner, "press Escape", "click AcceptedReview", "frames 20");
		Assert.Contains("IsReviewed\tstring\tYes", Launch.PrefsFile());
		Assert.DoesNotContain("OpenURL", waited);

		Assert.EndsWith("OpenURL market://details?id=com.example.fattuner\nquit\n", Launch.Run(tuner, "frames 20"));
	}

	[Fact]
	public void DeclinedReviewQuitsAndAsksAgainThreeLaunchesLater(){
		Main tuner = Launch.Tuner(440, 2, Launch.Stored(2, "No"));
		string output = Launch.Run(tuner, "press Escape", "click NotAcceptedReview", "frames 40");
		Assert.EndsWith("quit\n", output);
		Assert.DoesNotContain("OpenURL", output);
		Assert.Contains("IsReviewed\tstring\tNo", Launch.PrefsFile());

		// Each build rereads the same prefs file, and its first frame counts one more start.
		for(int launch = 4; launch <= 6; launch++){
			tuner = Scene.Build();
			Launch.Run(tuner, "frames 1");
		}
		Assert.Contains("Playing: Review PopUp", Launch.Run(tuner, "press Escape", "show"));
	}
}
