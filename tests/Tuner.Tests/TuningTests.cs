using Xunit;

public class TuningTests{

	[Fact]
	public void ShowsTheNearestNoteOfTheTuningAndTurnsTheNeedle(){
		Main tuner = Launch.Tuner(440, 60);
		// A reading of 441 is sharp: the needle turns a little below zero, toward -2.8 degrees.
		Assert.Matches(@"^Frequency: 441\.00 Hz  Note: A  Hertz: 440 Hz  Needle: -[12]\.\d$", Commands.Labels());

		Assert.Contains("Note: A  Hertz: 432 Hz", Launch.Run(tuner, "slide SliderTuning 1", "frames 1"));
		Assert.Contains("Note: A  Hertz: 444 Hz", Launch.Run(tuner, "slide SliderTuning 3", "frames 1"));
	}

	[Fact]
	public void KeepsAnErraticRiseOrFallOutOfTheAverageUntilItRestarts(){
		Launch.Microphone(44100, (330, 1), (440, 1));
		Launch.Prefs();
		Main tuner = Scene.Build();

		// Frame n has played (n - 1) * 735 samples: frame 62 is the first to hear only 440 Hz.
		string risen = Launch.Run(tuner, "frames 62");
		Assert.Contains("Erratic Frequency: 441", risen);
		Assert.Contains("Frequency: 441.00 Hz  Note: E ", risen);
		// Frame 63 is a multiple of SamplesForAveraging, 3: the average restarts after its note.
		Assert.Contains("Note: E ", Launch.Run(tuner, "frames 1"));
		Assert.Contains("Note: A ", Launch.Run(tuner, "frames 1"));

		// Frame 122 is the first to hear the file's 330 Hz again: a step down is kept out too.
		Launch.Run(tuner, "frames 57");
		string fallen = Launch.Run(tuner, "frames 1");
		Assert.StartsWith("Erratic Frequency: 331.5", fallen);
		Assert.Contains("Frequency: 331.58 Hz  Note: A ", fallen);
	}

	[Fact]
	public void ModeOfTheRecentNotesFollowsTheTone(){
		Launch.Microphone(44100, (440, 1), (330, 1));
		Launch.Prefs();
		Main tuner = Scene.Build();
		Launch.Run(tuner, "frames 30");
		Assert.Equal(440, tuner.findMode());

		// 330 Hz is heard from frame 62 on.
		Launch.Run(tuner, "frames 62");
		Assert.Equal(329, tuner.findMode());
	}
}
