/*
 * Drives the menu's buttons and sliders through the click and slide commands. It checks which
 * animations play, how slider values are held to their range, and when settings reach the prefs
 * file.
 */
using System;
using System.IO;
using Xunit;

public class MenuTests{

	[Fact]
	public void MenuPlaysItsAnimationsAndClosingStoresEverySetting(){
		Main tuner = Launch.Tuner(440, 1);
		// No frame has run since the click, so the 0.5 s clips are still playing.
		Assert.Contains("Playing: Canvas/Main MainOut; Canvas/Options MenuIn", Launch.Run(tuner, "click ShowMenu", "show"));
		// Deleting the file shows that HideMenu itself writes it.
		File.Delete(Environment.GetEnvironmentVariable("PLAYERPREFS_FILE"));

		Assert.Contains("Playing: Canvas/Main MainIn; Canvas/Options MenuOut", Launch.Run(tuner, "click HideMenu", "show"));
		Assert.Contains("Tuning\tfloat\t2\nSmoothing\tfloat\t1\nErraticFrequencyTolerance\tfloat\t1.002\nSamplesForAveraging\tfloat\t3\n"
			+ "BackgroundRed\tfloat\t0.29\nBackgroundGreen\tfloat\t0.88\nBackgroundBlue\tfloat\t1", Launch.PrefsFile());
	}

	[Fact]
	public void SlidersSetTheSettingsWithinTheirRanges(){
		Main tuner = Launch.Tuner(440, 1);
		// SliderTuning takes whole numbers up to a maximum of 3, so 7 becomes 3.
		string shown = Launch.Run(tuner, "slide SliderTuning 7", "slide SliderNeedleSpeed 4", "slide SliderTolerance 1.05",
			"slide SliderSamples 4", "slide SliderRed 0.5", "frames 10", "show");
		Assert.Contains("Hertz: 444 Hz", shown);
		Assert.Contains("SliderTuning=3 SliderNeedleSpeed=4 SliderTolerance=1.05 SliderSamples=4 SliderRed=0.5 SliderGreen=0.88 SliderBlue=1 Handle=4\n"
			+ "Background: 0.5 0.88 1", shown);

		Launch.Run(tuner, "click HideMenu");
		Assert.Contains("Tuning\tfloat\t3\nSmoothing\tfloat\t4\nErraticFrequencyTolerance\tfloat\t1.05\nSamplesForAveraging\tfloat\t4\n"
			+ "BackgroundRed\tfloat\t0.5", Launch.PrefsFile());
	}

	[Fact]
	public void RestoreDefaultsKeepsTheColoursAndStoresNothingUntilTheMenuCloses(){
		Main tuner = Launch.Tuner(440, 1);
		Launch.Run(tuner, "slide SliderTuning 3", "slide SliderNeedleSpeed 4", "slide SliderTolerance 1.05", "slide SliderSamples 4",
			"slide SliderBlue 0.5", "click HideMenu");
		// This is the file as HideMenu left it, holding the slid values.
		string stored = Launch.PrefsFile();

		// Every setting returns to its default except the colour sliders, so SliderBlue stays at
		// 0.5.
		Assert.Contains("SliderTuning=2 SliderNeedleSpeed=1 SliderTolerance=1.002 SliderSamples=3 SliderRed=0.29 SliderGreen=0.88 SliderBlue=0.5 Handle=3",
			Launch.Run(tuner, "click RestoreDefaults", "show"));
		// The file is unchanged, so RestoreDefaults alone writes nothing.
		Assert.Equal(stored, Launch.PrefsFile());
	}
}
