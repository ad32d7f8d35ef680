// Stand-in for the Chartboost SDK: no network. An ad is ready once cached, showing one writes a
// line and uses it up, and a shown rewarded video completes through didCompleteRewardedVideo.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation HomeScreen = new CBLocation("Home Screen");

		readonly string name;

		CBLocation(string name)
		{
			this.name = name;
		}

		public override string ToString()
		{
			return name;
		}
	}

	public static class Chartboost
	{
		/// <summary>Set by a test to leave Chartboost with no ad.</summary>
		public static bool noFill;

		public static event Action<CBLocation, int> didCompleteRewardedVideo;

		static readonly HashSet<CBLocation> interstitials = new HashSet<CBLocation>();
		static readonly HashSet<CBLocation> videos = new HashSet<CBLocation>();

		internal static void Reset()
		{
			noFill = false;
			interstitials.Clear();
			videos.Clear();
			didCompleteRewardedVideo = null;
		}

		public static void cacheInterstitial(CBLocation location)
		{
			interstitials.Add(location);
		}

		public static void cacheRewardedVideo(CBLocation location)
		{
			videos.Add(location);
		}

		public static bool hasInterstitial(CBLocation location)
		{
			return !noFill && interstitials.Contains(location);
		}

		public static bool hasRewardedVideo(CBLocation location)
		{
			return !noFill && videos.Contains(location);
		}

		public static void showInterstitial(CBLocation location)
		{
			if (hasInterstitial(location))
			{
				interstitials.Remove(location);
				EngineHost.Log("Chartboost interstitial shown");
			}
		}

		public static void showRewardedVideo(CBLocation location)
		{
			if (hasRewardedVideo(location))
			{
				videos.Remove(location);
				EngineHost.Log("Chartboost rewarded video shown");
				didCompleteRewardedVideo?.Invoke(location, 1);
			}
		}
	}
}
