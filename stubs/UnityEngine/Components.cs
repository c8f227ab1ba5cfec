// Stand-in for the Unity engine: Animation and CanvasGroup components.
namespace UnityEngine{
	public class Animation : Component{

		/// <summary>
		/// The clips are art that is not here: each is a blank placeholder this long, in seconds.
		/// </summary>
		const float clipLength = 0.5f;

		string clip;
		float startTime = float.NegativeInfinity;

		/// <summary>
		/// The clip playing now, or null; for the example, as Unity has no such member.
		/// </summary>
		public string playing { get { return Time.time - startTime < clipLength ? clip : null; } }

		/// <summary>
		/// Plays the default clip.
		/// </summary>
		public void Play(){
			Play("Default");
		}

		public void Play(string animation){
			clip = animation;
			startTime = Time.time;
		}

		public bool IsPlaying(string name){
			return playing == name;
		}
	}

	public class CanvasGroup : Component{
		public float alpha = 1;
		public bool blocksRaycasts = true;
	}
}
