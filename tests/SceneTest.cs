using System;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// The scripts share static state, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts in an empty scene, with no saved settings, the scripts' statics cleared and the
/// console kept.
/// </summary>
public abstract class SceneTest {

	protected StringWriter console = new StringWriter();

	protected SceneTest()
	{
		Engine.Reset();
		PlayerPrefs.DeleteAll();
		MoveCar.StartNowcar = wpobstacle.StartNowcar = wpObstacle2.StartNow = wpObstacle3.StartNow = false;
		GameManager.TargetsFinished = 0;
		selectionDino.SelectedCroc = Loading.LevelToGo = null;
		Console.SetOut(console);
	}

	protected int Count(string written)
	{
		return Regex.Matches(console.ToString(), Regex.Escape(written)).Count;
	}

	protected static void Near(Vector3 expected, Vector3 actual)
	{
		Assert.True(Vector3.Distance(expected, actual) < 1.1f, actual + " is not near " + expected);
	}
}
