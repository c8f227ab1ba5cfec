// Stand-in for the Unity engine: the player that holds one launch's scene and runs its frames.
// It is not Unity's; it sends the messages that Unity sends to a MonoBehaviour, found by name.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine{
	public static class Player{

		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<IEnumerator> coroutines = new List<IEnumerator>();
		internal static int frameCount;
		internal static KeyCode keyDown;

		/// <summary>
		/// Set by Application.Quit; no frame runs after it.
		/// </summary>
		public static bool quit { get; internal set; }

		public static bool paused { get; private set; }

		/// <summary>
		/// Starts a new launch: an empty scene, frame time 0, and PlayerPrefs and the microphone
		/// read anew.
		/// </summary>
		public static void Launch(){
			objects.Clear();
			coroutines.Clear();
			frameCount = 0;
			quit = false;
			paused = false;
			PlayerPrefs.Launch();
			Microphone.Launch();
		}

		/// <summary>
		/// One frame: Start for each behaviour that has not had it, Update for all, then each
		/// running coroutine resumes once. A paused player runs nothing.
		/// </summary>
		public static void Frame(KeyCode key = KeyCode.None){
			if(paused || quit){
				return;
			}
			frameCount++;
			keyDown = key;
			foreach(MonoBehaviour behaviour in Behaviours()){
				if(!behaviour.started){
					behaviour.started = true;
					Send(behaviour, "Start");
				}
			}
			foreach(MonoBehaviour behaviour in Behaviours()){
				Send(behaviour, "Update");
			}
			foreach(IEnumerator routine in coroutines.ToArray()){
				if(!routine.MoveNext()){
					coroutines.Remove(routine);
				}
			}
			keyDown = KeyCode.None;
		}

		public static void Pause(bool pause){
			paused = pause;
			foreach(MonoBehaviour behaviour in Behaviours()){
				Send(behaviour, "OnApplicationPause", pause);
			}
		}

		static List<MonoBehaviour> Behaviours(){
			List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
			foreach(GameObject gameObject in objects.ToArray()){
				foreach(Component component in gameObject.components.ToArray()){
					if(component is MonoBehaviour behaviour){
						behaviours.Add(behaviour);
					}
				}
			}
			return behaviours;
		}

		internal static void Send(MonoBehaviour behaviour, string message, params object[] args){
			MethodInfo method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if(method != null){
				method.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, args, null);
			}
		}
	}
}
