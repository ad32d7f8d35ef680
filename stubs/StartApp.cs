// Stand-in for the StartApp SDK: no network. loadAd loads one ad; the back key shows it and uses it
// up, and with none loaded onBackPressed answers false.
using UnityEngine;

namespace StartApp
{
	public static class StartAppWrapper
	{
		static bool loaded;

		internal static void Reset()
		{
			loaded = false;
		}

		public static void loadAd()
		{
			loaded = true;
			EngineHost.Log("StartApp ad loaded");
		}

		public static bool onBackPressed(string gameObjectName)
		{
			if (!loaded)
			{
				return false;
			}
			loaded = false;
			EngineHost.Log("StartApp ad shown");
			return true;
		}
	}
}
