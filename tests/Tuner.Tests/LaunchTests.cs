/*
 * Checks what a launch reads and writes: the defaults on a first launch, the stored settings and a
 * counted start on a later one, and the microphone clip's rate and looping.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class LaunchTests{

	[Fact]
	public void FirstLaunchStoresAndShowsTheDefaults(){
		Launch.Microphone(44100, (440, 1));
		// With no lines there is no file, so this launch finds nothing stored.
		string prefs = Launch.Prefs();
		string shown = Launch.Run(Scene.Build(), "frames 1", "show");

		Assert.Equal(new[]{
			"AppStarts\tint\t1", "IsReviewed\tstring\tNo", "Tuning\tfloat\t2", "Smoothing\tfloat\t1",
			"ErraticFrequencyTolerance\tfloat\t1.002", "SamplesForAveraging\tfloat\t3",
			"BackgroundRed\tfloat\t0.29", "BackgroundGreen\tfloat\t0.88", "BackgroundBlue\tfloat\t1"
		}, File.ReadAllLines(prefs));
		// The handle label shows the value of SliderSamples.
		Assert.Contains("SliderTuning=2 SliderNeedleSpeed=1 SliderTolerance=1.002 SliderSamples=3 SliderRed=0.29 SliderGreen=0.88 SliderBlue=1 Handle=3\n"
			+ "Background: 0.29 0.88 1", shown);
	}

	[Fact]
	public void LaterLaunchLoadsTheStoredSettingsAndCountsIt(){
		// The stored Smoothing of 5 should appear on SliderNeedleSpeed.
		Main tuner = Launch.Tuner(440, 1, "AppStarts\tint\t4", "IsReviewed\tstring\tNo", "Tuning\tfloat\t3", "Smoothing\tfloat\t5",
			"ErraticFrequencyTolerance\tfloat\t1.05", "SamplesForAveraging\tfloat\t7",
			"BackgroundRed\tfloat\t0.5", "BackgroundGreen\tfloat\t0.25", "BackgroundBlue\tfloat\t0");

		Assert.Contains("SliderTuning=3 SliderNeedleSpeed=5 SliderTolerance=1.05 SliderSamples=7 SliderRed=0.5 SliderGreen=0.25 SliderBlue=0 Handle=7\n"
			+ "Background: 0.5 0.25 0", Launch.Run(tuner, "show"));
		// This is the four stored starts plus this one.
		Assert.Contains("AppStarts\tint\t5", Launch.PrefsFile());
	}

	[Fact]
	public void MicrophoneRecordsAtTheDeviceRateAndPlaysLooping(){
		Launch.Microphone(22050, (440, 1));
		Launch.Prefs();
		Main tuner = Scene.Build();
		// One frame is enough for the source to be playing.
		Launch.Run(tuner, "frames 1");

		AudioSource source = tuner.GetComponent<AudioSource>();
		Assert.True(source.isPlaying && source.loop && !source.mute);
		Assert.Equal(1, source.volume);
		// 22050 is the WAV's rate, the only rate GetDeviceCaps offers; 10 s is 220500 samples over
		// 22050.
		Assert.Equal((22050, 10f), (source.clip.frequency, source.clip.length));
	}
}
