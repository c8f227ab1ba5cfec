// Stand-in for the Unity engine: scene objects, their components and transforms.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine{
	public class GameObject{

		public string name;
		public Transform transform;
		internal List<Component> components = new List<Component>();

		public GameObject(string name){
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			Player.objects.Add(this);
		}

		/// <summary>
		/// Adds a component; a MonoBehaviour gets Awake at once.
		/// </summary>
		public T AddComponent<T>() where T : Component, new(){
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			if(component is MonoBehaviour behaviour){
				Player.Send(behaviour, "Awake");
			}
			return component;
		}

		public T GetComponent<T>() where T : Component{
			foreach(Component component in components){
				if(component is T found){
					return found;
				}
			}
			return null;
		}

		/// <summary>
		/// Finds an object by name, or by a path "Parent/Child" whose names its parents bear.
		/// </summary>
		public static GameObject Find(string name){
			string[] path = name.Split('/');
			return Player.objects.Find(gameObject => gameObject.Matches(path, path.Length - 1));
		}

		bool Matches(string[] path, int index){
			if(name != path[index]){
				return false;
			}
			return index == 0 || (transform.parent != null && transform.parent.gameObject.Matches(path, index - 1));
		}
	}

	public class Component{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>() where T : Component{
			return gameObject.GetComponent<T>();
		}
	}

	public class Transform{
		public GameObject gameObject { get; internal set; }
		public Transform parent;
		public Quaternion rotation = Quaternion.identity;
	}

	public class MonoBehaviour : Component{

		internal bool started;

		/// <summary>
		/// Runs the routine up to its first yield; the player resumes it once every frame after
		/// Update until it ends.
		/// </summary>
		public void StartCoroutine(IEnumerator routine){
			if(routine.MoveNext()){
				Player.coroutines.Add(routine);
			}
		}

		public static void print(object message){
			Console.WriteLine(message);
		}
	}
}
