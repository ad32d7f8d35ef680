using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The engine stand-in's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts the game as the example does, and drives it with its commands.</summary>
public abstract class GameTest : IDisposable
{
	protected GameTest()
	{
		Program.Boot(null);
	}

	public void Dispose()
	{
		Assert.Empty(EngineHost.Exceptions);
		Assert.DoesNotContain(EngineHost.Output, line => line.StartsWith("Nothing active") || line.StartsWith("Unknown"));
	}

	protected static void Run(params string[] commands)
	{
		foreach (string command in commands)
		{
			Program.Run(command);
		}
	}

	protected static void ToMenu()
	{
		Run("wait 5.1");
	}

	/// <summary>Plays the highest unlocked mission: menu, level selection, Play, loading.</summary>
	protected static void StartMission(int unlockedLevels)
	{
		PlayerPrefs.SetInt("UnlockedLevels", unlockedLevels);
		Run("wait 5.1", "click Play", "click Play", "wait 8.4");
		Assert.Equal(2, SceneIndex);
	}

	protected static int SceneIndex
	{
		get { return SceneManager.GetActiveScene().buildIndex; }
	}

	protected static string Last
	{
		get { return EngineHost.Output[EngineHost.Output.Count - 1]; }
	}

	protected static bool Said(string line)
	{
		return EngineHost.Output.Contains(line);
	}

	protected static bool IsActive(string name)
	{
		return GameObject.Find(name) != null;
	}

	protected static string Label(string name)
	{
		return GameObject.Find(name).GetComponent<Text>().text;
	}

	protected static bool Interactable(string name)
	{
		return GameObject.Find(name).GetComponent<Button>().interactable;
	}

	protected static GameObject Child(string name, int index)
	{
		return GameObject.Find(name).transform.GetChild(index).gameObject;
	}
}
