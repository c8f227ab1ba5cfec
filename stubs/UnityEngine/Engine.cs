// Stand-in for the Unity engine: maths, colour, frame time, input and the application.
using System;

namespace UnityEngine{
	public struct Quaternion{
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w){
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

		/// <summary>
		/// Degrees about z, then x, then y.
		/// </summary>
		public static Quaternion Euler(float x, float y, float z){
			Quaternion qx = Axis(x, 1, 0, 0), qy = Axis(y, 0, 1, 0), qz = Axis(z, 0, 0, 1);
			return qy * qx * qz;
		}

		static Quaternion Axis(float degrees, float x, float y, float z){
			double half = degrees * Math.PI / 360;
			float sin = (float)Math.Sin(half);
			return new Quaternion(x * sin, y * sin, z * sin, (float)Math.Cos(half));
		}

		public static Quaternion operator *(Quaternion a, Quaternion b){
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		/// <summary>
		/// Blends the components with t clamped to 0..1, then normalizes.
		/// </summary>
		public static Quaternion Lerp(Quaternion a, Quaternion b, float t){
			t = Math.Clamp(t, 0, 1);
			Quaternion q = new Quaternion(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t, a.w + (b.w - a.w) * t);
			float length = (float)Math.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
			return new Quaternion(q.x / length, q.y / length, q.z / length, q.w / length);
		}
	}

	public static class Mathf{
		/// <summary>
		/// Halves go to the even number.
		/// </summary>
		public static float Round(float f){
			return (float)Math.Round(f);
		}
	}

	public struct Color{
		public float r, g, b, a;

		public Color(float r, float g, float b){
			this.r = r;
			this.g = g;
			this.b = b;
			a = 1;
		}
	}

	public static class Time{
		public static float deltaTime { get { return 1 / 60f; } }

		/// <summary>
		/// Seconds of frame time since the launch.
		/// </summary>
		public static float time { get { return Player.frameCount * deltaTime; } }
	}

	public enum KeyCode{ None, Escape }

	public static class Input{
		/// <summary>
		/// True only in the frame the key went down.
		/// </summary>
		public static bool GetKeyDown(KeyCode key){
			return Player.keyDown == key;
		}
	}

	public static class Application{
		public static void Quit(){
			Player.quit = true;
		}

		/// <summary>
		/// There is no store or browser here to open, so the address is printed.
		/// </summary>
		public static void OpenURL(string url){
			Console.WriteLine("OpenURL " + url);
		}
	}
}
