// Stand-in for the Unity ad service: there is no ad network here, so no ad is ever shown.
using System;

namespace UnityEngine.Advertisements{
	public enum ShowResult{ Failed, Skipped, Finished }

	public class ShowOptions{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement{
		/// <summary>
		/// Nothing to connect to.
		/// </summary>
		public static void Initialize(string gameId){
		}

		public static void Show(string placementId, ShowOptions options){
			Console.WriteLine("Advertisement: no ad network here, no ad shown");
			options.resultCallback(ShowResult.Failed);
		}
	}
}
