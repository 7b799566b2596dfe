using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts on an empty scene with its own empty saved preferences.</summary>
public abstract class SceneTest
{
	protected SceneTest()
	{
		Host.Reset();
		PlayerPrefs.path = Path.Combine(Path.GetTempPath(), "playerprefs-" + System.Environment.ProcessId + ".txt");
		PlayerPrefs.DeleteAll();
		Global.titleEvent = 0;
		Global.controlMethod = 0;
		Global.SensValue = 0;
		Global.volumeValue = 0f;
		Global.charNumber = 0;
		Global.coin = 0;
	}
}
