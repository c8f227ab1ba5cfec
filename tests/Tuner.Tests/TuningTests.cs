using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TuningTests{

	static string Label(string name){
		return GameObject.Find(name).GetComponent<Text>().text;
	}

	static float NeedleAngle(){
		Quaternion needle = GameObject.Find("Needle").transform.rotation;
		return 2 * (float)System.Math.Atan2(needle.z, needle.w) * 180 / (float)System.Math.PI;
	}

	[Fact]
	public void ShowsTheNearestNoteOfTheTuningAndTurnsTheNeedle(){
		Main tuner = Launch.Tuner(440, 60);
		Assert.Equal(("441.00 Hz", "A", "440 Hz"), (Label("Frequency"), Label("Note"), Label("Note/Hertz")));
		Assert.InRange(NeedleAngle(), -2.8f, -0.5f);

		Launch.Run(tuner, "slide SliderTuning 1", "frames 1");
		Assert.Equal(("A", "432 Hz"), (Label("Note"), Label("Note/Hertz")));

		Launch.Run(tuner, "slide SliderTuning 3", "frames 1");
		Assert.Equal(("A", "444 Hz"), (Label("Note"), Label("Note/Hertz")));
	}

	[Fact]
	public void KeepsAnErraticRiseOutOfTheAverageUntilItRestarts(){
		Launch.Microphone(44100, (330, 1), (440, 1));
		Launch.Prefs();
		Main tuner = Scene.Build();
		StringWriter output = new StringWriter();
		System.Console.SetOut(output);

		// Frame n has played (n - 1) * 735 samples: frame 62 is the first to hear only 440 Hz.
		Commands.Run(tuner, "frames 62");
		Assert.Contains("Erratic Frequency: 441", output.ToString());
		Assert.Equal(("441.00 Hz", "E"), (Label("Frequency"), Label("Note")));
		// Frame 63 is a multiple of SamplesForAveraging, 3: the average restarts after its note.
		Commands.Run(tuner, "frames 1");
		Assert.Equal("E", Label("Note"));
		Commands.Run(tuner, "frames 1");
		Assert.Equal("A", Label("Note"));

		// Frame 122 is the first to hear the file's 330 Hz again: a step down is averaged at once.
		Commands.Run(tuner, "frames 57");
		output.GetStringBuilder().Clear();
		Commands.Run(tuner, "frames 1");
		Assert.Equal(("331.00 Hz", "G"), (Label("Frequency"), Label("Note")));
		Assert.DoesNotContain("Erratic", output.ToString());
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
