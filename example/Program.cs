// The start: plays the Unity player's part. It builds the scene, then runs the commands typed on
// standard input, one a line, until their end or until Main quits.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

Main tuner = Scene.Build();
string line;
while((line = Console.ReadLine()) != null && Commands.Run(tuner, line)){
}

public static class Commands{

	/// <summary>
	/// Runs one command and prints what it shows; false once Main has quit.
	/// </summary>
	public static bool Run(Main tuner, string line){
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		switch(words.Length > 0 ? words[0] : ""){
			case "frames":
				for(int frame = 0; frame < int.Parse(words[1]) && !Player.quit; frame++){
					Player.Frame();
				}
				if(!Player.quit){
					Console.WriteLine(Labels());
				}
				break;
			case "press":
				Player.Frame(Enum.Parse<KeyCode>(words[1]));
				break;
			case "click":
				typeof(Main).GetMethod(words[1]).Invoke(tuner, null);
				break;
			case "slide":
				var setting = Array.Find(Scene.Sliders, slider => slider.name == words[1]);
				GameObject.Find(setting.name).GetComponent<Slider>().value = float.Parse(words[2], CultureInfo.InvariantCulture);
				typeof(Main).GetMethod(setting.method).Invoke(tuner, null);
				break;
			case "pause":
			case "resume":
				Player.Pause(words[0] == "pause");
				break;
			case "show":
				Show();
				break;
			default:
				Console.WriteLine("Unknown command: " + line);
				break;
		}
		if(Player.quit){
			Console.WriteLine("quit");
		}
		return !Player.quit;
	}

	/// <summary>
	/// The three labels and the needle's angle in degrees.
	/// </summary>
	public static string Labels(){
		Quaternion needle = GameObject.Find("Needle").transform.rotation;
		double angle = 2 * Math.Atan2(needle.z, needle.w) * 180 / Math.PI;
		return "Frequency: " + Label("Frequency") + "  Note: " + Label("Note") + "  Hertz: " + Label("Note/Hertz") + "  Needle: " + angle.ToString("F1");
	}

	/// <summary>
	/// The sliders and the handle label, the background, the review popup, and each animation
	/// still playing.
	/// </summary>
	static void Show(){
		List<string> values = new List<string>();
		foreach(var setting in Scene.Sliders){
			values.Add(setting.name + "=" + GameObject.Find(setting.name).GetComponent<Slider>().value);
		}
		Console.WriteLine(string.Join(" ", values) + " Handle=" + Label("SliderSamples/Handle Slide Area/Handle/Text"));
		Color background = GameObject.Find("Canvas/Background").GetComponent<Image>().color;
		Console.WriteLine("Background: " + background.r + " " + background.g + " " + background.b);
		CanvasGroup review = GameObject.Find("Review").GetComponent<CanvasGroup>();
		Console.WriteLine("Review: alpha=" + review.alpha + " blocksRaycasts=" + review.blocksRaycasts);
		List<string> playing = new List<string>();
		foreach(string path in new[]{ "Canvas/Main", "Canvas/Options", "Review", "Needle" }){
			string clip = GameObject.Find(path).GetComponent<Animation>().playing;
			if(clip != null){
				playing.Add(path + " " + clip);
			}
		}
		Console.WriteLine("Playing: " + string.Join("; ", playing));
	}

	static string Label(string name){
		return GameObject.Find(name).GetComponent<Text>().text;
	}
}
