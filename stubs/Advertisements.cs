// Stand-in for the Unity Ads SDK (UnityEngine.Advertisements): no network. Its placements are
// ready once initialized, showing one writes a line and uses it up, and a shown video reports the
// viewer's result to its callback.
using System;
using System.Collections.Generic;

namespace UnityEngine.Advertisements
{
	public enum ShowResult
	{
		Failed,
		Skipped,
		Finished,
	}

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		/// <summary>Set by a test to leave Unity Ads with no ad.</summary>
		public static bool noFill;

		/// <summary>How the viewer ends a video; a test may skip it.</summary>
		public static ShowResult viewerResult = ShowResult.Finished;

		static readonly HashSet<string> ready = new HashSet<string>();

		internal static void Reset()
		{
			noFill = false;
			viewerResult = ShowResult.Finished;
			ready.Clear();
		}

		public static bool isSupported
		{
			get { return Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer; }
		}

		public static void Initialize(string gameId, bool testMode)
		{
			ready.Add("video");
			ready.Add("rewardedVideo");
			EngineHost.Log("Unity Ads initialized: " + gameId);
		}

		public static bool IsReady()
		{
			return IsReady("video");
		}

		public static bool IsReady(string placementId)
		{
			return !noFill && ready.Contains(placementId);
		}

		public static void Show()
		{
			Show("video", null);
		}

		public static void Show(string placementId, ShowOptions showOptions)
		{
			ShowResult result = ShowResult.Failed;
			if (IsReady(placementId))
			{
				ready.Remove(placementId);
				EngineHost.Log("Unity Ads " + placementId + " shown");
				result = viewerResult;
			}
			if (showOptions != null && showOptions.resultCallback != null)
			{
				showOptions.resultCallback(result);
			}
		}
	}
}
