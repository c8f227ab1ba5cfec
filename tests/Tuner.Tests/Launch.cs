// Test helpers: a tone WAV for the microphone, a prefs file, and a launch of the example's scene.
using System;
using System.IO;
using NAudio.Wave;
using Xunit;

// The engine's scene, clock and files are one per process, as in a Unity player.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Launch{

	static readonly string folder = Directory.CreateTempSubdirectory("tuner").FullName;

	/// <summary>
	/// A tone with some second harmonic, at a phase in radians.
	/// </summary>
	public static float Tone(double phase){
		return (float)(0.5 * Math.Sin(phase) + 0.2 * Math.Sin(2 * phase));
	}

	/// <summary>
	/// Tones one after another in a WAV that the microphone records.
	/// </summary>
	public static void Microphone(int rate, params (double hertz, double seconds)[] tones){
		string path = Path.Combine(folder, Guid.NewGuid() + ".wav");
		using(WaveFileWriter writer = new WaveFileWriter(path, new WaveFormat(rate, 16, 1))){
			double phase = 0;
			foreach((double hertz, double seconds) in tones){
				for(int i = 0; i < seconds * rate; i++){
					phase += 2 * Math.PI * hertz / rate;
					writer.WriteSample(Tone(phase));
				}
			}
		}
		Environment.SetEnvironmentVariable("MICROPHONE_WAV", path);
	}

	/// <summary>
	/// A new prefs file holding these lines ("key\ttype\tvalue"); none at all when there are none.
	/// </summary>
	public static string Prefs(params string[] lines){
		string path = Path.Combine(folder, Guid.NewGuid() + ".txt");
		if(lines.Length > 0){
			File.WriteAllLines(path, lines);
		}
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", path);
		return path;
	}

	public static string PrefsFile(){
		return File.ReadAllText(Environment.GetEnvironmentVariable("PLAYERPREFS_FILE"));
	}

	/// <summary>
	/// What a later launch finds stored, with the default settings.
	/// </summary>
	public static string[] Stored(int appStarts, string isReviewed){
		return new[]{ "AppStarts\tint\t" + appStarts, "IsReviewed\tstring\t" + isReviewed, "Tuning\tfloat\t2", "Smoothing\tfloat\t1",
			"ErraticFrequencyTolerance\tfloat\t1.002", "SamplesForAveraging\tfloat\t3",
			"BackgroundRed\tfloat\t0.29", "BackgroundGreen\tfloat\t0.88", "BackgroundBlue\tfloat\t1" };
	}

	/// <summary>
	/// Runs the example's commands and returns what they printed.
	/// </summary>
	public static string Run(Main tuner, params string[] commands){
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		foreach(string command in commands){
			Commands.Run(tuner, command);
		}
		return output.ToString();
	}

	/// <summary>
	/// The example's scene on a 44100 Hz tone and a new prefs file, after the frames given.
	/// </summary>
	public static Main Tuner(double hertz, int frames, params string[] prefs){
		Microphone(44100, (hertz, 10));
		Prefs(prefs);
		Main tuner = Scene.Build();
		Commands.Run(tuner, "frames " + frames);
		return tuner;
	}
}
