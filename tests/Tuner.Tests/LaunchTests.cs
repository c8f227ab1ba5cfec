using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LaunchTests{

	static float SliderValue(string name){
		return GameObject.Find(name).GetComponent<Slider>().value;
	}

	[Fact]
	public void FirstLaunchStoresAndShowsTheDefaults(){
		Launch.Microphone(44100, (440, 1));
		string prefs = Launch.Prefs();
		Commands.Run(Scene.Build(), "frames 1");

		Assert.Equal(new[]{
			"AppStarts\tint\t1", "IsReviewed\tstring\tNo", "Tuning\tfloat\t2", "Smoothing\tfloat\t1",
			"ErraticFrequencyTolerance\tfloat\t1.002", "SamplesForAveraging\tfloat\t3",
			"BackgroundRed\tfloat\t0.29", "BackgroundGreen\tfloat\t0.88", "BackgroundBlue\tfloat\t1"
		}, File.ReadAllLines(prefs));
		Assert.Equal(new[]{ 2, 1, 1.002f, 3, 0.29f, 0.88f, 1 }, new[]{ SliderValue("SliderTuning"), SliderValue("SliderNeedleSpeed"),
			SliderValue("SliderTolerance"), SliderValue("SliderSamples"), SliderValue("SliderRed"), SliderValue("SliderGreen"), SliderValue("SliderBlue") });
		Assert.Equal("3", GameObject.Find("SliderSamples/Handle Slide Area/Handle/Text").GetComponent<Text>().text);
		Color background = GameObject.Find("Canvas/Background").GetComponent<Image>().color;
		Assert.Equal((0.29f, 0.88f, 1f), (background.r, background.g, background.b));
	}

	[Fact]
	public void LaterLaunchLoadsTheStoredSettingsAndCountsIt(){
		Launch.Tuner(440, 1, "AppStarts\tint\t4", "IsReviewed\tstring\tNo", "Tuning\tfloat\t3", "Smoothing\tfloat\t5",
			"ErraticFrequencyTolerance\tfloat\t1.05", "SamplesForAveraging\tfloat\t7",
			"BackgroundRed\tfloat\t0.5", "BackgroundGreen\tfloat\t0.25", "BackgroundBlue\tfloat\t0");

		Assert.Equal(new[]{ 3, 5, 1.05f, 7, 0.5f, 0.25f, 0 }, new[]{ SliderValue("SliderTuning"), SliderValue("SliderNeedleSpeed"),
			SliderValue("SliderTolerance"), SliderValue("SliderSamples"), SliderValue("SliderRed"), SliderValue("SliderGreen"), SliderValue("SliderBlue") });
		Assert.Contains("AppStarts\tint\t5", File.ReadAllLines(System.Environment.GetEnvironmentVariable("PLAYERPREFS_FILE")));
	}

	[Fact]
	public void MicrophoneRecordsAtTheDeviceRateAndPlaysLooping(){
		Launch.Microphone(22050, (440, 1));
		Launch.Prefs();
		Main tuner = Scene.Build();
		Commands.Run(tuner, "frames 1");

		AudioSource source = tuner.GetComponent<AudioSource>();
		Assert.True(source.isPlaying && source.loop && !source.mute);
		Assert.Equal(1, source.volume);
		Assert.Equal((22050, 10f), (source.clip.frequency, source.clip.length));
	}
}
