// Builds the scene that Main looks up, as the Unity player would load it, in a new launch.
using UnityEngine;
using UnityEngine.UI;

public static class Scene{

	/// <summary>
	/// Each slider: its range, whether it takes whole numbers, and the method of Main that its
	/// change event calls.
	/// </summary>
	public static readonly (string name, float min, float max, bool whole, string method)[] Sliders = {
		("SliderTuning", 1, 3, true, "ChangeTuning"),
		("SliderNeedleSpeed", 1, 10, false, "ChangeNeedleSpeed"),
		("SliderTolerance", 1, 1.1f, false, "ChangeErraticFrequencyTolerance"),
		("SliderSamples", 1, 10, true, "ChangeAveragingSamples"),
		("SliderRed", 0, 1, false, "UpdateColor"),
		("SliderGreen", 0, 1, false, "UpdateColor"),
		("SliderBlue", 0, 1, false, "UpdateColor")
	};

	/// <summary>
	/// Builds the scene, then adds Main beside its AudioSource; Main's Awake runs at once and its
	/// Start in the first frame.
	/// </summary>
	public static Main Build(){
		Player.Launch();

		GameObject canvas = new GameObject("Canvas");
		Add<Image>("Background", canvas);
		Add<Animation>("Main", canvas);
		Add<Animation>("Options", canvas);

		Add<CanvasGroup>("Review", null).gameObject.AddComponent<Animation>();
		Add<Animation>("Needle", null);
		Add<Text>("Frequency", null);
		Add<Text>("Hertz", Add<Text>("Note", null).gameObject);

		foreach(var setting in Sliders){
			Slider slider = Add<Slider>(setting.name, null);
			slider.minValue = setting.min;
			slider.maxValue = setting.max;
			slider.wholeNumbers = setting.whole;
		}
		GameObject handle = Child("Handle", Child("Handle Slide Area", GameObject.Find("SliderSamples")));
		Add<Text>("Text", handle);

		GameObject tuner = new GameObject("Tuner");
		tuner.AddComponent<AudioSource>();
		return tuner.AddComponent<Main>();
	}

	static GameObject Child(string name, GameObject parent){
		GameObject child = new GameObject(name);
		if(parent != null){
			child.transform.parent = parent.transform;
		}
		return child;
	}

	static T Add<T>(string name, GameObject parent) where T : Component, new(){
		return Child(name, parent).AddComponent<T>();
	}
}
