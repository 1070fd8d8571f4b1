using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Every test starts on a freshly built boot scene; the engine and the managers are static, so
/// tests run one at a time.
/// </summary>
public abstract class SceneTest : IDisposable
{
	// Each test plays a new player: PlayerPrefs (the save) live in a folder of its own.
	private readonly string _dataPath = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));

	protected SceneTest()
	{
		Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", _dataPath);
		Social.Active = new UnityEngine.SocialPlatforms.Local();
		BootScene.Build();
	}

	public void Dispose()
	{
		Engine.Reset();
		Directory.Delete(_dataPath, true);
	}

	/// <summary>
	/// Loads the boot scene again, as a new session of the same player would.
	/// </summary>
	protected static void Reload()
	{
		BootScene.Build();
	}

	protected static void Frames(int count, float deltaTime = 0.02f)
	{
		for (int i = 0; i < count; ++i)
		{
			Engine.Step(deltaTime);
		}
	}

	protected static void Seconds(float seconds)
	{
		Engine.Run(seconds);
	}

	/// <summary>
	/// Runs frames of no length until the condition holds: a loopback server answers in real time,
	/// while the game's clock stands still.
	/// </summary>
	protected static void Until(Func<bool> condition)
	{
		System.Diagnostics.Stopwatch watch = System.Diagnostics.Stopwatch.StartNew();
		while (!condition())
		{
			Assert.True(watch.ElapsedMilliseconds < 5000, "nothing happened in 5 s");
			Engine.Step(0.0f);
			System.Threading.Thread.Sleep(1);
		}
	}

	protected static void AssertNear(Vector3 expected, Vector3 actual)
	{
		Assert.True((expected - actual).magnitude < 0.001f, "expected " + expected + ", got " + actual);
	}

	/// <summary>The events of type T that the EventManager delivers from now on.</summary>
	protected static List<T> Heard<T>()
	{
		List<T> heard = new List<T>();
		EventManager.Instance.AddListener<T>(e => heard.Add(e));
		return heard;
	}

	/// <summary>A pooled object, set up by the caller before OnUsed, as a spawner does.</summary>
	protected static T Spawn<T>(string name, Action<T> setup, Transform parent = null) where T : ObjectPoolEntry
	{
		T entry = ObjectPoolManager.Instance.GetGameObject(name).GetComponent<T>();
		if (setup != null)
		{
			setup(entry);
		}
		entry.OnUsed(parent);
		return entry;
	}
}
