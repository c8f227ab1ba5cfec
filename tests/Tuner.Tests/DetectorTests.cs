using System;
using PitchDetector;
using Xunit;

public class DetectorTests{

	/// <summary>
	/// A window of the tests' tone, as Update hands it over, from phase 0.
	/// </summary>
	static float[] Window(double hertz){
		float[] samples = new float[4410];
		for(int i = 0; i < samples.Length; i++){
			samples[i] = Launch.Tone(2 * Math.PI * hertz * (i + 1) / 44100);
		}
		return samples;
	}

	[Fact]
	public void ReadsTheSampleRateOverTheLagOfThePeriod(){
		Detector detector = new Detector();
		detector.setSampleRate(44100);
		for(int window = 0; window < 3; window++){
			detector.DetectPitch(Window(440));
		}
		Assert.Equal(441, detector.lastFrequency(0));

		detector.DetectPitch(Window(880));
		Assert.Equal(882, detector.lastFrequency(0));
		Assert.Equal(441, detector.lastFrequency(1));
	}

	[Fact]
	public void BoundariesSetTheRangeOfLags(){
		Detector detector = new Detector();
		detector.setSampleRate(44100);
		detector.DetectPitch(Window(260));
		// Below the default lags 24..164, the largest lag wins.
		Assert.Equal(44100f/164, detector.lastFrequency(0));

		detector.setBoundaries(2000, 250);
		detector.DetectPitch(Window(260));
		Assert.Equal(44100f/169, detector.lastFrequency(0));
	}
}
