// Stand-in for the Unity engine: the UI components Text, Image and Slider.
using System;

namespace UnityEngine.UI{
	public class Text : Component{
		public string text = "";
	}

	public class Image : Component{
		public Color color = new Color(1, 1, 1);
	}

	public class Slider : Component{
		public float minValue;
		public float maxValue = 1;
		public bool wholeNumbers;

		float current;

		/// <summary>
		/// Held within minValue..maxValue, and rounded when wholeNumbers is set.
		/// </summary>
		public float value{
			get{ return current; }
			set{
				current = Math.Clamp(value, minValue, maxValue);
				if(wholeNumbers){
					current = Mathf.Round(current);
				}
			}
		}
	}
}
