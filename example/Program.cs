// The start: plays the Unity player's part. It builds the scene, then runs the commands typed on
// standard input, one a line, until their end or until Main quits.
using System;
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

	static string Label(string name){
		return GameObject.Find(name).GetComponent<Text>().text;
	}
}
